using UnityEngine;
using GameServices;

// The game's wrapper of the outside services: the sign-in / leaderboard / achievements service
// (PlayGames), the internet check, the update flag from the remote config and the in-house ad.
public class ThirdParty : MonoBehaviour {

	public static ThirdParty _instance = null;

	public static ThirdParty Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("ThirdParty").AddComponent<ThirdParty>();
			}
			return _instance;
		}
	}

	public bool is_updateAvailable;			// set by JsonDataScript from the remote config's cur_ver

	void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public bool IsInternetAvailable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void AuthenticatePlayer()
	{
		if (PlayGames.IsSignedIn)
			return;
		bool success = PlayGames.SignIn();
		if (GameManager.Instance.b_Debug)
			Debug.Log("AuthenticatePlayer  :  " + success);
	}

	public void ReportAchievements(string AchievementID, string AchievementName, int Points)
	{
		bool success = PlayGames.UnlockAchievement(AchievementID);
		if (GameManager.Instance.b_Debug)
			Debug.Log("ReportAchievements  :  " + AchievementName + "  (" + Points + ")  :  " + success);
	}

	public void ReportScoreFunc(long Score, string LeaderboardID)
	{
		bool success = PlayGames.ReportScore(Score, LeaderboardID);
		if (GameManager.Instance.b_Debug)
			Debug.Log("ReportScoreFunc  :  " + LeaderboardID + "  :  " + Score + "  :  " + success);
	}

	public void LoadLeaderBoard()
	{
		AuthenticatePlayer();
		PlayGames.ShowLeaderboardUI();
	}

	public void LoadAchievements()
	{
		AuthenticatePlayer();
		PlayGames.ShowAchievementsUI();
	}

	// The game's own ad (for its other games), shown on the intro screen.
	public void OpenInHouseAd()
	{
		IntroScript.Instance.InHouseAdPanel.SetActive(true);
		IntroScript.Instance.Is_inHouseOpen = true;
	}
}
