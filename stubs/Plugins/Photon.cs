// Stand-in for Photon PUN classic (the client side, PUN 1.x call forms): connection, rooms and
// random matchmaking, players and their custom properties, RPCs and the callbacks the scripts
// implement. The shared side (rooms, actors, relay) is PhotonCloud, which every device reaches.
// - ConnectUsingSettings connects to the master server (no lobby is joined); with no network the
//   device gets OnFailedToConnectToPhoton instead.
// - Callbacks go by name to every MonoBehaviour of active objects, as PUN does (a method of that name
//   taking the callback's arguments, else one taking none), on the next frame; the cloud's news is
//   delivered in arrival order by the hidden object "PhotonMono" (kept across scene loads).
// - RPC: All runs here inside the call, then on the others next frame; AllViaServer reaches every
//   device (this one too) next frame, in send order; Others skips the sender; to a PhotonPlayer only
//   that device. A view is known across devices by its object's name; the handler is a [PunRPC] method
//   of any script on that object with exactly the argument types sent. isMessageQueueRunning = false
//   holds what arrives until it is true again. Out of a room an RPC is not sent (an error is logged).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's hashtable: reading a missing key gives null.</summary>
    public class Hashtable : Dictionary<object, object>
    {
        /// <summary>
        /// PhotonNetwork keeps the client side as static state. Each operation checks that state,
        /// marks it and forwards the call to PhotonCloud. What the cloud posts back waits in an
        /// inbox until PhotonMono delivers it on a later frame, and there Handle updates the room
        /// and its players and raises the PUN callbacks by name.
        /// </summary>
        public Hashtable() { }

        public Hashtable(int x) : base(x) { }

        public new object this[object key]
        {
            get { return TryGetValue(key, out object value) ? value : null; }
            set { base[key] = value; }
        }
    }

    public enum DebugLevel : byte { OFF = 0, ERROR = 1, WARNING = 2, INFO = 3, ALL = 5 }

    public enum ConnectionProtocol : byte { Udp = 0, Tcp = 1 }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others, AllViaServer }

public enum ClientState { PeerCreated, ConnectingToMasterserver, ConnectedToMaster, Joining, Joined, Leaving, Disconnecting, Disconnected }

public enum DisconnectCause
{
    ExceptionOnConnect, DisconnectByClientTimeout, DisconnectByServerTimeout, DisconnectByServerUserLimit,
    InvalidAuthentication, MaxCcuReached, AuthenticationTicketExpired
}

public class ErrorCode
{
    public const int AuthenticationTicketExpired = 32753;
    public const int MaxCcuReached = 32757;
    public const int InvalidAuthentication = 32767;
}

public enum MatchmakingMode : byte { FillRoom = 0, SerialMatching = 1, RandomMatching = 2 }

public class TypedLobby { }

public class RoomOptions
{
    public bool IsOpen { get; set; } = true;
    public bool IsVisible { get; set; } = true;
    public bool PublishUserId { get; set; }
    public byte MaxPlayers;
    public int EmptyRoomTtl;
    public int PlayerTtl;
    public Hashtable CustomRoomProperties;
    public string[] CustomRoomPropertiesForLobby;
}

public class RoomInfo
{
    public string Name { get; internal set; }
    public Hashtable CustomProperties { get; } = new Hashtable();
}

public class Room : RoomInfo
{
    private bool open, visible;
    internal readonly SortedDictionary<int, PhotonPlayer> players = new SortedDictionary<int, PhotonPlayer>();
    internal int master;

    internal Room(string name, bool open, bool visible, int maxPlayers)
    {
        Name = name;
        this.open = open;
        this.visible = visible;
        MaxPlayers = maxPlayers;
    }

    public bool IsOpen
    {
        get { return open; }
        set { open = value; PhotonNetwork.RoomFlagsSet(this); }
    }

    public bool IsVisible
    {
        get { return visible; }
        set { visible = value; PhotonNetwork.RoomFlagsSet(this); }
    }

