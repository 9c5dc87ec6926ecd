// Stand-in for the Facebook SDK for Unity (namespace Facebook.Unity, the 7.x call forms): sign-in,
// Graph API reads, feed share and app invite, with no network.
// - FB.Init initializes after half a second, as the SDK loads in the background (FB.IsInitialized
//   is false until then).
// - Login signs this device in as the user that its setting "fb" names (the player's --fb ID), taken
//   from the users file that the setting "FB_USERS" names (else the environment variable FB_USERS):
//   a JSON array of {"id","name","email","friends":[ids]}. No "fb" setting: the login is cancelled;
//   an id the file lacks: the login fails with an error.
// - FB.API answers "/me", "/ID" and "/me/friends" from that file as the Graph API shapes them
//   (id, name, email, friends {"data":[{"name","id"}],"summary":{"total_count":n}}).
// - FeedShare and Mobile.AppInvite succeed when signed in (and print what they would post), else fail.
// Every callback comes on the next frame, as the SDK calls back later.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using PluginStandIns;
using UnityEngine;
using UnityEngine.StandIn;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        bool Cancelled { get; }
        string Error { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult { }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public interface IAppInviteResult : IResult { }

    public sealed class AccessToken
    {
        internal AccessToken(string userId, string tokenString, IEnumerable<string> permissions, DateTime expirationTime)
        {
            UserId = userId;
            TokenString = tokenString;
            Permissions = permissions.ToList();
            ExpirationTime = expirationTime;
        }

        /// <summary>The token of the signed-in user; null when nobody is signed in.</summary>
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string UserId { get; }
        public string TokenString { get; }
        public IEnumerable<string> Permissions { get; }
        public DateTime ExpirationTime { get; }
    }

    public static class FB
    {
        private const float InitSeconds = 0.5f;
        private static bool initialized;
        private static int posts;

        public static bool IsInitialized { get { return initialized; } }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            NextFrame.PostAfter(InitSeconds, () =>
            {
                initialized = true;
                onInitComplete?.Invoke();
            });
        }

        public static void ActivateApp() { RequireInit("ActivateApp"); }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            RequireInit("LogInWithReadPermissions");
            List<string> granted = permissions?.ToList() ?? new List<string> { "public_profile" };
            string id = Host.Setting("fb");
            JsonObject body;
            AccessToken token = null;
            if (string.IsNullOrEmpty(id))
            {
                // Nobody to sign in as: the user closed the login dialog.
                body = new JsonObject { ["cancelled"] = true };
                Debug.Log("Facebook login cancelled (this device has no Facebook user)");
            }
            else
            {
                FbUser user = Users.Find(id, out string problem);
                if (user == null)
                {
                    body = ErrorBody(problem, 190);
                    Debug.Log("Facebook login failed: " + problem);
                }
                else
                {
                    DateTime expires = DateTime.UtcNow.AddDays(60);
                    token = new AccessToken(user.id, "standin-token-" + user.id, granted, expires);
                    body = new JsonObject
                    {
                        ["user_id"] = user.id,
                        ["access_token"] = token.TokenString,
                        ["granted_permissions"] = new JsonArray(granted.Select(p => (JsonNode)p).ToArray()),
                        ["expiration_timestamp"] = new DateTimeOffset(expires).ToUnixTimeSeconds()
                    };
                    Debug.Log("Facebook login as " + user.id + " (" + user.name + ")");
                }
            }
            NextFrame.Post(() =>
            {
                if (token != null) AccessToken.CurrentAccessToken = token;
                callback?.Invoke(new FbResult(body, token));
            });
        }

        public static void LogOut()
        {
            RequireInit("LogOut");
            AccessToken.CurrentAccessToken = null;
            Debug.Log("Facebook logout");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            RequireInit("API");
            JsonObject body = Graph.Answer(query, method);
            NextFrame.Post(() => callback?.Invoke(new FbResult(body)));
        }

        public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "",
            string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
        {
            RequireInit("FeedShare");
            JsonObject body;
            AccessToken token = AccessToken.CurrentAccessToken;
            if (token == null)
            {
                body = ErrorBody("Sharing needs a signed-in user.", 190);
            }
            else
            {
                string feed = string.IsNullOrEmpty(toId) ? token.UserId : toId;
                string postId = feed + "_" + (++posts);
                Debug.Log("Facebook share by " + token.UserId + " to the feed of " + feed + ": link " + link + ", name \"" + linkName
                    + "\", caption \"" + linkCaption + "\", description \"" + linkDescription + "\", picture " + picture
                    + (string.IsNullOrEmpty(mediaSource) ? "" : ", media " + mediaSource) + " -> post " + postId);
                body = new JsonObject { ["post_id"] = postId };
            }
            NextFrame.Post(() => callback?.Invoke(new FbResult(body)));
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                RequireInit("Mobile.AppInvite");
                JsonObject body;
                AccessToken token = AccessToken.CurrentAccessToken;
                if (token == null)
                {
                    body = ErrorBody("Inviting needs a signed-in user.", 190);
                }
                else
                {
                    Debug.Log("Facebook app invite by " + token.UserId + ": app link " + appLinkUrl + ", preview image " + previewImageUrl);
                    body = new JsonObject { ["success"] = true };
                }
                NextFrame.Post(() => callback?.Invoke(new FbResult(body)));
            }
        }

        private static void RequireInit(string member)
        {
            if (!initialized) throw new InvalidOperationException("FB." + member + " was called before FB.Init completed.");
        }

        internal static JsonObject ErrorBody(string message, int code)
        {
            return new JsonObject
            {
                ["error"] = new JsonObject { ["message"] = message, ["type"] = "OAuthException", ["code"] = code }
            };
        }
    }

    /// <summary>The Graph API for the users of the users file.</summary>
    internal static class Graph
    {
        internal static JsonObject Answer(string query, HttpMethod method)
        {
            AccessToken token = AccessToken.CurrentAccessToken;
            if (token == null) return FB.ErrorBody("An active access token must be used to query information about the current user.", 2500);
            if (method != HttpMethod.GET) return FB.ErrorBody("Unsupported " + method + " request.", 100);

            string path = query ?? "", fields = null;
            int q = path.IndexOf('?');
            if (q >= 0)
            {
                foreach (string pair in path.Substring(q + 1).Split('&'))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0 && pair.Substring(0, eq) == "fields") fields = Uri.UnescapeDataString(pair.Substring(eq + 1));
                }
                path = path.Substring(0, q);
            }
            string[] parts = path.Trim('/').Split('/');
            string node = parts[0] == "me" ? token.UserId : parts[0];

            List<FbUser> users = Users.Read(out string problem);
            if (users == null) return FB.ErrorBody(problem, 1);
            FbUser user = users.FirstOrDefault(u => u.id == node);
            if (user == null) return FB.ErrorBody("(#803) Some of the aliases you requested do not exist: " + parts[0], 803);
            if (parts.Length == 2 && parts[1] == "friends") return Friends(user, users);
            if (parts.Length > 1) return FB.ErrorBody("Unknown path components: /" + string.Join("/", parts.Skip(1)), 2500);

            var body = new JsonObject();
            foreach (string field in Split(fields ?? "id,name"))
            {
                string name = field.Split('.', '{', '(')[0].Trim();
                switch (name)
                {
                    case "id": body["id"] = user.id; break;
                    case "name": body["name"] = user.name; break;
                    case "email": if (!string.IsNullOrEmpty(user.email)) body["email"] = user.email; break;
                    case "friends": body["friends"] = Friends(user, users); break;
                    default: return FB.ErrorBody("(#100) Tried accessing nonexisting field (" + name + ") on node type (User)", 100);
                }
            }
            if (!body.ContainsKey("id")) body["id"] = user.id;
            return body;
        }

        /// <summary>The friends edge: friends that use the app, and the count of all friends.</summary>
        private static JsonObject Friends(FbUser user, List<FbUser> users)
        {
            List<string> ids = user.friends ?? new List<string>();
            var data = new JsonArray();
            foreach (string id in ids)
            {
                FbUser friend = users.FirstOrDefault(u => u.id == id);
                if (friend != null) data.Add(new JsonObject { ["name"] = friend.name, ["id"] = friend.id });
            }
            return new JsonObject { ["data"] = data, ["summary"] = new JsonObject { ["total_count"] = ids.Count } };
        }

        /// <summary>Splits a fields list at its top-level commas ("friends{name,id},email").</summary>
        private static IEnumerable<string> Split(string fields)
        {
            int depth = 0;
            var current = new StringBuilder();
            foreach (char c in fields)
            {
                if (c == '{' || c == '(') depth++;
                if (c == '}' || c == ')') depth--;
                if (c == ',' && depth == 0)
                {
                    yield return current.ToString();
                    current.Clear();
                }
                else current.Append(c);
            }
            if (current.Length > 0) yield return current.ToString();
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
            if (string.IsNullOrEmpty(path)) problem = "No Facebook users file (setting or environment variable FB_USERS).";
            else if (!File.Exists(path)) problem = "The Facebook users file " + path + " does not exist.";
            if (problem != null) return null;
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
            List<FbUser> users = Read(out problem);
            if (users == null) return null;
            FbUser user = users.FirstOrDefault(u => u.id == id);
            if (user == null) problem = "No Facebook user " + id + " in the users file.";
            return user;
        }
    }

    internal sealed class FbResult : ILoginResult, IGraphResult, IShareResult, IAppInviteResult
    {
        internal FbResult(JsonObject body, AccessToken token = null)
        {
            RawResult = body.ToJsonString();
            ResultDictionary = (IDictionary<string, object>)Plain(JsonDocument.Parse(RawResult).RootElement);
            AccessToken = token;
            Cancelled = ResultDictionary.TryGetValue("cancelled", out object c) && c is bool b && b;
            if (ResultDictionary.TryGetValue("error", out object error))
                Error = error is IDictionary<string, object> e && e.TryGetValue("message", out object m) ? m as string : error as string;
            if (ResultDictionary.TryGetValue("post_id", out object postId)) PostId = postId as string;
        }

        public bool Cancelled { get; }
        public string Error { get; }
        public string RawResult { get; }
        public IDictionary<string, object> ResultDictionary { get; }
        public AccessToken AccessToken { get; }
        public string PostId { get; }

        /// <summary>JSON as plain objects: dictionaries, lists, strings, longs/doubles, bools.</summary>
        private static object Plain(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Plain(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(Plain).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
