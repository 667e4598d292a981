/*
 * Fetches remote settings at startup by posting the app version and a fixed device code to a URL,
 * then copies values from the JSON reply into PlayerPrefs and into GameManager's ad slot lists.
 * When there is no connection or the request fails, it only seeds the two per-player video
 * counters with random values, and only if neither key exists yet. After the request ends, on
 * success or failure, CheckUpdate compares the fetched version with the app's own to set
 * ThirdParty's update flag. Awake stores the instance in a static field and keeps it across scene
 * loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SimpleJSON;
using UnityEngine.Networking;

public class JsonDataScript : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake by each instance, so the last one awakened is the one stored.
	/// </summary>
	public static JsonDataScript _instance = null;

	/// <summary>
	/// Stays 0 until a successful reply sets it, so after a failed request CheckUpdate reports no
	/// update for any positive app version.
	/// </summary>
	private float Curr_Ver;
	string JsonLink = "http://carrom-api.example/api/v1/carrom/json/get";

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad (this);
	}

	void Start(){
		if (ThirdParty.Instance.IsInternetAvailable ()) {
			GetJsonData ();
		} else {
			if (!PlayerPrefs.HasKey ("P1_VIDEO_AVAILABLE") && !PlayerPrefs.HasKey ("P2_VIDEO_AVAILABLE")) {
				// Integer Random.Range excludes its upper bound, so each counter gets 2 to 5.
				PlayerPrefs.SetInt ("P1_VIDEO_AVAILABLE", UnityEngine.Random.Range (2, 6));
				PlayerPrefs.SetInt ("P2_VIDEO_AVAILABLE", UnityEngine.Random.Range (2, 6));
			}
		}
	}

	public void GetJsonData()
	{
		StartCoroutine (JsonDataCallBack ());
	}

	void CheckUpdate()
	{
		// Parsed with the invariant culture so "1.5" reads the same in every locale; a version
		// string with two dots, such as "1.2.3", makes float.Parse throw.
		if (Curr_Ver > float.Parse (Application.version, System.Globalization.CultureInfo.InvariantCulture)) {
			ThirdParty.Instance.is_updateAvailable = true;
		} else {
			ThirdParty.Instance.is_updateAvailable = false;
		}
	}

	IEnumerator JsonDataCallBack()
	{
		WWWForm form = new WWWForm ();
		form.AddField ("nVersion", Application.version);
		form.AddField ("nDevice", "2");
		WWW request = new WWW (JsonLink, form);

		// Suspends until the POST completes; a non-null error means the network or HTTP request
		// failed.
		yield return request;
		if (request.error != null) {
				if (GameManager.Instance.b_Debug)
					Debug.Log ("error in getting json : " + request.error);

			if (!PlayerPrefs.HasKey ("P1_VIDEO_AVAILABLE") && !PlayerPrefs.HasKey ("P2_VIDEO_AVAILABLE")) {
				PlayerPrefs.SetInt ("P1_VIDEO_AVAILABLE", UnityEngine.Random.Range (2, 6));
				PlayerPrefs.SetInt ("P2_VIDEO_AVAILABLE", UnityEngine.Random.Range (2, 6));
			}
		} else {
			JSONNode returnData = JSON.Parse (request.text);

			Curr_Ver = returnData ["jsonData"] ["result"] ["cur_ver"].AsFloat;
			PlayerPrefs.SetInt ("AdValue", returnData ["jsonData"] ["result"] ["interstitial_queue"].AsInt);

			PlayerPrefs.SetInt ("AdStartValue", returnData ["jsonData"] ["result"] ["rewarded_Video_Start"].AsInt);
			PlayerPrefs.SetInt ("AdMaxValue", returnData ["jsonData"] ["result"] ["rewarded_Video_Max"].AsInt);
			PlayerPrefs.SetInt ("AdIncreamentValue", returnData ["jsonData"] ["result"] ["rewarded_Video_Increment"].AsInt);

			PlayerPrefs.SetInt ("rewarded_Video_Start_Ingame", returnData ["jsonData"] ["result"] ["rewarded_Video_Start_Ingame"].AsInt);
			PlayerPrefs.SetInt ("rewarded_Video_Max_Ingame", returnData ["jsonData"] ["result"] ["rewarded_Video_Max_Ingame"].AsInt);
			PlayerPrefs.SetInt ("rewarded_Video_Increment_Ingame", returnData ["jsonData"] ["result"] ["rewarded_Video_Increment_Ingame"].AsInt);

			PlayerPrefs.SetFloat ("SPIN_TIMER_NEW", returnData ["jsonData"] ["result"] ["spin_timer"].AsFloat);
			PlayerPrefs.SetInt ("VIDEO_AVAILABLE_MIN", returnData ["jsonData"] ["result"] ["Video_available_min"].AsInt);
			PlayerPrefs.SetInt ("VIDEO_AVAILABLE_MAX", returnData ["jsonData"] ["result"] ["Video_available_max"].AsInt);

			if (!PlayerPrefs.HasKey ("P1_VIDEO_AVAILABLE") && !PlayerPrefs.HasKey ("P2_VIDEO_AVAILABLE")) {
				// The +1 makes the maximum inclusive: with min 3 and max 6 each counter gets 3, 4,
				// 5 or 6.
				PlayerPrefs.SetInt ("P1_VIDEO_AVAILABLE", UnityEngine.Random.Range (PlayerPrefs.GetInt ("VIDEO_AVAILABLE_MIN"), PlayerPrefs.GetInt ("VIDEO_AVAILABLE_MAX") + 1));
				PlayerPrefs.SetInt ("P2_VIDEO_AVAILABLE", UnityEngine.Random.Range (PlayerPrefs.GetInt ("VIDEO_AVAILABLE_MIN"), PlayerPrefs.GetInt ("VIDEO_AVAILABLE_MAX") + 1));
			}

			// Cleared first so a repeated GetJsonData call replaces the slot lists instead of
			// appending to them.
			GameManager.Instance.Interstitial_Slots.Clear ();
			GameManager.Instance.VideoAD_Slots.Clear ();
			for (int i = 0; i < returnData ["jsonData"] ["result"] ["Interstitial_Slots"].Count; i++) {
				GameManager.Instance.Interstitial_Slots.Add (returnData ["jsonData"] ["result"] ["Interstitial_Slots"] [i].AsInt);
			}

			for (int i = 0; i < returnData ["jsonData"] ["result"] ["VideoAD_Slots"].Count; i++) {
				GameManager.Instance.VideoAD_Slots.Add (returnData ["jsonData"] ["result"] ["VideoAD_Slots"] [i].AsInt);
			}

		}
		// Reached on both the error and success paths.
		CheckUpdate ();
	}

}
