using UnityEngine;

/// <summary>
/// The game in play: its mode, type, level and state, whose turn it is, and both players' counts.
/// </summary>
public class Game : Singleton<Game>
{
	public enum GameMode { SINGLE, STAGE, DUAL, MULTI }
	public enum GameType { ZERO_ONE_3, ZERO_ONE_5, COUNT_UP, CRICKET, HARF_IT, ROUND_THE_CLOCK }
	public enum GameLevel { PRACTICE, EASY, NORMAL, HARD }
	public enum GameState { READY, READY_FIRE, FINISH }

	public int DART_THROW_COUNT_LIMIT = 3;
	public GameMode gameMode;
	public GameType gameType;
	public GameLevel gameLevel;
	public GameState gameState;

	// 0 this player, 1 the other side (the computer or the other player).
	public int currentPlayer;
	// 1 won, -1 lost, 0 open.
	public int isWin;
	public bool isInappCancel;
	public string inappPrice;
	public bool isContinue;
	public bool dontShowPause;

	// Each player's count: points left in ZERO_ONE types, points made in the others.
	public int[] scores = new int[2];
	// Added to the camera's place by CameraMove; zero is that place.
	public Vector3 cameraOffset;

	private int _dartCount;
	private int _turnPoints;
	private bool _isEnded;

	bool isZeroOne {
		get { return gameType == GameType.ZERO_ONE_3 || gameType == GameType.ZERO_ONE_5; }
	}

	public void resetGame()
	{
		gameState = GameState.READY;
		isWin = 0;
		_isEnded = false;
		_dartCount = 0;
		_turnPoints = 0;
		int start = gameType == GameType.ZERO_ONE_3 ? 301 : gameType == GameType.ZERO_ONE_5 ? 501 : 0;
		scores[0] = start;
		scores[1] = start;
	}

	public void startGame()
	{
		resetGame();
		gameState = GameState.READY_FIRE;
		// In a match the side that SocialManager was told begins throws first.
		currentPlayer = (gameMode == GameMode.MULTI && !SocialManager.Instance._isFirst) ? 1 : 0;
	}

	public void restartGame()
	{
		startGame();
	}

	public void setCameraOffset(Vector3 offset)
	{
		cameraOffset = offset;
	}

	// score : multiple * 100 + number, 255 a miss.
	public void shootDart(Vector3 pos, int score)
	{
		if (gameState != GameState.READY_FIRE) return;

		int points = score == 255 ? 0 : (score % 100) * (score / 100);
		if (isZeroOne && scores[currentPlayer] < points) {
			// Bust: the turn's points come back and the turn passes.
			scores[currentPlayer] += _turnPoints;
			nextTurn();
			return;
		}

		scores[currentPlayer] += isZeroOne ? -points : points;
		_turnPoints += points;
		if (++_dartCount >= DART_THROW_COUNT_LIMIT) {
			nextTurn();
		}
	}

	void nextTurn()
	{
		_dartCount = 0;
		_turnPoints = 0;
		currentPlayer = 1 - currentPlayer;
	}

	// A game put in FINISH ends here: a match's win or loss is counted, then the result shows.
	void Update()
	{
		if (gameState != GameState.FINISH || _isEnded) return;
		_isEnded = true;

		if (gameMode == GameMode.MULTI) {
			if (isWin == 1) {
				PlayerInfo.Instance.winCount++;
				PlayerInfo.Instance.rewardCount++;
			} else {
				PlayerInfo.Instance.loseCount++;
			}
		}
		UIScreenController.Instance.pushPopup("ResultPopup");
	}
}
