/*
 * Singleton that survives scene loads; when a second copy wakes, it destroys its own game object
 * so the first stays registered.
 */
using DG.Tweening;
using UnityEngine;

public class IntroChangeScript : MonoBehaviour
{
    private static IntroChangeScript _instance = null;

    public static IntroChangeScript Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("IntroChangeScript").AddComponent<IntroChangeScript>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        if (_instance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
            // Marks the component's game object to persist across scene loads.
            DontDestroyOnLoad(this);
        }
    }
}
