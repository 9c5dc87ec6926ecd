// Stand-in for the Photon Chat client (namespace ExitGames.Client.Photon.Chat, the classic
// IChatClientListener form): connection, online status and friends, private messages and channels.
// The shared side (users, friends lists, channels) is PhotonCloud, which every device reaches.
// - Every listener call happens inside Service(), which the game calls each frame: what the cloud
//   sent since the last Service() is delivered in arrival order (Connect -> OnConnected, then the
//   state is ConnectedToFrontEnd).
// - SetOnlineStatus -> OnStatusUpdate to each connected user who added this one as a friend (when the
//   status changes); AddFriends -> OnStatusUpdate for each of those friends online now; Disconnect
//   (or a client nobody calls Service() on for 10 s, as the server times it out) -> Offline.
// - SendPrivateMessage reaches the target and comes back to the sender, as Photon echoes it;
//   PublishMessage reaches every subscriber of the channel, the sender too.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ExitGames.Client.Photon.Chat
{
    public class AuthenticationValues
    {
        public AuthenticationValues() { }

        public AuthenticationValues(string userId) { UserId = userId; }

        public string UserId { get; set; }
    }

    public static class ChatUserStatus
    {
        public const int Offline = 0;
        public const int Online = 2;
    }

    public enum ChatState { Uninitialized, ConnectingToFrontEnd, ConnectedToFrontEnd, Disconnecting, Disconnected }

    public interface IChatClientListener
    {
        void DebugReturn(DebugLevel level, string message);
        void OnDisconnected();
        void OnConnected();
        void OnChatStateChange(ChatState state);
        void OnGetMessages(string channelName, string[] senders, object[] messages);
        void OnPrivateMessage(string sender, object message, string channelName);
        void OnSubscribed(string[] channels, bool[] results);
        void OnUnsubscribed(string[] channels);
        void OnStatusUpdate(string user, int status, bool gotMessage, object message);
    }

    public class ChatClient
    {
        private const float Timeout = 10f;
        private static readonly List<ChatClient> open = new List<ChatClient>();

        private readonly IChatClientListener listener;
        private readonly Queue<(string kind, object[] data)> inbox = new Queue<(string, object[])>();
        private int connection = -1;
        private float lastService;

        public ChatClient(IChatClientListener listener, ConnectionProtocol protocol = ConnectionProtocol.Udp)
        {
            this.listener = listener;
        }

        public string ChatRegion { get; set; } = "EU";

        public ChatState State { get; private set; } = ChatState.Uninitialized;

        public string UserId { get; private set; }

        public bool Connect(string appId, string appVersion, AuthenticationValues authValues)
        {
            if (connection >= 0) return false;
            PhotonMono.Ensure();
            UserId = authValues?.UserId ?? Guid.NewGuid().ToString();
            State = ChatState.ConnectingToFrontEnd;
            lastService = Time.time;
            connection = PhotonCloud.Cloud.ChatConnect(UserId, (kind, data) => inbox.Enqueue((kind, data)));
            open.Add(this);
            return true;
        }

        public void Service()
        {
            lastService = Time.time;
            for (int n = inbox.Count; n > 0 && inbox.Count > 0; n--)
            {
                var (kind, d) = inbox.Dequeue();
                try { Handle(kind, d); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        private void Handle(string kind, object[] d)
        {
            switch (kind)
            {
                case "connected":
                    State = ChatState.ConnectedToFrontEnd;
                    listener.OnChatStateChange(State);
                    listener.OnConnected();
                    break;
                case "dropped":
                    if (connection == (int)d[0]) Close();
                    break;
                case "disconnected":
                    listener.OnChatStateChange(State);
                    listener.OnDisconnected();
                    break;
                case "status":
                    listener.OnStatusUpdate((string)d[0], (int)d[1], false, null);
                    break;
                case "private":
                    listener.OnPrivateMessage((string)d[0], d[1], (string)d[2]);
                    break;
                case "subscribed":
                    listener.OnSubscribed((string[])d[0], (bool[])d[1]);
                    break;
                case "unsubscribed":
                    listener.OnUnsubscribed((string[])d[0]);
                    break;
                case "messages":
                    listener.OnGetMessages((string)d[0], (string[])d[1], (object[])d[2]);
                    break;
            }
        }

        public void Disconnect()
        {
            if (connection < 0) return;
            int was = connection;
            Close();
            inbox.Clear();
            PhotonCloud.Cloud.ChatDisconnect(was);
        }

        private void Close()
        {
            connection = -1;
            State = ChatState.Disconnected;
            open.Remove(this);
        }

        private bool Ready { get { return connection >= 0 && State == ChatState.ConnectedToFrontEnd; } }

        public bool SetOnlineStatus(int status)
        {
            return Ready && PhotonCloud.Cloud.SetStatus(connection, status);
        }

        public bool AddFriends(string[] friends)
        {
            return Ready && PhotonCloud.Cloud.AddFriends(connection, friends);
        }

        public bool SendPrivateMessage(string target, object message)
        {
            return Ready && PhotonCloud.Cloud.SendPrivate(connection, target, message);
        }

        public bool Subscribe(string[] channels)
        {
            return Ready && PhotonCloud.Cloud.Subscribe(connection, channels);
        }

        public bool Unsubscribe(string[] channels)
        {
            return Ready && PhotonCloud.Cloud.Unsubscribe(connection, channels);
        }

        public bool PublishMessage(string channelName, object message)
        {
            return Ready && PhotonCloud.Cloud.Publish(connection, channelName, message);
        }

        /// <summary>The server's side of a client that stopped calling Service() (its listener went with
        /// a scene): after the timeout the connection is dropped, and its friends see it offline.</summary>
        internal static void DropSilentClients()
        {
            foreach (ChatClient c in open.Where(c => Time.time - c.lastService > Timeout).ToArray())
            {
                int was = c.connection;
                c.Close();
                PhotonCloud.Cloud.ChatDrop(was);
            }
        }
    }
}
