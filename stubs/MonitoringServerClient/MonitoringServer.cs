// Stand-in for the monitoring server: the broker that RTClient starts in its own process when no
// client on this machine has started one. It listens on 127.0.0.1 only, at the port that the
// setting MonitoringServerPort gives (the environment variable MONITORING_SERVER_PORT first, then
// the program's appSettings; 18600 when neither is set), one line of JSON per frame. Commands go to
// every other client that has registered; an executed command is answered by the count of clients
// it went to, then by one Done per client once it has handled it. A client's login is announced to
// the other logged-in clients (Online), and so is its logout or dropped link (Offline).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Nova.Monitoring.Common
{
    internal static class MonitoringServer
    {
        public static readonly IPAddress Address = IPAddress.Loopback;

        private const int DefaultPort = 18600;

        private static readonly object _lock = new object();
        private static readonly List<Session> _sessions = new List<Session>();
        private static readonly Dictionary<string, Execution> _executing = new Dictionary<string, Execution>();
        private static TcpListener _listener;

        /// <summary>
        /// One line on the link between a client and the broker.
        /// </summary>
        public class Frame
        {
            public string Op { get; set; }
            public string Id { get; set; }
            public string Name { get; set; }
            public int Count { get; set; }
            public Command Command { get; set; }
        }

        private class Session
        {
            public string Name;
            public bool Registered;
            public StreamWriter Writer;

            public void Send(Frame frame)
            {
                lock (this)
                {
                    try
                    {
                        Writer.WriteLine(JsonConvert.SerializeObject(frame));
                    }
                    catch (Exception)
                    {
                        // The client has gone; its reader drops the session.
                    }
                }
            }
        }

        /// <summary>
        /// An executed command: who sent it and how many clients have yet to handle it.
        /// </summary>
        private class Execution
        {
            public Session Caller;
            public int Remaining;
        }

        public static int Port
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("MONITORING_SERVER_PORT");
                if (string.IsNullOrEmpty(port))
                {
                    port = ConfigurationManager.AppSettings["MonitoringServerPort"];
                }
                int value;
                return int.TryParse(port, out value) ? value : DefaultPort;
            }
        }

        /// <summary>
        /// Starts the broker in this process; false when the port is taken (another process has one).
        /// </summary>
        public static bool Start(int port)
        {
            lock (_lock)
            {
                if (_listener != null && ((IPEndPoint)_listener.LocalEndpoint).Port == port)
                {
                    return true;
                }
                TcpListener listener = new TcpListener(Address, port);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return false;
                }
                _listener = listener;
                new Thread(() => Accept(listener)) { IsBackground = true, Name = "MonitoringServer" }.Start();
                return true;
            }
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                tcp.NoDelay = true;
                new Thread(() => Serve(tcp)) { IsBackground = true, Name = "MonitoringServer client" }.Start();
            }
        }

        private static void Serve(TcpClient tcp)
        {
            Session session = new Session { Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true } };
            lock (_lock)
            {
                _sessions.Add(session);
            }
            try
            {
                StreamReader reader = new StreamReader(tcp.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Handle(session, JsonConvert.DeserializeObject<Frame>(line));
                }
            }
            catch (Exception)
            {
            }
            lock (_lock)
            {
                _sessions.Remove(session);
            }
            tcp.Close();
            Announce(session, "Offline");
        }

        /// <summary>
        /// Tells the other logged-in clients that this one has logged in or gone.
        /// </summary>
        private static void Announce(Session session, string op)
        {
            List<Session> others;
            lock (_lock)
            {
                if (session.Name == null)
                {
                    return;
                }
                others = _sessions.FindAll(s => s != session && s.Name != null);
            }
            foreach (Session other in others)
            {
                other.Send(new Frame { Op = op, Name = session.Name });
            }
        }

        private static void Handle(Session session, Frame frame)
        {
            List<Session> others;
            lock (_lock)
            {
                switch (frame.Op)
                {
                    case "Login":
                        session.Name = frame.Name;
                        Announce(session, "Online");
                        return;
                    case "Register":
                        session.Registered = true;
                        return;
                    case "Done":
                        Execution execution;
                        if (_executing.TryGetValue(frame.Id, out execution))
                        {
                            if (--execution.Remaining <= 0)
                            {
                                _executing.Remove(frame.Id);
                            }
                            execution.Caller.Send(frame);
                        }
                        return;
                }
                others = _sessions.FindAll(s => s != session && s.Registered);
                if (frame.Op == "Execute" && others.Count > 0)
                {
                    _executing[frame.Command.Id] = new Execution { Caller = session, Remaining = others.Count };
                }
            }
            switch (frame.Op)
            {
                case "Hello":
                    session.Send(frame);
                    break;
                case "Command":
                case "Execute":
                    foreach (Session other in others)
                    {
                        other.Send(frame);
                    }
                    if (frame.Op == "Execute")
                    {
                        session.Send(new Frame { Op = "Sent", Id = frame.Command.Id, Count = others.Count });
                    }
                    break;
            }
        }
    }
}
