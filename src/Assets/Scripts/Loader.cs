/*
 * Runs once when the loading scene starts. It writes first-launch player defaults and per-launch
 * ad settings into PlayerPrefs, repairs or seeds coin balances and tuning keys, and then switches
 * to IntroScene after three seconds. It also asks an Android Java class for an application hash
 * and a signature and stores both on GameManager. Start schedules LoadIntroScene through Invoke,
 * so all of Start finishes before the scene changes. GetPackageSignature and GetApplicationHash
 * need androidClass to be created earlier in Start and return an empty string otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;



public class Loader : MonoBehaviour {

    /// <summary>
    /// Handle to the Java-side class, created in Start; GetPackageSignature and GetApplicationHash
    /// return an empty string while it is null.
    /// </summary>
    private AndroidJavaClass androidClass;
   
    // Use this for initialization
    void Start () {

        
        // Reset on every launch, not only the first, together with GameManager's reward.
        PlayerPrefs.SetInt("InternalAdIncreamentalCounter", 0);
        GameManager.Instance.reward = 0;
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("SCreean width  :  " + Screen.width);
            Debug.Log("SCreean height  :  " + Screen.height);
            Debug.Log("AspectRatio  :  " + AspectRatio.GetAspectRatio());
        }

        if (AspectRatio.GetAspectRatio() == new Vector2(4, 3))
        {
            
        }
        else if (AspectRatio.GetAspectRatio() == new Vector2(3, 2))
        {
           
        }

        // GetInt returns 0 for a missing key, and INAD is incremented further down on every
        // launch, so this block runs only while INAD is still 0. It writes the default profile:
        // coin play on, two named players with 5000 coins each, and sound and music on.
        if (PlayerPrefs.GetInt("INAD") == 0)
        {
            PlayerPrefs.SetInt("PlayWithCoins", 1);
            PlayerPrefs.SetInt("Orientation", 1);
            PlayerPrefs.SetInt("P1Selected_Pic", 0);
            PlayerPrefs.SetInt("P2Selected_Pic", 1);
            PlayerPrefs.SetString("Player1Name", "Player 1");
            PlayerPrefs.SetString("Player2Name", "Player 2");
            // Copies the name written just above, so the computer player starts as "Player 1".
            PlayerPrefs.SetString("ComputerPlayerName",PlayerPrefs.GetString("Player1Name"));
            PlayerPrefs.SetString("Player1Coins", "5000");
            PlayerPrefs.SetString("Player2Coins", "5000");
            PlayerPrefs.SetInt("Sound", 1);
            PlayerPrefs.SetInt("Music", 1);


        }

        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("Player1Name 11 :  " + PlayerPrefs.GetString("Player1Name"));
        }
        // Must be created before the two calls below, which read this field.
        androidClass = new AndroidJavaClass("com.example.obleria.quabefenplugin.MainActivity");
        GameManager.Instance.ReceivedHash = GetApplicationHash();
        GameManager.Instance.ReceivedSign = GetPackageSignature();

        // These ad settings are rewritten with the same values on every launch, unlike the
        // HasKey-guarded values below.
        PlayerPrefs.SetInt("HouseAdStatus", 1);
        PlayerPrefs.SetInt("HouseAdMinCount",25 );
        PlayerPrefs.SetInt("HouseAdFrequency",3);
        PlayerPrefs.SetInt("showAd", 1);

        // Invoke finds LoadIntroScene by its name after 3 seconds, so renaming that method stops
        // the scene change without a compile error; the rest of Start still runs now.
        Invoke("LoadIntroScene", 3.0f);

        // Launch counter; once it is 1 or more, the default block above no longer runs.
        PlayerPrefs.SetInt("INAD", PlayerPrefs.GetInt("INAD") + 1);

        // Covers the case where INAD is non-zero but a coin key is absent.
        if (!PlayerPrefs.HasKey("Player1Coins")) {
            PlayerPrefs.SetString("Player1Coins", "5000");
        }
        if (!PlayerPrefs.HasKey("Player2Coins"))
        {
            PlayerPrefs.SetString("Player2Coins", "5000");
        }
        // Coin balances are kept as strings. An empty string is replaced by the integer read of
        // the same key written back as text, and by "5000" if that is still empty. For example, if
        // GetInt gives 1200, the key becomes "1200".
        if (PlayerPrefs.GetString("Player1Coins") == string.Empty)
        {
            PlayerPrefs.SetString("Player1Coins", PlayerPrefs.GetInt("Player1Coins").ToString());
            if (PlayerPrefs.GetString("Player1Coins") == string.Empty )
            {
                PlayerPrefs.SetString("Player1Coins", "5000");
            }
        }
        if (PlayerPrefs.GetString("Player2Coins") == string.Empty)
        {
            PlayerPrefs.SetString("Player2Coins", PlayerPrefs.GetInt("Player2Coins").ToString());
            if (PlayerPrefs.GetString("Player2Coins") == string.Empty)
            {
                PlayerPrefs.SetString("Player2Coins", "5000");
            }
        }
        // Each remaining key is written only when absent, so values changed later keep their value
        // across restarts.
        if (!PlayerPrefs.HasKey("rateusFrequency"))
        {
            PlayerPrefs.SetInt("rateusFrequency", 3);
        }
        if (!PlayerPrefs.HasKey("SPIN_TIMER_NEW"))
        {
            PlayerPrefs.SetFloat("SPIN_TIMER_NEW", 1f);
        }
        if (!PlayerPrefs.HasKey("AdValue"))
        {
            PlayerPrefs.SetInt("AdValue", 0);
        }
        if (!PlayerPrefs.HasKey("AdStartValue"))
        {
            PlayerPrefs.SetInt("AdStartValue", 100);
        }
        if (!PlayerPrefs.HasKey("AdIncreamentValue"))
        {
            PlayerPrefs.SetInt("AdIncreamentValue", 50);
        } 
        if (!PlayerPrefs.HasKey("AdMaxValue"))
        {
            PlayerPrefs.SetInt("AdMaxValue", 300);
        }
        if (!PlayerPrefs.HasKey("rewarded_Video_Max_Ingame"))
        {
            PlayerPrefs.SetInt("rewarded_Video_Max_Ingame", 300);
        }
        if (!PlayerPrefs.HasKey("rewarded_Video_Start_Ingame"))
        {
            PlayerPrefs.SetInt("rewarded_Video_Start_Ingame", 100);
        }
        if (!PlayerPrefs.HasKey("rewarded_Video_Increment_Ingame"))
        {
            PlayerPrefs.SetInt("rewarded_Video_Increment_Ingame", 50);
        }
        if (!PlayerPrefs.HasKey("VIDEO_AVAILABLE_MIN"))
        {
            PlayerPrefs.SetInt("VIDEO_AVAILABLE_MIN", 2);
        }
        if (!PlayerPrefs.HasKey("VIDEO_AVAILABLE_MAX"))
        {
            PlayerPrefs.SetInt("VIDEO_AVAILABLE_MAX", 5);
        }
    }






    /// <summary>
    /// Calls the Java static doFingerprint with "SHA1" and returns its string, or an empty string
    /// when androidClass is null; Start stores the result in GameManager.ReceivedSign.
    /// </summary>
    public string GetPackageSignature()
    {
        var val = string.Empty;
        

        if (androidClass != null)
        {
            val = androidClass.CallStatic<string>("doFingerprint", "SHA1");
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("App Signature : " + val);
            }
        }

        return val;
    }

    /// <summary>
    /// Same pattern as GetPackageSignature but calls checkAppSignature with no arguments; Start
    /// stores the result in GameManager.ReceivedHash.
    /// </summary>
    public string GetApplicationHash()
    {
        var val = string.Empty;
        

        if (androidClass != null)
        {
            val = androidClass.CallStatic<string>("checkAppSignature");
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("App hash : " + val);
            }
        }

        return val;
    }

    /// <summary>
    /// Copies the freestyle win, lose and tie counters and the black-and-white win and lose
    /// counters into COMP_P1 keys. It then rewrites the same default profile as Start's
    /// first-launch block and sets both players' previous times to one hour before now.
    /// </summary>
    private void GetPrevCount() {
        PlayerPrefs.SetInt("COMP_P1FREESTYLE_WIN_COUNT", PlayerPrefs.GetInt("FREESTYLE_WIN_COUNT"));
        PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", PlayerPrefs.GetInt("B&W_WIN_COUNT"));
        PlayerPrefs.SetInt("COMP_P1FREESTYLE_LOSE_COUNT",PlayerPrefs.GetInt("FREESTYLE_LOSE_COUNT"));
        PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", PlayerPrefs.GetInt("B&W_LOSE_COUNT"));
        PlayerPrefs.SetInt("COMP_P1FREESTYLE_TIE_COUNT",PlayerPrefs.GetInt("FREESTYLE_TIE_COUNT"));
        PlayerPrefs.SetString("Player1Coins", "5000");
        PlayerPrefs.SetString("Player2Coins", "5000");
        PlayerPrefs.SetInt("PlayWithCoins", 1);
        PlayerPrefs.SetInt("Orientation", 1);
        PlayerPrefs.SetInt("P1Selected_Pic", 0);
        PlayerPrefs.SetInt("P2Selected_Pic", 1);
        PlayerPrefs.SetString("Player1Name", "Player 1");
        PlayerPrefs.SetString("Player2Name", "Player 2");
        PlayerPrefs.SetString("ComputerPlayerName", PlayerPrefs.GetString("Player1Name"));
        // Stored with DateTime.ToString(), so the text follows the current culture's format and
        // must be parsed with that same culture.
        PlayerPrefs.SetString("P1prev_time", System.DateTime.Now.AddHours(-1).ToString());
        PlayerPrefs.SetString("P2prev_time", System.DateTime.Now.AddHours(-1).ToString());

    }

    /// <summary>
    /// Target of the Invoke in Start, which calls it by name.
    /// </summary>
    private void LoadIntroScene() {
        SceneManager.LoadScene("IntroScene");
    }


}
