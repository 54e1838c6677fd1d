using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.Message.Server;
using SyveTra.Message.Server.ControllerProcessor;

namespace LCTServerProvider
{
    /// <summary>
    /// 服务主窗口：reads the switches (SysConfig.xml beside the program), starts the controller
    /// processor and the message server stub on the window title the clients look for, and lists
    /// the equipment table. "Select NetWork Card" picks the network card the server searches
    /// (saved to the switches; it takes effect when the server restarts).
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// 服务窗口名：the title the clients find the server's message window by
        /// </summary>
        public const string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";

        private readonly string _configFile;
        private SysConfig _config;
        private ControllerProcessor _controllerProcessor;
        private LCTServerStub _serverStub;
        private DebugLog4Out _debugOut;

        private ListView listView_Equipment;
        private Label label_Status;
        private Nova.Control.CrystalButton crystalButton_SelectCard;

        public FrmMain()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysConfig.xml"))
        {
        }

        public FrmMain(string configFile)
        {
            _configFile = configFile;
            InitializeComponent();
        }

        /// <summary>
        /// 设备表显示：one row per port (port, link, module ID, count, sender name)
        /// </summary>
        public ListView EquipmentList
        {
            get { return listView_Equipment; }
        }

        /// <summary>
        /// 读取配置：the saved switches, or the defaults when there are none
        /// </summary>
        public static SysConfig LoadConfig(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        return (SysConfig)new XmlSerializer(typeof(SysConfig)).Deserialize(fs);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog4Out.WriteErrorLog("读取配置失败:" + ex.Message);
            }
            return new SysConfig();
        }

        public static void SaveConfig(string file, SysConfig config)
        {
            using (FileStream fs = File.Create(file))
            {
                new XmlSerializer(typeof(SysConfig)).Serialize(fs, config);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _debugOut = new DebugLog4Out(Path.Combine(DebugLog4Out.STR_SERVERPATH, "MarsServerProvider.txt"), true);
            _debugOut.InitTextWrite();

            _config = LoadConfig(_configFile);
            EthernetDeviceEnumerator.SelectedNetWorkCard = _config.SelectedNetWorkCard;

            _controllerProcessor = new ControllerProcessor
            {
                IsStartCOMController = _config.IsStartCOMController,
                IsStartUSBController = _config.IsStartUSBController,
                IsStartWLanController = _config.IsStartWLanController,
                IsEnableVirtualSender = _config.IsEnableVirtualSender,
                IsAutoDetectController = _config.IsAutoDetectController,
                DetectInterval = new TimeSpan(_config.Detect_hour, _config.Detect_Minite, Math.Max(1, _config.Detect_second))
            };
            _serverStub = new LCTServerStub(SERVER_FORM_NAME, _controllerProcessor);

            _controllerProcessor.BeginConnectEquipmentEvent += (s, a) => _serverStub.SendBeginConnectEquipment(a.PortName, IntPtr.Zero);
            _controllerProcessor.CompleteConnectEquipmentEvent += (s, a) => { _serverStub.SendCompleteConnectEquipment(a.PortName, IntPtr.Zero); ShowEquipment(); };
            _controllerProcessor.BeginConnectAllEquipmentEvent += (s, a) => _serverStub.SendBeginConnectAllEquipment(IntPtr.Zero);
            _controllerProcessor.CompleteConnectAllEquipmentEvent += (s, a) => { _serverStub.SendCompleteConnectAllEquipment(IntPtr.Zero); ShowEquipment(); };
            _controllerProcessor.EquipmentChangeEvent += (s, a) => { _serverStub.SendEquipmentChange(IntPtr.Zero); ShowEquipment(); };

            _serverStub.Initalize();
            _controllerProcessor.Start();
            label_Status.Text = "Server running (" + SERVER_FORM_NAME + "), searching controllers...";
            _debugOut.AddText("服务启动");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_controllerProcessor != null)
            {
                _controllerProcessor.Stop();
            }
            if (_serverStub != null)
            {
                _serverStub.Terminate();
            }
            if (_debugOut != null)
            {
                _debugOut.AddText("服务停止");
                _debugOut.UnInitTextWrite();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// 刷新设备表（可在任意线程调用）
        /// </summary>
        private void ShowEquipment()
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowEquipment));
                return;
            }
            PortEquipmentInfo[] rows;
            string[] ports;
            lock (_controllerProcessor.EquipmentTable)
            {
                ports = _controllerProcessor.EquipmentTable.Keys.ToArray();
                rows = _controllerProcessor.EquipmentTable.Values.ToArray();
            }
            listView_Equipment.BeginUpdate();
            listView_Equipment.Items.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                listView_Equipment.Items.Add(new ListViewItem(new[]
                {
                    ports[i], rows[i].EquipmentCommType.ToString(), "0x" + rows[i].ModuleID.ToString("X4"),
                    rows[i].EquipTypeCount.ToString(), rows[i].SenderName
                }));
            }
            listView_Equipment.EndUpdate();
            label_Status.Text = "Server running (" + SERVER_FORM_NAME + "), " + rows.Length + " controller(s) connected";
        }

        private void crystalButton_SelectCard_Click(object sender, EventArgs e)
        {
            using (FrmSelectNetWork frm = new FrmSelectNetWork())
            {
                if (frm.ShowDialog(this) == DialogResult.OK && frm.SelectedCard != "")
                {
                    _config.SelectedNetWorkCard = frm.SelectedCard;
                    SaveConfig(_configFile, _config);
                }
            }
        }

        private void InitializeComponent()
        {
            this.listView_Equipment = new ListView();
            this.label_Status = new Label();
            this.crystalButton_SelectCard = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // listView_Equipment
            // 
            this.listView_Equipment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView_Equipment.FullRowSelect = true;
            this.listView_Equipment.Location = new Point(12, 12);
            this.listView_Equipment.Name = "listView_Equipment";
            this.listView_Equipment.Size = new Size(560, 250);
            this.listView_Equipment.TabIndex = 0;
            this.listView_Equipment.View = View.Details;
            this.listView_Equipment.Columns.Add("Port", 160);
            this.listView_Equipment.Columns.Add("Link", 70);
            this.listView_Equipment.Columns.Add("Module ID", 80);
            this.listView_Equipment.Columns.Add("Count", 50);
            this.listView_Equipment.Columns.Add("Sender", 180);
            // 
            // label_Status
            // 
            this.label_Status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label_Status.AutoEllipsis = true;
            this.label_Status.Location = new Point(12, 275);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new Size(420, 30);
            this.label_Status.TabIndex = 1;
            this.label_Status.Text = "Starting server...";
            this.label_Status.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SelectCard
            // 
            this.crystalButton_SelectCard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_SelectCard.BackColor = Color.DodgerBlue;
            this.crystalButton_SelectCard.ForeColor = Color.MidnightBlue;
            this.crystalButton_SelectCard.Location = new Point(442, 275);
            this.crystalButton_SelectCard.Name = "crystalButton_SelectCard";
            this.crystalButton_SelectCard.Size = new Size(130, 30);
            this.crystalButton_SelectCard.TabIndex = 2;
            this.crystalButton_SelectCard.Text = "Select NetWork Card";
            this.crystalButton_SelectCard.UseVisualStyleBackColor = false;
            this.crystalButton_SelectCard.Click += new EventHandler(this.crystalButton_SelectCard_Click);
            // 
            // FrmMain
            // 
            this.ClientSize = new Size(584, 317);
            this.Controls.Add(this.listView_Equipment);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.crystalButton_SelectCard);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MarsServerProvider";
            this.ResumeLayout(false);
        }
    }
}
