using UnityEngine;

/// <summary>
/// The player: what is held for the run, and the saved data, read and written through PlayerPrefs.
/// </summary>
public class PlayerInfo : Singleton<PlayerInfo>
{
	public enum DartType { NORMAL, WIN_30, WIN_100, WIN_200 }

	public bool isSignin;
	public string enemyNationalCode;
	public DartType dartTypeEnemy;
	public int currentStage;

	public bool isSound {
		get { return PlayerPrefs.GetInt("isSound", 1) == 1; }
		set { PlayerPrefs.SetInt("isSound", value ? 1 : 0); }
	}

	public bool isReview {
		get { return PlayerPrefs.GetInt("isReview") == 1; }
		set { PlayerPrefs.SetInt("isReview", value ? 1 : 0); }
	}

	public DartType dartType {
		get { return (DartType)PlayerPrefs.GetInt("dartType"); }
		set { PlayerPrefs.SetInt("dartType", (int)value); }
	}

	public int winCount {
		get { return PlayerPrefs.GetInt("winCount"); }
		set { PlayerPrefs.SetInt("winCount", value); }
	}

	public int loseCount {
		get { return PlayerPrefs.GetInt("loseCount"); }
		set { PlayerPrefs.SetInt("loseCount", value); }
	}

	public int rewardCount {
		get { return PlayerPrefs.GetInt("rewardCount"); }
		set { PlayerPrefs.SetInt("rewardCount", value); }
	}

	public int clearStage {
		get { return PlayerPrefs.GetInt("clearStage"); }
		set { PlayerPrefs.SetInt("clearStage", value); }
	}

	// The grade a cleared stage was given, saved as "grade" and its number.
	public int getGrade(int stage)
	{
		return PlayerPrefs.GetInt("grade" + stage);
	}

	public void callbackAchievement(string achiID)
	{
		PlayerPrefs.SetInt("achievement_" + achiID, 1);
	}
}
