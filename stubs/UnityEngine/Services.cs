// Stand-in for the Unity engine's services: Time, Debug, Application, Screen, Input,
// PlayerPrefs (a JSON file per device), WWW over real HTTP, yield instructions, SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)Runtime.Current.time; } }
        public static float deltaTime { get { return Runtime.FrameTime; } }
        public static int frameCount { get { return Runtime.Current.frameCount; } }
    }

    public static class Debug
    {
        internal static readonly object consoleLock = new object();

        public static void Log(object message)
        {
            Write(message);
        }

        public static void LogError(object message) { Write("ERROR " + message); }

        public static void LogWarning(object message) { Write("WARNING " + message); }

        /// <summary>Logs an exception and records it among the device's errors, as the console would show it.</summary>
        public static void LogException(Exception exception) { Runtime.Current.ReportException(exception); }

        private static void Write(object message)
        {
            Runtime.Current.log.Add(message?.ToString());
            lock (consoleLock)
            {
                Console.Out.WriteLine("[" + Runtime.Current.deviceName + "] " + message);
                Console.Out.Flush();
            }
        }
    }

    public enum RuntimePlatform { WindowsEditor = 7, LinuxPlayer = 13, Android = 11, IPhonePlayer = 8 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The desktop player, unless the device's setting "platform" names another (e.g. Android).</summary>
        public static RuntimePlatform platform
        {
            get { return Enum.TryParse(Host.Setting("platform"), true, out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer; }
        }
        public static NetworkReachability internetReachability { get { return Runtime.Current.reachability; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool isQuitting { get { return Runtime.Current.quitting; } }

        /// <summary>
        /// Only logs the URL, unlike Unity's Application.OpenURL, which opens it in the system's
        /// browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Runtime.Current.Quit();
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        /// <summary>
        /// Width and height are fixed at 1920 by 1080 here, whatever the display, unlike Unity,
        /// which reports the current screen or window size in pixels.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Runtime.Current.keyThisFrame == key && key != KeyCode.None; }
        /// <summary>
        /// Only the left button (0) is reported here, unlike Unity, which also reports buttons 1
        /// and 2.
        /// </summary>
        public static bool GetMouseButtonUp(int button) { return button == 0 && Runtime.Current.mouseUpThisFrame; }
        /// <summary>
        /// Gives the world position of the last tapped object, or zero when there is none, unlike
        /// Unity, which gives the pointer's position on screen in pixels.
        /// </summary>
        public static Vector3 mousePosition
        {
            get
            {
                GameObject tapped = Runtime.Current.lastTapped;
                return tapped == null ? new Vector3() : tapped.transform.position;
            }
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> values;

        private static string FilePath
        {
            get
            {
                string dir = Runtime.Current.dataDir ?? Path.Combine("data", Runtime.Current.deviceName);
                Directory.CreateDirectory(dir);
                return Path.Combine(dir, "PlayerPrefs.json");
            }
        }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        /// <summary>
        /// Every set writes the whole dictionary back to the device's JSON file at once, unlike
        /// Unity, which keeps changes in memory until Save or quitting.
        /// </summary>
        private static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Write();
        }

        private static void Write()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key)) Write();
        }

        /// <summary>
        /// Empty here because each change is already on disk, unlike Unity, where this call writes
        /// the pending changes.
        /// </summary>
        public static void Save() { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : System.Collections.IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly CoroutineState state;
        internal Coroutine(CoroutineState state) { this.state = state; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal readonly int sceneIndex;
        private float progressValue;
        private bool done;
        private bool handedOver;

        internal AsyncOperation(int sceneIndex) { this.sceneIndex = sceneIndex; }

        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get { return done; } }
        public float progress { get { return progressValue; } }

        internal void Step()
        {
            if (handedOver) return;
            // Loading takes a few frames; without activation it stops at 0.9, as Unity does.
            progressValue = Math.Min(0.9f, progressValue + 0.15f);
            if (progressValue >= 0.9f && allowSceneActivation)
            {
                handedOver = true;
                progressValue = 1f;
                done = true;
                Runtime.Current.AsyncReady(this);
            }
        }

        internal void Abandon() { handedOver = true; }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }

    /// <summary>A real HTTP request, done when the WWW is created; as over a network, it counts as done
    /// (isDone, the end of a yield) from the next frame on.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly byte[] body = new byte[0];

        public WWW(string url) : this(url, null) { }

        /// <summary>
        /// The request runs synchronously and blocks until a response arrives or the 30-second
        /// timeout passes, unlike Unity's WWW, which downloads in the background. With no
        /// reachability it fails at once without sending anything.
        /// </summary>
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            if (Runtime.Current.reachability == NetworkReachability.NotReachable)
            {
                error = "Cannot resolve destination host";
                return;
            }
            try
            {
                var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, Rewrite(url));
                if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                using (HttpResponseMessage response = client.Send(request))
                {
                    body = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>GAME_SERVER_URL replaces scheme and host of every URL; the path is kept.</summary>
        internal static string Rewrite(string url)
        {
            string server = Runtime.Current.serverUrl;
            if (string.IsNullOrEmpty(server)) return url;
            var original = new Uri(url);
            return server.TrimEnd('/') + original.PathAndQuery;
        }

        public string url { get; }
        public string error { get; }
        public string text { get { return Encoding.UTF8.GetString(body); } }
        public byte[] bytes { get { return body; } }
        private readonly int frame = Runtime.Current.frameCount;
        public bool isDone { get { return Runtime.Current.frameCount > frame; } }
        public override bool keepWaiting { get { return !isDone; } }

        public void LoadImageIntoTexture(Texture2D texture) { texture.LoadImage(body); }

        public void Dispose() { }
    }

    public class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int index, string name) { buildIndex = index; this.name = name; }
        public int buildIndex { get; }
        public string name { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            SceneDefinition s = Runtime.Current.activeScene;
            return s == null ? new Scene(-1, "") : new Scene(s.index, s.name);
        }

        public static void LoadScene(int sceneBuildIndex) { Runtime.Current.RequestScene(sceneBuildIndex); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return Runtime.Current.RequestSceneAsync(sceneBuildIndex); }
    }
}

namespace UnityEngine.Analytics
{
    /// <summary>Only named by a using directive of the scripts.</summary>
    public static class Analytics { }
}
