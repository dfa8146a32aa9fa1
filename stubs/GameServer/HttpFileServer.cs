// Stand-in for the game's HTTP server (stubs/GameServer): serves the files of a folder to GET requests on
// 127.0.0.1, as the update server of the updater demos does, and hands POSTed forms to Post (the account sign-in);
// anything else is 404.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer
{
    public class HttpFileServer : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();

        /// <summary>The folder served: a request's path is a file's path under it.</summary>
        public string Root { get; private set; }
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }
        /// <summary>Told each request and its answer ("GET /lua/a.txt 200"), on the server's threads.</summary>
        public Action<string> Log;
        /// <summary>Answers a POST: (path without the leading '/', the urlencoded form) to the text sent back, or null for 404.</summary>
        public Func<string, NameValueCollection, string> Post;

        /// <summary>Starts serving root; port 0 takes a free one.</summary>
        public HttpFileServer(string root, int port)
        {
            Root = Path.GetFullPath(root);
            Port = port != 0 ? port : FreePort();
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "http " + Port }.Start();
        }

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = m_Listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            string rel = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(Root, rel));
            try
            {
                byte[] body = null;
                if (context.Request.HttpMethod == "GET" && path.StartsWith(Root + Path.DirectorySeparatorChar) && File.Exists(path))
                    body = File.ReadAllBytes(path);
                else if (context.Request.HttpMethod == "POST" && Post != null)
                {
                    string form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string text = Post(rel, HttpUtility.ParseQueryString(form));
                    if (text != null) body = Encoding.UTF8.GetBytes(text);
                }
                if (body != null)
                {
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                else response.StatusCode = 404;
                if (Log != null) Log(context.Request.HttpMethod + " /" + rel + " " + response.StatusCode);
                response.Close();
            }
            catch (Exception e) { if (Log != null) Log("/" + rel + ": " + e.Message); }
        }

        public void Dispose()
        {
            try { m_Listener.Stop(); m_Listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
