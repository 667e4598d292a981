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

        /// <summary>A new game taken on to the menu.</summary>
        public static Game ToMenu()
        {
            var game = Start();
            game.Do("wait 3.1");
            return game;
        }
    }
}
