/*
 * Handles pause-popup buttons. BACK and CONTINUE set Time.timeScale back to 1, close PausePopup
 * and swap the middle ad for the banner. SOUND flips the stored sound flag and asks target to
 * refresh, and MENU and NEWGAME open confirmation popups.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{
	[SerializeField]
	private GameObject	target;
	
	[SerializeField] 
	private pauseBtn	_btnType;
	private enum pauseBtn {
		NONE,
		BACK,
		SOUND,
		MENU,
		NEWGAME,
		CONTINUE,
	};

	void OnClick() {
		switch (_btnType) { 
		case pauseBtn.BACK:
			// Time scale 1 resumes normal game speed before the popup closes; of the two resume
			// buttons, only BACK also plays the NO sound.
			Time.timeScale = 1;
			UIScreenController.Instance.closePopup("PausePopup");
			SoundManager.Instance.playSound(SoundID.NO);

			AdmobManager.Instance.hideMiddle();
			AdmobManager.Instance.showBanner();
			break;
			
		case pauseBtn.SOUND:
			if (PlayerInfo.Instance.isSound == true) {
				PlayerInfo.Instance.isSound = false;
			} else {
				PlayerInfo.Instance.isSound = true;
			}
			
			if (target != null) {
				// Without a target the flag still flips; only the refresh message is skipped.
				target.SendMessage("refreshSoundBtn", SendMessageOptions.DontRequireReceiver);
			}
			break;
			
		case pauseBtn.MENU:
			UIScreenController.Instance.pushPopup("SelectPopup_Main");
			break;
			
		case pauseBtn.NEWGAME:
			UIScreenController.Instance.pushPopup("SelectPopup_Restart");
			break;
			
		case pauseBtn.CONTINUE:
			Time.timeScale = 1;
			UIScreenController.Instance.closePopup("PausePopup");

			AdmobManager.Instance.hideMiddle();
			AdmobManager.Instance.showBanner();
			break;
		}
	}
}
