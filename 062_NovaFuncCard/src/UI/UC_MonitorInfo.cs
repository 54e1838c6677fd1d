using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.Files;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 监控数据页：“读取”读多功能卡的温度、湿度、电压和所接监控卡的温度、湿度、烟感、风扇转速、电压；
    /// 显示的监控卡电源路数和风扇个数可改，改后通知窗口保存。
    /// </summary>
    public class UC_MonitorInfo : UserControl
    {
        private LCTServerMessageProxy _serverProxy = null;
        private bool _isValidAddr = false;
        private bool _isSettingCnt = false;

        public event ModifyPowerAndFanCntDel ModifyPowerAndFanCntEvent;

        public FuncCardConfigInfo CurCardConfigInfo { get; set; }

        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                button_Read.Enabled = value;
            }
        }

        public UC_MonitorInfo(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            numericUpDown_PowerCnt.Maximum = StaticValueInfo.PowerMaxCount;
            numericUpDown_PowerCnt.Value = StaticValueInfo.PowerMaxCount;
            numericUpDown_FanCnt.Maximum = StaticValueInfo.FanMaxCount;
            numericUpDown_FanCnt.Value = StaticValueInfo.FanMaxCount;
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            if (CurCardConfigInfo == null)
            {
                return;
            }
            listBox_Info.Items.Clear();
            FuncCardAddrInfo addr = CurCardConfigInfo.AddrInfo;
            PackageRequestReadData cardRequest = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_ReadFuncCardAllStatus(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.MonitorPage_ReadFuncCardAllStatus, null, ReadDataCompleteRequest)
                : TGProtocolParser.FuncCard_ReadFuncCardAllStatus(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.MonitorPage_ReadFuncCardAllStatus, null, ReadDataCompleteRequest);
            PackageRequestReadData monitorRequest = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_ReadMonitorCardAllInfo(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.MonitorPage_ReadMonitorCardAllStatus, null, ReadDataCompleteRequest)
                : TGProtocolParser.FuncCard_ReadMonitorCardAllInfo(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.MonitorPage_ReadMonitorCardAllStatus, null, ReadDataCompleteRequest);
            if (_serverProxy == null || !_serverProxy.SendRequestReadData(cardRequest) || !_serverProxy.SendRequestReadData(monitorRequest))
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void ReadDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompletePackageRequestEventHandler(ReadDataCompleteRequest), sender, e);
                return;
            }
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != Nova.IO.Port.CommResults.Ok || e.Request.AckCode != 0)
            {
                listBox_Info.Items.Add(Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request));
                return;
            }
            PackageRequestReadData pack = (PackageRequestReadData)e.Request;
            ValueInfo temp, humidity, voltage;
            if (e.Request.Tag == StaticTag.MonitorPage_ReadFuncCardAllStatus && TGProtocolParser.FuncCard_ParseFuncCardAllStatus(pack, out temp, out humidity, out voltage))
            {
                listBox_Info.Items.Add(StaticValueInfo.FuncCardName + ": " + ValueText(temp, StaticValueInfo.TempUnit) + "  " + ValueText(humidity, StaticValueInfo.HumiUnit) + "  " + ValueText(voltage, StaticValueInfo.VoltageUnit));
                return;
            }
            bool isConnect;
            SmokeAlarmInfo smoke;
            List<ValueInfo> fanList, voltageList;
            if (e.Request.Tag == StaticTag.MonitorPage_ReadMonitorCardAllStatus
                && TGProtocolParser.FuncCard_ParseMonitorCardAllInfo(pack, out isConnect, out temp, out humidity, out smoke, out fanList, out voltageList) && isConnect)
            {
                listBox_Info.Items.Add(ValueText(temp, StaticValueInfo.TempUnit) + "  " + ValueText(humidity, StaticValueInfo.HumiUnit) + "  "
                    + (smoke.IsValid ? (smoke.IsSmokeAlarm ? StaticValueInfo.SmokeAlarmStr : StaticValueInfo.SmokeDontAlarmStr) : StaticValueInfo.InvalidStr));
                List<string> values = new List<string>();
                for (int i = 0; i < fanList.Count && i < numericUpDown_FanCnt.Value; i++)
                {
                    values.Add(ValueText(fanList[i], ""));
                }
                listBox_Info.Items.Add(label_FanCnt.Text + " " + string.Join(StaticValueInfo.FanPowerSeperate, values.ToArray()));
                values.Clear();
                for (int i = 0; i < voltageList.Count && i < numericUpDown_PowerCnt.Value; i++)
                {
                    values.Add(ValueText(voltageList[i], StaticValueInfo.VoltageUnit));
                }
                listBox_Info.Items.Add(label_PowerCnt.Text + " " + string.Join(StaticValueInfo.FanPowerSeperate, values.ToArray()));
            }
        }

        private static string ValueText(ValueInfo value, string unit)
        {
            return value.IsValid ? value.Value.ToString("0.#") + unit : StaticValueInfo.InvalidStr;
        }

        /// <summary>
        /// 显示保存过的电源路数和风扇个数（不触发修改事件）
        /// </summary>
        public void SetPowerAndFanCnt(int powerCnt, int fanCnt)
        {
            _isSettingCnt = true;
            numericUpDown_PowerCnt.Value = Math.Max(0, Math.Min(powerCnt, StaticValueInfo.PowerMaxCount));
            numericUpDown_FanCnt.Value = Math.Max(0, Math.Min(fanCnt, StaticValueInfo.FanMaxCount));
            _isSettingCnt = false;
        }

        private void numericUpDown_Cnt_ValueChanged(object sender, EventArgs e)
        {
            if (!_isSettingCnt && CurCardConfigInfo != null && ModifyPowerAndFanCntEvent != null)
            {
                ModifyPowerAndFanCntEvent(CurCardConfigInfo.AddrInfo, (int)numericUpDown_PowerCnt.Value, (int)numericUpDown_FanCnt.Value);
            }
        }

        private void InitializeComponent()
        {
            this.label_PowerCnt = new Label() { Name = "label_PowerCnt", Location = new Point(12, 16), Size = new Size(90, 20), Text = "电源路数" };
            this.numericUpDown_PowerCnt = new NumericUpDown() { Name = "numericUpDown_PowerCnt", Location = new Point(105, 12), Size = new Size(60, 21) };
            this.label_FanCnt = new Label() { Name = "label_FanCnt", Location = new Point(180, 16), Size = new Size(90, 20), Text = "风扇个数" };
            this.numericUpDown_FanCnt = new NumericUpDown() { Name = "numericUpDown_FanCnt", Location = new Point(273, 12), Size = new Size(60, 21) };
            this.button_Read = new Button() { Name = "button_Read", Location = new Point(350, 10), Size = new Size(75, 25), Text = "读取" };
            this.listBox_Info = new ListBox() { Name = "listBox_Info", Location = new Point(12, 44), Size = new Size(560, 300) };
            this.SuspendLayout();
            this.numericUpDown_PowerCnt.ValueChanged += new EventHandler(this.numericUpDown_Cnt_ValueChanged);
            this.numericUpDown_FanCnt.ValueChanged += new EventHandler(this.numericUpDown_Cnt_ValueChanged);
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { label_PowerCnt, numericUpDown_PowerCnt, label_FanCnt, numericUpDown_FanCnt, button_Read, listBox_Info });
            this.Name = "UC_MonitorInfo";
            this.Size = new Size(600, 420);
            this.ResumeLayout(false);
        }

        private Label label_PowerCnt;
        private NumericUpDown numericUpDown_PowerCnt;
        private Label label_FanCnt;
        private NumericUpDown numericUpDown_FanCnt;
        private Button button_Read;
        private ListBox listBox_Info;
    }
}
