using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace CarromExample
{
    public static partial class Scenes
    {
        /// <summary>The tutorial: HelpController with the board its steps walk through, and the green points the player drags to.</summary>
        static void HelpScene()
        {
            Build.Camera();

            // BoardParentPref's children in the order HelpController.LoadObjects reads them.
            var board = Build.Node("BoardParentPref").transform;
            Build.Node("Board", board);
            var striker = Build.Node("Striker", board, typeof(StrikerTitorial), typeof(Rigidbody), typeof(SphereCollider), typeof(MeshFilter));
            striker.tag = "Striker";
            striker.transform.localPosition = new Vector3(0, 0, -3.8f);
            striker.GetComponent<SphereCollider>().radius = 0.325f;
            striker.GetComponent<MeshFilter>().mesh = Build.BlankMesh(new Vector3(0.65f, 0.1f, 0.65f));
            Build.Node("0", Build.Node("Striker_Direction", striker.transform).transform);
            Build.Node("Aimer1", striker.transform);
            Build.Node("Frame", board);
            Build.Node("Carpet", board);
            var coins = Build.Node("CoinHolder", board).transform;
            foreach (var name in new[] { "Coin_Queen" }.Concat(Build.Many(9, i => "Coin_White" + (i + 1))).Concat(Build.Many(9, i => "Coin_Black" + (i + 1))))
                Build.Node(name, coins, typeof(Rigidbody), typeof(SphereCollider)).transform.localScale = Vector3.one * 0.5168438f;
            Build.Node("Aimer2", board);
            Build.Node("0", Build.Node("BoardArrow", board).transform);

            // The red point on the arrow (tag "TP") meets the green point at 40 degrees; the striker's and the aim's green points.
            GameObject Point(string name, Vector3 at, params System.Type[] more)
            {
                var g = Build.Node(name, null, more);
                g.AddComponent<SphereCollider>().radius = 0.3f;
                g.transform.position = at;
                return g;
            }
            Point("GO_BoardArrowColider", new Vector3(2.08f, 0, 0)).tag = "TP";
            Point("GO_BoardArrowTrigerPont", new Vector3(1.6f, 0, -1.34f), typeof(StrikerPoint));
            Point("strikerPont", new Vector3(1.67f, 0, -3.8f), typeof(StrikerPoint));
            Point("GO_strikerDirectionPoint", new Vector3(3.6f, 0, -1.5f)).tag = "Direction";

            var help = Build.Node("HelpController", null, typeof(HelpController)).GetComponent<HelpController>();
            help.BoardParentPref = board.gameObject;
            help.striker = striker.GetComponent<Rigidbody>();
            help.startgame_panel = Build.UI("StartGamePanel");
            help.MainSlider = Build.UI("MainSlider").AddComponent<Slider>();
            help.MainSlider.maxValue = 1800;
            // The step counters start idle: Finger1Invoke sets PositiveRoatation 5 after 0.5 s; AddToFinger2 0-2 would start the camera step.
            help.PositiveRoatation = 0;
            help.AddToFinger2 = 10;
        }
    }
}
