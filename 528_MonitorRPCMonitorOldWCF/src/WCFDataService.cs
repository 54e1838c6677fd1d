using Nova.Monitoring.Common;
using System.ServiceModel;

namespace Monitor.RPC.MonitorOldWCF
{
    /// <summary>
    /// One client's session of the data service (429's IDataServiceNew): the session's callback
    /// channel is logged in to DataEngine.Current, and what the client sends is handed to it
    /// (the byte-array calls decoded with 429's BinaryHelper).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WCFDataService : IDataServiceNew
    {
        private IDataClient _client;

        private IDataClient Client
        {
            get
            {
                if (_client == null && OperationContext.Current != null)
                {
                    _client = OperationContext.Current.GetCallbackChannel<IDataClient>();
                }
                return _client;
            }
        }

        public void Register(string[] keys)
        {
            DataEngine.Current.Register(Client, keys);
        }

        public void Login(string name)
        {
            DataEngine.Current.Login(Client, name);
        }

        public void Logout()
        {
            DataEngine.Current.Logout(Client);
        }

        public void SendCommand(Command command)
        {
            DataEngine.Current.ReceiveCommand(command);
        }

        public void SendData(string key, object data)
        {
            DataEngine.Current.ReceiveData(key, data);
        }

        public void SendCompositeData(DataPoint dp)
        {
            DataEngine.Current.ReceiveCompositeData(dp);
        }

        public bool Hello()
        {
            return true;
        }

        public void SendCommandNew(byte[] command)
        {
            Command realCommand = BinaryHelper.FormatterBytesObject(command) as Command;
            if (realCommand != null)
            {
                DataEngine.Current.ReceiveCommand(realCommand);
            }
        }

        public void SendDataNew(string key, byte[] data)
        {
            object realData = BinaryHelper.FormatterBytesObject(data);
            if (realData != null)
            {
                DataEngine.Current.ReceiveData(key, realData);
            }
        }

        public void SendCompositeDataNew(byte[] dp)
        {
            DataPoint realDp = BinaryHelper.FormatterBytesObject(dp) as DataPoint;
            if (realDp != null)
            {
                DataEngine.Current.ReceiveCompositeData(realDp);
            }
        }
    }
}
