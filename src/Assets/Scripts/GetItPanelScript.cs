/*
 * Holds references to a panel's texts and objects and exposes one shared instance through a static
 * property, which Awake sets so that later reads return the scene object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetItPanelScript : MonoBehaviour {

    public GameObject btn_WatchAgain;
    public Text P1Timer;
    public Text P2Timer;
    public Text P1AvailableVideo;
    public Text P2AvailableVideo;
    public Text VideoCounter;
    public GameObject G_VideoCounter;
    public GameObject G_P1Timer;
    public GameObject G_P2Timer;
    public GameObject G_P1AvailableVideo;
    public GameObject G_P2AvailableVideo;
    public Text txt_NextFreeCoins;
    private static GetItPanelScript _instance = null;

    private void Awake()
    {
        // Each Awake overwrites the static, so the last copy to wake becomes Instance.
        _instance = this;
    }

    public static GetItPanelScript Instance
    {
        get
        {
            if (_instance == null)
            {
                // If Instance is read before any Awake, a new empty GameObject is created with
                // this component, and its public references stay unassigned.
                _instance = new GameObject("GetItPanelScript").AddComponent<GetItPanelScript>();
            }
            return _instance;
        }
    }
}
