/*
 * Syncs two players' names, chip balances and win, lose and tie counters between PlayerPrefs and
 * the server at link_saveAll, keyed by the device identifier. getUser posts the device id; when
 * the reply reports success, the player is present and the "ONCE" flag is still 0, it copies the
 * server values into PlayerPrefs, uploads them with saveAll and calls IntroScript.FetchLambda. In
 * the other successful-result cases it only uploads the local values. saveAllCoroutine builds its
 * body from the same PlayerPrefs keys and sets "ONCE" to 1 after an upload succeeds, which stops
 * later server-to-local copies. The Instance property creates its own GameObject on first use when
 * no instance exists.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using SimpleJSON;
using System.Collections.Generic;

public class LambdaScript : MonoBehaviour {

	public static LambdaScript _instance = null;

	public static LambdaScript Instance
	{
		get
		{
			if (_instance == null)
			{
				// AddComponent runs Awake at once, which registers this new component and marks it
				// to persist across scenes.
				_instance = new GameObject("LambdaScript").AddComponent<LambdaScript>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Both requests post to this URL; this class never assigns it.
	/// </summary>
	public  string link_saveAll;

	void Awake()
	{
		// A later copy destroys its own GameObject so the first instance stays the only one.
		if (_instance != null)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(this);
	}

	public void getUser()
	{
		StartCoroutine (getUserCoroutine());
	}

	void saveAll()
	{
		StartCoroutine (saveAllCoroutine());
	}


	private IEnumerator getUserCoroutine()
	{
		JSONClass json = new JSONClass();
		if (GameManager.Instance.b_Debug)
			Debug.Log ("deviceUniqueIdentifier  :  " + SystemInfo.deviceUniqueIdentifier);
		
		// The lookup body holds only the "did" field.
		json["did"] = SystemInfo.deviceUniqueIdentifier;
		byte[] postData = System.Text.Encoding.ASCII.GetBytes(json.ToString());

		WWW request = new WWW(link_saveAll,postData);

		yield return request;
		if (request.error != null)
		{
			//Error
			if(GameManager.Instance.b_Debug)
				Debug.Log("----Register error-----"+request.error);
		}
		else
		{
			//Success
			if(GameManager.Instance.b_Debug)
				Debug.Log("-----Register Success----"+request.text);
			
			JSONNode returnData = SimpleJSON.JSON.Parse(request.text);

			// The "body" field carries JSON as a string, so it is parsed a second time to reach
			// result and isPlayerPresent.
			JSONNode SubData = JSON.Parse (returnData ["body"].Value);
			// When result is false nothing further happens, not even an upload.
			if (SubData["result"].AsBool) 
			{
				if (GameManager.Instance.b_Debug)
					Debug.Log ("suceess");
				


				if(SubData["isPlayerPresent"].AsBool == true)
				{
					if(GameManager.Instance.b_Debug)
						Debug.Log ("present  111  ");

					// "data" is again a JSON string and needs its own parse.
					JSONNode IndividualData = JSON.Parse (SubData ["data"].Value);

					// Each player object is serialized and parsed back, giving a node with the
					// same keys such as P1name and P1chips.
					JSONNode PlayerInfo1 = JSON.Parse (IndividualData ["Player1"].AsObject.ToString());
					JSONNode PlayerInfo2 = JSON.Parse (IndividualData ["Player2"].AsObject.ToString());


					// GetInt returns 0 for a missing key, so server values overwrite local ones
					// only until the first successful upload sets "ONCE" to 1.
					if (PlayerPrefs.GetInt ("ONCE") == 0) {
						if (GameManager.Instance.b_Debug)
							Debug.Log ("Player1 Name 11 :  " + PlayerPrefs.GetString ("Player1Name"));
						PlayerPrefs.SetString ("Player1Name", PlayerInfo1 ["P1name"].Value);
						if (GameManager.Instance.b_Debug) {
							Debug.Log ("Player1 Name 22 :  " + PlayerPrefs.GetString ("Player1Name"));
							Debug.Log ("Player1 P1chips :  " + PlayerInfo1 ["P1chips"].Value);
						}
						// Chips are kept as a string, not an int; GameManager converts them to a
						// double when they are read.
						PlayerPrefs.SetString ("Player1Coins", PlayerInfo1 ["P1chips"].Value);
						if (GameManager.Instance.b_Debug)
							Debug.Log ("gahasgsah  :  " + GameManager.Instance.Conversion_Of_String_To_Double (PlayerPrefs.GetString ("Player1Coins")));
						
						PlayerPrefs.SetInt ("COMP_P1FREESTYLE_WIN_COUNT", PlayerInfo1 ["P1_CWF"].AsInt);
						PlayerPrefs.SetInt ("COMP_P1B&W_WIN_COUNT", PlayerInfo1 ["P1_CWBW"].AsInt);
						PlayerPrefs.SetInt ("COMP_P1FREESTYLE_LOSE_COUNT", PlayerInfo1 ["P1_CLF"].AsInt);
						PlayerPrefs.SetInt ("COMP_P1B&W_LOSE_COUNT", PlayerInfo1 ["P1_CLBW"].AsInt);

						PlayerPrefs.SetInt ("LOCAL_P1FREESTYLE_WIN_COUNT", PlayerInfo1 ["P1_LMWF"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P1B&W_WIN_COUNT", PlayerInfo1 ["P1_LMWBW"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P1FREESTYLE_LOSE_COUNT", PlayerInfo1 ["P1_LMLF"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P1B&W_LOSE_COUNT", PlayerInfo1 ["P1_LMLBW"].AsInt);


						if (GameManager.Instance.b_Debug)
							Debug.Log ("Player2 Name 11 :  " + PlayerPrefs.GetString ("Player2Name"));
						PlayerPrefs.SetString ("Player2Name", PlayerInfo2 ["P2name"].Value);
						if (GameManager.Instance.b_Debug) {
							Debug.Log ("Player2 Name 22 :  " + PlayerPrefs.GetString ("Player2Name"));
							Debug.Log ("Player2 P2chips :  " + PlayerInfo2 ["P2chips"].Value);
						}
						PlayerPrefs.SetString ("Player2Coins", PlayerInfo2 ["P2chips"].Value);

						PlayerPrefs.SetInt ("COMP_P2FREESTYLE_WIN_COUNT", PlayerInfo2 ["P2_CWF"].AsInt);
						PlayerPrefs.SetInt ("COMP_P2B&W_WIN_COUNT", PlayerInfo2 ["P2_CWBW"].AsInt);
						PlayerPrefs.SetInt ("COMP_P2FREESTYLE_LOSE_COUNT", PlayerInfo2 ["P2_CLF"].AsInt);
						PlayerPrefs.SetInt ("COMP_P2B&W_LOSE_COUNT", PlayerInfo2 ["P2_CLBW"].AsInt);

						PlayerPrefs.SetInt ("LOCAL_P2FREESTYLE_WIN_COUNT", PlayerInfo2 ["P2_LMWF"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P2B&W_WIN_COUNT", PlayerInfo2 ["P2_LMWBW"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P2FREESTYLE_LOSE_COUNT", PlayerInfo2 ["P2_LMLF"].AsInt);
						PlayerPrefs.SetInt ("LOCAL_P2B&W_LOSE_COUNT", PlayerInfo2 ["P2_LMLBW"].AsInt);

						// Tie counters sit in their own try block; the catch only logs, so a
						// failure here skips the tie values but the upload and FetchLambda still
						// run.
						try
						{
							if (GameManager.Instance.b_Debug)
								Debug.Log ("=============Try=============");

							PlayerPrefs.SetInt ("COMP_P1FREESTYLE_TIE_COUNT", PlayerInfo1 ["P1_CTF"].AsInt);
							PlayerPrefs.SetInt ("LOCAL_P1FREESTYLE_TIE_COUNT", PlayerInfo1 ["P1_LMTF"].AsInt);

							PlayerPrefs.SetInt ("COMP_P2FREESTYLE_TIE_COUNT", PlayerInfo2 ["P2_CTF"].AsInt);
							PlayerPrefs.SetInt ("LOCAL_P2FREESTYLE_TIE_COUNT", PlayerInfo2 ["P2_LMTF"].AsInt);
						}
						catch
						{
							if (GameManager.Instance.b_Debug)
								Debug.Log ("=============Catch=============");
						}

						// saveAll only starts a coroutine, so FetchLambda runs before the upload
						// has finished.
						saveAll ();

						IntroScript.Instance.FetchLambda();
					} 
					else 
					{
						// With "ONCE" already 1, local values are sent and the server copy is
						// ignored.
						saveAll ();
					}
			} 
				else 
				{
					if(GameManager.Instance.b_Debug)
						Debug.Log("not present");
					
					// No server record for this device, so the local values are sent under its id.
					saveAll();
				}
			}
		}
	}

	private IEnumerator saveAllCoroutine()
	{
		JSONClass json = new JSONClass();
		// The same "did" key used by getUserCoroutine ties this upload to the record it reads.
		json["did"] = SystemInfo.deviceUniqueIdentifier;

		JSONClass Player1 = new JSONClass();
		Player1["P1name"]           = PlayerPrefs.GetString("Player1Name");
		Player1["P1chips"]          = PlayerPrefs.GetString("Player1Coins");

		// Counters are sent as strings under the same short keys getUserCoroutine reads back.
		Player1["P1_CWF"] 			= PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT").ToString();
		Player1["P1_CWBW"]          = PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT").ToString();
		Player1["P1_CLF"] 			= PlayerPrefs.GetInt("COMP_P1FREESTYLE_LOSE_COUNT").ToString();
		Player1["P1_CLBW"]          = PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT").ToString();
		Player1["P1_CTF"]          = PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT").ToString();

		Player1["P1_LMWF"]          = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT").ToString();
		Player1["P1_LMWBW"]         = PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT").ToString();
		Player1["P1_LMLF"]          = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT").ToString();
		Player1["P1_LMLBW"]         = PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT").ToString();
		Player1["P1_LMTF"]         = PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT").ToString();


		JSONClass Player2 = new JSONClass();
		Player2["P2name"]           = PlayerPrefs.GetString("Player2Name");
		Player2["P2chips"]          = PlayerPrefs.GetString("Player2Coins");

		Player2["P2_CWF"]          = PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT").ToString();
		Player2["P2_CWBW"]         = PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT").ToString();
		Player2["P2_CLF"]          = PlayerPrefs.GetInt("COMP_P2FREESTYLE_LOSE_COUNT").ToString();
		Player2["P2_CLBW"]         = PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT").ToString();
		Player2["P2_CTF"]         = PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT").ToString();

		Player2["P2_LMWF"]          = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT").ToString();
		Player2["P2_LMWBW"]         = PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT").ToString();
		Player2["P2_LMLF"]          = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT").ToString();
		Player2["P2_LMLBW"]         = PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT").ToString();
		Player2["P2_LMTF"]         = PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT").ToString();


		json["ver"]               = Application.version;
		// Taken from the "INAD" int, which is 0 when unset.
		json["Tplay"]               = PlayerPrefs.GetInt("INAD").ToString() ;
		json["fid"]          		= "1";

		json["Player1"]    = Player1;
		json["Player2"]    = Player2;

		// UTF-8 keeps non-ASCII player names intact.
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(json.ToString());


		WWW request = new WWW(link_saveAll,postData);
		yield return request;
		if (request.error != null)
		{
			//Error
			if(GameManager.Instance.b_Debug)
				Debug.Log("----Register error-----"+request.error);
		}
		else
		{
			// Set only on success; after a failed upload "ONCE" stays 0 and the next getUser
			// copies the server values again.
			PlayerPrefs.SetInt ("ONCE", 1);
			//Success
			if(GameManager.Instance.b_Debug)
				Debug.Log("-----Register Success----"+request.text);
		}
	}


}
