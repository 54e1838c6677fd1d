/*
 * Hosts a WCF service on a named pipe and relays LCT traffic between DataEngine.Current and
 * CommandService. The constructor opens a ServiceHost for WCFDataService and then subscribes to
 * DataEngine.Current, re-raising each LCT command as OnReceiveCommand. Outgoing commands and data
 * are handed to DataEngine.Current. Composite data and plain data coming from the LCT are only
 * logged. StartService catches its own errors, so even a host that fails to open leaves the object
 * constructed and subscribed.
 */
using Log4NetLibrary;
using Monitor.BLL.Communicate;
using Monitor.RPC.MonitorOldWCF;
using Monitor.RPC.MonitorOldWCF.Factory;
using Nova.Monitoring.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Discovery;

namespace Monitor.BLL.Communicate
{
    class WCFCommandReceive : ILCTCommandCommands
    {
        private ServiceHost _host;
        private ILogService _log;

        public event EventHandler<CommandEventArgs> OnReceiveCommand;
        /// <summary>
        /// Applied as MaxConcurrentSessions on the host.
        /// </summary>
        private readonly int maxConnections = 1000;
        /// <summary>
        /// Passed to the pipe binding factory as its timeout of 24 hours.
        /// </summary>
        private readonly TimeSpan timeout = TimeSpan.FromHours(24);

        /// <summary>
        /// 接收监控插件的命令,并能够向监控插件发送命令
        /// </summary>
        public WCFCommandReceive(ILogService log)
        {
            _log = log;
            StartService();

            DataEngine.Current.OnReceiveLCTCommand += Current_OnReceiveLCTCommand;
            DataEngine.Current.OnReceiveLCTData += Current_OnReceiveLCTData;
            DataEngine.Current.OnReceiveLCTCompositeData += Current_OnReceiveLCTCompositeData;
        }

        private void Current_OnReceiveLCTCompositeData(DataPoint dp)
        {
            _log.Debug("[未实现] DataPoint dp");
        }

        private void Current_OnReceiveLCTData(string key, object data)
        {
            _log.Debug(string.Format("[未实现] key=={0},data=={1}",key, data));
        }

        private void Current_OnReceiveLCTCommand(Command command)
        {
            // With no subscriber the command is dropped. A null command is still passed through,
            // and CommandService ignores it.
            if (OnReceiveCommand != null)
            {
                OnReceiveCommand(this, new CommandEventArgs()
                {
                    Command = command,
                });
            }
        }

        #region 服务启动

        private void StartService()
        {
            try
            {
                var localUri = new UriBuilder(Uri.UriSchemeNetPipe, MonitorGlobalConfig.PipeAddress);
                _host = new ServiceHost(typeof(WCFDataService), localUri.Uri);

                // An existing throttling behavior is reused rather than added again, because the
                // behaviors collection is keyed by type and rejects a second entry of the same
                // type.
                ServiceThrottlingBehavior throttleBehavior = _host.Description.Behaviors.Find<ServiceThrottlingBehavior>();
                if (throttleBehavior == null)
                {
                    throttleBehavior = new ServiceThrottlingBehavior();
                    throttleBehavior.MaxConcurrentSessions = maxConnections;
                    _host.Description.Behaviors.Add(throttleBehavior);
                }
                else
                {
                    throttleBehavior.MaxConcurrentSessions = maxConnections;
                }
                //支持广播方式
                ServiceDiscoveryBehavior sdb = new ServiceDiscoveryBehavior();
                // The announcement endpoint lets the service announce itself over UDP, and the UDP
                // discovery endpoint added below lets clients find it by probing.
                UdpAnnouncementEndpoint endpt1 = new UdpAnnouncementEndpoint();
                sdb.AnnouncementEndpoints.Add(endpt1);
                _host.Description.Behaviors.Add(sdb);
                _host.AddServiceEndpoint(new UdpDiscoveryEndpoint());
                _host.AddServiceEndpoint(
                    typeof(IDataServiceNew),
                    CommunicationSettingsFactory.CreateDataServicePipeBinding(timeout),
                    "IDataService"
                    );

                _host.Open();
            }
            catch (Exception ex)
            {
                // An open failure is only logged at Debug level and not rethrown, so _host may be
                // left unopened.
                _log.Debug("[Host Error] " + ex.Message);
            }
        }

        #endregion

        public void SendCommand(Command command)
        {
            if (command == null)
            {
                return;
            }

            // Null commands are ignored rather than forwarded to DataEngine.
            DataEngine.Current.SendCommandToLCT(command);
        }

        public void SendData(string key, object data)
        {
            DataEngine.Current.SendDataToLCT(key, data);
        }

        private void OnReceiveCommandNotify(Command command)
        {
            if (OnReceiveCommand != null)
            {
                CommandEventArgs e = new CommandEventArgs();
                e.Command = command;
                OnReceiveCommand(this, e);
            }
        }
    }
}
