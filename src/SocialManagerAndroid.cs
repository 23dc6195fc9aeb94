/*
 * Bridges to the Android activity through Unity's AndroidJavaObject. Outgoing methods call Java
 * methods by name on the current activity, and the public string methods below take callbacks from
 * the Java side. Each callback parses its string and hands the result to SocialManager's
 * receiveMessage or GameStart. Like SocialManager, it is a single instance created on first access
 * and kept across scene loads.
 */
using UnityEngine;

public class SocialManagerAndroid : MonoBehaviour
{
	private static SocialManagerAndroid _instance;

	public static SocialManagerAndroid Instance
	{
		get { 
			init();  
			return _instance;
		}
	}
	
	private static void init() {
		if(_instance == null) {
			GameObject go = new GameObject("SocialManagerAndroid");
			DontDestroyOnLoad(go);
			go.AddComponent<SocialManagerAndroid>();
		}
	}
	
	private AndroidJavaClass _jc;
	private AndroidJavaObject _jo;

	/// <summary>
	/// The UnityPlayer class is looked up once and cached. jo then reads currentActivity from it on
	/// first use and caches that too.
	/// </summary>
	private AndroidJavaClass jc {
		get {
			if(_jc == null) {
				_jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			}
			
			return _jc;
		}
	}

	private AndroidJavaObject jo {
		get {
			if(_jo == null) {
				_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			}
			
			return _jo;
		}
	}
	
