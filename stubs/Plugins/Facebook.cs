// Stand-in for the Facebook SDK for Unity (namespace Facebook.Unity, the 7.x call forms): sign-in,
// Graph API reads, feed share and app invite, with no network.
// - FB.Init initializes after half a second, as the SDK loads in the background (FB.IsInitialized
//   is false until then).
// - Login signs this device in as the user that its setting "fb" names (the player's --fb ID), taken
//   from the users file that the setting "FB_USERS" names (else the environment variable FB_USERS):
//   a JSON array of {"id","name","email","friends":[ids]}. No "fb" setting: the login is cancelled;
//   an id the file lacks: the login fails with an error.
// - FB.API answers "/me?fields=..." from that file as the Graph API shapes it (id, name, email,
//   friends {"data":[{"name","id"}],"summary":{"total_count":n}}).
// - FeedShare and Mobile.AppInvite succeed when signed in (and print what they would post), else fail.
// Every callback comes on the next frame, as the SDK calls back later.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using PluginStandIns;
using UnityEngine;
using UnityEngine.StandIn;

namespace Facebook.Unity
{
    /// <summary>
    /// Each FB call checks that Init has completed and builds its FbResult at once, from the users
    /// file (through Users and Graph) or from the signed-in id. It then hands the result to the
    /// game through NextFrame, so a login changes the signed-in id only when its callback runs.
    /// </summary>
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    /// <summary>
    /// The SDK's IResult also has ResultDictionary; this one has no parsed form, so a caller reads
    /// the keys from RawResult.
    /// </summary>
    public interface IResult
    {
        bool Cancelled { get; }
        string Error { get; }
        string RawResult { get; }
    }

    /// <summary>
    /// The SDK's ILoginResult also carries an AccessToken; here the user id is only in RawResult,
    /// as "user_id".
    /// </summary>
    public interface ILoginResult : IResult { }

    /// <summary>
    /// The SDK's IGraphResult also has ResultList and Texture; here the answer's body is only in
    /// RawResult.
    /// </summary>
    public interface IGraphResult : IResult { }

    /// <summary>
    /// The SDK's IShareResult also has PostId; here the post id is only in RawResult, as "post_id".
    /// </summary>
    public interface IShareResult : IResult { }

    public interface IAppInviteResult : IResult { }

    public static class FB
    {
        private const float InitSeconds = 0.5f;
        private static bool initialized;
        private static string signedIn;
        private static int posts;

        public static bool IsInitialized { get { return initialized; } }

        public static bool IsLoggedIn { get { return signedIn != null; } }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            NextFrame.PostAfter(InitSeconds, () =>
            {
                initialized = true;
                onInitComplete?.Invoke();
            });
        }

