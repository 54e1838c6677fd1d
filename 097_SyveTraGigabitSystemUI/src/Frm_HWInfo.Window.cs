using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HardwareFunctionManager;
using HardwareFunctionManager.Mode;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.VersionInformation;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 硬件信息: the window 061's menu opens as a dialog for the selected port (any port of the
    /// proxy's equipment can be chosen). 读取 reads the program versions (273's HWVersionInfoRead, one
    /// row a version as it is read) of the chosen sending card and receiving card, or of all the
    /// port's cards (刷新全部卡), and the function table of the sending card(s) (342's
    /// SenderFunctionList); the modulation FormMain read for the port is listed beside the functions. UpdateLanguage fills the shared string table the
    /// authorisation dialogs read.
    /// </summary>
    public partial class Frm_HWInfo : Form, ILCTFunctionForm
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _selectedPortName;
        private readonly UserLoginInfo _userLoginInfo;
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationInfoDic;
        private HWVersionInfoRead _versionRead;

        /// <summary>The hardware-version page's language file.</summary>
        public string HWInfoLangFile { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsNoHardware { get; set; }

        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return _senderModulationInfoDic; }
            set
            {
                _senderModulationInfoDic = value;
                ShowModulation();
            }
        }

        public Frm_HWInfo(ILCTServerBaseProxy proxy, string selectedPortName, UserLoginInfo userLoginInfo)
        {
            InitializeComponent();
            _proxy = proxy;
            _selectedPortName = selectedPortName;
            _userLoginInfo = userLoginInfo;
            if (proxy != null)
            {
                foreach (string port in proxy.EquipmentTable.Keys)
                {
                    comboBox_Port.Items.Add(port);
                }
            }
            comboBox_Port.SelectedIndex = comboBox_Port.Items.IndexOf(selectedPortName ?? string.Empty);
            if (comboBox_Port.SelectedIndex < 0 && comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        private void comboBox_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowModulation();
        }

        /// <summary>
        /// The modulation of each sending-card port of the chosen port, one row a port.
        /// </summary>
        private void ShowModulation()
        {
            listView_Modulation.Items.Clear();
            string port = comboBox_Port.Text;
            if (_senderModulationInfoDic == null || !_senderModulationInfoDic.ContainsKey(port))
            {
                return;
            }
            foreach (SenderModulationInfo info in _senderModulationInfoDic[port])
            {
                listView_Modulation.Items.Add(new ListViewItem(new[]
                {
                    (info.SenderIndex + 1).ToString(),
                    (info.PortIndex + 1).ToString(),
                    info.ModulationModeTypeInfoList == null ? string.Empty : string.Join(",", info.ModulationModeTypeInfoList),
                    info.IsUseDistributor.ToString()
                }));
            }
        }

        /// <summary>
        /// Reads the chosen port's versions and its sending cards' function tables.
        /// </summary>
        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            string port = comboBox_Port.Text;
            if (_proxy == null || !_proxy.EquipmentTable.ContainsKey(port))
            {
                return;
            }
            listView_Version.Items.Clear();
            listView_Function.Items.Clear();
            label_State.Text = "正在读取...";
            crystalButton_Read.Enabled = false;

            EquipmentInfo equipment = _proxy.EquipmentTable[port];
            _versionRead = new HWVersionInfoRead(_proxy);
            _versionRead.nSCardType = CustomTransform.ModelIdToNSCarType(equipment.ModuleID);
            _versionRead.IsRefreshAll = checkBox_RefreshAll.Checked;
            _versionRead.SenderAddr = (byte)numericUpDown_Sender.Value;
            _versionRead.PortAddr = (byte)numericUpDown_PortIndex.Value;
            _versionRead.ScanderAddr = (ushort)numericUpDown_Scanner.Value;
            _versionRead.ReadVersionResEvent += OnReadVersion;
            _versionRead.OnCompletedReadAllResultEvent += OnCompletedReadAll;

            int firstSender = checkBox_RefreshAll.Checked ? 0 : (int)numericUpDown_Sender.Value;
            int lastSender = checkBox_RefreshAll.Checked ? equipment.EquipTypeCount - 1 : firstSender;
            System.Threading.ThreadPool.QueueUserWorkItem(state =>
            {
                // The function tables are read one sending card after another (each read waits
                // for its reply), then the versions, whose replies come back as events.
                SenderFunctionList functionList = new SenderFunctionList();
                for (int i = firstSender; i <= lastSender; i++)
                {
                    bool read;
                    Dictionary<SendFunction, bool> functions = functionList.GetSenderFunction(_proxy, port, (byte)i, out read);
                    List<ListViewItem> rows = new List<ListViewItem>();
                    foreach (KeyValuePair<SendFunction, bool> function in functions)
                    {
                        rows.Add(new ListViewItem(new[] { (i + 1).ToString(), function.Key.ToString(), read ? (function.Value ? "支持" : "不支持") : "读取失败" }));
                    }
                    ShowOnWindow(() => listView_Function.Items.AddRange(rows.ToArray()));
                }
                _versionRead.ReadVersionInformation(port);
            });
        }

        private void OnReadVersion(SenderInfo senderInfo, VersionCont versionCont)
        {
            if (versionCont == null || versionCont.VersionList == null)
            {
                return;
            }
            List<ListViewItem> rows = new List<ListViewItem>();
            foreach (VersionItem item in versionCont.VersionList)
            {
                rows.Add(new ListViewItem(new[] { item.SendName, item.NetName, item.ScannerName, item.VersionType.ToString(), item.VersionName, item.Remark }));
            }
            ShowOnWindow(() => listView_Version.Items.AddRange(rows.ToArray()));
        }

        private void OnCompletedReadAll(object sender, CompletedMcuResultEventArgs e)
        {
            ShowOnWindow(() =>
            {
                label_State.Text = "读取完成";
                crystalButton_Read.Enabled = true;
            });
        }

        /// <summary>Runs a change of the window on its own thread, unless it has closed.</summary>
        private void ShowOnWindow(MethodInvoker change)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(change);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            LangFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_HWInfo_String", out HsLangTable);
            return true;
        }

        /// <summary>This window's font, and that of the dialogs attached to the shared adjuster.</summary>
        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return FontAdjuster.UpdateFont(windowFont);
        }
    }
}