    internal void SetFlags(bool open, bool visible) { this.open = open; this.visible = visible; }

    public int MaxPlayers { get; internal set; }

    public int PlayerCount { get { return players.Count; } }

    public override string ToString() { return "Room '" + Name + "' " + PlayerCount + "/" + MaxPlayers; }
}

public class PhotonPlayer
{
    private string nickName = "";

    internal PhotonPlayer(bool isLocal, int id, string nickName, Hashtable properties)
    {
        IsLocal = isLocal;
        ID = id;
        this.nickName = nickName ?? "";
        CustomProperties = properties;
    }

    public int ID { get; internal set; }

    public bool IsLocal { get; }

    public Hashtable CustomProperties { get; internal set; }

    public string NickName
    {
        get { return nickName; }
        set
        {
            nickName = value ?? "";
            if (IsLocal) PhotonNetwork.LocalPlayerChanged(null);
        }
    }

    public static PhotonPlayer Find(int ID)
    {
        if (!PhotonNetwork.inRoom) return ID == PhotonNetwork.player.ID ? PhotonNetwork.player : null;
        return PhotonNetwork.room.players.TryGetValue(ID, out PhotonPlayer p) ? p : null;
    }

    public override string ToString() { return "#" + ID + " '" + NickName + "'"; }
}

public static class PhotonNetwork
{
    private struct Note
    {
        internal string kind;
        internal object[] data;
        internal int frame;
    }

    private static readonly PhotonPlayer local = new PhotonPlayer(true, -1, "", new Hashtable());
    private static readonly Queue<Note> inbox = new Queue<Note>();
    private static int client = -1;
    private static ClientState state = ClientState.PeerCreated;
    private static Room current;

    // Settings the scripts make; the stand-in only holds them.
    public static bool CrcCheckEnabled { get; set; }
    public static int MaxResendsBeforeDisconnect { get; set; }
    public static float BackgroundTimeout { get; set; }
    public static bool automaticallySyncScene { get; set; }
    public static bool isMessageQueueRunning { get; set; } = true;

    public static ClientState connectionStateDetailed { get { return state; } }

    public static bool connected
    {
        get { return state == ClientState.ConnectedToMaster || state == ClientState.Joining || state == ClientState.Joined || state == ClientState.Leaving; }
    }

    public static bool inRoom { get { return state == ClientState.Joined && current != null; } }

    public static Room room { get { return inRoom ? current : null; } }

    public static PhotonPlayer player { get { return local; } }

    public static PhotonPlayer[] playerList
    {
        get { return inRoom ? current.players.Values.ToArray() : new[] { local }; }
    }

    public static PhotonPlayer[] otherPlayers
    {
        get { return inRoom ? current.players.Values.Where(p => p != local).ToArray() : new PhotonPlayer[0]; }
    }

    public static bool isMasterClient { get { return inRoom && current.master == local.ID; } }

