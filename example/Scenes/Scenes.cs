// One builder a scene, registered under the name the scripts load it by. After a builder has
// made its objects, Build.Fill sets the references no builder set, then Unity's Awake runs.
using System;
using System.Linq;
using UnityEngine;

namespace CarromExample
{
    public static partial class Scenes
    {
        public static void Register()
        {
            Add("Loader", Loader);
            Add("IntroScene", IntroScene);
            Add("HelpScene", HelpScene);
            Add("GameScene", GameScene);
            Add("LocalModeScene", GameScene);
            Add("GameOverScene", GameOverScene);
        }

        static void Add(string name, Action build) => Engine.RegisterScene(name, () => { build(); Build.Fill(); });

        /// <summary>The splash, and the objects that live across scenes.</summary>
        static void Loader()
        {
            Build.Camera();
            Build.Node("Loader", null, typeof(Loader));
            var gm = Build.Node("GameManager", null, typeof(GameManager)).GetComponent<GameManager>();
            gm.b_Debug = Environment.GetEnvironmentVariable("CARROM_DEBUG") != "0";
            gm.PlayerImg = Build.Many(6, i => Build.BlankSprite());
            gm.Striker_Texture = Build.Many<Texture>(10, i => Build.Blank());
            gm.board_Pattern_Texture = Build.Many<Texture>(10, i => Build.Blank());
            gm.InnerBoard = Build.Many(10, i => new GameManager.InnerBoardLook { Inner_Board_Texture = Build.Blank(), Inner_Board_Color = Color.white, Tiles_X = 1, Tiles_y = 1 });
            gm.OuterBoard = Build.Many(10, i => new GameManager.OuterBoardLook { Mesh = Build.BlankMesh(Vector3.one), PowderMesh = Build.BlankMesh(Vector3.one), Outer_Board_Texture = Build.Blank(), Outer_Board_Color = Color.white, Net_Color = Color.black, Tiles_X = 1, Tiles_y = 1 });
            gm.BoardDesign = Build.Many(10, i => new GameManager.BoardDesignLook { Mesh = Build.BlankMesh(Vector3.one), Design_Texture = Build.Blank(), Design_Color = Color.white });
            // The sounds are children of the kept Sound_handler; the analytics plugin sits on Analytics_Manager.
            var sound = Build.Node("Sound_handler", null, typeof(Sound_handler));
            foreach (var f in typeof(Sound_handler).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
                f.SetValue(sound.GetComponent<Sound_handler>(), Build.Node(f.Name, sound.transform, typeof(AudioSource)).GetComponent<AudioSource>());
            var analytics = Build.Node("Analytics_Manager", null, typeof(Analytics_Manager), typeof(GoogleAnalyticsV4));
            analytics.GetComponent<Analytics_Manager>().googleAnalytics = analytics.GetComponent<GoogleAnalyticsV4>();
            Build.Node("JsonDataScript", null, typeof(JsonDataScript));
            Build.Node("LambdaScript", null, typeof(LambdaScript)).GetComponent<LambdaScript>().link_saveAll = Environment.GetEnvironmentVariable("CARROM_LINK_SAVEALL") ?? "https://carrom-api.example/saveAll";
            Build.Node("ThirdParty", null, typeof(ThirdParty));
            Build.Node("IntroChangeScript", null, typeof(IntroChangeScript));
        }
    }
}
