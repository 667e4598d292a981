// Stand-in for the Google Analytics V4 Unity plugin. It sends nothing: LogScreen logs the
// screen name (Debug.Log) and keeps the last one.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public string LastScreen { get; private set; }

    public void LogScreen(string title)
    {
        LastScreen = title;
        Debug.Log("[Analytics] LogScreen " + title);
    }
}
