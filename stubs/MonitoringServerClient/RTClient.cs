// Stand-in for the client of the monitoring server (the data service that the controller and the
// monitor program talk through). Clients on this machine meet at a small broker on 127.0.0.1
// (MonitoringServer, port from the setting MonitoringServerPort): the first client that finds none
// starts it in its own process. Login gives the broker the client's name, Register subscribes the
// client to the commands that the other clients send, Hello answers true while the broker is up.
// ExecuteCommand sends the command to the other subscribed clients and returns what they send back
// with the same code while handling it (empty when none does); a command that is no such reply is
// raised as CommandReceived and its text as DataReceived under the command's code. Another client's
// login raises OnlineAnnouncementReceived, its logout or dropped link OfflineAnnouncementReceived.
// When the process that runs the broker ends, the other clients log in again on its port (the first
// to find none starts it anew), as they would stay linked to a server that runs on its own, and raise
// OfflineAnnouncementReceived for the client that went.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Nova.Monitoring.Common
{
    public class RTClient : IDisposable
    {
        public delegate void DataReceivedHandler(string identity, object data);
        public delegate void CommandReceivedHandler(Command command);

        public event CommandReceivedHandler CommandReceived;
        public event DataReceivedHandler DataReceived;
        public event EventHandler OnlineAnnouncementReceived;
        public event EventHandler OfflineAnnouncementReceived;

        /// <summary>
        /// How long ExecuteCommand waits for the other clients to handle the command.
        /// </summary>
        private const int ExecuteTimeout = 30000;
        private const int HelloTimeout = 3000;

        private readonly object _lock = new object();
        private readonly Dictionary<string, PendingCall> _calls = new Dictionary<string, PendingCall>();
        private TcpClient _tcp;
        private StreamWriter _writer;
        private string _key;
        private int _port;

        private class PendingCall
        {
            public bool Executing;
            public CommandCode Code;
            public string Answer;
            public int Targets = -1;
            public int Done;
            public bool Failed;
            public readonly ManualResetEvent Finished = new ManualResetEvent(false);
        }

        public RTClient()
        {
            State = DataClientState.Created;
        }

        public string Name { get; private set; }

        public DataClientState State { get; private set; }

        public bool IsLogin { get; private set; }

        public bool IsRegister { get; private set; }

        public void Login()
        {
            Login(Name);
        }

        /// <summary>
        /// Connects to the broker under this name, starting it in this process when none answers.
        /// </summary>
        public void Login(string name)
        {
            Login(name, MonitoringServer.Port);
        }

        private void Login(string name, int port)
        {
            Name = name;
            _port = port;
            Close(DataClientState.Closed);
            TcpClient tcp = Connect(port);
            if (tcp == null)
            {
                // None answers: it starts here (or another process has just started it).
                MonitoringServer.Start(port);
                tcp = Connect(port);
            }
            if (tcp == null)
            {
                State = DataClientState.Faulted;
                return;
            }
            lock (_lock)
            {
                _tcp = tcp;
                _writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
            }
            Thread reader = new Thread(() => Read(tcp)) { IsBackground = true, Name = "RTClient " + name };
            reader.Start();
            IsLogin = Send(new MonitoringServer.Frame { Op = "Login", Name = name });
            State = IsLogin ? DataClientState.Opened : DataClientState.Faulted;
        }

        /// <summary>
        /// Subscribes to the commands that the other clients send ("*": all of them).
        /// </summary>
        public void Register(string key)
        {
            _key = key;
            IsRegister = IsLogin && Send(new MonitoringServer.Frame { Op = "Register", Name = key });
        }

        public void Logout()
        {
            Close(DataClientState.Closed);
        }

        /// <summary>
        /// True while the broker answers.
        /// </summary>
        public bool Hello()
        {
            PendingCall call = new PendingCall();
            string id = Guid.NewGuid().ToString();
            lock (_lock)
            {
                _calls[id] = call;
            }
            try
            {
                return Send(new MonitoringServer.Frame { Op = "Hello", Id = id })
                    && call.Finished.WaitOne(HelloTimeout) && !call.Failed;
            }
            finally
            {
                lock (_lock)
                {
                    _calls.Remove(id);
                }
            }
        }

        public void SendCommand(Command command)
        {
            if (!Send(new MonitoringServer.Frame { Op = "Command", Command = command }))
            {
                throw new InvalidOperationException("The monitoring server is not connected.");
            }
        }

        /// <summary>
        /// Sends the command to the other subscribed clients and returns the text of the command
        /// with the same code that one of them sends back while handling it (empty when none does).
        /// </summary>
        public string ExecuteCommand(int code, string data)
        {
            Command command = new Command { Code = (CommandCode)code, CommandText = data, Source = Name, Target = TargetType.Server };
            PendingCall call = new PendingCall { Executing = true, Code = command.Code };
            lock (_lock)
            {
                _calls[command.Id] = call;
            }
            try
            {
                if (!Send(new MonitoringServer.Frame { Op = "Execute", Command = command }))
                {
                    throw new InvalidOperationException("The monitoring server is not connected.");
                }
                if (!call.Finished.WaitOne(ExecuteTimeout))
                {
                    throw new TimeoutException("No answer to command " + code + ".");
                }
                if (call.Failed)
                {
                    throw new InvalidOperationException("The monitoring server was disconnected.");
                }
                if (call.Targets == 0)
                {
                    throw new InvalidOperationException("No client of the monitoring server takes command " + code + ".");
                }
                return call.Answer ?? string.Empty;
            }
            finally
            {
                lock (_lock)
                {
                    _calls.Remove(command.Id);
                }
            }
        }

        public void Dispose()
        {
            Logout();
        }

        private static TcpClient Connect(int port)
        {
            TcpClient tcp = new TcpClient { NoDelay = true };
            try
            {
                tcp.Connect(MonitoringServer.Address, port);
                return tcp;
            }
            catch (SocketException)
            {
                tcp.Close();
                return null;
            }
        }

        private bool Send(MonitoringServer.Frame frame)
        {
            lock (_lock)
            {
                if (_writer == null)
                {
                    return false;
                }
                try
                {
                    _writer.WriteLine(JsonConvert.SerializeObject(frame));
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private void Close(DataClientState state)
        {
            TcpClient tcp;
            lock (_lock)
            {
                tcp = _tcp;
                _tcp = null;
                _writer = null;
            }
            if (tcp != null)
            {
                tcp.Close();
            }
            IsLogin = false;
            IsRegister = false;
            State = state;
        }

        private void Read(TcpClient tcp)
        {
            try
            {
                StreamReader reader = new StreamReader(tcp.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Receive(JsonConvert.DeserializeObject<MonitoringServer.Frame>(line));
                }
            }
            catch (Exception)
            {
            }
            bool dropped;
            List<PendingCall> calls;
            lock (_lock)
            {
                // Still the current link: the broker went away (a Logout has cleared it first).
                dropped = _tcp == tcp;
                calls = new List<PendingCall>(_calls.Values);
            }
            if (!dropped)
            {
                return;
            }
            bool registered = IsRegister;
            Close(DataClientState.Faulted);
            foreach (PendingCall call in calls)
            {
                call.Failed = true;
                call.Finished.Set();
            }
            Login(Name, _port);
            if (registered)
            {
                Register(_key);
            }
            Raise(() => OfflineAnnouncementReceived?.Invoke(this, EventArgs.Empty));
        }

        private void Receive(MonitoringServer.Frame frame)
        {
            PendingCall call = null;
            lock (_lock)
            {
                if (frame.Id != null)
                {
                    _calls.TryGetValue(frame.Id, out call);
                }
                else if (frame.Op == "Command")
                {
                    // The answer to a command this client is executing.
                    foreach (PendingCall pending in _calls.Values)
                    {
                        if (pending.Executing && pending.Targets != 0 && pending.Answer == null && pending.Code == frame.Command.Code && !pending.Finished.WaitOne(0))
                        {
                            pending.Answer = frame.Command.CommandText ?? string.Empty;
                            return;
                        }
                    }
                }
            }
            switch (frame.Op)
            {
                case "Hello":
                    call?.Finished.Set();
                    break;
                case "Command":
                    Raise(() => CommandReceived?.Invoke(frame.Command));
                    Raise(() => DataReceived?.Invoke(frame.Command.Code.ToString(), frame.Command.CommandText));
                    break;
                case "Online":
                    Raise(() => OnlineAnnouncementReceived?.Invoke(this, EventArgs.Empty));
                    break;
                case "Offline":
                    Raise(() => OfflineAnnouncementReceived?.Invoke(this, EventArgs.Empty));
                    break;
                case "Execute":
                    Raise(() => CommandReceived?.Invoke(frame.Command));
                    Send(new MonitoringServer.Frame { Op = "Done", Id = frame.Command.Id });
                    break;
                case "Sent":
                case "Done":
                    if (call != null)
                    {
                        lock (_lock)
                        {
                            if (frame.Op == "Sent")
                            {
                                call.Targets = frame.Count;
                            }
                            else
                            {
                                call.Done++;
                            }
                            if (call.Targets >= 0 && call.Done >= call.Targets)
                            {
                                call.Finished.Set();
                            }
                        }
                    }
                    break;
            }
        }

        private void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("RTClient " + Name + ": " + ex);
            }
        }
    }
}
