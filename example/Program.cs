// The start: runs the game from its splash scene, reading the player's commands one a line
// from standard input or from the file named as the first argument.
using System;
using System.IO;

namespace CarromExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            var game = new Game();
            game.Start();
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                var output = game.Do(line);
                if (output.Length > 0) Console.WriteLine(output);
            }
        }
    }
}
