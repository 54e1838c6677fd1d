/*
 * Lets the user pick a serial port and one of its displays, then hands that display list to an
 * embedded scan-board area picker. The caller supplies the server proxy and the port-to-display
 * dictionary before the control loads. Load lists only the proxy's ports that also appear in that
 * dictionary. Choosing a port rebuilds the screen list, and choosing a screen tells the picker
 * which display index to work on. The selected areas are read back from the picker on demand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 像素区域获取的控件类
    /// </summary>
    public partial class UC_ScreenAreaAcquirerSet : System.Windows.Forms.UserControl
    {
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 屏体发送板信息列表（只有当前串口对应的显示屏发送板信息列表）
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;
        /// <summary>
        /// 所有的串口通讯对应的发送卡信息列表
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        /// <summary>
        /// Refilled from the picker on every read of AllSBSelectedAreaInfo.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _allSBSelectedAreaInfo;
        /// <summary>
        /// 当前选中的串口
        /// </summary>
        private string _selectedPortName = string.Empty;
        /// <summary>
        /// Text of the list item last selected; null until a screen is picked.
        /// </summary>
        private string _currentScreenName;
        /// <summary>
        /// Set by the SelectedPortName setter; 0 when the port is not in the proxy's equipment
        /// table.
        /// </summary>
        private int _chipCount;

        /// <summary>
        /// Prefix for list item names, read only when the list is rebuilt.
        /// </summary>
        private string ScreenText = "显示屏";

        public UC_ScreenAreaAcquirerSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned directly, so _chipCount is not computed here; it is computed when a
        /// port is later chosen through the property.
        /// </summary>
        public UC_ScreenAreaAcquirerSet(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        /// <summary>
        /// 服务器代理，用于获取确定系统配置的信息
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { _serverProxy = value; }
        }
        /// <summary>
        /// 选中的串口，通过名字
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                if (null == _serverProxy)
                    return;

                // The equipment table is only read while holding the proxy's EquimentObject lock.
                lock (_serverProxy.EquimentObject)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        _chipCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    }
                    else
                    {
                        _chipCount = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 屏体发送板信息列表
        /// </summary>
        public List<ILEDDisplayInfo> LedDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
        }
        /// <summary>
        /// 所有的串口通讯对应的发送卡信息列表
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set { _allCommPortLedDisplayDic = value; }
        }

        /// <summary>
        /// Exposes the embedded picker so callers can set or read its selection directly.
        /// </summary>
        public UC_ScreenAreaAcquirer UC_ScreenAreaAcquirer_scanBDSelect
        {
            get { return uC_ScreenAreaAcquirer_scanBDSelect; }
        }

        public List<ScanBoardSelectedAreaInfo> AllSBSelectedAreaInfo
        {
            get
            {
                // Asks the picker each time, so the cached field always reflects its latest
                // selection.
                uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out _allSBSelectedAreaInfo);
                return _allSBSelectedAreaInfo;
            }
        }

        public string CurrentScreenName
        {
            get { return _currentScreenName; }
        }
        /// <summary>
        /// Gets or sets 端口班名称
        /// </summary>
        public string GroupBoxPortName
        {
            set
            {
                groupBox1_CurrentPort.Text = value;
            }
        }
        /// <summary>
        /// Gets or sets 显示屏组名称
        /// </summary>
        public string GroupBoxScreenName
        {
            set
            {
                groupBox_screenSelect.Text = value;
            }
        }

        /// <summary>
        /// 显示屏ListView显示名称
        /// </summary>
        public string ScreenDisplayText
        {
            // Set this before a port is chosen; items already in the list keep their old names.
            get { return ScreenText; }
            set
            {
                ScreenText = value;
            }
        }

        private void UC_ScreenAreaAcquirerSet_Load(object sender, EventArgs e)
        {
            try
            {
                if (_serverProxy != null)
                {

                    string[] comList;
                    // Keys are copied into an array under the lock, so the logging and filtering
                    // below run without holding it.
                    lock (_serverProxy.EquimentObject)
                    {
                        comList = new string[_serverProxy.EquipmentTable.Keys.Count];

                        _serverProxy.EquipmentTable.Keys.CopyTo(comList, 0);
                    }

                    for (int i = 0; i < comList.Length; ++i)
                    {
                        SystemLogCtrl.Info(string.Format("comList{0}:{1}", i, comList[i]));
                        // Throws if AllCommPortLedDisplayDic was never set; the catch below logs
                        // the error and leaves the combo box enabled.
                        if (_allCommPortLedDisplayDic.ContainsKey(comList[i]))
                        {
                            comboBox_SerilPort.Items.Add(comList[i]);
                        }
                    }
                    if (comboBox_SerilPort.Items.Count > 0)
                    {
                        // Going through -1 ensures the change to 0 raises SelectedIndexChanged,
                        // which fills the screen list for the first port.
                        this.comboBox_SerilPort.SelectedIndex = -1;
                        this.comboBox_SerilPort.SelectedIndex = 0;
                        comboBox_SerilPort.Enabled = true;
                    }
                }                
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("异常：" + ex.ToString());
                comboBox_SerilPort.Enabled = true;
            }
        }

        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning through the property also refreshes _chipCount for this port.
            SelectedPortName = comboBox_SerilPort.Text;
            if (AllCommPortLedDisplayDic != null && AllCommPortLedDisplayDic.ContainsKey(SelectedPortName))
            {
                _ledDisplayInfoList = AllCommPortLedDisplayDic[SelectedPortName];

                // The picker and this control share the same list instance.
                uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = _ledDisplayInfoList;

                this.InitializeTopology();
            }
            // One screen on the only port hides the whole left column (width 0). One screen among
            // several ports leaves the column visible but disables the list. Two or more screens
            // enable the list.
            if (_ledDisplayInfoList.Count > 1)
            {
                listView_screen.Enabled = true;
            }
            else
            {
                if (comboBox_SerilPort.Items.Count > 1)
                {
                    listView_screen.Enabled = false;
                }
                else
                {
                    tableLayoutPanel1.ColumnStyles[0].Width = 0;
                }
            }
        }

        private void listView_screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_screen.SelectedIndices.Count > 0)
            {
                // MultiSelect is off, so index 0 is the single chosen screen.
                this.uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = listView_screen.SelectedIndices[0];
                // Clearing every check first leaves the selected item as the only checked one.
                for (int i = 0; i < listView_screen.Items.Count; ++i)
                {
                    listView_screen.Items[i].Checked = false;
                }
                foreach (ListViewItem item in listView_screen.SelectedItems)
                {
                    item.Checked = true;
                    _currentScreenName = item.Text;
                }
            }
        }

        private void listView_screen_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Check marks follow the selection. An unselected item is always forced unchecked. A
            // selected item that is already checked cannot be unchecked.
            if (listView_screen.SelectedIndices.IndexOf(e.Index) != -1)
            {
                if (e.CurrentValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Checked;
                }
            }
            else
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        private void InitializeTopology()
        {
            this.listView_screen.Items.Clear();
            if (this._ledDisplayInfoList != null && this._ledDisplayInfoList.Count > 0)
            {
                for (int index = 0; index < this._ledDisplayInfoList.Count; ++index)
                {
                    // Names are 1-based, e.g. three displays give the prefix followed by 1, 2 and
                    // 3.
                    ListViewItem item = new ListViewItem(ScreenText + (index + 1).ToString());
                    listView_screen.Items.Add(item);
                }
            }
            if (this.listView_screen.Items.Count > 0)
            {
                this.listView_screen.Focus();
                // Selecting the first item raises SelectedIndexChanged, which points the picker at
                // screen 0.
                this.listView_screen.Items[0].Selected = true;
            }
        }

        public void UpLoadLan()
        {

        }

        public void IsVisibleScreen()
        {
            // The second column is sized by percent, so the picker takes up the freed width.
            tableLayoutPanel1.ColumnStyles[0].Width = 0f; 
        }

        private void groupBox_screenSelect_Enter(object sender, EventArgs e)
        {

        }
    }
}
