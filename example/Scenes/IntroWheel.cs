using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static partial class Scenes
    {
        /// <summary>The free-chips wheel: WheelScript, GetItPanelScript, AnimationCurves, WatchVideo.</summary>
        static void IntroWheel()
        {
            // The wheel's panel, shut (scale 0) until ToggleWheel scales it open; the wheel is the transform DORotate turns.
            var wheel = Shut(Build.UI("WheelPanel")).AddComponent<WheelScript>();
            wheel.WheelPanel = wheel.gameObject;
            wheel.Remain_Time_text = Build.UI("Remain_Time_text", wheel.transform).GetComponent<Text>();
            foreach (var n in new[] { "Wheel", "g_Window", "g_Spin", "g_Click", "g_Stand", "g_Clock" })
                Build.UI(n, wheel.transform);

            // The prize panel: child 0 holds the prize text (2) and two buttons (3, 4); 1, 2 shown with it; 3 the name, 4 the coins.
            var get = Shut(Build.UI("GetPanel", null, 5));
            Build.Kids(get.transform.GetChild(0).gameObject, 5);
            var getIt = get.AddComponent<GetItPanelScript>();
            getIt.btn_WatchAgain = Build.UI("btn_WatchAgain", get.transform, 1);
            (getIt.G_VideoCounter, getIt.VideoCounter) = Badge("G_VideoCounter", "VideoCounter", get.transform);
            Build.UI("txt_NextFreeCoins", get.transform);

            // Each player's free-spin and video buttons on the menu (a new player has the free spin), and by the video
            // button the badges WheelScript shows and hides: the videos left and the time left.
            foreach (var p in new[] { "P1", "P2" })
            {
                (Build.Find("btn_" + p + "FreeChips_FreeChips") ?? Build.UI("btn_" + p + "FreeChips_FreeChips")).GetComponent<Text>().text = "Free Spin";
                var video = Build.Find("btn_" + p + "FreeChips_Video") ?? Build.UI("btn_" + p + "FreeChips_Video");
                video.GetComponent<Text>().text = "Video";
                video.SetActive(false);
            }
            (getIt.G_P1AvailableVideo, getIt.P1AvailableVideo) = Badge("G_P1AvailableVideo", "P1AvailableVideo");
            (getIt.G_P2AvailableVideo, getIt.P2AvailableVideo) = Badge("G_P2AvailableVideo", "P2AvailableVideo");
            (getIt.G_P1Timer, getIt.P1Timer) = Badge("G_P1Timer", "P1Timer");
            (getIt.G_P2Timer, getIt.P2Timer) = Badge("G_P2Timer", "P2Timer");

            // The coin HideWinPrice copies: a prefab, out of the scene (under an inactive holder).
            var prefabs = Build.Node("Prefabs");
            prefabs.SetActive(false);
            wheel.SingleCoin = Build.Node("SingleCoin", prefabs.transform, typeof(Image), typeof(AnimationCurves));

            Build.Node("WatchVideo", null, typeof(WatchVideo)).GetComponent<WatchVideo>().WatchVideoPanel = Shut(Build.UI("WatchVideoPanel"));

            static (GameObject, Text) Badge(string group, string text, Transform parent = null)
            {
                var g = Build.UI(group, parent);
                return (g, Build.UI(text, g.transform).GetComponent<Text>());
            }

            static GameObject Shut(GameObject panel)
            {
                panel.transform.localScale = Vector3.zero;
                return panel;
            }
        }
    }
}
