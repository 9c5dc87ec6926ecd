// Stand-in for the Photon cloud, the server side that PUN and Photon Chat clients talk to: rooms
// (name, open, visible, max players, custom properties, the properties listed for the lobby), actors
// numbered from 1 per room with their nick names and custom properties, the master (lowest actor
// number), the RPC relay, and for Chat: users by id, their published status, friends lists, private
// messages and channels. In memory, one per process: every device's client reaches this same class.
// Only BCL types cross this surface (each device has its own copy of the client-side types). A
// client hands over a sink when it connects; the cloud tells it everything through that sink as
// (kind, data), and the client delivers what it got on its own thread of frames.
// PUN kinds:  connected | disconnected | joined name open visible max props myActor master actors[]
//             | failed callback code message | entered actor nick props | left actor master
//             | leftroom | props actor props | room open visible | rpc view method args sender
// Chat kinds: connected | disconnected | dropped connection | status user status | private sender message channel
//             | subscribed channels results | unsubscribed channels | messages channel senders messages
// Everything runs on one thread (the player steps every device on one clock).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PhotonCloud
{
    public static class Cloud
    {
        public const int GameDoesNotExist = 32758, NoRandomMatchFound = 32760, GameClosed = 32764,
            GameFull = 32765, GameIdAlreadyExists = 32766;

        /// <summary>The Chat status every user has when not connected.</summary>
        public const int Offline = 0;

        private sealed class Client
        {
            internal int id;
            internal Action<string, object[]> sink;
            internal string nick = "";
            internal readonly Dictionary<object, object> props = new Dictionary<object, object>();
            internal Room room;
            internal int actor;
        }

        private sealed class Room
        {
            internal string name;
            internal bool open, visible;
            internal int max;
            internal Dictionary<object, object> props;
            internal string[] lobby;
            internal int nextActor = 1;
            internal readonly List<Client> actors = new List<Client>();

            internal int Master { get { return actors.Count == 0 ? 0 : actors.Min(a => a.actor); } }
        }

        private sealed class ChatUser
        {
            internal int id;
            internal string user;
            internal Action<string, object[]> sink;
            internal int status = -1; // -1: none published yet
            internal readonly HashSet<string> friends = new HashSet<string>();
            internal readonly HashSet<string> channels = new HashSet<string>();
        }

        private static int nextId = 1;
        private static readonly Dictionary<int, Client> clients = new Dictionary<int, Client>();
        private static readonly List<Room> rooms = new List<Room>();
        private static readonly Dictionary<int, ChatUser> chat = new Dictionary<int, ChatUser>();

        /// <summary>Forgets every room, client and chat user (tests start each from an empty cloud).</summary>
        public static void Reset()
        {
            clients.Clear();
            rooms.Clear();
            chat.Clear();
        }

        // ---------------------------------------------------------------- PUN

        /// <summary>A PUN client connects to the master server; "connected" follows.</summary>
        public static int Connect(Action<string, object[]> sink)
        {
            var c = new Client { id = nextId++, sink = sink };
            clients[c.id] = c;
            Post(c, "connected");
            return c.id;
        }

        /// <summary>Leaves the room (the others see the actor leave) and closes the connection.</summary>
        public static void Disconnect(int client)
        {
            Client c = PunClient(client);
            if (c == null) return;
            Leave(c);
            clients.Remove(client);
            Post(c, "disconnected");
        }

        /// <summary>The player's nick name and the custom properties that changed (a null value removes
        /// the key); the others in the room get "props".</summary>
        public static void SetPlayer(int client, string nick, Dictionary<object, object> changed)
        {
            Client c = PunClient(client);
            if (c == null) return;
            c.nick = nick ?? "";
            if (changed == null || changed.Count == 0) return;
            Merge(c.props, changed);
            if (c.room == null) return;
            foreach (Client other in c.room.actors)
                if (other != c) Post(other, "props", c.actor, Copy(changed));
        }

        /// <summary>Joins the oldest open, visible room with a place left whose lobby properties hold
        /// every expected value; else "failed OnPhotonRandomJoinFailed".</summary>
        public static void JoinRandomRoom(int client, Dictionary<object, object> expected, int expectedMaxPlayers)
        {
            Client c = PunClient(client);
            if (c == null) return;
            Room room = rooms.FirstOrDefault(r => r.open && r.visible && r.actors.Count < r.max
                && (expectedMaxPlayers == 0 || r.max == expectedMaxPlayers)
                && (expected == null || expected.All(e => r.lobby.Contains(e.Key as string)
                    && r.props.TryGetValue(e.Key, out object v) && Equals(v, e.Value))));
            if (room == null) Fail(c, "OnPhotonRandomJoinFailed", NoRandomMatchFound, "No match found");
            else Enter(c, room);
        }

        /// <summary>Creates a room (a null name gets a generated one) and joins it.</summary>
        public static void CreateRoom(int client, string name, bool open, bool visible, int maxPlayers,
            Dictionary<object, object> props, string[] lobbyProps)
        {
            Client c = PunClient(client);
            if (c == null) return;
            if (name == null) name = Guid.NewGuid().ToString();
            if (rooms.Any(r => r.name == name))
            {
                Fail(c, "OnPhotonCreateRoomFailed", GameIdAlreadyExists, "A game with the specified id already exist.");
                return;
            }
            var room = new Room
            {
                name = name, open = open, visible = visible, max = maxPlayers <= 0 ? 255 : maxPlayers,
                props = Copy(props), lobby = lobbyProps == null ? new string[0] : (string[])lobbyProps.Clone()
            };
            rooms.Add(room);
            Enter(c, room);
        }

        /// <summary>Joins the room of that name, or "failed OnPhotonJoinRoomFailed" with the reason.</summary>
        public static void JoinRoom(int client, string name)
        {
            Client c = PunClient(client);
            if (c == null) return;
            Room room = rooms.FirstOrDefault(r => r.name == name);
            if (room == null) Fail(c, "OnPhotonJoinRoomFailed", GameDoesNotExist, "Game does not exist");
            else if (!room.open) Fail(c, "OnPhotonJoinRoomFailed", GameClosed, "Game closed");
            else if (room.actors.Count >= room.max) Fail(c, "OnPhotonJoinRoomFailed", GameFull, "Game full");
            else Enter(c, room);
        }

        /// <summary>Leaves the room: "leftroom" to this client, "left" to the others.</summary>
        public static void LeaveRoom(int client)
        {
            Client c = PunClient(client);
            if (c == null || c.room == null) return;
            Leave(c);
            Post(c, "leftroom");
        }

        /// <summary>Sets the room's open and visible flags; the others in it get "room".</summary>
        public static void SetRoomFlags(int client, bool open, bool visible)
        {
            Client c = PunClient(client);
            if (c?.room == null) return;
            c.room.open = open;
            c.room.visible = visible;
            foreach (Client other in c.room.actors)
                if (other != c) Post(other, "room", open, visible);
        }

        /// <summary>Relays an RPC to everyone in the sender's room (the sender too if includeSender),
        /// in send order.</summary>
        public static void RpcToRoom(int client, string view, string method, object[] args, bool includeSender)
        {
            Client c = PunClient(client);
            if (c?.room == null) return;
            foreach (Client other in c.room.actors.ToArray())
                if (includeSender || other != c) Post(other, "rpc", view, method, CopyArgs(args), c.actor);
        }

        /// <summary>Relays an RPC to the actor of that number in the sender's room.</summary>
        public static void RpcToActor(int client, int actor, string view, string method, object[] args)
        {
            Client c = PunClient(client);
            Client target = c?.room?.actors.FirstOrDefault(a => a.actor == actor);
            if (target != null) Post(target, "rpc", view, method, CopyArgs(args), c.actor);
        }

        private static Client PunClient(int id)
        {
            return clients.TryGetValue(id, out Client c) ? c : null;
        }

        private static void Enter(Client c, Room room)
        {
            Leave(c);
            c.room = room;
            c.actor = room.nextActor++;
            room.actors.Add(c);
            object[] actors = room.actors.Select(a => (object)new object[] { a.actor, a.nick, Copy(a.props) }).ToArray();
            Post(c, "joined", room.name, room.open, room.visible, room.max, Copy(room.props), c.actor, room.Master, actors);
            foreach (Client other in room.actors)
                if (other != c) Post(other, "entered", c.actor, c.nick, Copy(c.props));
        }

        private static void Leave(Client c)
        {
            Room room = c.room;
            if (room == null) return;
            room.actors.Remove(c);
            c.room = null;
            if (room.actors.Count == 0) rooms.Remove(room);
            foreach (Client other in room.actors.ToArray()) Post(other, "left", c.actor, room.Master);
        }

        private static void Fail(Client c, string callback, int code, string message)
        {
            Post(c, "failed", callback, code, message);
        }

        private static void Post(Client c, string kind, params object[] data) { c.sink(kind, data); }

        // ---------------------------------------------------------------- Chat

        /// <summary>A Chat client connects as that user ("connected" follows). An earlier connection of
        /// the same user is dropped ("dropped" to it, no callback; its friends see it go offline).</summary>
        public static int ChatConnect(string userId, Action<string, object[]> sink)
        {
            foreach (ChatUser old in chat.Values.Where(u => u.user == userId).ToArray())
            {
                ChatDrop(old.id);
                old.sink("dropped", new object[] { old.id });
            }
            var u = new ChatUser { id = nextId++, user = userId, sink = sink };
            chat[u.id] = u;
            u.sink("connected", new object[0]);
            return u.id;
        }

        /// <summary>Closes the connection: "disconnected" to it; friends that saw it online see Offline.</summary>
        public static void ChatDisconnect(int connection)
        {
            if (!chat.TryGetValue(connection, out ChatUser u)) return;
            ChatDrop(connection);
            u.sink("disconnected", new object[0]);
        }

        /// <summary>Ends the connection without a word to it (as a client that stopped answering is
        /// timed out); friends that saw it online see Offline.</summary>
        public static void ChatDrop(int connection)
        {
            if (!chat.TryGetValue(connection, out ChatUser u)) return;
            chat.Remove(connection);
            if (u.status != -1 && u.status != Offline) TellWatchers(u.user, Offline);
        }

        /// <summary>Publishes the user's status: "status" to every connected user who added this one as a
        /// friend, when the status changes.</summary>
        public static bool SetStatus(int connection, int status)
        {
            if (!chat.TryGetValue(connection, out ChatUser u)) return false;
            int before = u.status == -1 ? Offline : u.status;
            u.status = status;
            if (status != before) TellWatchers(u.user, status);
            return true;
        }

        /// <summary>Adds friends; "status" follows for each of them that is connected and has published a
        /// status other than Offline.</summary>
        public static bool AddFriends(int connection, string[] friends)
        {
            if (!chat.TryGetValue(connection, out ChatUser u) || friends == null) return false;
            foreach (string f in friends)
            {
                if (f == null || !u.friends.Add(f)) continue;
                ChatUser friend = chat.Values.FirstOrDefault(x => x.user == f);
                if (friend != null && friend.status != -1 && friend.status != Offline)
                    u.sink("status", new object[] { f, friend.status });
            }
            return true;
        }

        /// <summary>"private" to the target user (if connected) and, as an echo, to the sender.</summary>
        public static bool SendPrivate(int connection, string target, object message)
        {
            if (!chat.TryGetValue(connection, out ChatUser u) || target == null) return false;
            string channel = u.user + ":" + target;
            foreach (ChatUser t in chat.Values.Where(x => x.user == target && x != u).ToArray())
                t.sink("private", new object[] { u.user, message, channel });
            u.sink("private", new object[] { u.user, message, channel });
            return true;
        }

        public static bool Subscribe(int connection, string[] channels)
        {
            if (!chat.TryGetValue(connection, out ChatUser u) || channels == null) return false;
            foreach (string ch in channels) u.channels.Add(ch);
            u.sink("subscribed", new object[] { (string[])channels.Clone(), channels.Select(_ => true).ToArray() });
            return true;
        }

        public static bool Unsubscribe(int connection, string[] channels)
        {
            if (!chat.TryGetValue(connection, out ChatUser u) || channels == null) return false;
            foreach (string ch in channels) u.channels.Remove(ch);
            u.sink("unsubscribed", new object[] { (string[])channels.Clone() });
            return true;
        }

        /// <summary>"messages" to every subscriber of the channel, the sender included; refused (false)
        /// when the sender has not subscribed to it.</summary>
        public static bool Publish(int connection, string channel, object message)
        {
            if (!chat.TryGetValue(connection, out ChatUser u) || channel == null || !u.channels.Contains(channel)) return false;
            foreach (ChatUser s in chat.Values.Where(x => x.channels.Contains(channel)).ToArray())
                s.sink("messages", new object[] { channel, new[] { u.user }, new[] { message } });
            return true;
        }

        private static void TellWatchers(string user, int status)
        {
            foreach (ChatUser w in chat.Values.Where(x => x.friends.Contains(user)).ToArray())
                w.sink("status", new object[] { user, status });
        }

        // ---------------------------------------------------------------- what is there

        /// <summary>The rooms with their actors, and the chat users with their status, one a line.</summary>
        public static string Describe()
        {
            var sb = new StringBuilder();
            foreach (Room r in rooms)
            {
                sb.Append("room ").Append(r.name).Append(r.open ? " open" : " closed").Append(r.visible ? " visible" : " hidden")
                  .Append(' ').Append(r.actors.Count).Append('/').Append(r.max)
                  .Append(" props {").Append(string.Join(", ", r.props.Select(p => p.Key + "=" + p.Value))).Append('}')
                  .Append(" master ").Append(r.Master)
                  .Append(" actors ").Append(string.Join(", ", r.actors.Select(a => a.actor + ":" + a.nick))).Append('\n');
            }
            foreach (ChatUser u in chat.Values)
                sb.Append("chat ").Append(u.user).Append(" status ").Append(u.status == -1 ? "none" : u.status.ToString())
                  .Append(" channels [").Append(string.Join(", ", u.channels)).Append("]\n");
            return sb.ToString();
        }

        // ---------------------------------------------------------------- copies

        private static Dictionary<object, object> Copy(Dictionary<object, object> d)
        {
            var copy = new Dictionary<object, object>();
            if (d != null) foreach (var p in d) copy[p.Key] = p.Value is Array a ? a.Clone() : p.Value;
            return copy;
        }

        private static void Merge(Dictionary<object, object> into, Dictionary<object, object> changed)
        {
            foreach (var p in changed)
                if (p.Value == null) into.Remove(p.Key);
                else into[p.Key] = p.Value is Array a ? a.Clone() : p.Value;
        }

        private static object[] CopyArgs(object[] args)
        {
            return args == null ? new object[0] : args.Select(a => a is Array arr ? arr.Clone() : a).ToArray();
        }
    }
}
