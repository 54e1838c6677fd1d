/*
 * Wraps a duplex pipe channel to the monitoring data service. Login builds a fresh proxy through
 * DataClientFactory and passes this object as the callback target. Register accumulates data-point
 * keys and sends the full set, and the Send methods forward payloads through RemoteActionHelper.
 * Before most sends, IsDataClientStateOpened checks the channel state; if it is uninitialized,
 * closed or faulted, it logs in again under the stored name and replays the stored keys. A static
 * lock shared by every instance serializes Login, Register and Logout, and incoming calls land in
 * empty virtual Receive methods.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// Implements both the callback contract (IDataClient) and the service contract
    /// (IDataServiceNew), so the same object is handed to the factory as callback instance and also
    /// exposes the service operations to callers.
    /// </summary>
    public abstract class DataClientBaseNew2 : IDataClient, IDataServiceNew, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Proxy from DataClientFactory, null until the first Login and again after Dispose;
        /// GetState reads a null or non-channel value as Initialize.
        /// </summary>
        private IDataServiceNew _dataService = null;
        private string _name;
        /// <summary>
        /// Union of every key set passed to Register, replayed after a reconnect; Register assigns
        /// this field directly, so PropertyChanged for KeysRegistered fires only through the
        /// property setter.
        /// </summary>
        private string[] _keysRegistered = null;
        /// <summary>
        /// Set true after a call that completes without an exception and false when that call fails
        /// or Logout runs; they say nothing about whether the channel is still alive, which State
        /// reports.
        /// </summary>
        private bool _isLogin = false;
        private bool _isRegister = false;
        private Exception _exception;

        public string[] KeysRegistered
        {
            get { return _keysRegistered; }
            set
            {
                _keysRegistered = value;
                OnPropertyChanged("KeysRegistered");
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Recomputed from the live channel on every read, and no change notification is raised
        /// when it moves.
        /// </summary>
        public DataClientState State
        {
            get
            {
                return GetState();
            }
        }
        public bool IsLogin
        {
            get { return _isLogin; }
        }
        public bool IsRegister
        {
            get { return _isRegister; }
        }
        public Exception Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
                OnPropertyChanged("Exception");
            }
        }

        /// <summary>
        /// Relays the static RemoteActionHelper.ContractExceptionEvent; because that event is
        /// static, each instance forwards every contract exception the helper raises, not only
        /// those from its own calls.
        /// </summary>
        public event RemoteActionHelper.ContractExceptionHandler ContractExceptionEvent = null;
        public DataClientBaseNew2()
        {
            // This subscription keeps the instance reachable from the static event until Dispose
            // removes it.
            RemoteActionHelper.ContractExceptionEvent += new RemoteActionHelper.ContractExceptionHandler(RemoteActionHelper_ContractExceptionEvent);
        }

        private void RemoteActionHelper_ContractExceptionEvent(object sender, string e)
        {
            if (ContractExceptionEvent != null)
            {
                ContractExceptionEvent(sender, e);
            }
        }

        protected DataClientState DispatcherState
        {
            get
            {
                return GetState();
            }
        }

        /// <summary>
        /// Current state of the service channel
        /// </summary>
        /// <returns></returns>
        public DataClientState GetState()
        {
            // Unknown is returned only if the channel reports a CommunicationState not listed
            // below.
            DataClientState state = DataClientState.Unknown;
            IClientChannel channel = (_dataService as IClientChannel);
            // No proxy yet, either before the first Login or after Dispose has cleared it.
            if (channel == null)
            {
                return DataClientState.Initialize;
            }

            switch (channel.State)
            {
                case CommunicationState.Created:
                    state = DataClientState.Created;
                    break;
                case CommunicationState.Opening:
                    state = DataClientState.Opening;
                    break;
                case CommunicationState.Opened:
                    state = DataClientState.Opened;
                    break;
                case CommunicationState.Closing:
                    state = DataClientState.Closing;
                    break;
                case CommunicationState.Closed:
                    state = DataClientState.Closed;
                    break;
                case CommunicationState.Faulted:
                    state = DataClientState.Faulted;
                    break;
            }

            return state;
        }

        /// <summary>
        /// Register DataPoint Keys
        /// </summary>
        /// <param name="keys"></param>
        public void Register(string[] keys)
        {
            // The lock is static, so registrations on all instances are serialized with each
            // other's Login and Logout.
            lock (_stateLock)
            {
                bool register = true;
                // An empty array is rejected the same way as null, both as ArgumentNullException.
                if (keys == null || keys.Length == 0)
                {
                    throw new ArgumentNullException("keys");
                }

                if (_keysRegistered == null || _keysRegistered.Length == 0)
                {
                    _keysRegistered = keys;
                }
                else
                {
                    // Union drops duplicates and keeps first-seen order: stored {"a","b"} plus
                    // {"b","c"} becomes {"a","b","c"}, and that whole set, not only the new keys,
                    // is sent below.
                    string[] new_keysRegistered = _keysRegistered.Union(keys).ToArray();
                    _keysRegistered = new_keysRegistered;
                }

                if (register)
                {
                    try
                    {
                        // Without a proxy this throws and is caught below, leaving _isRegister
                        // false; the keys stay stored so a later reconnect replays them.
                        _dataService.Register(_keysRegistered);
                        _isRegister = true;
                    }
                    catch (Exception e)
                    {
                        _isRegister = false;
                        Debug.WriteLine("Register Error:" + e.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// DataClient Login DataService Host
        /// </summary>
        /// <param name="name"></param>
        public void Login(string name)
        {
            try
            {
                lock (_stateLock)
                {
                    DataClientState currentState = GetState();
                    // A new proxy is built only when none exists or the old one is closed or
                    // faulted; while Created, Opening, Opened or Closing the call does nothing,
                    // and _name is not updated either.
                    if ((currentState == DataClientState.Initialize) ||
                        (currentState == DataClientState.Faulted) ||
                        (currentState == DataClientState.Closed))
                    {
                        IClientChannel oldChannel = _dataService as IClientChannel;
                        if (oldChannel != null)
                        {
                            // Abort rather than Close, because a faulted channel cannot be closed
                            // gracefully.
                            oldChannel.Abort();
                        }
                        // The factory gets this object as callback instance and is tried up to
                        // three times while it returns null; if all three return null, the Login
                        // call below throws and the outer catch sets _isLogin to false.
                        _dataService = DataClientFactory.CreateDataServicePipeProxyNew(this, MonitorGlobalConfig.PipeAddressNew);
                        if (_dataService == null)
                        {
                            _dataService = DataClientFactory.CreateDataServicePipeProxyNew(this, MonitorGlobalConfig.PipeAddressNew);
                        }
                        if (_dataService == null)
                        {
                            _dataService = DataClientFactory.CreateDataServicePipeProxyNew(this, MonitorGlobalConfig.PipeAddressNew);
                        }
                        // Login is a session-initiating operation in the contract, so it can be
                        // the first call on the new channel.
                        _dataService.Login(name);

                        _name = name;
                        _isLogin = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, including factory and channel errors, ends here; callers see it
                // only through IsLogin and State.
                Trace.WriteLine("Alex Login Error:" + e.ToString());
                _isLogin = false;
            }
        }
        /// <summary>
        /// DataClient Logout DataService Host
        /// </summary>
        public void Logout()
        {
            lock (_stateLock)
            {
                try
                {
                    // Logout is marked terminating in the contract, so it ends the session on this
                    // channel.
                    RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy =>proxy.Logout());
                }
                catch (Exception e)
                {
                    Debug.WriteLine("Logout Error:" + e.ToString());
                }
                finally
                {
                    // Cleared even when the remote call fails or no proxy exists, so IsLogin reads
                    // false after every Logout.
                    _isLogin = false;
                    _isRegister = false;
                }
            }
        }
        public void SendCommand(Command command)
        {
            // The command is dropped without any exception or return value when the channel cannot
            // be brought to Opened.
            if (IsDataClientStateOpened())
            {
                RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendCommand(command));
            }
        }

        private bool IsDataClientStateOpened()
        {
            // Reconnect path: Login rebuilds the proxy and Register replays the accumulated keys;
            // each takes and releases the static lock separately, so another thread may run
            // between them.
            if (DispatcherState == DataClientState.Initialize || DispatcherState == DataClientState.Closed || DispatcherState == DataClientState.Faulted)
            {
                Login(_name);
                if (_keysRegistered != null && _keysRegistered.Length > 0)
                {
                    Register(_keysRegistered);
                }
            }

            // State is read again after the reconnect attempt, since Login may have failed or left
            // the channel in another state.
            if (DispatcherState == DataClientState.Opened)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SendData(string key, object data)
        {
            if (IsDataClientStateOpened())
            {
                RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendData(key, data));
            }
        }

        public void SendCompositeData(DataPoint dp)
        {
            // Unlike SendData and SendCommand, this skips IsDataClientStateOpened, so it never
            // triggers a reconnect and runs against whatever proxy is current.
            RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendCompositeData(dp));
        }

        public bool Hello()
        {
            try
            {
                // Hello is the only request-reply operation in the contract; any exception,
                // including one from a missing proxy, is reported as false.
                return _dataService.Hello();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Hello Error：" + e.ToString());
                return false;
            }
        }


        public void SendCommandNew(byte[] command)
        {
            if (IsDataClientStateOpened())
            {
                RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendCommandNew(command));
            }
        }

        public void SendDataNew(string key, byte[] data)
        {
            if (IsDataClientStateOpened())
            {
                RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendDataNew(key, data));
            }
        }

        public void SendCompositeDataNew(byte[] dp)
        {
            // Also sent without the state check or reconnect.
            RemoteActionHelper.Invoke<IDataServiceNew>(_dataService, proxy => proxy.SendCompositeDataNew(dp));
        }


        /// <summary>
        /// Incoming-data hooks, empty here so subclasses such as RTClientNew override only what
        /// they handle.
        /// </summary>
        public virtual void ReceiveData(string identity, object data)
        { }
        public virtual void ReceiveCompositeData(DataPoint data)
        { }
        public virtual void ReceiveCommand(Command command)
        { }

        public virtual void ReceiveDataNew(string identity, byte[] data)
        { }
        public virtual void ReceiveCompositeDataNew(byte[] data)
        { }
        public virtual void ReceiveCommandNew(byte[] command)
        { }
        /// <summary>
        /// 在实现该接口时，属性更改通知机制将由 OnPropertyChanged 方法使用
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 引发PropertyChanged事件
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
            // Removing a newly built delegate works because delegate equality compares target and
            // method; this drops the static event's hold on this instance.
            RemoteActionHelper.ContractExceptionEvent -= new RemoteActionHelper.ContractExceptionHandler(RemoteActionHelper_ContractExceptionEvent);
            if (_dataService != null)
            {
                // Logout runs before the channel is disposed, so the session ends while the
                // channel can still carry the call.
                Logout();
                IClientChannel channel = (IClientChannel)_dataService;
                try
                {
                    // Disposing a WCF channel closes it and can throw when it is faulted; Abort
                    // then tears it down without a graceful close.
                    channel.Dispose();
                }
                catch (Exception)
                {
                    channel.Abort();
                }
                _dataService = null;
            }
        }
        /// <summary>
        /// Static, so one lock is shared by every DataClientBaseNew2 instance in the process,
        /// subclasses included.
        /// </summary>
        protected static object _stateLock = new object();
    }
}
