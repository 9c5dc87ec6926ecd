// Stand-in for the game's web server: a small HTTP server on 127.0.0.1 that answers the paths the
// scripts post to (routing by path only: the scripts name several hosts for one server).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// <summary>Marks a handler; the path is matched against the end of the request's path.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) { Path = path; }
        public string Path { get; }
    }

    /// <summary>What a handler gets: the form (or query) fields of the request.</summary>
    public sealed class Request
    {
        public string Path { get; set; }
        public Dictionary<string, string> Fields { get; } = new Dictionary<string, string>();
        public string Field(string name) { return Fields.TryGetValue(name, out string v) ? v : null; }
    }

    public sealed class Reply
    {
        public int Status { get; set; } = 200;
        public byte[] Body { get; set; } = new byte[0];
        public string ContentType { get; set; } = "text/plain; charset=utf-8";

        public static Reply Text(string text) { return new Reply { Body = Encoding.UTF8.GetBytes(text) }; }
    }

    public partial class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<(string path, MethodInfo handler)> routes;
        private Thread thread;

        /// <summary>Maintenance flag and current version that Bakim/BakimSurum.aspx reports.</summary>
        public bool Maintenance { get; set; }
        public string Version { get; set; } = "1.12";
        public Store Store { get; }
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public Server(Store store)
        {
            Store = store;
            routes = typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.GetCustomAttribute<RouteAttribute>() != null)
                .Select(m => (m.GetCustomAttribute<RouteAttribute>().Path, m))
                .OrderByDescending(r => r.Path.Length)
                .ToList();
        }

        /// <summary>Starts listening on 127.0.0.1 at that port, or a free one for 0.</summary>
        public Server Start(int port = 0)
        {
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
            thread.Start();
            return this;
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception e) { Console.Error.WriteLine("GameServer: " + e); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = new Request { Path = context.Request.Url.AbsolutePath };
            foreach (string key in context.Request.QueryString.AllKeys.Where(k => k != null))
                request.Fields[key] = context.Request.QueryString[key];
            if (context.Request.HasEntityBody)
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split('=', 2);
                    request.Fields[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                }
            }
            Reply reply;
            var route = routes.FirstOrDefault(r => request.Path.EndsWith(r.path, StringComparison.OrdinalIgnoreCase));
            if (route.handler == null) reply = new Reply { Status = 404, Body = Encoding.UTF8.GetBytes("not found") };
            else
                lock (Store) reply = (Reply)route.handler.Invoke(this, new object[] { request });
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = reply.Body.Length;
            context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        /// <summary>Options: --port N, --maintenance true|false, --version V, --store FILE.</summary>
        public static Server FromOptions(IList<string> args)
        {
            string Option(string name)
            {
                int i = args.IndexOf(name);
                return i >= 0 && i + 1 < args.Count ? args[i + 1] : null;
            }
            var server = new Server(new Store(Option("--store")));
            if (Option("--maintenance") != null) server.Maintenance = bool.Parse(Option("--maintenance"));
            if (Option("--version") != null) server.Version = Option("--version");
            return server.Start(Option("--port") == null ? 0 : int.Parse(Option("--port")));
        }

        public static void Main(string[] args)
        {
            using (Server server = FromOptions(args))
            {
                Console.WriteLine("GameServer listening on " + server.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>The maintenance and version check: plain "flag*version".</summary>
        [Route("Bakim/BakimSurum.aspx")]
        private Reply BakimSurum(Request request)
        {
            if (string.IsNullOrEmpty(request.Field("kontrol"))) return Reply.Text("hata");
            return Reply.Text((Maintenance ? "True" : "False") + "*" + Version);
        }
    }
}
