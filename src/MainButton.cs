/*
 * Handles a click on a main-menu button according to the type set in the inspector. The play
 * buttons write a throw limit and a mode into the shared Game singleton, then push the next
 * screen; ModeSelectButton later branches on the gameMode stored here. The social buttons go
 * through SocialManager and sign in first when PlayerInfo reports no sign-in. The other buttons
 * open popups, external pages or plugin calls, and most branches then log an analytics event.
 */
using UnityEngine;

public class MainButton : MonoBehaviour
{
	/// <summary>
	/// Chosen per button instance in the inspector; NONE makes a click do nothing.
	/// </summary>
	[SerializeField] 
	private MAIN_BUTTON	_buttonType;
	private enum MAIN_BUTTON {
		NONE,
		SINGLE,
		STAGE,
		DUAL,
		MULTI,
		ACHIEVEMENT,
		LEADERBOARDS,
		MOREGAME_BANNER,
		MOREGAME_SHOP,
		SHARE,
		FACEBOOK_PAGE,
		MOREGAME_GAME,
		GPLUS,
		BACK,
		OPTION,
		YOUTUBE
	};
	
	void OnClick() {
		switch (_buttonType) {
		case MAIN_BUTTON.SINGLE: 
			// SINGLE and DUAL both cap throws at 3 and lead to the same ModeSelectUI screen, where
			// the stored gameMode decides what follows.
			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			
			Game.Instance.gameMode = Game.GameMode.SINGLE;
			UIScreenController.Instance.pushScreen("ModeSelectUI", false);
			break;
		case MAIN_BUTTON.STAGE: 
			// int.MaxValue leaves stage play with no practical throw cap, and the level is set
			// back to EASY on each press.
			Game.Instance.DART_THROW_COUNT_LIMIT = int.MaxValue;
			
			Game.Instance.gameMode = Game.GameMode.STAGE;
			Game.Instance.gameLevel = Game.GameLevel.EASY;
			UIScreenController.Instance.pushScreen("StageSelect", false);
			break;	

		case MAIN_BUTTON.DUAL: 
			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			Game.Instance.gameMode = Game.GameMode.DUAL;
			Game.Instance.gameLevel = Game.GameLevel.EASY;
			UIScreenController.Instance.pushScreen("ModeSelectUI", false);
			break;
		case MAIN_BUTTON.MULTI: 

			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			Game.Instance.gameMode = Game.GameMode.MULTI;
			Game.Instance.gameLevel = Game.GameLevel.EASY;
			// Multiplayer skips mode selection, so the game type is fixed to ZERO_ONE_3 and the
			// game is reset before a match is requested.
			Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
			Game.Instance.resetGame();
			
			// Without sign-in, SignIn receives SIGNIN_MULTI instead of creating the match
			// directly; the achievement and leaderboard buttons follow the same pattern with their
			// own codes.
			if (!PlayerInfo.Instance.isSignin) {
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_MULTI);
			} else {
				SocialManager.Instance.CreateQuickGame();
			}
			// Every analytics call in this method passes a fixed category, action and label, with
			// value 0.
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "MAIN_MULTIPLAY", 0);
			break;
		case MAIN_BUTTON.ACHIEVEMENT: 
			if (!PlayerInfo.Instance.isSignin) {
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_ACHI);
			} else {
				SocialManager.Instance.ShowAchievement();
			}
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "MAIN_ACHIEVEMENTS", 0);
			break;
		case MAIN_BUTTON.LEADERBOARDS: 
			if (!PlayerInfo.Instance.isSignin) {
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_LEADER);
			} else {
				SocialManager.Instance.ShowLeaderboards();
			}
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "MAIN_LEADERBOARDS", 0);
			break;
		case MAIN_BUTTON.MOREGAME_BANNER: 
			// Both more-games buttons open MoreSceneUI only when MoreManager allows it, and
			// otherwise fall back to the developer page plugin call; only their analytics labels
			// differ.
			if (MoreManager.Instance.isMoreViewOk()) {
				UIScreenController.Instance.pushScreen("MoreSceneUI", false);
			} else {
				Plugins.DevPage();
			}
			
			GoogleAnalyticsV3.getInstance().LogEvent("GVELROVOLINK", "CLICK", "CROSSBANNER", 0);
			break;
		case MAIN_BUTTON.MOREGAME_SHOP: 
			if (MoreManager.Instance.isMoreViewOk()) {
				UIScreenController.Instance.pushScreen("MoreSceneUI", false);
			} else {
				Plugins.DevPage();
			}
			
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "MAIN_CALLSHOP", 0);
			break;
		case MAIN_BUTTON.SHARE: 
			Share.Show("Dart King", "https://play.google.com/store/apps/details?id=com.velrovo.dart");
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "SHARED", 0);
			break;
		case MAIN_BUTTON.FACEBOOK_PAGE: 
			Application.OpenURL("https://www.facebook.com/velrovoplayen");
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "FACEBOOK", 0);
			break;
		case MAIN_BUTTON.MOREGAME_GAME: 
			// Opens the store entry for this app's own package, while the analytics label records
			// the click as a review.
			Plugins.MoregamesGame("com.velrovo.dart");
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "REVIEW", 0);
			break;
		case MAIN_BUTTON.GPLUS:
			UIScreenController.Instance.pushPopup("GPlusPopup");
			GoogleAnalyticsV3.getInstance().LogEvent("MAINMENU", "SELECT", "GOOGLEGAME", 0);
			break;

		case MAIN_BUTTON.NONE:
			break;

		// BACK does not quit at once; it opens a confirmation popup.
		case MAIN_BUTTON.BACK:
			UIScreenController.Instance.pushPopup("SelectPopup_QuitApp");
			break;
		case MAIN_BUTTON.OPTION:
			UIScreenController.Instance.pushPopup("SettingPopup");
			break;
			
		case MAIN_BUTTON.YOUTUBE:
			Plugins.youtubePage();
			break;
			
		}
	}
	
	
}
