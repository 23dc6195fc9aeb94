/*
 * Checks match messages in both directions. It covers what the game sends through the Java stub,
 * printed as bytes, and what it does when callbacks arrive on SocialManagerAndroid, the same path
 * the plug-in uses.
 */
using UnityEngine;
using Xunit;

public class PlatformTests : SceneTest
{
	[Fact]
	public void DartsAreSentAsBytesThatTheOtherSideDecodes()
	{
		// The eleven bytes asserted here are the same ones fed back as the enemy's dart in the
		// next test.
		SocialManager.Instance.sendDartInfo(new Vector3(1.5f, -2f, 0), 20, 3);
		string bytes = string.Join(",", new byte[] { 3, 0, 0, 192, 63, 0, 0, 0, 192, 20, 3 });
		Assert.Contains("java: receiveMessage(" + bytes + ")", output);

		PlayerInfo.Instance.dartType = PlayerInfo.DartType.WIN_100;
		SocialManager.Instance.sendDartType();
		Assert.Contains("java: receiveMessage(11,2,0)", output);
	}

	[Fact]
	public void AMatchBeginsTheEnemysDartCountsAndTheWinIsCounted()
	{
		java("ReceiveMessage", "109");
		Assert.Contains("java: setMatchInfo(0, 0, 0, 0, 0)", output);
		// A cached start opens play and marks this side ready to receive.
		java("receiveGameStartWithCache", "1,1,true");
		Assert.Equal("IngameUI", ui.currentScreen);
		Assert.True(SocialManager.Instance.isRecvReady);

		game.currentPlayer = 1;
		// With player 1 throwing, the received dart takes 60 off, from 301 to 241.
		java("ReceiveMessageByteArray", "3,0,0,192,63,0,0,0,192,20,3");
		java("ReceiveMessageByteArray", "11,3");
		java("ReceiveMessageString", "5|KR");
		Assert.Equal(241, game.scores[1]);
		Assert.Equal(PlayerInfo.DartType.WIN_200, PlayerInfo.Instance.dartTypeEnemy);
		Assert.Equal("KR", PlayerInfo.Instance.enemyNationalCode);

		// Two frames of 0.1 s let the win settle: the win and reward counts each rise by one, the
		// result shows and the camera zooms to -5.
		java("ReceiveMessage", "10");
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		Assert.Equal(1, game.isWin);
		Assert.Equal(1, PlayerInfo.Instance.winCount);
		Assert.Equal(1, PlayerInfo.Instance.rewardCount);
		Assert.Equal(new[] { "ResultPopup" }, ui.popups);
		Assert.Equal(-5, Camera.main.transform.position.z);

		// A rematch begins a new game: the result closes and the camera goes back.
		java("gameStart", "1,1");
		Engine.Frame(1);
		Assert.Empty(ui.popups);
		Assert.Equal(-10, Camera.main.transform.position.z);
	}

	[Fact]
	public void ADartMessageShorterThanItsSizeIsIgnored()
	{
		java("gameStart", "1,1");
		// This message has ten bytes, one short of the eleven a dart takes, so player 0 stays at
		// 301.
		java("ReceiveMessageByteArray", "3,0,0,192,63,0,0,0,192,20");
		Assert.Equal(301, game.scores[0]);
	}
}
