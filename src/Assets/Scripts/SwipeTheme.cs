using System.Collections.Generic;
using UnityEngine;

// The theme chooser of the intro's Theme Selection panel. DisableColorList holds the colours of
// its two arrows, which IntroScript.OffImage sets when the first or the last theme is chosen.
public class SwipeTheme : MonoBehaviour
{
    private static SwipeTheme _instance = null;
    public static SwipeTheme Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("SwipeTheme").AddComponent<SwipeTheme>();
            }
            return _instance;
        }
    }

    public List<Color> DisableColorList = new List<Color>();

    private void Awake()
    {
        _instance = this;
    }
}
