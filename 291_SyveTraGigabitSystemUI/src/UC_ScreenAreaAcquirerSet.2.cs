/*
 * Lets the user pick a serial port, then one display screen on that port, and hands that screen's
 * LED display list and index to the embedded area acquirer, where scan-board areas are chosen. On
 * load it takes a snapshot of the port keys from the server proxy's equipment table under lock,
 * keeps only the ports present in AllCommPortLedDisplayDic, and selects the first one. The port
 * change handler then loads that port's display list and rebuilds the screen list, whose first
 * item is selected in turn. Callers set the proxy and the port dictionary before the control
 * loads, and read the selected areas back through AllSBSelectedAreaInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选取区域的用户控件
    /// </summary>
    public partial class UC_ScreenAreaAcquirerSet : UserControl
    {
        /// <summary>
        /// 初始化新的选取用户控件实例
        /// </summary>
        public UC_ScreenAreaAcquirerSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化新的选取用户控件实例
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName">串口名</param>
        public UC_ScreenAreaAcquirerSet(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();
            // The proxy supplies the equipment table that Load reads port names from; while it is
            // null, Load adds no ports.
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }

        #region 属性

        public ILCTServerBaseProxy ServerProxy
        {
            // Write-only; it must be set before the control loads for ports to appear, because
            // Load checks the proxy only once.
            set { _serverProxy = value; }
        }

        private ILCTServerBaseProxy _serverProxy = null;

        private string _selectedPortName = string.Empty;

        /// <summary>
        /// 当前串口名
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                // Without a proxy the name is stored, but _chipCount keeps its previous value.
                if (_serverProxy == null) return;
                // Reads the equipment table under the proxy's EquimentObject lock, the same lock
                // Load uses; a port missing from the table yields a chip count of 0.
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
        /// 显示屏显示信息列表
        /// </summary>
        public List<ILEDDisplayInfo> LedDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
        }

        /// <summary>
        /// 允许串口对应显示屏
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            // Maps a port name to its screens; Load requires this to be non-null whenever a proxy
            // is set, since it calls ContainsKey on it.
            get { return _allCommPortLedDisplayDic; }
            set { _allCommPortLedDisplayDic = value; }
        }

        /// <summary>
        /// 当前选取区域控件
        /// </summary>
        public UC_ScreenAreaAcquirer UC_ScreenAreaAcquirer_scanBDSelect
        {
            get { return uC_ScreenAreaAcquirer_scanBDSelect; }
        }

        /// <summary>
        /// 所有选取的单元格信息
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> AllSBSelectedAreaInfo
        {
            get
            {
                // Each read asks the acquirer to refill the cached list through the out parameter,
                // so the result reflects the selection at the time of the call.
                uC_ScreenAreaAcquirer_scanBDSelect.GetAllSBSelectedAreaInfo(out _allSBSelectedAreaInfo);
                return _allSBSelectedAreaInfo;
            }
        }

        /// <summary>
        /// 当前选取显示屏名
        /// </summary>
        public string CurrentScreenName
        {
            // Set only when a list item is selected; null until then.
            get { return _currentScreenName; }
        }

        /// <summary>
        /// 串口名称
        /// </summary>
        public string GroupBoxPortName
        {
            set { groupBox1_CurrentPort.Text = value; }
        }

        /// <summary>
        /// 显示屏名称
        /// </summary>
        public string GroupBoxScreenName
        {
            set { groupBox_screenSelect.Text = value; }
        }

        /// <summary>
        /// 显示屏文本
        /// </summary>
        public string ScreenDisplayText
        {
            // This is the prefix for list item names; a change only affects lists that
            // InitializeTopology builds afterwards.
            get { return ScreenText; }
            set { ScreenText = value; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载用户控件
        /// </summary>
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">与事件关联的值</param>
        private void UC_ScreenAreaAcquirerSet_Load(object sender, EventArgs e)
        {
            if (_serverProxy != null)
            {
                string[] portArray;
                lock (_serverProxy.EquimentObject)
                {
                    // Copies the keys while holding the lock, so the loop below walks a snapshot
                    // and does not hold the lock while it touches controls.
                    portArray = new string[_serverProxy.EquipmentTable.Keys.Count];
                    _serverProxy.EquipmentTable.Keys.CopyTo(portArray, 0);
                }

                // Keeps only ports that also have an entry in the display dictionary, in the key
                // order of the equipment table.
                foreach (var t in portArray)
                {
                    if (_allCommPortLedDisplayDic.ContainsKey(t))
                    {
                        comboBox_SerilPort.Items.Add(t);
                    }
                }

                if (comboBox_SerilPort.Items.Count != 0)
                {
                    // Resetting to -1 first guarantees that setting 0 is a change, so
                    // SelectedIndexChanged runs and loads the first port's screens.
                    comboBox_SerilPort.SelectedIndex = -1;
                    comboBox_SerilPort.SelectedIndex = 0;
                    comboBox_SerilPort.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 选择对应的串口后，加载相应的显示屏信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goes through the property so the chip count is looked up for the new port.
            SelectedPortName = comboBox_SerilPort.Text;
            if (AllCommPortLedDisplayDic != null && AllCommPortLedDisplayDic.ContainsKey(SelectedPortName))
            {
                // This control and the acquirer now hold the same list object; InitializeTopology
                // then rebuilds the screen items from it.
                _ledDisplayInfoList = AllCommPortLedDisplayDic[SelectedPortName];
                uC_ScreenAreaAcquirer_scanBDSelect.LEDDisplayInfoList = _ledDisplayInfoList;
                InitializeTopology();
            }
            // One screen on one port collapses the left column; one screen across several ports
            // leaves the list shown but disabled; two or more screens enable it. If the dictionary
            // lacks the port, the list from the previous port is used for this check.
            if (_ledDisplayInfoList.Count <= 1) //如果只有一个显示屏
            {
                if (comboBox_SerilPort.Items.Count <= 1) //并且上面的串口也只有一个
                {
                    tableLayoutPanel1.ColumnStyles[0].Width = 0; //不显示
                }
                else
                {
                    listView_screen.Enabled = false; //只有一个串口，只有一个不允许选择的显示屏列表
                }
            }
            else
            {
                listView_screen.Enabled = true; //只有一个串口，多个允许选择的显示屏列表
            }
        }

        /// <summary>
        /// 当前选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_screen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_screen.SelectedIndices.Count > 0)
            {
                // The acquirer gets the zero-based index of the screen, which matches its position
                // in _ledDisplayInfoList because the items were added in that order.
                uC_ScreenAreaAcquirer_scanBDSelect.CurrentScreenIndex = listView_screen.SelectedIndices[0];
                // All items are unchecked and then the selected one is checked, so at most one
                // check mark shows; with MultiSelect off, the foreach below visits one item.
                for (int k = 0; k < listView_screen.Items.Count; k++)
                {
                    listView_screen.Items[k].Checked = false;
                }
                foreach (ListViewItem item in listView_screen.SelectedItems)
                {
                    item.Checked = true;
                    _currentScreenName = item.Text;
                }
            }
        }

        /// <summary>
        /// Checked状态改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_screen_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A selected item that is checked cannot be unchecked, and any item that is not
            // selected is forced to unchecked, so only the selected item can carry a check.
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

        #endregion

        #region 方法

        /// <summary>
        /// 初始化显示屏信息
        /// </summary>
        private void InitializeTopology()
        {
            // Old items are cleared first, so switching ports never mixes screens from two ports.
            listView_screen.Items.Clear();
            if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
            {
                for (int i = 0; i < _ledDisplayInfoList.Count; ++i)
                {
                    // Names are the prefix plus a one-based number; with the default prefix and
                    // three screens this gives 显示屏1, 显示屏2 and 显示屏3.
                    string screenName = ScreenText + (i + 1);
                    var screen = new ListViewItem(screenName);
                    listView_screen.Items.Add(screen);
                }
            }
            if (listView_screen.Items.Count > 0)
            {
                listView_screen.Focus();
                // Selecting the first item raises SelectedIndexChanged, which points the acquirer
                // at screen 0 and records its name.
                listView_screen.Items[0].Selected = true;
            }
        }

        #endregion

        /// <summary>
        /// 是否显示选择显示屏，即没有多个串口对应多个显示屏的情况
        /// </summary>
        public void IsVisibleScreen()
        {
            // Sets the 100-pixel first column to zero width, hiding the port and screen selectors
            // while the acquirer fills the control.
            tableLayoutPanel1.ColumnStyles[0].Width = 0;
        }
            
        #region 变量
        ///// <summary>
        ///// 显示屏显示信息列表
        ///// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;

        ///// <summary>
        ///// 选择结果集
        ///// </summary>
        private List<ScanBoardSelectedAreaInfo> _allSBSelectedAreaInfo;

        /// <summary>
        /// 当前显示屏名
        /// </summary>
        private string _currentScreenName;

        ///// <summary>
        ///// 串口对应显示屏
        ///// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = null;

        /// <summary>
        /// 显示屏字符
        /// </summary>
        private string ScreenText = "显示屏";

        /// <summary>
        /// Updated by SelectedPortName from the equipment table's EquipTypeCount.
        /// </summary>
        private int _chipCount = 0;
        #endregion        
    }
}
