using System;
using System.IO;
using com.unity3d.player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins with no saved data, in the scene the start builds, with what is printed kept.
/// </summary>
public abstract class SceneTest
{
	private readonly StringWriter _output = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		PluginActivity.answerPaid = false;
		Console.SetOut(_output);
		Scene.Build();
	}

	protected string output { get { return _output.ToString(); } }
	protected static Game game { get { return Game.Instance; } }
	protected static UIScreenController ui { get { return UIScreenController.Instance; } }

	protected static MonoBehaviour click(string screen, string component, string type)
	{
		MonoBehaviour button = Scene.Button(screen, component, type);
		button.gameObject.SendMessage("OnClick");
		return button;
	}

	protected static void java(string callback, string message)
	{
		UnityPlayer.UnitySendMessage("SocialManagerAndroid", callback, message);
	}
}
