/*
 * Dispatches a sidebar button click by the type set in the inspector. The multiplayer, invite and
 * invitation buttons first put Game into three-throw multiplayer ZERO_ONE_3 and reset it, then ask
 * SocialManager for the social screen. Each social action checks PlayerInfo.isSignin, and when the
 * player is signed out it calls SignIn with a SIGNIN_* code instead of opening the screen. Most
 * branches also log a SIDEBAR analytics event.
 */
using UnityEngine;

public class GPlusButton : MonoBehaviour {

	[SerializeField]
	private BUTTON_TYPE _btnType;
	
	[SerializeField]
	private GameObject _target;
	
	void OnClick()
	{
		switch(_btnType)
		{
		case BUTTON_TYPE.NONE:
		case BUTTON_TYPE.BACK:
		default:
			// NONE, BACK and any other value ask the target to slide out. DontRequireReceiver
			// keeps a target without setSlideOut from raising an error.
			_target.SendMessage( "setSlideOut", SendMessageOptions.DontRequireReceiver );
			break;
			//멀티 모드
		case BUTTON_TYPE.MULTIPLAY:
			//멀티 모드 세팅
			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			Game.Instance.gameMode = Game.GameMode.MULTI;
			Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
			// The game is reset before the sign-in check, so the multiplayer settings are in place
			// whichever call runs next.
			Game.Instance.resetGame();
			GoogleAnalyticsV3.getInstance().LogEvent("SIDEBAR", "SELECT", "SIDE_MULTIPLAY",0);
			
			if(PlayerInfo.Instance.isSignin == false)
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_MULTI);	//로그인후 멀티요청하는 로그인
			else
				SocialManager.Instance.CreateQuickGame();
			break;
			//업적
		case BUTTON_TYPE.ACHIEVEMENT:
			//로그인체크
			if(PlayerInfo.Instance.isSignin == false)
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_ACHI);	//로그인후 업적보기 요청하는 로그인
			else
				SocialManager.Instance.ShowAchievement();
			// The event is logged whether or not the player was signed in.
			GoogleAnalyticsV3.getInstance().LogEvent("SIDEBAR", "SELECT", "SIDE_ACHIEVEMENTS",0);
			break;
			
		//리더보드
		case BUTTON_TYPE.LEADERBOARDS:
			//로그인체크
			if(PlayerInfo.Instance.isSignin == false)
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_LEADER);	//로그인후 리더보드 보기 요청하는 로그인
			else
				SocialManager.Instance.ShowLeaderboards();
			GoogleAnalyticsV3.getInstance().LogEvent("SIDEBAR", "SELECT", "SIDE_LEADERBOARDS",0);
						
			break;
			
		case BUTTON_TYPE.INVITE:
			//멀티 모드 세팅
			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			Game.Instance.gameMode = Game.GameMode.MULTI;
			Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
			Game.Instance.resetGame();
			if(PlayerInfo.Instance.isSignin == false)
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_INVITE);
			else
				SocialManager.Instance.ShowInvite();
			GoogleAnalyticsV3.getInstance().LogEvent("SIDEBAR", "SELECT", "INVITEFRIEND",0);
			
			break;
			
		case BUTTON_TYPE.INVITATION:
			//멀티 모드 세팅
			Game.Instance.DART_THROW_COUNT_LIMIT = 3;
			Game.Instance.gameMode = Game.GameMode.MULTI;
			Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
			Game.Instance.resetGame();

			if(PlayerInfo.Instance.isSignin == false)
				SocialManager.Instance.SignIn(SocialManager.SIGNIN_INVITATION);
			else
				SocialManager.Instance.ShowInbox();
			GoogleAnalyticsV3.getInstance().LogEvent("SIDEBAR", "SELECT", "INVITATION",0);
			break;
		
		// Toggles sign-in: signs out when signed in, otherwise signs in with type 0, which is none
		// of the SIGNIN_* codes.
		case BUTTON_TYPE.SIGN_IN:
			if(PlayerInfo.Instance.isSignin == true)
				SocialManager.Instance.SignOut();
			else
				SocialManager.Instance.SignIn(0);
			break;
		}
	}
	
	private enum BUTTON_TYPE
	{
		NONE,
		BACK,
		MULTIPLAY,
		ACHIEVEMENT,
		LEADERBOARDS,
		INVITE,
		INVITATION,
		SIGN_IN,
	}
}
