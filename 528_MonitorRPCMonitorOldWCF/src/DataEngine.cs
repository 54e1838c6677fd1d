using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.RPC.MonitorOldWCF
{
    /// <summary>
    /// The monitoring program's end of the data service (429's IDataServiceNew, hosted by
    /// WCFDataService): what the logged-in clients (the LCT's RTClientNew) send is raised as
    /// OnReceiveLCTCommand/OnReceiveLCTData/OnReceiveLCTCompositeData; SendCommandToLCT goes to
    /// every logged-in client, SendDataToLCT to those that registered its key (or "*"). A client
    /// whose channel fails is dropped.
    /// </summary>
    public class DataEngine
    {
        private class Session
        {
            public string Name;
            public HashSet<string> Keys = new HashSet<string>();
        }

        /// <summary>
        /// Key a client registers to receive every data key.
        /// </summary>
        public const string AllKeys = "*";

        private static readonly DataEngine _current = new DataEngine();
        public static DataEngine Current { get { return _current; } }

        private readonly object _lock = new object();
        private readonly Dictionary<IDataClient, Session> _clients = new Dictionary<IDataClient, Session>();

        public event Action<Command> OnReceiveLCTCommand;
        public event Action<string, object> OnReceiveLCTData;
        public event Action<DataPoint> OnReceiveLCTCompositeData;

        public void Login(IDataClient client, string name)
        {
            if (client == null)
            {
                return;
            }
            lock (_lock)
            {
                Session session;
                if (!_clients.TryGetValue(client, out session))
                {
                    _clients[client] = session = new Session();
                }
                session.Name = name;
            }
        }

        /// <summary>
        /// The data keys the client receives (a client sends all of its keys each time).
        /// </summary>
        public void Register(IDataClient client, string[] keys)
        {
            if (client == null || keys == null)
            {
                return;
            }
            lock (_lock)
            {
                Session session;
                if (_clients.TryGetValue(client, out session))
                {
                    session.Keys.UnionWith(keys.Where(k => k != null));
                }
            }
        }

        public void Logout(IDataClient client)
        {
            if (client == null)
            {
                return;
            }
            lock (_lock)
            {
                _clients.Remove(client);
            }
        }

        public void ReceiveCommand(Command command)
        {
            OnReceiveLCTCommand?.Invoke(command);
        }

        public void ReceiveData(string key, object data)
        {
            OnReceiveLCTData?.Invoke(key, data);
        }

        public void ReceiveCompositeData(DataPoint dp)
        {
            OnReceiveLCTCompositeData?.Invoke(dp);
        }

        public void SendCommandToLCT(Command command)
        {
            Send(s => true, c => c.ReceiveCommand(command));
        }

        public void SendDataToLCT(string key, object data)
        {
            Send(s => s.Keys.Contains(AllKeys) || (key != null && s.Keys.Contains(key)), c => c.ReceiveData(key, data));
        }

        private void Send(Func<Session, bool> wants, Action<IDataClient> send)
        {
            List<IDataClient> targets;
            lock (_lock)
            {
                targets = _clients.Where(p => wants(p.Value)).Select(p => p.Key).ToList();
            }
            foreach (IDataClient client in targets)
            {
                try
                {
                    send(client);
                }
                catch (Exception)
                {
                    // The client's channel is closed or faulted: it has gone.
                    Logout(client);
                }
            }
        }
    }
}
