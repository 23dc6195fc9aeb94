// Stand-in for the game's Java plug-in over Google Play Games and in-app billing, reached as
// com.unity3d.player.UnityPlayer.currentActivity. It prints each call with its arguments; signIn
// answers signed in and purchase answers unpaid, through UnitySendMessage as the plug-in does.
using System;
using System.Linq;
using UnityEngine;

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new PluginActivity();

		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			GameObject.Find(objectName)?.SendMessage(methodName, message);
		}
	}

	public class PluginActivity : AndroidJavaObject
	{
		// Billing answers unpaid; only a test's own call sets this.
		public static bool answerPaid;

		public override void Call(string methodName, params object[] args)
		{
			Debug.Log("java: " + methodName + "(" + string.Join(", ", args.Select(a => a is byte[] b ? string.Join(",", b) : a)) + ")");
			if (methodName == "signIn") {
				UnityPlayer.UnitySendMessage("SocialManagerAndroid", "ReceiveMessage", "102");
			} else if (methodName == "purchase") {
				if (answerPaid) UnityPlayer.UnitySendMessage("SocialManagerAndroid", "ReceiveMessageInt", "116|" + args[0]);
				else UnityPlayer.UnitySendMessage("SocialManagerAndroid", "ReceiveMessage", "117");
			}
		}
	}
}