    public static string playerName
    {
        get { return local.NickName; }
        set { local.NickName = value; }
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (state != ClientState.PeerCreated && state != ClientState.Disconnected)
        {
            Debug.LogWarning("ConnectUsingSettings() failed: already connected or connecting (" + state + ").");
            return false;
        }
        PhotonMono.Ensure();
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            state = ClientState.Disconnected;
            Receive("failedtoconnect", new object[0]);
            return true;
        }
        state = ClientState.ConnectingToMasterserver;
        client = PhotonCloud.Cloud.Connect(Receive);
        PhotonCloud.Cloud.SetPlayer(client, local.NickName, local.CustomProperties);
        return true;
    }

    public static void Disconnect()
    {
        if (client < 0) return;
        inbox.Clear();
        int was = client;
        client = -1;
        current = null;
        local.ID = -1;
        state = ClientState.Disconnecting;
        PhotonCloud.Cloud.Disconnect(was);
    }

    /// <summary>
    /// matchingType, typedLobby, sqlLobbyFilter and expectedUsers are ignored here; PUN sends them
    /// to the server's matchmaking.
    /// </summary>
    public static bool JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers, MatchmakingMode matchingType,
        TypedLobby typedLobby, string sqlLobbyFilter, string[] expectedUsers = null)
    {
        if (!ReadyFor("JoinRandomRoom")) return false;
        state = ClientState.Joining;
        PhotonCloud.Cloud.JoinRandomRoom(client, expectedCustomRoomProperties, expectedMaxPlayers);
        return true;
    }

    /// <summary>
    /// Only IsOpen, IsVisible, MaxPlayers and the two custom-property settings are passed on.
    /// PlayerTtl, EmptyRoomTtl, PublishUserId and typedLobby are ignored, while PUN sends them to
    /// the server.
    /// </summary>
    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!ReadyFor("CreateRoom")) return false;
        RoomOptions o = roomOptions ?? new RoomOptions();
        state = ClientState.Joining;
        PhotonCloud.Cloud.CreateRoom(client, roomName, o.IsOpen, o.IsVisible, o.MaxPlayers, o.CustomRoomProperties, o.CustomRoomPropertiesForLobby);
        return true;
    }

    public static bool JoinRoom(string roomName)
    {
        if (!ReadyFor("JoinRoom")) return false;
        state = ClientState.Joining;
        PhotonCloud.Cloud.JoinRoom(client, roomName);
        return true;
    }

    /// <summary>
    /// becomeInactive is ignored here; in PUN it keeps the player inactive in the room, so that
    /// they can rejoin while the room's PlayerTtl allows.
    /// </summary>
    public static bool LeaveRoom(bool becomeInactive = true)
    {
        if (!inRoom)
        {
            Debug.LogWarning("LeaveRoom() failed: not in a room (" + state + ").");
            return false;
        }
        state = ClientState.Leaving;
        current = null;
        PhotonCloud.Cloud.LeaveRoom(client);
        return true;
    }

    public static void SetPlayerCustomProperties(Hashtable customProperties)
    {
        if (customProperties == null) return;
        foreach (var p in customProperties)
            if (p.Value == null) local.CustomProperties.Remove(p.Key);
            else local.CustomProperties[p.Key] = p.Value;
        LocalPlayerChanged(customProperties);
    }

    private static bool ReadyFor(string operation)
    {
        if (state == ClientState.ConnectedToMaster) return true;
        Debug.LogWarning(operation + "() failed: the client is not connected to the master server (" + state + ").");
        return false;
    }

    internal static void LocalPlayerChanged(Hashtable changed)
    {
        if (client >= 0) PhotonCloud.Cloud.SetPlayer(client, local.NickName, changed);
    }

    internal static void RoomFlagsSet(Room r)
    {
        if (r == current && client >= 0) PhotonCloud.Cloud.SetRoomFlags(client, r.IsOpen, r.IsVisible);
    }

    // ---- RPC ----

    internal static void Rpc(PhotonView view, string method, PhotonTargets? target, PhotonPlayer to, object[] args)
    {
        args = args ?? new object[0];
        if (!inRoom)
        {
            Debug.LogError("RPC " + method + " not sent: not in a room (" + state + ").");
            return;
        }
        string name = view.gameObject.name;
        if (to != null)
            PhotonCloud.Cloud.RpcToActor(client, to.ID, name, method, args);
        else if (target == PhotonTargets.All)
        {
            Execute(view.gameObject, method, args);
            PhotonCloud.Cloud.RpcToRoom(client, name, method, args, false);
        }
        else
            PhotonCloud.Cloud.RpcToRoom(client, name, method, args, target == PhotonTargets.AllViaServer);
    }

    private static void Execute(GameObject go, string method, object[] args)
    {
        int found = 0;
        foreach (UnityEngine.MonoBehaviour mb in go.GetComponents<UnityEngine.MonoBehaviour>())
        {
            for (Type t = mb.GetType(); t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != method || m.GetCustomAttribute<PunRPC>() == null || !Fits(m.GetParameters(), args)) continue;
                    found++;
                    try { m.Invoke(mb, args); }
                    catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
                }
            }
        }
        if (found == 0)
            Debug.LogError("PhotonView of '" + go.name + "' has no [PunRPC] method " + method + "("
                + string.Join(", ", args.Select(a => a == null ? "null" : a.GetType().Name)) + ")");
    }

    private static bool Fits(ParameterInfo[] ps, object[] args)
    {
        if (ps.Length != args.Length) return false;
        for (int i = 0; i < ps.Length; i++)
        {
            if (args[i] == null ? ps[i].ParameterType.IsValueType : args[i].GetType() != ps[i].ParameterType) return false;
        }
        return true;
    }

    // ---- what arrives ----

    /// <summary>The sink the cloud posts to: kept until this device's next frame.</summary>
    private static void Receive(string kind, object[] data)
    {
        inbox.Enqueue(new Note { kind = kind, data = data, frame = Time.frameCount });
    }

    internal static void Deliver()
    {
        while (inbox.Count > 0 && isMessageQueueRunning && inbox.Peek().frame < Time.frameCount)
        {
            Note n = inbox.Dequeue();
            try { Handle(n.kind, n.data); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    private static void Handle(string kind, object[] d)
    {
        switch (kind)
        {
            case "connected":
                state = ClientState.ConnectedToMaster;
                Callback("OnConnectedToPhoton");
                Callback("OnConnectedToMaster");
                break;
            case "failedtoconnect":
                Callback("OnFailedToConnectToPhoton", DisconnectCause.ExceptionOnConnect);
                break;
            case "disconnected":
                state = ClientState.Disconnected;
                Callback("OnDisconnectedFromPhoton");
                break;
            case "failed":
                state = ClientState.ConnectedToMaster;
                Callback((string)d[0], (object)new object[] { d[1], d[2] });
                break;
            case "joined":
                current = new Room((string)d[0], (bool)d[1], (bool)d[2], (int)d[3]);
                Fill(current.CustomProperties, d[4]);
                local.ID = (int)d[5];
                current.master = (int)d[6];
                foreach (object[] a in (object[])d[7])
                {
                    if ((int)a[0] == local.ID) current.players[local.ID] = local;
                    else current.players[(int)a[0]] = Remote(a);
                }
                state = ClientState.Joined;
                Callback("OnJoinedRoom");
                break;
            case "leftroom":
                current = null;
                local.ID = -1;
                state = ClientState.ConnectedToMaster;
                Callback("OnLeftRoom");
                break;
            default:
                if (inRoom) HandleRoom(kind, d);
                break;
        }
    }

    private static void HandleRoom(string kind, object[] d)
    {
        switch (kind)
        {
            case "entered":
                PhotonPlayer p = Remote(d);
                current.players[p.ID] = p;
                Callback("OnPhotonPlayerConnected", p);
                break;
            case "left":
                if (!current.players.TryGetValue((int)d[0], out PhotonPlayer gone)) break;
                current.players.Remove(gone.ID);
                int before = current.master;
                current.master = (int)d[1];
                Callback("OnPhotonPlayerDisconnected", gone);
                if (current.master != before && current.players.TryGetValue(current.master, out PhotonPlayer master))
                    Callback("OnMasterClientSwitched", master);
                break;
            case "props":
                if (current.players.TryGetValue((int)d[0], out PhotonPlayer changed))
                    foreach (var kv in (Dictionary<object, object>)d[1])
                        if (kv.Value == null) changed.CustomProperties.Remove(kv.Key);
                        else changed.CustomProperties[kv.Key] = kv.Value;
                break;
            case "room":
                current.SetFlags((bool)d[0], (bool)d[1]);
                break;
            case "rpc":
                GameObject target = FindView((string)d[0]);
                if (target == null) Debug.LogError("RPC " + d[1] + " arrived for a view on '" + d[0] + "', which this scene lacks.");
                else Execute(target, (string)d[1], (object[])d[2]);
                break;
        }
    }

    private static PhotonPlayer Remote(object[] a)
    {
        var props = new Hashtable();
        Fill(props, a[2]);
        return new PhotonPlayer(false, (int)a[0], (string)a[1], props);
    }

    private static void Fill(Hashtable into, object dictionary)
    {
        foreach (var kv in (Dictionary<object, object>)dictionary) into[kv.Key] = kv.Value;
    }

    /// <summary>The active object of that name that holds the view (the scene's object of that name).</summary>
    private static GameObject FindView(string name)
    {
        GameObject[] named = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name).ToArray();
        return named.FirstOrDefault(g => g.GetComponents<PhotonView>().Length > 0) ?? named.FirstOrDefault();
    }

    // ---- callbacks by name ----

    private static readonly Dictionary<(Type, string, int), MethodInfo> callbacks = new Dictionary<(Type, string, int), MethodInfo>();

    private static void Callback(string name, params object[] args)
    {
        foreach (UnityEngine.MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>())
        {
            if (mb == null) continue;
            MethodInfo m = CallbackMethod(mb.GetType(), name, args.Length);
            if (m == null) continue;
            try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }
    }

    /// <summary>The method of that name taking that many arguments, else one taking none, looked for
    /// from the script's own class down to its bases.</summary>
    private static MethodInfo CallbackMethod(Type type, string name, int argCount)
    {
        if (callbacks.TryGetValue((type, name, argCount), out MethodInfo found)) return found;
        for (Type t = type; t != null && found == null; t = t.BaseType)
        {
            MethodInfo[] ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => m.Name == name).ToArray();
            found = ms.FirstOrDefault(m => m.GetParameters().Length == argCount) ?? ms.FirstOrDefault(m => m.GetParameters().Length == 0);
        }
        callbacks[(type, name, argCount)] = found;
        return found;
    }
}

