/*
 * Extends the data client with UDP discovery announcements: the constructor opens a ServiceHost
 * for an AnnouncementService. An online announcement for the NewDataService contract triggers
 * Login under Name and Register with "*", while an offline one triggers Logout. Incoming callbacks
 * become CommandReceived and DataReceived events, and byte[] payloads are first deserialized
 * through BinaryHelper. The client can also start the monitoring server process when none with the
 * given name is running, and Dispose releases the data channel before closing the announcement
 * host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Xml;

namespace Nova.Monitoring.Common
{
    public class RTClientNew : DataClientBaseNew2, IDisposable
    {
        public delegate void DataReceivedHandler(string identity, object data);
        public delegate void CommandReceivedHandler(Command command);
        public event CommandReceivedHandler CommandReceived = null;

        public event DataReceivedHandler DataReceived = null;

        public event EventHandler OnlineAnnouncementReceived;
        public event EventHandler OfflineAnnouncementReceived;

        public event EventHandler OnChannelClose;
        /// <summary>
        /// Announcement host, opened in the constructor and closed only in Dispose.
        /// </summary>
        private ServiceHost _host = null;


        #region Constructor

        public RTClientNew()
            : base()
        {
            // Announcements can arrive before the name-taking constructor has set Name, in which
            // case Login passes null.
            AnnouncementServiceInitialize();
        }

        public RTClientNew(string name)
            : this()
        {
            this.Name = name;
        }

        #endregion

        public void Login()
        {
            Login(this.Name);
        }
        public void Register()
        {
            // Registers the single key "*", which Register unions with any keys already stored.
            Register(new[] { "*" });
        }

        /// <summary>
        /// 启动PowerView管理器
        /// </summary>
        /// <returns></returns>
        public bool OpenMonitorProgram(string serviceName,string serverPath)
        {
            // Returns true if a process with that name already runs, otherwise the result of
            // trying to start it.
            if (!IsExistMonitor(serviceName))
            {
                return StartServerProcess(serviceName, serverPath);
            }
            return true;
        }

        public override void ReceiveData(string identity, object data)
        {
            base.ReceiveData(identity, data);
            if (DataReceived != null)
            {
                DataReceived(identity, data);
            }
        }
        public override void ReceiveCommand(Command command)
        {
            base.ReceiveCommand(command);
            if (CommandReceived != null)
            {
                CommandReceived(command);
            }
        }
        public override void ReceiveCommandNew(byte[] command)
        {
            base.ReceiveCommandNew(command);

            // Only payloads that deserialize to a Command are forwarded; anything else, including
            // null, is dropped without notice.
            var commandTemp = BinaryHelper.FormatterBytesObject(command);
            if (commandTemp != null && commandTemp is Command)
            {
                Command realCommand = commandTemp as Command;
                // Calls the base hook directly rather than this.ReceiveCommand, so CommandReceived
                // fires once, not twice.
                base.ReceiveCommand(realCommand);
                if (CommandReceived != null)
                {
                    CommandReceived(realCommand);
                }
            }
        }
        public override void ReceiveDataNew(string identity, byte[] data)
        {
            base.ReceiveDataNew(identity, data);
            var dataTemp = BinaryHelper.FormatterBytesObject(data);
            if (dataTemp != null)
            {
                // Any non-null deserialized object is forwarded as if it had arrived through
                // ReceiveData, again through base so DataReceived fires once.
                base.ReceiveData(identity, dataTemp);

                if (DataReceived != null)
                {
                    DataReceived(identity, dataTemp);
                }
            }

        }
        public override void ReceiveCompositeData(DataPoint data)
        {
            // Composite data raises no event here.
            base.ReceiveCompositeData(data);

        }
        public override void ReceiveCompositeDataNew(byte[] data)
        {
            base.ReceiveCompositeDataNew(data);
        }

        public override void Dispose()
        {
            // Base disposal runs first, logging out while the data channel still exists; closing
            // the host afterwards raises OnChannelClose through _host_Closing, and close errors
            // are ignored.
            base.Dispose();
            try
            {
                _host.Close();
            }
            catch
            {
            }
        }

        #region AnnouncementService

        private void AnnouncementServiceInitialize()
        {
            AnnouncementService announcementService = new AnnouncementService();

            announcementService.OnlineAnnouncementReceived += new EventHandler<AnnouncementEventArgs>(announcementService_OnlineAnnouncementReceived);
            announcementService.OfflineAnnouncementReceived += new EventHandler<AnnouncementEventArgs>(announcementService_OfflineAnnouncementReceived);
            _host = new ServiceHost(announcementService);
            // UdpAnnouncementEndpoint listens for announcements sent over UDP multicast.
            _host.AddServiceEndpoint(new UdpAnnouncementEndpoint());
            _host.Closing += _host_Closing;
            _host.Open();
        }

        void _host_Closing(object sender, EventArgs e)
        {
            // Fires when the announcement host closes, not when the data channel does.
            if (OnChannelClose != null)
            {
                OnChannelClose(sender, e);
            }

        }

        void announcementService_OfflineAnnouncementReceived(object sender, AnnouncementEventArgs e)
        {
            // Only announcements listing the NewDataService contract name affect the session; the
            // public event is still raised for every announcement, with null event args.
            if (e.EndpointDiscoveryMetadata.ContractTypeNames.Any(n => n != null && n.Name.Equals("NewDataService")))
            {
                Logout();
            }

            if (OfflineAnnouncementReceived != null)
            {
                OfflineAnnouncementReceived(sender, null);
            }
        }

        void announcementService_OnlineAnnouncementReceived(object sender, AnnouncementEventArgs e)
        {
            if (e.EndpointDiscoveryMetadata.ContractTypeNames.Any(n => n != null && n.Name.Equals("NewDataService")))
            {
                // Login does nothing while the channel is open, so repeated online announcements
                // do not rebuild a live connection, but Register resends all stored keys each
                // time.
                Login();
                Register();
            }
            if (OnlineAnnouncementReceived != null)
            {
                OnlineAnnouncementReceived(sender, null);
            }

        }

        /// <summary>
        /// 检查Powerview进程有没有在运行
        /// </summary>
        /// <returns></returns>
        private bool IsExistMonitor(string serviceName)
        {
            // GetProcessesByName matches the process name without its .exe extension.
            Process[] pro = Process.GetProcessesByName(serviceName);
            if (pro == null || pro.Length == 0)
            {
                return false;
            }
            return true;
        }

        private bool StartServerProcess(string monitoringName, string monitoringPath)
        {
            if (File.Exists(monitoringPath))
            {
                // Checked again by exact ProcessName comparison before starting, returning true if
                // a match exists.
                Process[] all = Process.GetProcesses();
                foreach (Process item in all)
                {
                    if (item.ProcessName == monitoringName)
                    {
                        return true;
                    }
                }
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = monitoringPath;
                    // Passes the literal argument "False", the result of bool.ToString().
                    p.StartInfo.Arguments = false.ToString();
                    if (p.Start())
                    {
                        // The caller is blocked for a fixed time, and the server's readiness is
                        // not checked before returning true.
                        Thread.Sleep(3000);//开启服务的时候，设置主线程休眠3秒
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + ":" + ex.StackTrace);
                    return false;
                }
            }
            else
            {
                // A path that does not exist returns false without trying to start anything.
                return false;
            }

        }

        #endregion

    }
}
