using UnityEngine;

// The intro's "watch a video for free coins" panel: WheelScript.WatchVideo1 scales it open and
// OnClickBackWatchVideo scales it shut.
public class WatchVideo : MonoBehaviour
{
    private static WatchVideo _instance = null;
    public static WatchVideo Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("WatchVideo").AddComponent<WatchVideo>();
            }
            return _instance;
        }
    }

    public GameObject WatchVideoPanel;

    private void Awake()
    {
        _instance = this;
    }
}
