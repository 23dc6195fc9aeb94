using UnityEngine;

/// <summary>
/// The question popups SelectPopup_QuitApp, SelectPopup_Main and SelectPopup_Restart: yes does what
/// the question asks, no closes it.
/// </summary>
public class SelectPopup : MonoBehaviour
{
	void btnYes()
	{
		Time.timeScale = 1;
		switch (gameObject.name) {
		case "SelectPopup_QuitApp":
			Application.Quit();
			break;
		case "SelectPopup_Main":
			UIScreenController.Instance.pushScreen("MainUI", true);
			break;
		case "SelectPopup_Restart":
			UIScreenController.Instance.closePopup(gameObject.name);
			UIScreenController.Instance.closePopup("PausePopup");
			UIScreenController.Instance.refreshScreen(true);
			break;
		}
	}

	void btnNo()
	{
		UIScreenController.Instance.closePopup(gameObject.name);
	}
}
