// Stand-in for the Unity player: one device is one copy of the game with its own statics, loaded
// with the engine and plug-in stand-ins into its own AssemblyLoadContext. Only PhotonCloud is
// shared with the default context, so every device reaches the same cloud.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;

namespace UnityPlayer
{
    /// <summary>
    /// Each Device runs its own copy of the game in a collectible AssemblyLoadContext, so several
    /// copies share one process, whereas a Unity player process runs a single copy of the game.
    /// </summary>
    public sealed class Device : IDisposable
    {
        private sealed class DeviceContext : AssemblyLoadContext
        {
            private readonly string dir;

            public DeviceContext(string name, string dir) : base("device " + name, true) { this.dir = dir; }

            protected override Assembly Load(AssemblyName name)
            {
                if (name.Name == "PhotonCloud") return null;
                string path = Path.Combine(dir, name.Name + ".dll");
                return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }

        private readonly DeviceContext context;
        private readonly Type host;

        public string Name { get; }

        public Device(string name, string dataDir, string serverUrl, IDictionary<string, string> settings)
        {
            Name = name;
            string dir = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            context = new DeviceContext(name, dir);
            context.LoadFromAssemblyPath(Path.Combine(dir, "Assembly-CSharp.dll"));
            host = context.LoadFromAssemblyPath(Path.Combine(dir, "UnityEngine.dll")).GetType("UnityEngine.StandIn.Host", true);
            Call("Start", name, dataDir, serverUrl);
            foreach (var setting in settings) Call("SetSetting", setting.Key, setting.Value);
            foreach (var scene in SceneTable.Scenes) Call("DefineScene", scene.Index, scene.Name, scene.Table);
        }

        private object Call(string method, params object[] args)
        {
            try
            {
                return host.GetMethod(method).Invoke(null, args);
            }
            catch (TargetInvocationException e) when (e.InnerException is ArgumentException)
            {
                throw new ArgumentException(e.InnerException.Message);
            }
        }

        public void LoadScene(int index) { Call("LoadScene", index); }
        public void Frame() { Call("Frame"); }
        public bool Quitting { get { return (bool)host.GetProperty("Quitting").GetValue(null); } }
        public int ErrorCount { get { return (int)host.GetProperty("ErrorCount").GetValue(null); } }
        public string Errors { get { return (string)host.GetProperty("Errors").GetValue(null); } }
        public string Log { get { return (string)host.GetProperty("Log").GetValue(null); } }
        public void Quit() { Call("Quit"); }
        public void SetNet(bool on) { Call("SetNet", on); }
        public void PressKey(string key) { Call("PressKey", key); }
        public string Click(string target) { return (string)Call("Click", target); }
        public string CallMethod(string target, string argument) { return (string)Call("Call", target, argument); }
        public string Type(string target, string text) { return (string)Call("Type", target, text); }
        public string Show(string target = null) { return (string)Call("Show", target); }
        public bool IsShown(string name) { return (bool)Call("IsShown", name); }

        public void Dispose() { context.Unload(); }
    }
}
