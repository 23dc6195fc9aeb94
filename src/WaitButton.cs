/*
 * Leaves the room through SocialManager, then closes WaitPopup.
 */
using UnityEngine;

public class WaitButton : MonoBehaviour
{
	void OnClick() {
		SocialManager.Instance.LeftRoom();
		UIScreenController.Instance.closePopup("WaitPopup");
	}	
}