        /// <summary>
        /// Here this only checks that Init has completed; the SDK also logs an app activation event
        /// to Facebook.
        /// </summary>
        public static void ActivateApp() { RequireInit("ActivateApp"); }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            RequireInit("LogInWithReadPermissions");
            string id = Host.Setting("fb");
            FbResult result;
            if (string.IsNullOrEmpty(id))
            {
                // Nobody to sign in as: the user closed the login dialog.
                result = new FbResult(new JsonObject { ["cancelled"] = true }) { Cancelled = true };
                Debug.Log("Facebook login cancelled (this device has no Facebook user)");
            }
            else if (Users.Find(id, out string problem) == null)
            {
                result = FbResult.Failure(problem);
                Debug.Log("Facebook login failed: " + problem);
            }
            else
            {
                result = new FbResult(new JsonObject { ["user_id"] = id, ["granted_permissions"] = string.Join(",", permissions ?? new string[0]) });
                Debug.Log("Facebook login as " + id);
            }
            NextFrame.Post(() =>
            {
                if (result.Error == null && !result.Cancelled) signedIn = id;
                callback?.Invoke(result);
            });
        }

        public static void LogOut()
        {
            RequireInit("LogOut");
            signedIn = null;
            Debug.Log("Facebook logout");
        }

        /// <summary>
        /// formData is ignored, and only a GET of /me is answered; the Graph API serves other nodes
        /// and methods as well.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            RequireInit("API");
            FbResult result = Graph.Answer(signedIn, query, method);
            NextFrame.Post(() => callback?.Invoke(result));
        }

        public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "",
            string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
        {
            RequireInit("FeedShare");
            FbResult result;
            if (signedIn == null) result = FbResult.Failure("Sharing needs a signed-in user.");
            else
            {
                string postId = (string.IsNullOrEmpty(toId) ? signedIn : toId) + "_" + (++posts);
                Debug.Log("Facebook share by " + signedIn + ": link " + link + ", name \"" + linkName + "\", caption \""
                    + linkCaption + "\", description \"" + linkDescription + "\", picture " + picture + " -> post " + postId);
                result = new FbResult(new JsonObject { ["post_id"] = postId });
            }
            NextFrame.Post(() => callback?.Invoke(result));
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                RequireInit("Mobile.AppInvite");
                FbResult result;
                if (signedIn == null) result = FbResult.Failure("Inviting needs a signed-in user.");
                else
                {
                    Debug.Log("Facebook app invite by " + signedIn + ": app link " + appLinkUrl + ", preview image " + previewImageUrl);
                    result = new FbResult(new JsonObject { ["success"] = true });
                }
                NextFrame.Post(() => callback?.Invoke(result));
            }
        }

        private static void RequireInit(string member)
        {
            if (!initialized) throw new InvalidOperationException("FB." + member + " was called before FB.Init completed.");
        }
    }

    /// <summary>The Graph API's "/me" for the users of the users file.</summary>
    internal static class Graph
    {
        internal static FbResult Answer(string signedIn, string query, HttpMethod method)
        {
            if (signedIn == null) return FbResult.Failure("An active access token must be used to query information about the current user.");
            string[] parts = (query ?? "").Split('?');
            if (method != HttpMethod.GET || parts[0].Trim('/') != "me") return FbResult.Failure("Unsupported request " + method + " " + query);
            string fields = parts.Length > 1 ? parts[1].Split('&').Select(p => p.Split('=')).Where(p => p[0] == "fields").Select(p => Uri.UnescapeDataString(p[1])).FirstOrDefault() : null;

            List<FbUser> users = Users.Read(out string problem);
            FbUser user = users?.FirstOrDefault(u => u.id == signedIn);
            if (user == null) return FbResult.Failure(problem ?? "No Facebook user " + signedIn + " in the users file.");

            var body = new JsonObject { ["id"] = user.id };
            foreach (string field in (fields ?? "id,name").Split(','))
            {
                switch (field.Trim())
                {
                    case "id": break;
                    case "name": body["name"] = user.name; break;
                    case "email": if (!string.IsNullOrEmpty(user.email)) body["email"] = user.email; break;
                    case "friends": body["friends"] = Friends(user, users); break;
                    default: return FbResult.Failure("(#100) Tried accessing nonexisting field (" + field + ") on node type (User)");
                }
            }
            return new FbResult(body);
        }

        /// <summary>The friends edge: friends that use the app, and the count of all friends.</summary>
        private static JsonObject Friends(FbUser user, List<FbUser> users)
        {
            List<string> ids = user.friends ?? new List<string>();
            var data = new JsonArray();
            foreach (FbUser friend in ids.Select(id => users.FirstOrDefault(u => u.id == id)).Where(f => f != null))
                data.Add(new JsonObject { ["name"] = friend.name, ["id"] = friend.id });
            return new JsonObject { ["data"] = data, ["summary"] = new JsonObject { ["total_count"] = ids.Count } };
        }
    }

    internal sealed class FbUser
    {
        public string id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public List<string> friends { get; set; }
    }

    /// <summary>The users file, read at each use so that edits show.</summary>
    internal static class Users
    {
        internal static List<FbUser> Read(out string problem)
        {
            string path = Host.Setting("FB_USERS") ?? Environment.GetEnvironmentVariable("FB_USERS");
            problem = null;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                problem = "No Facebook users file (setting or environment variable FB_USERS): " + path;
                return null;
            }
            try
            {
                return JsonSerializer.Deserialize<List<FbUser>>(File.ReadAllText(path)) ?? new List<FbUser>();
            }
            catch (JsonException e)
            {
                problem = "The Facebook users file " + path + " is not a JSON array of users: " + e.Message;
                return null;
            }
        }

        internal static FbUser Find(string id, out string problem)
        {
            FbUser user = Read(out problem)?.FirstOrDefault(u => u.id == id);
            if (user == null && problem == null) problem = "No Facebook user " + id + " in the users file.";
            return user;
        }
    }

    internal sealed class FbResult : ILoginResult, IGraphResult, IShareResult, IAppInviteResult
    {
        internal FbResult(JsonObject body) { RawResult = body.ToJsonString(); }

        internal static FbResult Failure(string message)
        {
            var body = new JsonObject { ["error"] = new JsonObject { ["message"] = message, ["type"] = "OAuthException" } };
            return new FbResult(body) { Error = message };
        }

        public bool Cancelled { get; internal set; }
        public string Error { get; private set; }
        public string RawResult { get; }
    }
}
