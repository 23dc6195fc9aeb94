/*
 * Sets the Game level from this button's LEVEL, then pushes the in-game screen and starts the
 * game. BACK instead pushes the mode-select screen and returns early. NONE keeps the current level
 * but still starts the game.
 */
using UnityEngine;

public class LevelSelectButton : MonoBehaviour {
	
	[SerializeField]
	private LEVEL _level;
	
	void OnClick()
	{
		switch(_level)
		{
		case LEVEL.PRACTICE:
			Game.Instance.gameLevel = Game.GameLevel.PRACTICE;
			break;
		case LEVEL.EASY:
			Game.Instance.gameLevel = Game.GameLevel.EASY;
			break;
		case LEVEL.NORMAL:
			Game.Instance.gameLevel = Game.GameLevel.NORMAL;
			break;
		case LEVEL.HARD:
			Game.Instance.gameLevel = Game.GameLevel.HARD;
			break;
		case LEVEL.BACK:
			UIScreenController.Instance.pushScreen("ModeSelectUI");
			return;
		default:
			break;
		}
		
		UIScreenController.Instance.pushScreen("IngameUI");
		Game.Instance.startGame();
	}
	
	private enum LEVEL
	{
		NONE,
		PRACTICE,
		EASY,
		NORMAL,
		HARD,
		BACK,
	}
}
