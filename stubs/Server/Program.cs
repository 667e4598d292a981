// Stand-in for the game's HTTP server: starts GameServer on 127.0.0.1 until Ctrl+C (or the process is ended).
//   dotnet run --project stubs/Server -- PORT SETTINGS.json [PROFILES.json]
using System;
using System.Threading;

namespace CarromServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Server PORT SETTINGS.json [PROFILES.json]");
                return 2;
            }
            using var server = new GameServer(port, args[1], args.Length > 2 ? args[2] : null);
            Console.WriteLine("Game server on " + server.Url + " (config " + GameServer.ConfigPath + ", profiles " + GameServer.ProfilePath + ")");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            return 0;
        }
    }
}
