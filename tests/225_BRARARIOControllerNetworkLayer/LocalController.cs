using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests.BRARARIOControllerNetworkLayer
{
    /// <summary>
    /// A controller's HTTP interface on 127.0.0.1, on a port the system gives it: each
    /// "METHOD /path" route gives the reply body; anything else is 404. It records every request as
    /// "METHOD /path?query body [Authorization]".
    /// </summary>
    public class LocalController : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly Dictionary<string, string> Routes = new Dictionary<string, string>();
        public readonly List<string> Requests = new List<string>();
        public int Port { get; private set; }

        public LocalController()
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The reply envelope {"code":0,"data":data}.
        /// </summary>
        public static string Ok(string data)
        {
            return "{\"code\":0,\"msg\":\"\",\"data\":" + data + "}";
        }

        private static string ReadLine(NetworkStream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte())
            {
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        private static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    // "METHOD target HTTP/1.1", then the headers up to the empty line.
                    string[] start = ReadLine(stream).Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                    {
                        int colon = line.IndexOf(':');
                        headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
                    }
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value == "100-continue")
                    {
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                    for (int read = 0; read < body.Length; read += stream.Read(body, read, body.Length - read))
                    {
                    }
                    string path = start[1].Split('?')[0];
                    string key = start[0] + " " + path;
                    headers.TryGetValue("Authorization", out value);
                    lock (Requests)
                    {
                        Requests.Add(key + start[1].Substring(path.Length) + " " + Encoding.UTF8.GetString(body) + " [" + value + "]");
                    }
                    string reply;
                    bool found = Routes.TryGetValue(key, out reply);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                    Write(stream, "HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
                        + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
