using UnityEngine;

public class IngameButton : MonoBehaviour {
	
	[SerializeField]
	private ingameButton _btnType;
	
	void OnClick()
	{
		switch(_btnType)
		{
		case ingameButton.BACK:			// 뒤로가기
			UIScreenController.Instance.pushPopup("PausePopup");
			break;
		case ingameButton.MOVE:			// 이동
			UIScreenController.Instance.pushPopup("MoveCamPopup");
			break;
		case ingameButton.ZOOM:			// 당기기
			// 카메라 오브젝트가 움직이는 경우 미리 당기기 방지
			// 카메라가 움직이지 않으면 당김 제어 안함
			// 컴퓨터 차례에도 아무 동작 안함
			if(Game.Instance.gameState != Game.GameState.READY_FIRE)	break;
			// Outside practice and multiplayer, zoom only works on player 0's turn and never on
			// the computer's.
			if(Game.Instance.gameLevel == Game.GameLevel.PRACTICE || Game.Instance.gameMode == Game.GameMode.MULTI || Game.Instance.currentPlayer == 0) {
				CameraMove cm = Camera.main.GetComponent<CameraMove>();
				cm.setApproach(true);
			}
			break;
		}
	}
	
	private enum ingameButton
	{
		NONE,
		BACK,
		MOVE,
		ZOOM,
	}
}
