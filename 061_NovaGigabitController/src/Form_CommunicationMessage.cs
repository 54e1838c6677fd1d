using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 通讯信息: the communication-message window that FormMain's menu shows and hides: it is
    /// created over the message server's proxy and kept (hidden, not closed) while FormMain runs. It
    /// lists, one row each with its time and port, what the proxy reports: the packages it
    /// broadcasts as answered (for the demo system's simulated controller, the packages it
    /// answers), the connection of ports and controllers, a failed registration and a change of
    /// the equipment. A new proxy (FormMain hands one on every system change) is listened to in
    /// place of the old one.
    /// </summary>
    public partial class Form_CommunicationMessage : Form, ILCTFunctionForm
    {
        /// <summary>
        /// The newest rows kept, the oldest dropped as one comes (Mono lays the whole list out again on
        /// each add, hidden or not: a list that only grew took the UI thread whole within minutes of a
        /// stream of answered packages).
        /// </summary>
        private const int MaxRows = 500;

        private ILCTServerBaseProxy _serverProxy;

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                if (_serverProxy != null)
                {
                    Listen(_serverProxy, false);
                }
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    Listen(_serverProxy, true);
                }
            }
        }

        public Form_CommunicationMessage(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();
            // The window is kept hidden until the menu shows it; its handle is made now, so that
            // what the proxy reports meanwhile is listed.
            CreateHandle();
            ServerProxy = proxy;
        }

        private void Listen(ILCTServerBaseProxy proxy, bool listen)
        {
            LCTServerProxyTest demo = proxy as LCTServerProxyTest;
            if (listen)
            {
                proxy.BroadcastRecvedReplyEvent += OnRecvedReply;
                proxy.BeginConnectEquipment += OnBeginConnectEquipment;
                proxy.CompleteConnectEquipment += OnCompleteConnectEquipment;
                proxy.BeginConnectAllController += OnBeginConnectAllController;
                proxy.CompleteConnectAllController += OnCompleteConnectAllController;
                proxy.NotifyRegisterErrEvent += OnNotifyRegisterErr;
                proxy.EquipmentChangeEvent += OnEquipmentChange;
                if (demo != null)
                {
                    demo.BroadcastRecvedReplyEvent1 += OnRecvedReply;
                }
            }
            else
            {
                proxy.BroadcastRecvedReplyEvent -= OnRecvedReply;
                proxy.BeginConnectEquipment -= OnBeginConnectEquipment;
                proxy.CompleteConnectEquipment -= OnCompleteConnectEquipment;
                proxy.BeginConnectAllController -= OnBeginConnectAllController;
                proxy.CompleteConnectAllController -= OnCompleteConnectAllController;
                proxy.NotifyRegisterErrEvent -= OnNotifyRegisterErr;
                proxy.EquipmentChangeEvent -= OnEquipmentChange;
                if (demo != null)
                {
                    demo.BroadcastRecvedReplyEvent1 -= OnRecvedReply;
                }
            }
        }

        /// <summary>An answered package: its device and address, register, tag and results.</summary>
        private void OnRecvedReply(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase pack = e.Request;
            if (pack == null)
            {
                return;
            }
            AddMessage(pack.PortName, string.Format("{0} 设备{1} 发送卡{2} 网口{3} 接收卡{4} 地址0x{5:X4}{6:X4} 长度{7} {8} {9}/{10}/{11}",
                pack.PackageType, pack.DeviceType, pack.DesAddr, pack.PortAddr, pack.ScanBoardAddr, pack.HighAddr, pack.LowAddr,
                pack.GetPackageDataLength(), pack.Tag, pack.PackResult, pack.CommResult, pack.AckCode));
        }

        private void OnBeginConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            AddMessage(e.PortName, "开始连接");
        }

        private void OnCompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            AddMessage(e.PortName, "连接完成");
        }

        private void OnBeginConnectAllController(object sender, EventArgs e)
        {
            AddMessage(string.Empty, "开始连接所有控制器");
        }

        private void OnCompleteConnectAllController(object sender, EventArgs e)
        {
            AddMessage(string.Empty, "所有控制器连接完成");
        }

        private void OnNotifyRegisterErr(object sender, NotifyRegisterErrorEventArgs e)
        {
            AddMessage(string.Empty, "注册失败 " + (e == null ? string.Empty : e.ErrInfo));
        }

        private void OnEquipmentChange(object sender, EventArgs e)
        {
            AddMessage(string.Empty, "设备信息改变");
        }

        /// <summary>Adds a row on the window's thread (the proxy reports on its own threads).</summary>
        private void AddMessage(string portName, string message)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            string time = DateTime.Now.ToString("HH:mm:ss.fff");
            BeginInvoke(new MethodInvoker(() =>
            {
                listView_Message.BeginUpdate();
                listView_Message.Items.Add(new ListViewItem(new[] { time, portName, message }));
                if (listView_Message.Items.Count > MaxRows)
                {
                    listView_Message.Items.RemoveAt(0);
                }
                listView_Message.EndUpdate();
            }));
        }

        /// <summary>Closing by the user hides the window, which FormMain shows again.</summary>
        private void Form_CommunicationMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            listView_Message.Items.Clear();
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }
    }
}
