/*
 * Holds the game's audio sources and plays, stops or mutes them on request, living as one object
 * that survives scene loads. On a first run, Start switches the sound and music prefs on,
 * refreshes the settings icons and plays the intro. Most play and stop calls check the active
 * scene name, so a sound acts only in the scenes it belongs to. SoundSpriteChange mirrors the
 * "Sound" and "Music" prefs onto the on/off images of whichever settings panel the current scene
 * has.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sound_handler : MonoBehaviour {
	
	/// <summary>
	/// Set by the first Awake and kept across scenes; any later copy finds it non-null and destroys
	/// itself.
	/// </summary>
	private static Sound_handler _instance = null;

	/// <summary>
	/// Assigned in the Inspector and used directly by every method, so an unassigned source throws
	/// when one of them reaches it.
	/// </summary>
	public AudioSource IntroSound, MistakeSound, StrikerSound, TokenSound, GoalSound, WinSound, LoseSound, ClickSound, SpinSound, 
	                   CoinsCollectSound, TossThrow, TossDrop, GameWinner;

	void Awake()
	{
		// To Set the persistency of the gameObject when loaded into another scene
		if(_instance != null)
		{
			// If we are loading another scene and already instance of this exist in that loaded scene
			// We destroy it (We need only one instance all the time but not many)
			Destroy(this.gameObject); 
			return;
		}

		_instance = this;
		// Given a component, DontDestroyOnLoad keeps its whole GameObject alive across scene
		// loads.
		DontDestroyOnLoad(this);
	} // awake

	 void Start()
    {
        // GetInt returns 0 for a missing key, so this block runs only while Playing is unset or
        // zero, normally the first launch.
        if(PlayerPrefs.GetInt("Playing")==0)
        {
            PlayerPrefs.SetInt("Sound", 1);
            PlayerPrefs.SetInt("Music", 1);
            // Raising Playing to 1 stops this setup from running on later launches.
            PlayerPrefs.SetInt("Playing", PlayerPrefs.GetInt("Playing") + 1); 
            // Icons are refreshed after both prefs are set to 1, so the settings panel shows sound
            // and music as on.
            SoundSpriteChange();
            Play_IntroSound();
        }
        
    }

	
	public static Sound_handler Instance
	{
		get
		{
			// The fallback object is bare, with none of its AudioSource fields assigned.
			if(_instance == null)
			{
				_instance = new GameObject("Sound_handler").AddComponent<Sound_handler>();
			}

			return _instance;
		} //get
	}
	public void Play_IntroSound()
	{
		// IntroSound and the two toss sounds play only while IntroScene is active; elsewhere the
		// call does nothing.
		if(SceneManager.GetActiveScene().name == "IntroScene")
        {
             IntroSound.Play();
        }
	} // Play_IntroSound

    public void Play_TossThrow()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            TossThrow.Play();
        }
    } // Play_TossThrow

    public void Play_TossDrop()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            TossDrop.Play();
        }
    } // Play_TossDrop
    /// <summary>
    /// Unlike Play_IntroSound, this stops without a scene check, so it works from any scene.
    /// </summary>
    public void Stop_IntroSound()
	{
		IntroSound.Stop();
	}

	/// <summary>
	/// The win, lose, spin, click and coin methods have no scene check and act wherever they are
	/// called.
	/// </summary>
	public void Play_WinSound()
	{
		WinSound.Play();
	}

	public void Play_LoseSound()
	{
		LoseSound.Play();
	}

    public void Play_SpinSound()
    {
        SpinSound.Play();
    }

    public void Stop_SpinSound()
    {
        SpinSound.Stop();
    }

    public void Play_ClickSound()
	{
		ClickSound.Play();
	}

    public void Stop_ClickSound()
    {
        ClickSound.Stop();
    }

    public void Play_CoinsCollectSound()
    {
        CoinsCollectSound.Play();
    }

    public void Stop_CoinsCollectSound()
    {
        CoinsCollectSound.Stop();
    }

    /// <summary>
    /// Both play and stop for the winner sound are ignored outside GameOverScene.
    /// </summary>
    public void Play_GameWinner()
    {
        if (SceneManager.GetActiveScene().name == "GameOverScene")
        {
            GameWinner.Play();
        }
    }

    public void Stop_GameWinner()
    {
        if (SceneManager.GetActiveScene().name == "GameOverScene")
        {
            GameWinner.Stop();
        }
    }
    /// <summary>
    /// This and the following gameplay sounds act only in LocalModeScene or GameScene. Their Stop
    /// methods carry the same check, so a call from any other scene neither plays nor stops them.
    /// </summary>
    public void Play_MistakeSound()
    {
        if(SceneManager.GetActiveScene().name=="LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            MistakeSound.Play();
        }
	} // Play_MistakeSound


    public void Stop_MistakeSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            MistakeSound.Stop();
        }
    }

    public void Play_StrikerSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            StrikerSound.Play();
        }
    }

    public void Stop_StrikerSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            StrikerSound.Stop();
        }
    }

    public void Play_TokenSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            TokenSound.Play();
        }
    }

    public void Stop_TokenSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            TokenSound.Stop();
        }
    }

    public void Play_GoalSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            GoalSound.Play();
        }
    }

    public void Stop_GoalSound()
    {
        if (SceneManager.GetActiveScene().name == "LocalModeScene" || SceneManager.GetActiveScene().name == "GameScene")
        {
            GoalSound.Stop();
        }
    }

	/// <summary>
	/// Mutes twelve sources but leaves IntroSound alone. Mute silences a source without stopping
	/// it, so a clip already playing keeps running silently.
	/// </summary>
	public void mute_all()
	{
		// GameManager.Instance is read even when nothing is logged, because its b_Debug flag
		// decides whether to log.
		if(GameManager.Instance.b_Debug)
		{
			Debug.Log("Mute");
		}

		MistakeSound.mute = 	true;
		StrikerSound.mute = 	true;
		TokenSound.mute = 	true;
		GoalSound.mute = 	true;
		WinSound.mute = 	true;
		LoseSound.mute = 	true;
		ClickSound.mute = true;
		SpinSound.mute = true;
		CoinsCollectSound.mute = true;
        TossDrop.mute = true;
        TossThrow.mute = true;
        GameWinner.mute = true;


    } // mute_all

	/// <summary>
	/// Reverses mute_all over the same twelve sources, again leaving IntroSound untouched.
	/// </summary>
	public void unmute_all()
	{
		if(GameManager.Instance.b_Debug)
		{
			Debug.Log("UnMute");
		}

		MistakeSound.mute = 	false;
		StrikerSound.mute = 	false;
		TokenSound.mute = 	false;
		GoalSound.mute = 	false;
		WinSound.mute = 	false;
		LoseSound.mute = 	false;
		ClickSound.mute = false;
		SpinSound.mute = false;
		CoinsCollectSound.mute = false;
        TossDrop.mute = false;
        TossThrow.mute = false;
        GameWinner.mute = false;
	} // unmute_all

    /// <summary>
    /// Same as mute_all except that ClickSound, SpinSound and CoinsCollectSound keep whatever mute
    /// state they had, so UI sounds stay audible unless mute_all silenced them.
    /// </summary>
    public void GameControllerMute_all()
    {
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("Mute");
        }

        MistakeSound.mute = true;
        StrikerSound.mute = true;
        TokenSound.mute = true;
        GoalSound.mute = true;
        WinSound.mute = true;
        LoseSound.mute = true;
        TossDrop.mute = true;
        TossThrow.mute = true;
        GameWinner.mute = true;


    } // GameControllerMute_all

    /// <summary>
    /// Unmutes exactly the nine sources GameControllerMute_all mutes; click, spin and coin sounds
    /// are left unchanged.
    /// </summary>
    public void GameControllerUnmute_all()
    {
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("UnMute");
        }

        MistakeSound.mute = false;
        StrikerSound.mute = false;
        TokenSound.mute = false;
        GoalSound.mute = false;
        WinSound.mute = false;
        LoseSound.mute = false;
        TossDrop.mute = false;
        TossThrow.mute = false;
        GameWinner.mute = false;
    } // GameControllerUnmute_all

    /// <summary>
    /// Only updates images from the stored prefs; no source is muted or played here.
    /// </summary>
    public void SoundSpriteChange()
    {
        if (SceneManager.GetActiveScene().name == "IntroScene")
        {
            // A pref value other than 0 or 1 matches neither branch and leaves both images as they
            // were.
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                IntroScript.Instance.img_SettingPanel_SoundOn.gameObject.SetActive(false);
                IntroScript.Instance.img_SettingPanel_SoundOff.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Sound") == 1)
            {
                IntroScript.Instance.img_SettingPanel_SoundOn.gameObject.SetActive(true);
                IntroScript.Instance.img_SettingPanel_SoundOff.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Music") == 0)
            {
                IntroScript.Instance.img_SettingPanel_MusicOn.gameObject.SetActive(false);
                IntroScript.Instance.img_SettingPanel_MusicOff.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Music") == 1)
            {
                IntroScript.Instance.img_SettingPanel_MusicOn.gameObject.SetActive(true);
                IntroScript.Instance.img_SettingPanel_MusicOff.gameObject.SetActive(false);
            }
        }

        // The gameplay settings panel is reached by child index. The Sound pref drives child 6 and
        // the Music pref child 2, each toggling its child 0 for on and child 1 for off, so
        // reordering the panel's children changes which images switch.
        if (SceneManager.GetActiveScene().name == "GameScene" || SceneManager.GetActiveScene().name == "LocalModeScene")
        {
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(6).transform.GetChild(0).gameObject.SetActive(false);
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(6).transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Sound") == 1)
            {
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(6).transform.GetChild(0).gameObject.SetActive(true);
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(6).transform.GetChild(1).gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Music") == 0)
            {
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Music") == 1)
            {
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(true);
                GameController.Instance.SettingPanel_PopUp.transform.GetChild(2).transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

} // Sound_handler
