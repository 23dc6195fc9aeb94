/*
 * Sits between game code and SocialManagerAndroid. Outgoing calls are forwarded to it, and the
 * callbacks it parses come back through the receiveMessage overloads, keyed by the integer codes
 * below. Incoming codes update PlayerInfo and Game, end a multiplayer match, or pause and resume
 * sound. A dart throw travels as an 11-byte packet that sendDartInfo builds and
 * receiveMessage(byte[]) decodes, so both ends depend on the same layout. The instance is created
 * on first access and kept across scene loads.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour
{
	/// <summary>
	/// Low codes serve both as plain message codes (READY_FOR_START, GIVEUP, GAMECLEAR, GAMEOVER)
	/// and as the first byte of packets (DATA, DART_TYPE), so those used in packets must fit in a
	/// byte.
	/// </summary>
	const int READY_FOR_START    = 1;
	const int GIVEUP             = 2;
	const int DATA               = 3;
	const int SYNCHRO            = 4;	
	const int ENEMY_NATIONAL     = 5;
	const int ENEMY_WINCOUNT     = 6;
	const int ENEMY_LOSECOUNT    = 7;
	const int REMATCH            = 8;
	const int GAMECLEAR          = 9;
	const int GAMEOVER           = 10;
	const int DART_TYPE          = 11;
	

	const int TOUCH_RESTORE      = 101;
	const int SIGNIN             = 102;
	const int SIGNOUT            = 103;
	const int SAVE_SAVEDGAME     = 104;
	const int LOAD_SAVEDGAME     = 105;
	const int ENEMY_LEFT         = 106;
	const int ENEMY_NAME         = 107;
	const int RECEIVED_INVITE    = 108;
	const int REQUEST_MATCHINFO  = 109;

	/// <summary>
	/// These are public so buttons can pass them to SignIn as the sign-in type.
	/// </summary>
	public const int SIGNIN_ACHI       = 110;
	public const int SIGNIN_LEADER     = 111;
	public const int SIGNIN_MULTI      = 112;
	public const int SIGNIN_INVITE     = 113;
	public const int SIGNIN_INVITATION = 114;

	const int INAPP_INIT         = 115;
	const int INAPP_PURCHASE     = 116;
	const int INAPP_CANCEL       = 117;

	const int SOUND_PAUSE        = 118;
	const int SOUND_RESUME       = 119;
	
	private static SocialManager _instance = null;
	
	/// <summary>
	/// The getter creates the host GameObject on first use. AddComponent runs Awake at once, which
	/// sets _instance before init returns.
	/// </summary>
	public static SocialManager Instance {
		get {
			init();
			return _instance;
		}
	}
	
	private static void init() {
		if(_instance == null) {
			GameObject go = new GameObject("SocialManager");
			DontDestroyOnLoad(go);
			go.AddComponent<SocialManager>();
		}	
	}
	private float _pingTime {
		get;
		set;
	}
	
	private bool withMultiplay {
		get;	
		set;
	}
	
	private bool withAchievement {
		get;
		set;
	}
	
	private bool withLeaderboards {
		get;
		set;
	}
	
	private bool _isSendReady = false;
	private bool _isRecvReady = false;
	public bool isSendReady {
		get { return _isSendReady; }
		set {
			_isSendReady = value;
		}
	}
	
	public bool isRecvReady {
		get { return _isRecvReady; }
		set {
			_isRecvReady = value;
		}
	}
	
	/// <summary>
	/// Only the first instance is kept. Any later SocialManager destroys its own GameObject.
	/// </summary>
	void Awake()
	{
		if (_instance != null)
		{
			Destroy( this.gameObject );
			return;
		}
		
		_instance = this;
	}
	
	public void SignIn(int type)
	{
		SocialManagerAndroid.Instance.SignIn(type);
	}

	public void SignOut()
	{
		SocialManagerAndroid.Instance.SignOut();
		PlayerInfo.Instance.isSignin = false;
	}
	
	public void ShowAchievement()
	{
		SocialManagerAndroid.Instance.showAchievements();
	}
	
	public void UnlockAchievement(string achiID)
	{
		SocialManagerAndroid.Instance.unlockAchievement(achiID);
	}
	
	public void SetStepsAchievement(string achiID, int step)
	{
		SocialManagerAndroid.Instance.setStepsAchievement(achiID, step);
	}
	
	public void ShowLeaderboards()
	{
		SocialManagerAndroid.Instance.showLeaderBoards();
	}

	public void ShowLeaderboard(string leaderID)
	{
		SocialManagerAndroid.Instance.showLeaderBoard(leaderID);
	}

	public void SubmitLeaderboard(string LeaderID, long score)
	{
		SocialManagerAndroid.Instance.submitLeaderBoard(LeaderID, score);
	}

	public void CreateQuickGame()
	{
		SocialManagerAndroid.Instance.createQuickGame();
	}

	public void ShowInvite()
	{
		SocialManagerAndroid.Instance.showInvite();
	}
	
	public void ShowInbox()
	{
		SocialManagerAndroid.Instance.showInbox();
	}

	public void SendRematch()
	{
		SocialManagerAndroid.Instance.sendRematch();
	}

	public void LeftRoom()
	{
		SocialManagerAndroid.Instance.leftRoom();
	}

	public void SendGameClear()
	{
		SocialManagerAndroid.Instance.sendGameClear();
	}
	
	public void SendGameOver()
	{
		SocialManagerAndroid.Instance.sendGameOver();
	}
	
	
	public void GameStartWithCache()
	{
		SocialManagerAndroid.Instance.gameStartWithCache();
	}
	
	public void SendReady()
	{
		// The local side is marked ready before the peer is told. A READY_FOR_START message sets
		// isRecvReady instead.
		isSendReady = true;
		SocialManagerAndroid.Instance.sendReady();
	}
	
	public void GameStart(int level, int result)
	{
		if(Game.Instance == null) return;
		
		// A result of 1 sets _isFirst true and -1 sets it false. Any other value keeps the
		// previous _isFirst.
		if(result == 1) {
			_isFirst = true;
		}
		else if(result == -1)	{
			_isFirst = false;
		}
		// 카메라 초기화 설정
		Game.Instance.setCameraOffset(Vector3.zero);
		Game.Instance.DART_THROW_COUNT_LIMIT = 3;
		Game.Instance.gameMode = Game.GameMode.MULTI;
		
		// The level argument is not read. The match always runs at EASY, ZERO_ONE_3, with three
		// throws and a zeroed camera offset, before restartGame.
		Game.Instance.gameLevel = Game.GameLevel.EASY;
		Game.Instance.gameType = Game.GameType.ZERO_ONE_3;
		Game.Instance.restartGame();
		UIScreenController.Instance.pushScreen("IngameUI");
	}
	
	// 게임에 필요한 메시지를 받는다.
	//
	public void receiveMessage(int type)
	{
		switch(type) {
		case SIGNIN:
			PlayerInfo.Instance.isSignin = true;	
			break;
		case SIGNOUT:
			PlayerInfo.Instance.isSignin = false;
			break;
		case REQUEST_MATCHINFO:
			SocialManagerAndroid.Instance.sendMatchInfo();
			break;
		// 게임 클리어
		case GAMECLEAR:
			// End-of-match notices are ignored before a match starts, after it has finished and
			// outside multiplayer, so a second notice cannot end the same game twice. GAMECLEAR
			// ends the match with setGameOver(false).
			if(Game.Instance.gameState == Game.GameState.READY) return;
			if(Game.Instance.gameState == Game.GameState.FINISH) return;
			if(Game.Instance.gameMode != Game.GameMode.MULTI) return;
			setGameOver(false);
			break;
		case ENEMY_LEFT:
		case GIVEUP:
		case GAMEOVER:
			// ENEMY_LEFT, GIVEUP and GAMEOVER all end the match with setGameOver(true), under the
			// same guards.
			if(Game.Instance.gameState == Game.GameState.READY) return;
			if(Game.Instance.gameState == Game.GameState.FINISH) return;
			if(Game.Instance.gameMode != Game.GameMode.MULTI) return;
			setGameOver(true);
			break;
		case READY_FOR_START:
			isRecvReady = true;
			break;
		case INAPP_CANCEL:
			Game.Instance.isInappCancel = true;
			break;
		case SOUND_PAUSE:
			// Pause mutes NGUI sounds and pauses the BGM. Resume sets the volume to 1, not back to
			// any earlier level.
			NGUITools.soundVolume = 0;
			SoundManager.Instance.pauseBGM();
			break;
		case SOUND_RESUME:
			NGUITools.soundVolume = 1;
			SoundManager.Instance.resumeBGM();
			break;
		}
	}
	// 게임에 필요한 숫자(int) 메시지를 받는다.
	//
	public void receiveMessage(int type, int data)
	{
		switch(type) {
		case ENEMY_WINCOUNT:
			break;
		case ENEMY_LOSECOUNT:
			break;
		case INAPP_PURCHASE:
			// inappSuccess sets Game.isContinue whatever index arrives.
			inappSuccess(data);
			break;
		}
	}
	
	// 게임에 필요한 문자열 메시지를 받는다.
	//
	public void receiveMessage(int type, string message)
	{
		switch(type) {
		case ENEMY_NAME:
			break;
		case ENEMY_NATIONAL:
			PlayerInfo.Instance.enemyNationalCode = message;
			break;
		case RECEIVED_INVITE:
			break;
			
		case INAPP_INIT:
			// The price string is stored on Game exactly as received.
			Game.Instance.inappPrice = message;
			break;
		}
	}
	
	// 게임에 필요한 바이트 어레이 메시지를 받는다.
	//
	public void receiveMessage(byte[] data)
	{
		// The ping time is stamped on every byte message, even an empty or unknown one, before any
		// check.
		_pingTime = Time.realtimeSinceStartup;
		
		if(data == null || data.Length < 1) return;
		
		int type = data[0];
		switch(type) {
		case DATA:
			// DATA layout: byte 0 is the code, bytes 1-4 the x float, bytes 5-8 the y float, byte
			// 9 the score and byte 10 the multiple. Packets shorter than 11 bytes are dropped.
			if(data.Length < 11) break;
			byte[] b1 = new byte[4];
			byte[] b2 = new byte[4];
			System.Array.Copy(data, 1, b1, 0, 4);
			System.Array.Copy(data, 5, b2, 0, 4);
			float x = SBUtils.GetFloat(b1);
			float y = SBUtils.GetFloat(b2);
			Vector3 pos = new Vector3(x, y, 0.0f);
						
			int score = data[9];
			// A score byte of 255 is passed on as 255. Otherwise the multiple is added as
			// hundreds, so score 20 with multiple 3 becomes 320.
			if(score != 255) {
				int multiple = data[10];
				score = multiple * 100 + score;
			}
			Game.Instance.shootDart(pos, score);
			break;
		
		case DART_TYPE:
			if(data.Length < 2) break;
			// Byte 1 holds the opponent's dart type as its enum value, as written by sendDartType.
			PlayerInfo.Instance.dartTypeEnemy = (PlayerInfo.DartType)data[1];
			break;
		}
	}
	
	
	// 게임에 필요한 바이트 어레이 메시지를 전송한다.
	public void sendMessage(byte[] data)
	{
		SocialManagerAndroid.Instance.SendMessage(data);
	}
	
	
	// 업적 완료록 받는다.
	// achiID : 업적 ID
	//
	public void callbackAchievement(string achiID)
	{
		PlayerInfo.Instance.callbackAchievement(achiID);
	}
	
	public void OpenSavedGame(string filename)
	{
	}


	private static void Log(object message) {
		Debug.Log(message);
	}
	
	
	public bool _isFirst {
		get;
		set;
	}
	
	/// <summary>
	/// Builds the DATA packet in the layout receiveMessage(byte[]) reads. score and multiple are
	/// cast to byte, so only their low 8 bits are sent, and a score of 255 makes the receiver
	/// ignore the multiple.
	/// </summary>
	public void sendDartInfo(Vector3 pos, int score, int multiple)
	{
		byte[] x = SBUtils.GetByte(pos.x);
		byte[] y = SBUtils.GetByte(pos.y);
		byte[] data = new byte[11];
		data[0] = DATA;
		System.Array.Copy(x, 0, data, 1, 4);
		System.Array.Copy(y, 0, data, 5, 4);
		data[9] = (byte)score;
		data[10] = (byte)multiple;
		
		sendMessage(data);
	}
	
	public void sendDartType()
	{
		// Byte 0 is DART_TYPE and byte 1 is the local dart type's enum value, which the DART_TYPE
		// case of receiveMessage(byte[]) reads.
		byte[] data = new byte[3];
		data[0] = DART_TYPE;
		data[1] = (byte)PlayerInfo.Instance.dartType;
		sendMessage(data);
	}
	
	public void setGameOver(bool isWin)
	{
		// isWin is stored as 1 or -1. Setting FINISH is what makes the receiveMessage guards drop
		// later end-of-match notices.
		Game.Instance.isWin = isWin ? 1 : -1;
		Game.Instance.gameState = Game.GameState.FINISH;
		CameraMove cm = Camera.main.GetComponent<CameraMove>();
		// The camera approach runs only when the main camera has a CameraMove.
		if(cm != null) {
			cm.setApproach(true, true, true);
		}
	}
	
	public void getInappPrices()
	{
		SocialManagerAndroid.Instance.getInappPrices();
	}
	
	public void purchase(int idx)
	{
		SocialManagerAndroid.Instance.purchase(idx);
	}
	public void inappSuccess(int idx)
	{
		Game.Instance.isContinue = true;
	}
		
}
