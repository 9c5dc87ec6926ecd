// Stand-in for the Unity player: the start. Reads commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityPlayer
{
    public static class Program
    {
        /// <summary>
        /// Unlike a Unity player, which parses its own options such as -batchmode, this start takes
        /// out --fb and --platform pairs and, when GAME_SERVER_URL is unset, starts a GameServer
        /// in-process with the remaining arguments.
        /// </summary>
        public static int Main(string[] args)
        {
            var rest = args.ToList();
            var fb = new List<string>();
            string platform = null;
            for (int i = rest.IndexOf("--fb"); i >= 0; i = rest.IndexOf("--fb"))
            {
                fb.Add(rest[i + 1]);
                rest.RemoveRange(i, 2);
            }
            int p = rest.IndexOf("--platform");
            if (p >= 0)
            {
                platform = rest[p + 1];
                rest.RemoveRange(p, 2);
            }

            GameServer.Server server = null;
            string serverUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (string.IsNullOrEmpty(serverUrl))
            {
                // The rest of the options are the GameServer's (--maintenance, --version, --store).
                server = GameServer.Server.FromOptions(rest);
                serverUrl = server.Url;
                Console.WriteLine("GameServer on " + serverUrl);
            }
            string dataDir = Environment.GetEnvironmentVariable("UNITY_DATA_DIR");
            if (string.IsNullOrEmpty(dataDir)) dataDir = "data";
            string fbUsers = Environment.GetEnvironmentVariable("FB_USERS");

            IDictionary<string, string> SettingsOf(int device)
            {
                var settings = new Dictionary<string, string>();
                if (device <= fb.Count) settings["fb"] = fb[device - 1];
                if (!string.IsNullOrEmpty(fbUsers)) settings["FB_USERS"] = Path.GetFullPath(fbUsers);
                if (platform != null) settings["platform"] = platform;
                return settings;
            }

            using (var session = new Session(dataDir, serverUrl, SettingsOf))
            {
                session.Wait(Session.Settle);
                string line;
                while (!session.Quitting && (line = Console.ReadLine()) != null)
                {
                    try
                    {
                        Console.WriteLine(session.Execute(line).TrimEnd());
                    }
                    catch (ArgumentException e)
                    {
                        Console.WriteLine("? " + e.Message);
                    }
                }
            }
            server?.Dispose();
            return 0;
        }
    }
}
