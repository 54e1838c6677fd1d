using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.BRARARIOControllerNetworkLayer
{
    /// <summary>
    /// A controller's HTTP interface on 127.0.0.1: each "METHOD /path" route gives the reply body;
    /// anything else is 404. It records every request as "METHOD /path?query body [Authorization]".
    /// </summary>
    public class LocalController : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly Dictionary<string, string> Routes = new Dictionary<string, string>();
        public readonly List<string> Requests = new List<string>();
        public int Port { get; private set; }

        public LocalController()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The reply envelope {"code":0,"data":data}.
        /// </summary>
        public static string Ok(string data)
        {
            return "{\"code\":0,\"msg\":\"\",\"data\":" + data + "}";
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string key = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                lock (Requests)
                {
                    Requests.Add(key + context.Request.Url.Query + " " + body + " [" + context.Request.Headers["Authorization"] + "]");
                }
                string reply;
                context.Response.StatusCode = Routes.TryGetValue(key, out reply) ? 200 : 404;
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
