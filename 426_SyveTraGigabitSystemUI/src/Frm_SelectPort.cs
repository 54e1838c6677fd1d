/*
 * Shows a dialog listing the ports held in the server proxy's EquipmentTable, so the user can turn
 * port selection on or off and tick ports. On load, each table key becomes a SelectDevicePort row
 * bound to the grid, pre-ticked when selection is enabled and the port appears in the device list
 * passed to the constructor. OK accepts only a non-empty set of ticked ports that all share one
 * ModuleID, and Cancel also keeps whatever is ticked. Callers read the outcome from Devices,
 * StartSelcetCom and DialogResult. Localized text comes from the HashTable, which is looked up by
 * lower-cased tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Mode;
using Nova.Windows.Forms;
using ILCTServerBaseProxy = SyveTra.Message.Client.ILCTServerBaseProxy;
using LCT.Utils.Models;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SelectPort : Form
    {

        /// <summary>
        /// Localized strings keyed by lower-cased tag, read by GetLanguageInfo; while it is null,
        /// every lookup returns its default text.
        /// </summary>
        public Hashtable HashTable { get; set; }

        /// <summary>
        /// Set from the constructor and by the enable checkbox; GetDeviceInfoList reads it to
        /// decide whether rows start ticked.
        /// </summary>
        public bool StartSelcetCom { get; set; } = false;
        /// <summary>
        /// Result for the caller. Load fills it with every row, then OK or Cancel replaces it with
        /// the ticked rows only, or with an empty list when Cancel finds none ticked.
        /// </summary>
        public List<SelectDevicePort> Devices { get; set; } = new List<SelectDevicePort>();

        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Previously chosen ports, matched against table keys by PortName to pre-tick rows.
        /// </summary>
        private readonly List<DevicePortInfo> _devices;
   

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="enable"></param>
        public Frm_SelectPort(ILCTServerBaseProxy proxy, bool enable, List<DevicePortInfo> devices)
        {
            InitializeComponent();
            _serverProxy = proxy;
            this.StartSelcetCom = enable;
            _devices = devices;
        }



        /// <summary>
        /// 设备端口Form 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SelectPort_Load(object sender, EventArgs e)
        {
            // StartSelcetCom must already hold the constructor value here, because row pre-ticking
            // depends on it; an empty or missing equipment table leaves the grid with a null
            // source.
            List<SelectDevicePort> deviceinfoList = GetDeviceInfoList();
            dataGridView_PortList.DataSource = deviceinfoList;
            // Changing Checked fires checkBox_Enable_CheckedChanged, but when the value stays
            // false no event fires, so the panel and grid state are also set directly below.
            this.checkBox_Enable.Checked = StartSelcetCom;
            this.panel_Select.Enabled = StartSelcetCom;
            dataGridView_PortList.ClearSelection();
            DataGridViewEnable(checkBox_Enable.Checked);

        }
        /// <summary>
        /// 选择所有设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The grid holds the same list objects, so the flags are changed on the rows
            // themselves rather than through the cells.
            List<SelectDevicePort> devices = dataGridView_PortList.DataSource as List<SelectDevicePort>;
            if (devices == null || devices.Count == 0)
                return;
            foreach (var item in devices)
            {
                item.IsChecked = checkBoxSelectAll.Checked;
            }
            // The grid is not notified of property changes on plain list items, so it is repainted
            // explicitly, posted to run after the current event finishes.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                dataGridView_PortList.Refresh();
            }));
        }
        /// <summary>
        /// OK 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            //获取已经选择的端口
            List<SelectDevicePort> _selectCom = (dataGridView_PortList.DataSource as List<SelectDevicePort>)?.FindAll(c => c.IsChecked);
            // A null source, or a source with no ticked rows, ends here and leaves the dialog
            // open.
            if (_selectCom == null || _selectCom.Count == 0)
            {

                string message = GetLanguageInfo("NoPortStr", "没有选择通信口");
                CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, default(MessageBoxIconType));
                return;
            }
            //检查是否选择相同类型的设备
            if (!CheckDeviceType(_selectCom))
            {
                string message = GetLanguageInfo("SelectTypeStr", "选择的设备类型不一致，请重新选择");
                CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, default(MessageBoxIconType));
                return;
            }

            Devices = _selectCom;

            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            CanCelForm();
        }
        /// <summary>
        /// 点击启用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Enable_CheckedChanged(object sender, EventArgs e)
        {
            this.panel_Select.Enabled = checkBox_Enable.Checked;
            StartSelcetCom = checkBox_Enable.Checked;
            DataGridViewEnable(checkBox_Enable.Checked);
        }
        /// <summary>
        /// 获取设备信息集合
        /// </summary>
        private List<SelectDevicePort> GetDeviceInfoList()
        {

            // Returning null rather than an empty list leaves the grid unbound, and the
            // select-all, OK and cancel handlers then treat it as having no rows.
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || _serverProxy.EquipmentTable.Count == 0)
                return null;


            List<SelectDevicePort> _deviceInfoList = new List<SelectDevicePort>();
            foreach (string comport in _serverProxy.EquipmentTable.Keys)
            {
                bool isCheck = false;
                // Pre-ticking only happens when selection is enabled; a key such as a port also
                // listed in _devices starts ticked, and any other key starts unticked.
                if (StartSelcetCom && _devices.Find(c => c.PortName == comport) != null)
                {
                    isCheck = true;
                }
                //添加设备信息
                _deviceInfoList.Add(new SelectDevicePort()
                {
                    Comport = comport,
                    DeviceNumber = _serverProxy.EquipmentTable[comport].EquipTypeCount,
                    IsChecked = isCheck,
                    DeviceName = CustomTransform.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[comport].ModuleID)),
                });
            }
            // Devices holds the full row list until OK or Cancel narrows it to the ticked rows.
            this.Devices = _deviceInfoList;
            return _deviceInfoList;
        }
        /// <summary>
        /// 检查是否选择了相同类型的设备
        /// </summary>
        /// <param name="devices"></param>
        /// <returns></returns>
        private bool CheckDeviceType(List<SelectDevicePort> devices)
        {
            // For ModuleIDs 5, 5, 7 the first 5 becomes the reference, and the 7 makes the result
            // false. A null or empty list returns true.
            bool result = true;
            int? moduleId = null;
            for (int i = 0; i < devices?.Count; i++)
            {
                if (!_serverProxy.EquipmentTable.ContainsKey(devices[i].Comport))
                    continue;
                if (moduleId == null)
                {
                    moduleId = _serverProxy.EquipmentTable[devices[i].Comport].ModuleID;
                }
                if (moduleId != _serverProxy.EquipmentTable[devices[i].Comport].ModuleID)
                {
                    result = false;
                    break;
                }


            }
            return result;
        }

        private string GetLanguageInfo(string tag, string defaultValue)
        {
            // The tag is lower-cased before lookup, so "NoPortStr" is found only under
            // "noportstr".
            if (HashTable != null && HashTable.Contains(tag.ToLower()))
            {
                return (string)HashTable[tag.ToLower()];
            }
            else
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 退出窗体
        /// </summary>
        private void CanCelForm()
        {
            // Cancel still reports the ticked rows, so callers must check DialogResult to tell OK
            // from Cancel.
            List<SelectDevicePort> _selectCom = (dataGridView_PortList.DataSource as List<SelectDevicePort>)?.FindAll(c => c.IsChecked);
            if (_selectCom?.Count > 0)
            {
                Devices = _selectCom;
            }
            else
            {
                Devices = new List<SelectDevicePort>();
            }


            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DataGridViewEnable(bool isEnable)
        {
            if (dataGridView_PortList == null)
                return;
            if (isEnable)
            {
                dataGridView_PortList.DefaultCellStyle.ForeColor = Color.FromArgb(0, 0, 0, 0);
            }
            else
            {
                // Disabled rows draw their text in opaque mid-gray (alpha 255, RGB 128).
                dataGridView_PortList.DefaultCellStyle.ForeColor = Color.FromArgb(255, 128, 128, 128);
            }
        }


        /// <summary>
        /// 刷新语言
        /// </summary>
        public void UpdateLanguage(string fileName, Font font)
        {

            // The file update covers the form's controls. The column headers are then taken from
            // HashTable, so HashTable must be assigned before this call, or the headers fall back
            // to the default text.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(fileName, this);
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(this, font);
            this.ColumnIsCheck.HeaderText = this.GetLanguageInfo("ColumnIsCheck", "选中");
            this.ColumnComportName.HeaderText = this.GetLanguageInfo("ColumnComportName", "通信口");
            this.ColumnDeviceName.HeaderText = this.GetLanguageInfo("ColumnDeviceName", "设备");
            this.ColumnDeviceNumber.HeaderText = this.GetLanguageInfo("ColumnDeviceNumber", "设备个数");
        }

    }
}
