/*
 * Opens each popup and presses its buttons, checking the saved player settings, the Java calls and
 * store links printed to output, and the popup stack. The billing stub answers unpaid unless a
 * test sets answerPaid, which every test's setup resets.
 */
using System.Globalization;
using com.unity3d.player;
using UnityEngine;
using Xunit;

public class PopupTests : SceneTest
{
	[Fact]
	public void SettingsChooseAWonDartAndMarkItAtEachOpening()
	{
		// Three wins are enough for the 30-win dart.
		PlayerInfo.Instance.rewardCount = 3;
		ui.pushPopup("SettingPopup");
		MonoBehaviour dart30 = Scene.Button("SettingPopup", "SettingButton", "DART_30");
		// The marker should land on the chosen button, so the button is moved to x 3 first.
		dart30.transform.position = new Vector3(3, 0, 0);
		dart30.gameObject.SendMessage("OnClick");
		Assert.Equal(PlayerInfo.DartType.WIN_30, PlayerInfo.Instance.dartType);
		Assert.Equal(3, Scene.dartMarker.transform.position.x);

		// Moving the marker away shows that reopening puts it back on the chosen dart.
		Scene.dartMarker.transform.position = Vector3.zero;
		ui.closePopup("SettingPopup");
		ui.pushPopup("SettingPopup");
		Assert.Equal(3, Scene.dartMarker.transform.position.x);

		click("SettingPopup", "SettingButton", "SOUND");
		Assert.False(PlayerInfo.Instance.isSound);
		click("SettingPopup", "SettingButton", "CLOSE");
		Assert.Empty(ui.popups);
	}

	[Fact]
	public void ADartBelowItsWinCountIsRefusedWithOneToastEachOpening()
	{
		// Fifty wins fall short of the 100-win dart.
		PlayerInfo.Instance.rewardCount = 50;
		ui.pushPopup("SettingPopup");
		click("SettingPopup", "SettingButton", "DART_100");
		// A second refusal in the same opening gives no toast. Reopening gives one more, two in
		// all, and the dart stays NORMAL.
		click("SettingPopup", "SettingButton", "DART_100");
		ui.closePopup("SettingPopup");
		ui.pushPopup("SettingPopup");
		click("SettingPopup", "SettingButton", "DART_100");
		Assert.Equal(PlayerInfo.DartType.NORMAL, PlayerInfo.Instance.dartType);
		Assert.Equal(2, output.Split("toast: " + Strings.Get(StringID.REQUIRE_MULTI_100_WIN)).Length - 1);
	}

	[Fact]
	public void TheLanguageCodeFollowsTheCulture()
	{
		CultureInfo before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
		Assert.Equal("ko", Strings.Language);
		// Traditional Chinese maps to zht rather than a two-letter code.
		CultureInfo.CurrentUICulture = new CultureInfo("zh-TW");
		Assert.Equal("zht", Strings.Language);
		// The culture is put back so later tests on this thread see the original.
		CultureInfo.CurrentUICulture = before;
	}

	[Fact]
	public void GooglePlayPopupStartsAMatchWhenSignedInAndSlidesOut()
	{
		// When already signed in, MULTIPLAY starts a quick match at once.
		PlayerInfo.Instance.isSignin = true;
		ui.pushPopup("GPlusPopup");
		click("GPlusPopup", "GPlusButton", "MULTIPLAY");
		Assert.Contains("java: createQuickGame()", output);
		Assert.Equal(Game.GameMode.MULTI, game.gameMode);
		click("GPlusPopup", "GPlusButton", "BACK");
		Assert.Empty(ui.popups);
	}

	[Fact]
	public void ContinueWaitsForAPurchaseThatIsAnsweredUnpaid()
	{
		ui.pushPopup("ContinuePopup");
		// The stub answers 117 at once, so the flags already show the purchase cancelled while the
		// wait indicator is still on.
		click("ContinuePopup", "ContinueButton", "CONTINUE");
		Assert.True(Scene.screen("ContinuePopup").transform.Find("WaitProgress").gameObject.activeSelf);
		Assert.Contains("java: purchase(0)", output);
		Assert.True(game.isInappCancel);
		Assert.False(game.isContinue);

		// BACK here returns to the result popup.
		click("ContinuePopup", "ContinueButton", "BACK");
		Assert.Equal(new[] { "ResultPopup" }, ui.popups);
	}

	[Fact]
	public void APaidPurchaseContinues()
	{
		// This is set after setup has reset it, so the stub answers 116 with product 0 and play
		// continues.
		PluginActivity.answerPaid = true;
		click("ContinuePopup", "ContinueButton", "CONTINUE");
		Assert.True(game.isContinue);
	}

	[Fact]
	public void CrossOkOpensTheStoreAndCloses()
	{
		// Engine.Set fills the private _packageName that the OK button opens in the store.
		Engine.Set(Scene.screen("CrossPopup").GetComponent<CrossPopup>(), "_packageName", "com.example.cross");
		ui.pushPopup("CrossPopup");
		click("CrossPopup", "CrossButton", "CROSS_OK");
		Assert.Contains("store: com.example.cross", output);
		Assert.Empty(ui.popups);
	}

	[Fact]
	public void MoreGamesOpensAGamesStorePageAndGoesBack()
	{
		ui.pushScreen("MoreSceneUI");
		MoreButton icon = (MoreButton)Scene.Button("MoreSceneUI", "MoreButton", "ICON");
		// The icon's package decides which store page opens.
		icon._packageName = "com.example.game";
		icon.gameObject.SendMessage("OnClick");
		Assert.Contains("store: com.example.game", output);
		click("MoreSceneUI", "MoreButton", "BACK");
		Assert.Equal("MainUI", ui.currentScreen);
	}

	[Fact]
	public void WaitLeavesTheRoom()
	{
		ui.pushPopup("WaitPopup");
		// Even NONE leaves the room and closes the wait.
		click("WaitPopup", "WaitButton", "NONE");
		Assert.Contains("java: leftRoom()", output);
		Assert.Empty(ui.popups);
	}

	[Fact]
	public void FpsShowsTheFrameRate()
	{
		// A 0.016 s frame is 62.5 frames a second, shown as 63.
		Engine.Frame(0.016f);
		Assert.Equal("FPS : 63", GameObject.Find("FPS").GetComponent<UILabel>().text);
	}
}
