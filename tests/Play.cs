// Starts the game as the example does, on a PlayerPrefs file of the test's own.
using System.IO;
using CarromExample;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CarromTests
{
    public static class Play
    {
        /// <summary>A new game at the splash scene; prefs start empty unless kept from the last start.</summary>
        public static Game Start(bool keepPrefs = false)
        {
            var file = Path.Combine(Path.GetTempPath(), "carrom-tests", "prefs-" + System.Environment.ProcessId + ".json");
            if (!keepPrefs && File.Exists(file)) File.Delete(file);
            PlayerPrefs.UseFile(file);
            var game = new Game();
            game.Start();
            return game;
        }

        /// <summary>A game as the menu starts it: mode, rules and toss set, then the table's scene loads (vs the computer in GameScene).</summary>
        public static Game Table(string scene = "LocalModeScene", bool blackAndWhite = false, string toss = "Head")
        {
            var game = ToMenu();
            var gm = GameManager.Instance;
            gm.b_LocalMode = scene == "LocalModeScene";
            gm.b_VsComputer = !gm.b_LocalMode;
            gm.b_Freestyle = !blackAndWhite;
            gm.b_BlackandWhite = blackAndWhite;
            gm.String_Toss = toss;
            Engine.LoadSceneNow(scene);
            game.Do("wait 1.1");
            return game;
        }

        /// <summary>A shot as a player makes it (tap the board to aim, pull the power slider, let go) and the pieces it pockets.</summary>
        public static void Shoot(Game game, params string[] pocketed)
        {
            foreach (var line in new[] { "down 540 1200", "up 540 1200", "press Power_Slider", "slider Power_Slider 800", "release" })
                game.Do(line);
            foreach (var piece in pocketed) game.Do("pocket " + piece + " Net1");
        }

        /// <summary>A new game taken on to the menu.</summary>
        public static Game ToMenu()
        {
            var game = Start();
            game.Do("wait 3.1");
            return game;
        }
    }
}
