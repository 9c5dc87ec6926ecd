// Stand-in for the Unity player: the devices of one run on one virtual clock, and the typed
// commands a user (or a test) gives them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityPlayer
{
    public sealed class Session : IDisposable
    {
        /// <summary>Game time that runs after each command that acts on a device.</summary>
        public const float Settle = 0.1f;

        private readonly List<Device> devices = new List<Device>();
        private readonly string dataDir;
        private readonly string serverUrl;
        private readonly Func<int, IDictionary<string, string>> settingsOf;

        public Device Current { get; private set; }
        public IReadOnlyList<Device> Devices { get { return devices; } }

        /// <param name="settingsOf">The settings of device n (1-based), e.g. "fb" and "FB_USERS".</param>
        public Session(string dataDir, string serverUrl, Func<int, IDictionary<string, string>> settingsOf)
        {
            this.dataDir = dataDir;
            this.serverUrl = serverUrl;
            this.settingsOf = settingsOf;
            Open(1);
        }

        /// <summary>Opens devices up to n; each starts the intro scene.</summary>
        public void Open(int n)
        {
            while (devices.Count < n)
            {
                string name = (devices.Count + 1).ToString(CultureInfo.InvariantCulture);
                var device = new Device(name, Path.Combine(dataDir, name), serverUrl, settingsOf(devices.Count + 1));
                devices.Add(device);
                device.LoadScene(0);
            }
            Current = Current ?? devices[0];
        }

        public bool Quitting { get { return devices.Any(d => d.Quitting); } }

        /// <summary>Runs frames on every device, on one clock.</summary>
        public void Wait(float seconds)
        {
            // Seconds become whole frames at 60 a second, rounded, and each device steps one frame
            // in turn on this shared clock. So "wait 0.5" runs 30 frames on every device and
            // Settle runs 6, unlike the Unity player, whose frames follow real time.
            int frames = (int)Math.Round(seconds * 60);
            for (int i = 0; i < frames && !Quitting; i++)
                foreach (Device d in devices.ToArray()) d.Frame();
        }

        /// <summary>Runs one command line and returns what it prints.</summary>
        public string Execute(string line)
        {
            string[] parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            string rest = parts.Length > 1 ? parts[1].Trim() : "";
            string output;
            switch (parts[0])
            {
                case "click":
                    output = Current.Click(rest);
                    break;
                case "call":
                    string[] call = rest.Split(' ', 2);
                    output = Current.CallMethod(call[0], call.Length > 1 ? call[1] : null);
                    break;
                case "type":
                    string[] typed = rest.Split(' ', 2);
                    output = Current.Type(typed[0], typed.Length > 1 ? typed[1] : "");
                    break;
                case "key":
                    Current.PressKey(rest);
                    output = "key " + rest;
                    break;
                case "net":
                    Current.SetNet(rest == "on");
                    output = "net " + rest;
                    break;
                case "wait":
                    Wait(float.Parse(rest, CultureInfo.InvariantCulture));
                    return "waited " + rest;
                case "show":
                    return Current.Show(rest.Length == 0 ? null : rest);
                case "device":
                    int n = int.Parse(rest, CultureInfo.InvariantCulture);
                    Open(n);
                    Current = devices[n - 1];
                    return "device " + n;
                case "devices":
                    Open(int.Parse(rest, CultureInfo.InvariantCulture));
                    Wait(Settle);
                    return devices.Count + " devices";
                case "quit":
                    foreach (Device d in devices) d.Quit();
                    return "quit";
                default:
                    throw new ArgumentException("unknown command " + parts[0]);
            }
            Wait(Settle);
            return output;
        }

        public void Dispose()
        {
            foreach (Device d in devices) d.Dispose();
        }
    }
}
