using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WebMonitor.Tests
{
    /// <summary>Serves fixed pages from 127.0.0.1 for the crawler and feed tests (by path and query, else by path).</summary>
    public sealed class LocalWebServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, KeyValuePair<string, byte[]>> pages = new Dictionary<string, KeyValuePair<string, byte[]>>();

        public LocalWebServer()
        {
            Port = FreePort();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get; }

        public string Url(string path) => "http://127.0.0.1:" + Port + path;

        public void Add(string path, string contentType, byte[] body) => pages[path] = new KeyValuePair<string, byte[]>(contentType, body);

        public static int FreePort()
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
                try { context = listener.GetContext(); } catch { return; }
                KeyValuePair<string, byte[]> page;
                if (pages.TryGetValue(context.Request.Url.PathAndQuery, out page) || pages.TryGetValue(context.Request.Url.AbsolutePath, out page))
                {
                    context.Response.ContentType = page.Key;
                    context.Response.OutputStream.Write(page.Value, 0, page.Value.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
