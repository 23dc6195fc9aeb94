/*
 * Sets the game type for the pressed mode button, then routes by the gameMode that MainButton
 * stored. Single play goes on to level selection, and every other mode goes straight to the game
 * screen.
 */
using UnityEngine;

public class ModeSelectButton : MonoBehaviour
{
	[SerializeField] 
	private MODE_BTN	_btnType;
	private enum MODE_BTN {
		NONE,
		ZERO_ONE_301,
		ZERO_ONE_501,
		COUNT_UP,
		CRIKET,
		HARF_IT,
		RTC,
		BACK
	};
	
	void OnClick() {
		
		switch (_btnType) {
		case MODE_BTN.ZERO_ONE_301:
			Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
			break;
		case MODE_BTN.ZERO_ONE_501:
			Game.Instance.gameType = Game.GameType.ZERO_ONE_5;
			break;
		case MODE_BTN.COUNT_UP:
			Game.Instance.gameType = Game.GameType.COUNT_UP;
			break;
		case MODE_BTN.CRIKET:
			Game.Instance.gameType = Game.GameType.CRICKET;
			break;
		case MODE_BTN.HARF_IT:
			Game.Instance.gameType = Game.GameType.HARF_IT;
			break;
		case MODE_BTN.RTC:
			Game.Instance.gameType = Game.GameType.ROUND_THE_CLOCK;
			break;

		// The early return keeps BACK from reaching the screen routing below.
		case MODE_BTN.BACK:
			UIScreenController.Instance.pushScreen("MainUI", false);	
			return;			
		}

		
		// NONE leaves gameType unchanged but still reaches this routing.
		if (Game.Instance.gameMode == Game.GameMode.SINGLE) {
			UIScreenController.Instance.pushScreen("LevelSelectUI", false);	
		} else { 
			UIScreenController.Instance.pushScreen("IngameUI", false);		
		}  
	}
	
	
}
