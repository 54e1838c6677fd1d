/*
 * Lists, for each communication port, the devices whose model supports an IP change, and lets the
 * user open an IP dialog or switch a device's locate flag. Load builds one grid row per such
 * device from ServerProxy.EquipmentTable and fills each row's locate tick by reading the device's
 * current state. Ticking a row's first column records that row in _selectedSender, and the header
 * checkbox then writes the same locate byte to every recorded row. Cells are addressed by
 * position: 1 is the port name, 3 the one-based sender index, and 5 the locate tick.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Equipment = Nova.Equipment;
using Windows = Nova.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_LanMode :Form
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public string FrmMainLangFile { get; set; }
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Load overwrites this for each piece of equipment it checks, so after loading it holds
        /// the type of the last device examined.
        /// </summary>
        public NSCardType HWCardType { get; set; } = NSCardType.TalreRex;

        /// <summary>
        /// Holds grid row indexes, not sender indexes, of rows whose first-column box is ticked;
        /// ticking adds an entry and unticking removes one.
        /// </summary>
        private List<int> _selectedSender = new List<int>();
        public Frm_LanMode()
        {
            InitializeComponent();
        }
        public void UpdateLanguage(string langFileName, string proPath)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills the table that Load and the click handler later use for the "SetIP",
            // "SetSuccess" and "SetFailed" texts.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_LanMode", out _hsLangTable);
            Column_index.HeaderText = CustomTransform.GetLanguageStringDefault("Index", _hsLangTable, "序号");
            Column_comport.HeaderText = CustomTransform.GetLanguageStringDefault("Comport", _hsLangTable, "通信口");
            Column_device.HeaderText = CustomTransform.GetLanguageStringDefault("DeviceName", _hsLangTable, "设备");
            Column_SenderIndex.HeaderText = CustomTransform.GetLanguageStringDefault("SenderIndex", _hsLangTable, "发送卡序号");
            Column_Locate.HeaderText = CustomTransform.GetLanguageStringDefault("Locate", _hsLangTable, "定位");
        }

        private void checkBox_AllLocate_CheckedChanged(object sender, EventArgs e)
        {
            //定位功能发送协议：1 Byte和0 Byte

            if (_selectedSender.Count == 0)
            {
                // With no ticked rows, the header checkbox changes only its own state, and no
                // device is sent anything.
                return;
            }

            for (int i = 0; i < _selectedSender.Count; i++)
            {
                int senderIndex = _selectedSender[i];
                // Sets the row's locate cell first so the grid matches the byte about to be sent.
                dataGridView_deviceIp.Rows[senderIndex].Cells[5].Value = checkBox_AllLocate.Checked;
                var comName = dataGridView_deviceIp.Rows[senderIndex].Cells[1].Value.ToString();
                // Cell 3 holds a one-based number, so a row showing 2 is sent to SenderIndex 1.
                // Unlike a single-row click, no success or failure message is shown.
                var index = int.Parse(dataGridView_deviceIp.Rows[senderIndex].Cells[3].Value.ToString());
                HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(ServerProxy, comName, DeviceTypes.SendingBox,
                    new ScanBoardPosition() { SenderIndex = index - 1, PortIndex = 0, ScanBdIndex = 0 }, (int)Equipment.Protocol.TGProtocol.AddressMapping.LocateDeviceAddr,
                    "Locate", checkBox_AllLocate.Checked ? new byte[] { 1 } : new byte[] { 0 });
            }
        }

        private void Frm_LanMode_Load(object sender, EventArgs e)
        {
            var totalPortName = ServerProxy.EquipmentTable.Keys.ToArray();
            var strSetIp = CustomTransform.GetLanguageStringDefault("SetIP", _hsLangTable, "设置IP");
            // Rows follow the port-key order, then the equipment order within each port.
            for (int i = 0; i < totalPortName.Length; i++)
            {
                var equipmentInfos = ServerProxy.EquipmentTable[totalPortName[i]].EquipmentInfoList;

                for (int eq = 0; eq < equipmentInfos.Count; eq++)
                {
                    var modelId = equipmentInfos[eq].ModuleID;
                    HWCardType = CustomTransform.ModelIdToNSCarType(modelId);
                    if (CustomTransform.IsSupportChangeIp(HWCardType))
                    {
                        int rowIndex = dataGridView_deviceIp.Rows.Add();
                        dataGridView_deviceIp[1, rowIndex].Value = totalPortName[i];
                        dataGridView_deviceIp[2, rowIndex].Value = HWCardType.ToString();
                        // eq counts every device on the port, including those skipped because they
                        // can't change IP. The number shown is therefore the device's position on
                        // the port, and the numbers can have gaps, such as 1 and 3.
                        dataGridView_deviceIp[3, rowIndex].Value = eq + 1;
                        dataGridView_deviceIp[4, rowIndex].Value = strSetIp;
                        // Each added row makes a device read while the form loads.
                        dataGridView_deviceIp.Rows[rowIndex].Cells[5].Value = ReadLocateState(totalPortName[i], eq + 1);
                    }
                }
            }
        }

        private bool ReadLocateState(string portName, int senderIndex)
        {
            var position = new global::LCT.Utils.Models.ScanBoardPositionNew()
            { SelectedPortName = portName, SenderIndex = senderIndex - 1, PortIndex = 0, ScanBdIndex = 0 };
            var backDatas = global::LCT.DataManager.TGDataManager.MarsDataSend.ReceiveCommandBySender(ServerProxy, position,
                0x022000CDu, "Locate", 1);
            // A null or empty reply is logged as an error and shown as unticked.
            if (backDatas == null || backDatas.Length == 0)
            {
                SystemLogCtrl.Error("回读定位状态失败");
                return false;
            }
            SystemLogCtrl.Info($"回读定位状态{backDatas[0]}");
            // Only a first byte equal to exactly 1 counts as located; any other value gives false.
            if (backDatas[0] == 1)
            {
                return true;
            }
            return false;
        }

        private void dataGridView_deviceIp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells report index -1 and are ignored here.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string name = dataGridView_deviceIp.Columns[e.ColumnIndex].Name;
            // Cells 1 and 3 are read before the column is checked, so every row must have them
            // filled, as Load does.
            var comName = dataGridView_deviceIp.Rows[e.RowIndex].Cells[1].Value.ToString();
            var index = int.Parse(dataGridView_deviceIp.Rows[e.RowIndex].Cells[3].Value.ToString());
            if (name == Column_IP.Name)
            {
                // The dialog is modal and is disposed when it closes; it gets the zero-based
                // sender index.
                using (var deviceSet = new Frm_IpSetting())
                {
                    deviceSet.UpdateLanguage(this.FrmMainLangFile);
                    deviceSet.StartPosition = FormStartPosition.CenterParent;
                    deviceSet.ServerProxy = ServerProxy;
                    deviceSet.SelectPortName = comName;
                    deviceSet.SenderIndex = index - 1;
                    deviceSet.ShowDialog(this);
                }

            }
            else if (name == Column_Locate.Name)
            {
                // At CellContentClick the tick isn't yet committed to Value, so
                // EditedFormattedValue supplies the state the user just chose.
                bool check = Convert.ToBoolean(dataGridView_deviceIp.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                bool flag = HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(ServerProxy, comName, DeviceTypes.SendingBox,
                    new ScanBoardPosition() { SenderIndex = index - 1, PortIndex = 0, ScanBdIndex = 0 }, (int)Equipment.Protocol.TGProtocol.AddressMapping.LocateDeviceAddr,
                    "Locate", check ? new byte[] { 1 } : new byte[] { 0 });
                var successMsg = CustomTransform.GetLanguageStringDefault("SetSuccess", _hsLangTable, "设置成功");
                var failedMsg = CustomTransform.GetLanguageStringDefault("SetFailed", _hsLangTable, "设置失败");
                if (flag)
                {
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, successMsg, string.Empty, MessageBoxButtons.OK);
                }
                else
                {
                    Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, failedMsg, string.Empty, MessageBoxButtons.OK);
                }
            }
            //选中index对应行
            else if (name == Column_index.Name)
            {
                if (Convert.ToBoolean(dataGridView_deviceIp.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue))
                {
                    // The same uncommitted tick state decides whether the row is recorded or
                    // dropped.
                    _selectedSender.Add(e.RowIndex);
                }
                else
                {
                    _selectedSender.Remove(e.RowIndex);
                }
            }
        }
    }
}
