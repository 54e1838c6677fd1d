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
    /// 电源管理页：选控制模式（手动、定时、自定义跳线表，下方显示对应的页），编辑各路备注，总电源急停，
    /// 给多功能卡校时。模式和急停写到卡上并通知窗口保存。
    /// </summary>
    public class UC_PowerManagement : UserControl
    {
        private LCTServerMessageProxy _serverProxy = null;
        private bool _isValidAddr = false;
        private FuncCardOperateInfo _funcCardInfo = null;
        private bool _isUpdating = false;

        public UC_MannualPLC _mannualPLC;
        public UC_AutoPLC _autoPLC;
        private UC_CustomPLC _customPLC;

        public event CustomPowerIsEdit CustomTableIsChangedEvent;
        public event PowerCtrlModeIsChanged PowerPageIsChangedEvent;
        public event SetFuncCardNoteDelegate PowerNoteIsChangedEvent;
        public event PowerTotalCtrlStatusEventHandler PowerTotalCtrlEvent;
        public event CompleteReadFunCardEventHandler CompleteReadFunCardEvent;
        public event PowerTypeIsChanged PowerTypeIsChangedEvent;
        public event Action<FuncCardSysData, List<FunCardInfo>> ReadFuncCardListEvent;

        /// <summary>
        /// 查备注重名：返回重名的名称，空表示没有
        /// </summary>
        public Func<PowerNoteInfo, List<string>> JustSameRemarkName = null;

        public Nova.Lct.Framework.Common.SystemType CurSystemType
        {
            get { return _mannualPLC.CurSystemType; }
            set
            {
                _mannualPLC.CurSystemType = value;
                _autoPLC.CurSystemType = value;
            }
        }

        public string CurrentAsyncSN
        {
            get { return _mannualPLC.CurrentAsyncSN; }
            set
            {
                _mannualPLC.CurrentAsyncSN = value;
                _autoPLC.CurrentAsyncSN = value;
            }
        }

        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                _mannualPLC.IsValidAddr = value;
                _autoPLC.IsValidAddr = value;
                _customPLC.IsValidAddr = value;
                groupBox_Mode.Enabled = value;
                checkBox_EmergencyStop.Enabled = value;
                button_SyncTime.Enabled = value;
            }
        }

        /// <summary>
        /// 当前多功能卡的电源配置
        /// </summary>
        public FuncCardOperateInfo FuncCardInfo
        {
            get { return _funcCardInfo; }
            set { _funcCardInfo = value; }
        }

        /// <summary>
        /// 当前多功能卡
        /// </summary>
        public FuncCardConfigInfo ConfigInfo { get; set; }

        /// <summary>
        /// 从异步设备读到的当前多功能卡配置
        /// </summary>
        public FunCardInfo FunCardConfigInfo { get; set; }

        public UC_PowerManagement(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _mannualPLC = new UC_MannualPLC(serverProxy) { Dock = DockStyle.Fill, Parent = panel_Page };
            _autoPLC = new UC_AutoPLC(serverProxy) { Dock = DockStyle.Fill, Parent = panel_Page };
            _customPLC = new UC_CustomPLC(serverProxy) { Dock = DockStyle.Fill, Parent = panel_Page };
            _customPLC.CustomTableIsChangedEvent += info => CustomTableIsChangedEvent?.Invoke(info);
            _mannualPLC.ReadFuncCardListEvent += (sysData, list) => ReadFuncCardListEvent?.Invoke(sysData, list);
            _mannualPLC.CompleteReadFunCardEvent += info =>
            {
                FunCardConfigInfo = info;
                CompleteReadFunCardEvent?.Invoke(info);
            };
        }

        /// <summary>
        /// 按 FuncCardInfo 显示模式、跳线表和所选的页
        /// </summary>
        public void UpdateDisplay()
        {
            if (_funcCardInfo == null)
            {
                return;
            }
            _isUpdating = true;
            radioButton_Mannual.Checked = _funcCardInfo.CurPowerPageMode == PowerPageType.Mannual;
            radioButton_Auto.Checked = _funcCardInfo.CurPowerPageMode == PowerPageType.Auto;
            radioButton_Custom.Checked = _funcCardInfo.CurPowerPageMode == PowerPageType.Custom;
            checkBox_EmergencyStop.Checked = false;
            _isUpdating = false;
            _mannualPLC.FuncCardAddr = _funcCardInfo.AddrInfo;
            _autoPLC.FuncCardAddr = _funcCardInfo.AddrInfo;
            _customPLC.UpdatePLCCustomInfo(_funcCardInfo.CurPLCCustomOperInfo, _funcCardInfo.CurPLCNotes);
            ShowModePage(_funcCardInfo.CurPowerPageMode);
        }

        /// <summary>
        /// 各路电源类型（备注）显示到手动和定时页
        /// </summary>
        public void UpdatePowerTypeInfo()
        {
            if (_funcCardInfo == null)
            {
                return;
            }
            _mannualPLC.UpdatePowerNote(_funcCardInfo.CurPLCNotes);
            _autoPLC.UpdatePowerNote(_funcCardInfo.CurPLCNotes);
        }

        private void ShowModePage(PowerPageType mode)
        {
            _mannualPLC.Visible = mode == PowerPageType.Mannual;
            _autoPLC.Visible = mode == PowerPageType.Auto;
            _customPLC.Visible = mode == PowerPageType.Custom;
        }

        private void radioButton_Mode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (_isUpdating || !radio.Checked || _funcCardInfo == null)
            {
                return;
            }
            PowerPageType mode = radio == radioButton_Auto ? PowerPageType.Auto : (radio == radioButton_Custom ? PowerPageType.Custom : PowerPageType.Mannual);
            // 自定义跳线表由软件按时下发开关命令，卡上为手动模式
            PowerCtrlMode ctrlMode = mode == PowerPageType.Auto ? PowerCtrlMode.Auto : PowerCtrlMode.Mannual;
            FuncCardAddrInfo addr = _funcCardInfo.AddrInfo;
            PackageRequestWriteData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_SetPowerCtrlMode(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_SetFCPowerCtrlMode, false, ctrlMode, null, OperDataCompleteRequest)
                : TGProtocolParser.FuncCard_SetPowerCtrlMode(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_SetFCPowerCtrlMode, false, ctrlMode, null, OperDataCompleteRequest);
            SendWrite(request);
            _funcCardInfo.CurPowerPageMode = mode;
            if (mode == PowerPageType.Custom)
            {
                _funcCardInfo.CurPLCCustomOperInfo.IsEnable = true;
                CustomTableIsChangedEvent?.Invoke((PowerCustomOperInfo)_funcCardInfo.CurPLCCustomOperInfo.Clone());
            }
            ShowModePage(mode);
            PowerPageIsChangedEvent?.Invoke(addr, mode);
        }

        /// <summary>
        /// 编辑各路备注；与其他卡的备注重名时不保存
        /// </summary>
        private void button_Notes_Click(object sender, EventArgs e)
        {
            if (_funcCardInfo == null)
            {
                return;
            }
            Frm_CustomPLCNotice frm = new Frm_CustomPLCNotice();
            frm.CustomList = new List<string>(_funcCardInfo.CurPLCNotes.WayNote);
            Frm_FuncCardManagement.AdjusterFontObj.Attach(frm);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            PowerNoteInfo noteInfo = new PowerNoteInfo(_funcCardInfo.AddrInfo);
            for (int i = 0; i < noteInfo.WayNote.Length && i < frm.CustomList.Count; i++)
            {
                noteInfo.WayNote[i] = frm.CustomList[i] ?? "";
            }
            List<string> sameNames = JustSameRemarkName == null ? new List<string>() : JustSameRemarkName(noteInfo);
            if (sameNames.Count > 0)
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("SameRemarkName", "备注名称重复:");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg + string.Join(",", sameNames.ToArray()), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            _funcCardInfo.CurPLCNotes = noteInfo;
            PowerNoteIsChangedEvent?.Invoke(noteInfo);
            UpdatePowerTypeInfo();
            _customPLC.UpdatePLCCustomInfo(_funcCardInfo.CurPLCCustomOperInfo, noteInfo);
            PowerTypeIsChangedEvent?.Invoke(ConfigInfo);
        }

        /// <summary>
        /// 总电源急停（全部关断）或恢复
        /// </summary>
        private void checkBox_EmergencyStop_CheckedChanged(object sender, EventArgs e)
        {
            if (_isUpdating || _funcCardInfo == null)
            {
                return;
            }
            bool isStop = checkBox_EmergencyStop.Checked;
            PowerOperateType operType = isStop ? PowerOperateType.PowerDown : PowerOperateType.PowerUp;
            FuncCardAddrInfo addr = _funcCardInfo.AddrInfo;
            PackageRequestWriteData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_SetPowerPortCtrlTotal(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_ReadFCTotalCtrl, false, operType, null, OperDataCompleteRequest)
                : TGProtocolParser.FuncCard_SetPowerPortCtrlTotal(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_ReadFCTotalCtrl, false, operType, null, OperDataCompleteRequest);
            SendWrite(request);
            if (isStop)
            {
                _isUpdating = true;
                radioButton_Mannual.Checked = true;
                _isUpdating = false;
                ShowModePage(PowerPageType.Mannual);
            }
            PowerTotalCtrlEvent?.Invoke(addr, isStop);
        }

        /// <summary>
        /// 多功能卡时间校为电脑时间
        /// </summary>
        private void button_SyncTime_Click(object sender, EventArgs e)
        {
            if (_funcCardInfo == null)
            {
                return;
            }
            FuncCardAddrInfo addr = _funcCardInfo.AddrInfo;
            PackageRequestWriteData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_SetTimeOnFuncCard(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_SetFCTime, false, DateTime.Now, null, OperDataCompleteRequest)
                : TGProtocolParser.FuncCard_SetTimeOnFuncCard(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_SetFCTime, false, DateTime.Now, null, OperDataCompleteRequest);
            SendWrite(request);
        }

        private void SendWrite(PackageRequestWriteData request)
        {
            if (_serverProxy == null || !_serverProxy.SendRequestWriteData(request))
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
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
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, Frm_FuncCardManagement.ProtocalLangParser.GetPackageResultInfo(e.Request), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.groupBox_Mode = new GroupBox();
            this.radioButton_Mannual = new RadioButton();
            this.radioButton_Auto = new RadioButton();
            this.radioButton_Custom = new RadioButton();
            this.button_Notes = new Button();
            this.checkBox_EmergencyStop = new CheckBox();
            this.button_SyncTime = new Button();
            this.panel_Page = new Panel();
            this.SuspendLayout();
            this.groupBox_Mode.Dock = DockStyle.Top;
            this.groupBox_Mode.Height = 56;
            this.groupBox_Mode.Name = "groupBox_Mode";
            this.groupBox_Mode.Text = "控制模式";
            RadioButton[] radios = { radioButton_Mannual, radioButton_Auto, radioButton_Custom };
            string[] radioNames = { "radioButton_Mannual", "radioButton_Auto", "radioButton_Custom" };
            string[] radioTexts = { "手动", "定时", "自定义" };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].Location = new Point(12 + 90 * i, 22);
                radios[i].Name = radioNames[i];
                radios[i].Size = new Size(85, 22);
                radios[i].Text = radioTexts[i];
                radios[i].CheckedChanged += new EventHandler(this.radioButton_Mode_CheckedChanged);
                this.groupBox_Mode.Controls.Add(radios[i]);
            }
            this.button_Notes.Location = new Point(290, 19);
            this.button_Notes.Name = "button_Notes";
            this.button_Notes.Size = new Size(75, 25);
            this.button_Notes.Text = "备注";
            this.button_Notes.Click += new EventHandler(this.button_Notes_Click);
            this.checkBox_EmergencyStop.Location = new Point(375, 22);
            this.checkBox_EmergencyStop.Name = "checkBox_EmergencyStop";
            this.checkBox_EmergencyStop.Size = new Size(90, 22);
            this.checkBox_EmergencyStop.Text = "急停";
            this.checkBox_EmergencyStop.CheckedChanged += new EventHandler(this.checkBox_EmergencyStop_CheckedChanged);
            this.button_SyncTime.Location = new Point(470, 19);
            this.button_SyncTime.Name = "button_SyncTime";
            this.button_SyncTime.Size = new Size(75, 25);
            this.button_SyncTime.Text = "校时";
            this.button_SyncTime.Click += new EventHandler(this.button_SyncTime_Click);
            this.groupBox_Mode.Controls.Add(this.button_Notes);
            this.groupBox_Mode.Controls.Add(this.checkBox_EmergencyStop);
            this.groupBox_Mode.Controls.Add(this.button_SyncTime);
            this.panel_Page.Dock = DockStyle.Fill;
            this.panel_Page.Name = "panel_Page";
            this.Controls.Add(this.panel_Page);
            this.Controls.Add(this.groupBox_Mode);
            this.Name = "UC_PowerManagement";
            this.Size = new Size(600, 420);
            this.ResumeLayout(false);
        }

        private GroupBox groupBox_Mode;
        private RadioButton radioButton_Mannual;
        private RadioButton radioButton_Auto;
        private RadioButton radioButton_Custom;
        private Button button_Notes;
        private CheckBox checkBox_EmergencyStop;
        private Button button_SyncTime;
        private Panel panel_Page;
    }
}
