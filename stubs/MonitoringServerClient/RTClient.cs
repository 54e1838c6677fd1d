// Stand-in for the client of the monitoring server (the separate monitor program's data service).
// There is no such server here: Login and Register refuse, so IsLogin and IsRegister stay false,
// Hello answers false and nothing is ever received.
using System;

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
        /// Refuses: no monitoring server is reachable.
        /// </summary>
        public void Login(string name)
        {
            Name = name;
            IsLogin = false;
            State = DataClientState.Faulted;
        }

        /// <summary>
        /// Refuses: no monitoring server is reachable.
        /// </summary>
        public void Register(string key)
        {
            IsRegister = false;
        }

        public void Logout()
        {
            IsLogin = false;
            IsRegister = false;
            State = DataClientState.Closed;
        }

        public bool Hello()
        {
            return false;
        }

        public void SendCommand(Command command)
        {
            throw new InvalidOperationException("No monitoring server is connected.");
        }

        public string ExecuteCommand(int code, string data)
        {
            throw new InvalidOperationException("No monitoring server is connected.");
        }

        public void Dispose()
        {
            Logout();
        }
    }
}
