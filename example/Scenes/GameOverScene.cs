using UnityEngine;

namespace CarromExample
{
    public static partial class Scenes
    {
        /// <summary>The result: GameOverScript and GameoverPanel's children, which it fills by index
        /// (1 the sentence, 4 the table of pieces and points, 5 its header, 6-8 the statistics titles, 9-14 the statistics),
        /// and the rate-us panel, shut until ShowRateUs opens it by DOScale.</summary>
        static void GameOverScene()
        {
            Build.Camera();
            var panel = Build.Kids(Build.UI("GameoverPanel"), 15, 6);
            for (int i = 6; i < 14; i++) Build.UI(i.ToString(), panel.transform.GetChild(4));
            Build.UI("RateNowPanel").transform.localScale = Vector3.zero;
            Build.Node("GameOverScript", null, typeof(GameOverScript)).GetComponent<GameOverScript>().GameoverPanel = panel;
        }
    }
}
