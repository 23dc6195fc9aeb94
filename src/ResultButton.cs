/*
 * Handles result-popup buttons and resets its per-showing state each time it is enabled. In
 * multiplayer, RETRY sends at most one rematch request per enable and disables itself; in other
 * modes it refreshes the current screen. NEXT advances PlayerInfo.currentStage before the refresh,
 * and MENU returns to MainUI, leaving the room in multiplayer.
 */
using UnityEngine;

public class ResultButton : MonoBehaviour
{
	[SerializeField] 
	private RESULT_BTN	_btn_result;
	private enum RESULT_BTN {
		NONE,
		STAGE,
		RETRY,
		NEXT,
		MENU,
		SHARE_SCREENSHOT,
	};
	
	
	[SerializeField] 
	private UIButton _button = null;
	
	/// <summary>
	/// Blocks a second SendRematch while the popup stays shown; OnEnable clears it.
	/// </summary>
	private bool _isSendRematch = false;

	void Start() {
		if (_btn_result == RESULT_BTN.NEXT) {
			// Only the NEXT button pulses, scaling to 1.1 over 0.5 seconds and back.
			TweenScale ts = TweenScale.Begin(gameObject, 0.5f, new Vector3(1.1f, 1.1f, 1f));
			ts.style = UITweener.Style.PingPong;
		}
		
		// Replaces the serialized reference with this object's own UIButton, which is null when
		// the object has none.
		_button = GetComponent <UIButton>();
	}
	
	void OnEnable() {
		_isSendRematch = false;
		if (_button != null) {
			_button.isEnabled = true;		
		}
		
		if (_btn_result == RESULT_BTN.SHARE_SCREENSHOT) {
			gameObject.SetActive(true);		
		}
	}
	
	void OnClick() {
		switch (_btn_result) { 
		case RESULT_BTN.STAGE:
			UIScreenController.Instance.pushScreen("StageSelect", true);		
			
			UIScreenController.Instance.closePopup("ResultPopup");
			break;
		
		case RESULT_BTN.RETRY:
			if (Game.Instance.gameMode == Game.GameMode.MULTI) {
				if (!_isSendRematch) {
					_isSendRematch = true;
					SocialManager.Instance.SendRematch();
				}
				
				if (_button != null) {
					_button.isEnabled = false;
				}
			} else {
				UIScreenController.Instance.refreshScreen(true);
				UIScreenController.Instance.closePopup("ResultPopup");
			}


			break;
		
		case RESULT_BTN.NEXT:
			
			Game.Instance.dontShowPause = true; 
			// The increment happens before refreshScreen, so anything the refresh reads from
			// currentStage sees the new stage.
			PlayerInfo.Instance.currentStage++;
			
			UIScreenController.Instance.refreshScreen(true);
			UIScreenController.Instance.closePopup("ResultPopup");
			
			break;
		
		case RESULT_BTN.MENU:
			if (Game.Instance.gameMode == Game.GameMode.STAGE) {
				// In stage mode the camera offset is zeroed before leaving.
				Game.Instance.setCameraOffset(Vector3.zero);
			} 

			Game.Instance.dontShowPause = true; 			
			UIScreenController.Instance.pushScreen("MainUI", true);		
			UIScreenController.Instance.closePopup("ResultPopup");
			
			if (Game.Instance.gameMode == Game.GameMode.MULTI) {
				// In multiplayer the review prompt appears only while PlayerInfo.isReview is
				// false, and the room is left either way.
				if (!PlayerInfo.Instance.isReview) {
					UIScreenController.Instance.showReview();
				}
				
				SocialManager.Instance.LeftRoom();
			}
			
			break;
			
		case RESULT_BTN.SHARE_SCREENSHOT:
			Share.Show("Dart King", "https://play.google.com/store/apps/details?id=com.velrovo.dart");
			break;
		}
	}
	
	
}