	/// <summary>
	/// Keeps only the first instance, as SocialManager does.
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
		// Most calls return without doing anything when no activity object is available.
		if(jo == null) return;
		jo.Call("signIn", type);
	}
	
	public void SignOut()
	{
		if(jo == null) return;
		jo.Call("signOut");
	}
	
	public void submitLeaderBoard(string leaderID, long value)
	{
		if(jo == null) return;
		jo.Call("submitLeaderboard", leaderID, value);
	}
	
	public void showLeaderBoard(string leaderID)
	{
		if(jo == null) return;
		jo.Call("showLeaderboard", leaderID);
	}
	public void showLeaderBoards()
	{
		if(jo == null) return;
		jo.Call("showLeaderboards");
	}
	
	public void unlockAchievement(string achiID)
	{
		if(jo == null) return;
		jo.Call("unlockAchievement", achiID);
	}
	
	public void  setStepsAchievement(string achiID, int step)
	{
		jo.Call("setStepsAchievement", achiID, step);
	}
	
	public void showAchievements()
	{
		jo.Call("showAchievements");
	}
	
	public void gameStartWithCache()
	{
		if(jo == null) return;
		jo.Call("startGameWithCache");
	}
	
	public void sendMatchInfo()
	{
		if(jo == null) return;
		int winCount = PlayerInfo.Instance.winCount;
		int loseCount = PlayerInfo.Instance.loseCount;
		
		// Only the win and lose counts carry data. The first three arguments are sent as zero.
		jo.Call("setMatchInfo", 0, 0, 0, winCount, loseCount);
	}
	public void createQuickGame()
	{
		if(jo == null) return;
		jo.Call("createQuickGame");
	}
	
	public void sendRematch()
	{
		if(jo == null) return;
		jo.Call("sendRematch");
	}
	
	public void leftRoom()
	{
		if(jo == null) return;
		jo.Call("leftRoom");
	}
	
	public void sendGameClear()
	{
		if(jo == null) return;
		jo.Call("sendGameclear");
	}
	
	public void sendGameOver()
	{
		if(jo == null) return;
		jo.Call("sendGameOver");
	}
	
	public void showInvite()
	{
		if(jo == null) return;
		jo.Call("showInvite");
	}
	
	public void showInbox()
	{
		if(jo == null) return;
		jo.Call("showInbox");
		
	}
	
	// 인앱 가격을 가져온다.
	public void getInappPrices()
	{
		if(jo == null) return;
		jo.Call("getInappPrices");
	}
	
	// 인앱 결제를 요청 한다.
	// idx : 0 - BUY
	public void purchase(int idx)
	{
		if(jo == null) return;
		jo.Call("purchase", idx);
	}
	
	public void sendReady()
	{
		if(jo == null) return;
		jo.Call("sendReady");
	}
	
	public void SendMessage(byte[] data)
	{
		if(jo == null) return;
		// Passes the packet to the activity's receiveMessage method. SocialManager.sendMessage is
		// the caller.
		jo.Call("receiveMessage", data);
	}


	//-----------------------------------------------
	// 자바에서 호출하는 콜백 함수들
	//

	// 메시지 확인
	public void ReceiveMessage(string message) {
		
		// The message must be just the integer code, since int.Parse throws on anything else.
		int messageCode = int.Parse(message);
		SocialManager.Instance.receiveMessage(messageCode);
		
	}
	
	// 메시지와 숫자 받기
	public void ReceiveMessageInt(string message) {
		
		// The format is "code|value", and only the first two pieces are read.
		string[] splitted = message.Split('|');
		
		int messageCode = int.Parse(splitted[0]);
		int data = int.Parse(splitted[1]);
		SocialManager.Instance.receiveMessage(messageCode, data);
		
	}
	
	// 메시지와 문자열 받기
	public void ReceiveMessageString(string message) {
		
		// The format is "code|text". A text containing '|' keeps only the part before its first
		// bar.
		string[] splitted = message.Split('|');
		int messageCode = int.Parse(splitted[0]);
		string data = splitted[1];
		SocialManager.Instance.receiveMessage(messageCode, data);
		
	}
	
	// 메시지와 바이트로 받기
	// 메시지 1, 127 이런식으로 바이트 받아옴
	public void ReceiveMessageByteArray(string message) {
		
		// Bytes arrive as comma-separated decimals, each 0 to 255. For example, "11,2" becomes
		// {11, 2}, a DART_TYPE packet.
		string[] splitted = message.Split(',');
		byte[] data = new byte[splitted.Length];
		for(int i=0; i<splitted.Length; i++) {
			data[i] = byte.Parse(splitted[i]);
		}
		
		SocialManager.Instance.receiveMessage(data);
		
	}
	
	// 매치 성공 후 게임 시작 신호
	public void gameStart(string message) {
	
		// The format is "level,result". GameStart uses result to set _isFirst and does not read
		// level.
		string[] splitted = message.Split(',');
		int level = int.Parse(splitted[0]);
		int result = int.Parse(splitted[1]);
		
		SocialManager.Instance.GameStart(level, result);
		
	}
		
	// 매치 성공 후 게임 시작 신호
	// 캐시가 사는 문제에 상대방이 이미 레디함
	public void receiveGameStartWithCache(string message) {
	
		string[] splitted = message.Split(',');
		int level = int.Parse(splitted[0]);
		int result = int.Parse(splitted[1]);
		bool isEnemyReady = bool.Parse(splitted[2]);
		// The opponent's ready flag is set before GameStart, so it is already in place when the
		// game restarts.
		SocialManager.Instance.isRecvReady = isEnemyReady;
		SocialManager.Instance.GameStart(level, result);
		
	}
		
	// 업적 완료록 받는다.
	// achiID : 업적 ID
	//
	public void callbackAchievement(string achiID)
	{
		PlayerInfo.Instance.callbackAchievement(achiID);
	}
	
	public void showToast(string message){
		// The message must match a StringID name exactly for IsDefined to pass, so the ignore-case
		// Parse only sees exact names. The localized text is then shown as a toast, and any other
		// message is ignored.
		if ( System.Enum.IsDefined(typeof(StringID), message) )  {
	        StringID id = (StringID)System.Enum.Parse(typeof(StringID), message, true);
			string str = Strings.Get(id);
			Toast.Message(str);
	    }
	}
}
