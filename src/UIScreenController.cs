using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one screen at a time and popups on top of it. Screens and popups are the children of this
/// object, found by name; showing one activates it, hiding deactivates it.
/// </summary>
public class UIScreenController : Singleton<UIScreenController>
{
	public string currentScreen { get; private set; }
	// The open popups, the top one last.
	public readonly List<string> popups = new List<string>();

	GameObject find(string name)
	{
		Transform t = transform.Find(name);
		if (t != null) return t.gameObject;

		// One the scene lacks is made empty, a blank placeholder.
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = transform;
		return go;
	}

	public void pushScreen(string name, bool isFade = false)
	{
		while (popups.Count > 0) {
			closePopup(popups[popups.Count - 1]);
		}
		if (currentScreen != null) {
			find(currentScreen).SetActive(false);
		}
		currentScreen = name;
		refreshScreen(isFade);
	}

	// Shows the current screen again, so its OnEnable runs; IngameUI begins a game.
	public void refreshScreen(bool isFade)
	{
		GameObject screen = find(currentScreen);
		screen.SetActive(false);
		screen.SetActive(true);
		if (currentScreen == "IngameUI") {
			Game.Instance.startGame();
		}
	}

	public void pushPopup(string name)
	{
		popups.Remove(name);
		popups.Add(name);
		find(name).SetActive(true);
		if (name == "PausePopup") {
			Time.timeScale = 0;
		}
	}

	public void closePopup(string name)
	{
		popups.Remove(name);
		find(name).SetActive(false);
	}

	public void switchPopup(string name)
	{
		if (popups.Count > 0) {
			closePopup(popups[popups.Count - 1]);
		}
		pushPopup(name);
	}

	public void showReview()
	{
		pushPopup("ReviewPopup");
		PlayerInfo.Instance.isReview = true;
	}
}
