// A run of the start as the tests drive it: a GameServer on a free loopback port, a temporary
// UNITY_DATA_DIR, and the player's own Session with its devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityPlayer;
using Xunit;

// The Photon cloud is one per process (DESIGN.md): games run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public sealed class Game : IDisposable
    {
        public static readonly string FbUsers = Path.Combine(AppContext.BaseDirectory, "fb_users.json");

        private readonly string dir = Directory.CreateTempSubdirectory("batak").FullName;
        public GameServer.Server Server { get; }
        public Session Session { get; private set; }

        public sealed class Options
        {
            /// <summary>Another server than the GameServer stand-in, or null.</summary>
            public string ServerUrl;
            /// <summary>Settings of every device (e.g. "platform").</summary>
            public IDictionary<string, string> Settings;
            /// <summary>Sets the GameServer up before the first device starts.</summary>
            public Action<GameServer.Server> Setup;
            /// <summary>The Facebook user of each device, in device order.</summary>
            public string[] Fb = new string[0];
        }

        public Game(params string[] fb) : this(new Options { Fb = fb }) { }

        private readonly Options options;

        public Game(Options o)
        {
            options = o;
            PhotonCloud.Cloud.Reset();
            Server = new GameServer.Server(new GameServer.Store());
            o.Setup?.Invoke(Server);
            Server.Start();
            Session = Open();
        }

        private Session Open()
        {
            var session = new Session(dir, options.ServerUrl ?? Server.Url, n =>
            {
                var all = new Dictionary<string, string>(options.Settings ?? new Dictionary<string, string>()) { ["FB_USERS"] = FbUsers };
                if (n <= options.Fb.Length) all["fb"] = options.Fb[n - 1];
                return all;
            });
            session.Wait(Session.Settle);
            return session;
        }

        /// <summary>Quits and starts the game again on the same devices' data; the given keys are
        /// written into device 1's PlayerPrefs file meanwhile.</summary>
        public void Restart(params (string Key, object Value)[] prefs)
        {
            Session.Execute("quit");
            Session.Dispose();
            if (prefs.Length > 0)
            {
                string file = Path.Combine(dir, "1", "PlayerPrefs.json");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                JsonObject all = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
                foreach (var (key, value) in prefs) all[key] = JsonSerializer.SerializeToNode(value);
                File.WriteAllText(file, all.ToJsonString());
            }
            Session = Open();
        }

        public string Do(string command) { return Session.Execute(command); }

        public string Show(string name = null) { return Session.Current.Show(name); }

        public bool Shown(string name) { return Session.Current.IsShown(name); }

        public string Log { get { return Session.Current.Log; } }

        /// <summary>The text an object shows (its line of "show"), or null when it is not shown.</summary>
        public string TextOf(string name)
        {
            if (!Shown(name)) return null;
            string line = Show(name).Split('\n')[0];
            int i = line.IndexOf(" text=\"", StringComparison.Ordinal);
            return i < 0 ? "" : line.Substring(i + 7, line.IndexOf('"', i + 7) - i - 7);
        }

        /// <summary>The device's PlayerPrefs as the file holds them.</summary>
        public JsonElement Prefs(int device = 1)
        {
            string file = Path.Combine(dir, device.ToString(), "PlayerPrefs.json");
            return File.Exists(file) ? JsonDocument.Parse(File.ReadAllText(file)).RootElement : default;
        }

        /// <summary>Fails the test on any exception a script threw.</summary>
        public void NoScriptErrors()
        {
            foreach (Device d in Session.Devices) Assert.True(d.ErrorCount == 0, d.Errors);
        }

        public void Dispose()
        {
            Session.Dispose();
            Server.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
