/*
 * Shows one stage-selection entry based on PlayerInfo progress, and a click stores the chosen
 * stage and opens the game screen. setIndex has to run before any click, so that _index holds the
 * stage number.
 */
using UnityEngine;

public class StageButton : MonoBehaviour {
	private int _index;
	
	[SerializeField]
	private UILabel _label;
	
	[SerializeField]
	private UISprite _sprite;
	
	[SerializeField] 
	private stageBtn _btnType = stageBtn.STAGE_BTN;
	private enum stageBtn {
		NONE,
		STAGE_BTN,
		BACK
	};
	
	public void setIndex(int index) {
		int clearStageIndex = PlayerInfo.Instance.clearStage;
		_index = index;
		
		// With clearStage 4, index 6 or above is locked with its collider off, index 5 is the next
		// playable stage, and indexes 1 to 4 show their grade.
		if (index > clearStageIndex + 1) {
			// 잠김 상태 
			_sprite.spriteName = "Stage5";
			_label.text = " ";
			GetComponent<BoxCollider>().enabled = false;
		} else if (index == clearStageIndex + 1) {
			// 활성화. 
			_sprite.spriteName = "Stage1";
			_label.text = index.ToString();
			GetComponent<BoxCollider>().enabled = true;
		} else {
			// The grade is offset by one to form the sprite name; for example, getGrade returning
			// 1 gives Stage2.
			int grade = PlayerInfo.Instance.getGrade(index) + 1;
			_sprite.spriteName = "Stage" + grade.ToString();
			
			_label.text = index.ToString();
			GetComponent<BoxCollider>().enabled = true;
		}
	}
	
	void OnClick() {
		switch (_btnType) { 
			case stageBtn.STAGE_BTN:
				// The chosen index is stored before the screen switch.
				PlayerInfo.Instance.currentStage = _index;
				UIScreenController.Instance.pushScreen("IngameUI", false);
				break;
			case stageBtn.BACK:
				UIScreenController.Instance.pushScreen("MainUI", false);
				break;
		}
		
		
	}
}
