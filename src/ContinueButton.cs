/*
 * Handles clicks on a continue popup's buttons. BACK switches to the result popup and plays the NO
 * sound. CONTINUE shows the popup's wait progress and requests purchase index 0.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {

	[SerializeField]
	private ContinuePopup _continuePopup;
	
	[SerializeField]
	private continueBtn _btnType;
	private enum continueBtn
	{
		NONE,
		BACK,
		CONTINUE,
	}
	
	void OnClick()
	{
		switch(_btnType)
		{
		case continueBtn.BACK:
			UIScreenController.Instance.switchPopup("ResultPopup");
			SoundManager.Instance.playSound(SoundID.NO);
			break;
			
		case continueBtn.CONTINUE:
			_continuePopup.showWaitProgress();
			SocialManager.Instance.purchase(0);
			break;
		}
	}
}
