/*
 * Walks the menu screens by clicking named buttons. It checks the current screen, the chosen mode,
 * type and level, and the stage tiles built from saved progress. Sign-in goes through the Java
 * stub, which answers signed in.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuGoesOnAndSignsInBeforeTheLeaderboards()
	{
		click("MainUI", "MainButton", "SINGLE");
		Assert.Equal("ModeSelectUI", ui.currentScreen);
		Assert.Equal(Game.GameMode.SINGLE, game.gameMode);

		// When not signed in, the first press only asks to sign in. The stub's answer sets
		// isSignin without opening the leaderboards, so the second press shows them.
		click("MainUI", "MainButton", "LEADERBOARDS");
		Assert.Contains("java: signIn(111)", output);
		Assert.DoesNotContain("showLeaderboards", output);
		Assert.True(PlayerInfo.Instance.isSignin);

		click("MainUI", "MainButton", "LEADERBOARDS");
		Assert.Contains("java: showLeaderboards()", output);
	}

	[Fact]
	public void ModeSelectSetsTheTypeThenAsksTheLevelInSinglePlay()
	{
		click("MainUI", "MainButton", "SINGLE");
		// The button named ZERO_ONE_501 sets ZERO_ONE_5, and single play then goes on to the level
		// choice.
		click("ModeSelectUI", "ModeSelectButton", "ZERO_ONE_501");
		Assert.Equal(Game.GameType.ZERO_ONE_5, game.gameType);
		Assert.Equal("LevelSelectUI", ui.currentScreen);
	}

	[Fact]
	public void LevelSelectBeginsTheGame()
	{
		game.gameType = Game.GameType.ZERO_ONE_5;
		click("LevelSelectUI", "LevelSelectButton", "HARD");
		Assert.Equal("IngameUI", ui.currentScreen);
		Assert.Equal(Game.GameLevel.HARD, game.gameLevel);
		Assert.Equal(Game.GameState.READY_FIRE, game.gameState);
		// Both players start from 501.
		Assert.Equal(new[] { 501, 501 }, game.scores);
	}

	[Fact]
	public void StageTilesFollowTheSavedProgressAndPlayTheirStage()
	{
		// Progress saved through stage 2, with grade 2 on stage 1, gives the tile looks asserted
		// below, and tile 4 can't be clicked.
		PlayerPrefs.SetInt("clearStage", 2);
		PlayerPrefs.SetInt("grade1", 2);
		click("MainUI", "MainButton", "STAGE");

		string[] looks = new string[4];
		for (int i = 0; i < 4; i++) {
			looks[i] = Scene.Tile(i + 1).GetComponent<UISprite>().spriteName;
		}
		Assert.Equal(new[] { "Stage3", "Stage1", "Stage1", "Stage5" }, looks);
		Assert.False(Scene.Tile(4).GetComponent<BoxCollider>().enabled);

		Scene.Tile(3).gameObject.SendMessage("OnClick");
		Assert.Equal(3, PlayerInfo.Instance.currentStage);
		Assert.Equal("IngameUI", ui.currentScreen);
		Assert.Equal(Game.GameMode.STAGE, game.gameMode);
	}
}
