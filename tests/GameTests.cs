/*
 * Drives play through the Game singleton and the screen controller. Each test sets mode and type
 * with begin, fires darts with shootDart or presses named buttons with click, then checks scores,
 * turn, camera, popups and time scale. Engine.Frame advances time so that held buttons and camera
 * moves take effect between assertions.
 */
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	/// <summary>
	/// Only sets fields and pushes IngameUI. The scores asserted later start from the type's value,
	/// 301 for ZERO_ONE_3.
	/// </summary>
	void begin(Game.GameMode mode, Game.GameType type)
	{
		game.gameMode = mode;
		game.gameType = type;
		game.gameLevel = Game.GameLevel.EASY;
		ui.pushScreen("IngameUI");
	}

	[Fact]
	public void ZeroOneCountsDownAndABustGivesTheTurnsPointsBack()
	{
		begin(Game.GameMode.DUAL, Game.GameType.ZERO_ONE_3);
		// Three darts at 320 take 180 off the first player's 301, leaving 121, and the third dart
		// passes the turn to player 1.
		game.shootDart(Vector3.zero, 320);
		game.shootDart(Vector3.zero, 320);
		game.shootDart(Vector3.zero, 320);
		Assert.Equal(new[] { 121, 301 }, game.scores);
		Assert.Equal(1, game.currentPlayer);

		// The second player's three darts leave its 301 unchanged in the final assertion and hand
		// the turn back.
		game.shootDart(Vector3.zero, 255);
		game.shootDart(Vector3.zero, 255);
		game.shootDart(Vector3.zero, 255);
		// Two more darts at 320 bring the first player from 121 to 1.
		game.shootDart(Vector3.zero, 320);
		game.shootDart(Vector3.zero, 320);
		Assert.Equal(1, game.scores[0]);
		// This dart busts from 1: the score returns to 121, where the turn began, and the turn
		// passes on to player 1.
		game.shootDart(Vector3.zero, 102);
		Assert.Equal(new[] { 121, 301 }, game.scores);
		Assert.Equal(1, game.currentPlayer);
	}

	[Fact]
	public void CountUpAddsAndAStageTurnHasNoLimit()
	{
		begin(Game.GameMode.STAGE, Game.GameType.COUNT_UP);
		// Raising the limit keeps all five darts in one turn, so the turn never passes to player
		// 1.
		game.DART_THROW_COUNT_LIMIT = int.MaxValue;
		for (int i = 0; i < 5; i++) {
			// Together the five darts add 125, which is 25 each.
			game.shootDart(Vector3.zero, 125);
		}
		Assert.Equal(new[] { 125, 0 }, game.scores);
		Assert.Equal(0, game.currentPlayer);
	}

	[Fact]
	public void AMatchBeginsWithTheSideTheServerNames()
	{
		// The sign of the second field picks who throws first: -1 gives player 1 and 1 gives
		// player 0.
		java("gameStart", "1,-1");
		Assert.Equal(1, game.currentPlayer);
		java("gameStart", "1,1");
		Assert.Equal(0, game.currentPlayer);
	}

	[Fact]
	public void ZoomApproachesOnTheThrowersTurn()
	{
		begin(Game.GameMode.SINGLE, Game.GameType.COUNT_UP);
		click("IngameUI", "IngameButton", "ZOOM");
		// One second of frames lets the camera reach z -5 from its resting -10.
		Engine.Frame(1);
		Assert.Equal(-5, Camera.main.transform.position.z);

		// BACK during play opens the pause popup and stops time.
		click("IngameUI", "IngameButton", "BACK");
		Assert.Equal(new[] { "PausePopup" }, ui.popups);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ZoomIsRefusedOutsideAThrowAndOnTheComputersTurn()
	{
		begin(Game.GameMode.SINGLE, Game.GameType.COUNT_UP);
		// Both presses must be refused, one on the computer's turn and one while the state is
		// READY, so the camera stays at -10.
		game.currentPlayer = 1;
		click("IngameUI", "IngameButton", "ZOOM");
		game.currentPlayer = 0;
		game.gameState = Game.GameState.READY;
		click("IngameUI", "IngameButton", "ZOOM");
		Engine.Frame(1);
		Assert.Equal(-10, Camera.main.transform.position.z);
	}

	[Fact]
	public void AHeldDirectionMovesTheCameraUntilReleasedAndResetPutsItBack()
	{
		ui.pushPopup("MoveCamPopup");
		// OnPress true holds the button down, and each one-second frame then adds 1 to
		// cameraOffset.y.
		Scene.Button("MoveCamPopup", "MoveCamButton", "UP").gameObject.SendMessage("OnPress", true);
		Engine.Frame(1);
		Engine.Frame(1);
		Assert.Equal(2, game.cameraOffset.y);
		Engine.Frame(1);
		// By the third frame the camera itself has risen above 1.
		Assert.True(Camera.main.transform.position.y > 1);

		// Releasing first stops the movement, so RESET's zero offset holds through the next frame.
		Scene.Button("MoveCamPopup", "MoveCamButton", "UP").gameObject.SendMessage("OnPress", false);
		click("MoveCamPopup", "MoveCamButton", "RESET");
		Engine.Frame(1);
		Assert.Equal(Vector3.zero, game.cameraOffset);
		click("MoveCamPopup", "MoveCamButton", "OK");
		Assert.Empty(ui.popups);
	}

	[Fact]
	public void PauseGivesTimeBackAndTogglesTheSound()
	{
		ui.pushPopup("PausePopup");
		click("PausePopup", "PauseButton", "SOUND");
		// SOUND turns the sound off, so it was on at the start.
		Assert.False(PlayerInfo.Instance.isSound);
		click("PausePopup", "PauseButton", "BACK");
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(ui.popups);
		// Closing the pause also shows the banner ad, which is seen in the printed output.
		Assert.Contains("ads: show banner", output);
	}

	[Fact]
	public void ResultRetryBeginsAgainAndNextGoesOnAStage()
	{
		begin(Game.GameMode.STAGE, Game.GameType.COUNT_UP);
		game.shootDart(Vector3.zero, 120);
		ui.pushPopup("ResultPopup");
		// RETRY zeroes both scores, since COUNT_UP starts from 0, and closes the result.
		click("ResultPopup", "ResultButton", "RETRY");
		Assert.Equal(new[] { 0, 0 }, game.scores);
		Assert.Empty(ui.popups);

		PlayerInfo.Instance.currentStage = 4;
		ui.pushPopup("ResultPopup");
		// NEXT moves from stage 4 to 5 and readies the next throw.
		click("ResultPopup", "ResultButton", "NEXT");
		Assert.Equal(5, PlayerInfo.Instance.currentStage);
		Assert.Equal(Game.GameState.READY_FIRE, game.gameState);
	}

	[Fact]
	public void AMatchRetrySendsOneRematchEachShowing()
	{
		begin(Game.GameMode.MULTI, Game.GameType.ZERO_ONE_3);
		for (int showing = 0; showing < 2; showing++) {
			ui.pushPopup("ResultPopup");
			click("ResultPopup", "ResultButton", "RETRY");
			// A second RETRY in the same showing sends nothing. Reopening allows one more, so two
			// showings give two sendRematch calls.
			click("ResultPopup", "ResultButton", "RETRY");
			ui.closePopup("ResultPopup");
		}
		Assert.Equal(2, output.Split("java: sendRematch()").Length - 1);
	}

	[Fact]
	public void QuestionsDoWhatTheyAskOnYesAndCloseOnNo()
	{
		begin(Game.GameMode.SINGLE, Game.GameType.COUNT_UP);
		ui.pushPopup("PausePopup");
		click("PausePopup", "PauseButton", "NEWGAME");
		// NO closes only the question and leaves the pause popup.
		click("SelectPopup_Restart", "SelectButton", "NO");
		Assert.Equal(new[] { "PausePopup" }, ui.popups);

		game.shootDart(Vector3.zero, 120);
		click("PausePopup", "PauseButton", "NEWGAME");
		// YES restarts: all popups close and the score from the 120 dart is gone.
		click("SelectPopup_Restart", "SelectButton", "YES");
		Assert.Empty(ui.popups);
		Assert.Equal(0, game.scores[0]);

		ui.pushPopup("PausePopup");
		click("PausePopup", "PauseButton", "MENU");
		// Going to the menu also undoes the pause, putting the time scale back to 1.
		click("SelectPopup_Main", "SelectButton", "YES");
		Assert.Equal("MainUI", ui.currentScreen);
		Assert.Empty(ui.popups);
		Assert.Equal(1, Time.timeScale);

		bool quit = false;
		Application.quitting += () => quit = true;
		// BACK on the main screen asks to quit, and YES raises Application.quitting.
		click("MainUI", "MainButton", "BACK");
		click("SelectPopup_QuitApp", "SelectButton", "YES");
		Assert.True(quit);
	}
}
