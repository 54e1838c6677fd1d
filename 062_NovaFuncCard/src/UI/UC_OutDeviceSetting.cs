using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.Files;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 外设配置页：每个外设口选一种外设（或无外设），“设置”写到卡上（异步设备只保存，随电源配置下发）并通知窗口保存，
    /// “读取”读回各外设口的测量值。
    /// </summary>
    public class UC_OutDeviceSetting : UserControl
    {
        private LCTServerMessageProxy _serverProxy = null;
        private bool _isValidAddr = false;
        private FuncCardConfigInfo _configInfo = null;
        private ComboBox[] _deviceCombos;
        private Label[] _valueLabels;
        private List<OutDeviceType> _deviceTypes = new List<OutDeviceType>();

        public event OutDeviceIsChanged CuOutDeviceIsChangedEvent;

        public Nova.Lct.Framework.Common.SystemType CurSystemType { get; set; } = Nova.Lct.Framework.Common.SystemType.Synchronous;
        public string CurrentAsyncSN { get; set; } = "";
        public FunCardInfo FunCardConfigInfo { get; set; }

        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                button_Set.Enabled = value;
                button_Read.Enabled = value;
            }
        }

        /// <summary>
        /// 当前多功能卡；设置后按其外设类型显示
        /// </summary>
        public FuncCardConfigInfo ConfigInfo
        {
            get { return _configInfo; }
            set
            {
                _configInfo = value;
                UpdateOutDeviceInfo();
            }
        }

        public UC_OutDeviceSetting(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _deviceTypes.Add(OutDeviceType.None);
            for (int i = 0; i < StaticValueInfo.OutDeviceStr.Length; i++)
            {
                if (StaticValueInfo.OutDeviceStr[i] != "")
                {
                    _deviceTypes.Add((OutDeviceType)i);
                }
            }
            foreach (ComboBox combo in _deviceCombos)
            {
                combo.Items.Add(StaticValueInfo.NoneOutDeviceStr);
                for (int i = 1; i < _deviceTypes.Count; i++)
                {
                    combo.Items.Add(StaticValueInfo.OutDeviceStr[(int)_deviceTypes[i]]);
                }
            }
        }

        /// <summary>
        /// 按当前卡的外设类型显示（没有的口为无外设）
        /// </summary>
        public void UpdateOutDeviceInfo()
        {
            for (int i = 0; i < _deviceCombos.Length; i++)
            {
                OutDeviceType type = (_configInfo != null && i < _configInfo.DeviceTypeList.Count) ? _configInfo.DeviceTypeList[i] : OutDeviceType.None;
                int index = _deviceTypes.IndexOf(type);
                _deviceCombos[i].SelectedIndex = index < 0 ? 0 : index;
                _valueLabels[i].Text = "";
            }
        }

        /// <summary>
        /// 按从异步设备读到的外设显示
        /// </summary>
        public void UpdateDeviceInfo(List<ExDeviceBeanInfo> deviceList)
        {
            foreach (ExDeviceBeanInfo device in deviceList)
            {
                if (device.DeviceIndex >= 0 && device.DeviceIndex < _deviceCombos.Length)
                {
                    int index = _deviceTypes.IndexOf((OutDeviceType)device.DeviceType);
                    _deviceCombos[device.DeviceIndex].SelectedIndex = index < 0 ? 0 : index;
                }
            }
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            if (_configInfo == null)
            {
                return;
            }
            List<OutDeviceType> typeList = new List<OutDeviceType>();
            foreach (ComboBox combo in _deviceCombos)
            {
                typeList.Add(_deviceTypes[Math.Max(combo.SelectedIndex, 0)]);
            }
            if (CurSystemType != Nova.Lct.Framework.Common.SystemType.Asynchronous)
            {
                FuncCardAddrInfo addr = _configInfo.AddrInfo;
                for (int i = 0; i < typeList.Count; i++)
                {
                    PackageRequestWriteData request = addr.IsDirectConnectPort
                        ? TGProtocolParser.FuncCard_SetOutDevice(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.OutDevicePage_SetDeviceType, false, (byte)i, BaudRateType.BT_115200bps, typeList[i], null, OperDataCompleteRequest)
                        : TGProtocolParser.FuncCard_SetOutDevice(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.OutDevicePage_SetDeviceType, false, (byte)i, BaudRateType.BT_115200bps, typeList[i], null, OperDataCompleteRequest);
                    if (_serverProxy == null || !_serverProxy.SendRequestWriteData(request))
                    {
                        ShowFailed(Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!"));
                        return;
                    }
                }
            }
            _configInfo.DeviceTypeList = typeList;
            CuOutDeviceIsChangedEvent?.Invoke(_configInfo);
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            if (_configInfo == null)
            {
                return;
            }
            FuncCardAddrInfo addr = _configInfo.AddrInfo;
            for (int i = 0; i < _deviceCombos.Length; i++)
            {
                _valueLabels[i].Text = "";
                if (_deviceTypes[Math.Max(_deviceCombos[i].SelectedIndex, 0)] == OutDeviceType.None)
                {
                    continue;
                }
                PackageRequestReadData request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_ReadOutDeviceValue(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.OurDevicePage_ReadDeviceValue, (byte)i, null, OperDataCompleteRequest)
                    : TGProtocolParser.FuncCard_ReadOutDeviceValue(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.OurDevicePage_ReadDeviceValue, (byte)i, null, OperDataCompleteRequest);
                request.UserToken = i;
                if (_serverProxy == null || !_serverProxy.SendRequestReadData(request))
                {
                    ShowFailed(Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!"));
                    return;
                }
            }
        }

        private void OperDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompletePackageRequestEventHandler(OperDataCompleteRequest), sender, e);
                return;
            }
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != Nova.IO.Port.CommResults.Ok || e.Request.AckCode != 0)
            {
                ShowFailed(Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request));
                return;
            }
            ValueInfo value;
            if (e.Request.Tag == StaticTag.OurDevicePage_ReadDeviceValue && TGProtocolParser.FuncCard_ParseOutDeviceValue((PackageRequestReadData)e.Request, out value))
            {
                int index = (int)e.Request.UserToken;
                _valueLabels[index].Text = value.IsValid ? value.Value.ToString() : StaticValueInfo.InvalidStr;
            }
        }

        private void ShowFailed(string text)
        {
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        private void InitializeComponent()
        {
            int deviceCnt = StaticValueInfo.DeviceCount;
            _deviceCombos = new ComboBox[deviceCnt];
            _valueLabels = new Label[deviceCnt];
            this.SuspendLayout();
            for (int i = 0; i < deviceCnt; i++)
            {
                int top = 12 + i * 32;
                Label label = new Label() { Name = "label_Device" + i, Location = new Point(12, top + 4), Size = new Size(100, 20), Text = (i + 1).ToString() };
                _deviceCombos[i] = new ComboBox() { Name = "comboBox_Device" + i, Location = new Point(120, top), Size = new Size(160, 20), DropDownStyle = ComboBoxStyle.DropDownList };
                _valueLabels[i] = new Label() { Name = "label_Value" + i, Location = new Point(290, top + 4), Size = new Size(120, 20) };
                this.Controls.AddRange(new System.Windows.Forms.Control[] { label, _deviceCombos[i], _valueLabels[i] });
            }
            this.button_Set = new Button() { Name = "button_Set", Location = new Point(120, 12 + deviceCnt * 32), Size = new Size(75, 25), Text = "设置" };
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            this.button_Read = new Button() { Name = "button_Read", Location = new Point(205, 12 + deviceCnt * 32), Size = new Size(75, 25), Text = "读取" };
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.button_Read);
            this.Name = "UC_OutDeviceSetting";
            this.Size = new Size(600, 420);
            this.ResumeLayout(false);
        }

        private Button button_Set;
        private Button button_Read;
    }
}