/// <summary>
/// Unlike PUN's PhotonView, this has no viewID, owner or isMine and synchronizes nothing; an RPC
/// finds its target only by the object's name.
/// </summary>
public class PhotonView : Photon.MonoBehaviour
{
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.Rpc(this, methodName, target, null, parameters);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        if (targetPlayer == null)
        {
            Debug.LogError("RPC " + methodName + " not sent: no target player.");
            return;
        }
        PhotonNetwork.Rpc(this, methodName, null, targetPlayer, parameters);
    }
}

/// <summary>Delivers what the cloud sent (and times out Chat clients nobody services any more),
/// once a frame, from an object kept across scene loads.</summary>
internal sealed class PhotonMono : UnityEngine.MonoBehaviour
{
    private static PhotonMono instance;

    internal static void Ensure()
    {
        if (instance != null) return;
        var go = new GameObject("PhotonMono") { hideFlags = HideFlags.HideInHierarchy };
        UnityEngine.Object.DontDestroyOnLoad(go);
        instance = go.AddComponent<PhotonMono>();
    }

    private void Update()
    {
        PhotonNetwork.Deliver();
        ExitGames.Client.Photon.Chat.ChatClient.DropSilentClients();
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }

    /// <summary>The PUN callbacks the scripts override; PUN calls them (and any other method of a
    /// callback's name) by name.</summary>
    public class PunBehaviour : MonoBehaviour
    {
        /// <summary>
        /// PUN's PunBehaviour declares more callbacks than these, OnPhotonRandomJoinFailed,
        /// OnCreatedRoom and OnJoinedLobby among them.
        /// </summary>
        public virtual void OnConnectedToPhoton() { }
        public virtual void OnDisconnectedFromPhoton() { }
        public virtual void OnFailedToConnectToPhoton(DisconnectCause cause) { }
        public virtual void OnJoinedRoom() { }
        public virtual void OnLeftRoom() { }
        public virtual void OnMasterClientSwitched(PhotonPlayer newMasterClient) { }
        public virtual void OnPhotonCreateRoomFailed(object[] codeAndMsg) { }
        public virtual void OnPhotonJoinRoomFailed(object[] codeAndMsg) { }
        public virtual void OnPhotonPlayerConnected(PhotonPlayer newPlayer) { }
        public virtual void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer) { }
    }
}
