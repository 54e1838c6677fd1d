using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
    /// 手动电源控制页：每路电源一行（路号和备注、开、关），“读取状态”读回各路当前开关状态；
    /// 异步设备（CurSystemType 为 Asynchronous）可“读取配置”，把设备上的多功能卡配置读回来。
    /// </summary>
    public class UC_MannualPLC : UserControl
    {
        private LCTServerMessageProxy _serverProxy = null;
        private FuncCardAddrInfo _funCardAddr = new FuncCardAddrInfo();
        private bool _isValidAddr = false;
        private Label[] _wayLabels;
        private Label[] _stateLabels;
        private Button[] _onButtons;
        private Button[] _offButtons;
        private FuncCardSysData _sysData = null;
        private List<CommPortHWInfo> _curAllCommPortInfoList = new List<CommPortHWInfo>();

        /// <summary>
        /// 读回设备上的多功能卡配置：更新后的电源配置和读到的全部卡
        /// </summary>
        public event Action<FuncCardSysData, List<FunCardInfo>> ReadFuncCardListEvent;
        /// <summary>
        /// 读回的配置中当前多功能卡的那一项
        /// </summary>
        public event CompleteReadFunCardEventHandler CompleteReadFunCardEvent;

        public int ComIndex { get; set; }
        public string ComName { get; set; }
        public Nova.Lct.Framework.Common.SystemType CurSystemType { get; set; } = Nova.Lct.Framework.Common.SystemType.Synchronous;
        public string CurrentAsyncSN { get; set; } = "";

        public bool IsValidAddr
        {
            get { return _isValidAddr; }
            set
            {
                _isValidAddr = value;
                foreach (Button button in _onButtons.Concat(_offButtons))
                {
                    button.Enabled = value;
                }
                button_ReadState.Enabled = value;
            }
        }

        public FuncCardAddrInfo FuncCardAddr
        {
            get { return _funCardAddr; }
            set { _funCardAddr = value; }
        }

        public UC_MannualPLC(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
        }

        /// <summary>
        /// 各路的备注显示在路号后
        /// </summary>
        public void UpdatePowerNote(PowerNoteInfo noteInfo)
        {
            for (int i = 0; i < _wayLabels.Length; i++)
            {
                string note = (noteInfo != null && noteInfo.WayNote != null && i < noteInfo.WayNote.Length) ? noteInfo.WayNote[i] : "";
                _wayLabels[i].Text = StaticValueInfo.WayName + (i + 1).ToString() + (string.IsNullOrEmpty(note) ? "" : "(" + note + ")");
                _stateLabels[i].Text = "";
            }
        }

        public void FuncCardList(FuncCardSysData sysData, List<CommPortHWInfo> curAllCommPortInfoList)
        {
            _sysData = sysData;
            _curAllCommPortInfoList = curAllCommPortInfoList;
        }

        public void UpdateFunCardInfoAllList(List<CommPortHWInfo> curAllCommPortInfoList)
        {
            _curAllCommPortInfoList = curAllCommPortInfoList;
        }

        private void PowerButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int wayIndex = (int)button.Tag;
            bool isOn = Array.IndexOf(_onButtons, button) >= 0;
            PowerOperateType operType = isOn ? PowerOperateType.PowerUp : PowerOperateType.PowerDown;
            string tag = StaticTag.MannualPowerPage_SetFCPowerOperCtrl[isOn ? 0 : 1];
            FuncCardAddrInfo addr = _funCardAddr;
            PackageRequestWriteData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_SetPowerPortCtrl(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, tag, false, wayIndex, operType, null, OperDataCompleteRequest)
                : TGProtocolParser.FuncCard_SetPowerPortCtrl(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, tag, false, wayIndex, operType, null, OperDataCompleteRequest);
            if (_serverProxy == null || !_serverProxy.SendRequestWriteData(request))
            {
                ShowFailed(Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!"));
            }
            else
            {
                _stateLabels[wayIndex].Text = "";
            }
        }

        private void button_ReadState_Click(object sender, EventArgs e)
        {
            FuncCardAddrInfo addr = _funCardAddr;
            PackageRequestReadData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_ReadAllPowerPortCtrl(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_ReadFCAllPowerCurStatus, null, OperDataCompleteRequest)
                : TGProtocolParser.FuncCard_ReadAllPowerPortCtrl(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.PowerManagePage_ReadFCAllPowerCurStatus, null, OperDataCompleteRequest);
            if (_serverProxy == null || !_serverProxy.SendRequestReadData(request))
            {
                ShowFailed(Frm_FuncCardManagement.GetLangControlText("SendDataFailed", "发送数据失败!"));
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
            List<PowerOperateType> states;
            if (e.Request.Tag == StaticTag.PowerManagePage_ReadFCAllPowerCurStatus && TGProtocolParser.FuncCard_ParseAllPowerPortCtrl((PackageRequestReadData)e.Request, out states))
            {
                for (int i = 0; i < states.Count && i < _stateLabels.Length; i++)
                {
                    _stateLabels[i].Text = states[i] == PowerOperateType.PowerUp ? _onButtons[i].Text : _offButtons[i].Text;
                }
            }
        }

        /// <summary>
        /// 读异步设备上的多功能卡配置
        /// </summary>
        private void button_ReadConfig_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurrentAsyncSN))
            {
                ShowFailed(Frm_FuncCardManagement.GetLangControlText("ReadFunCardConfigFailed", "读取失败!"));
                return;
            }
            AsyncSetFunCardConfig.GetFunCardConfig(CurrentAsyncSN, CompleteReadFunCardConfig);
        }

        private void CompleteReadFunCardConfig(GetFunCardConfigResult result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<GetFunCardConfigResult>(CompleteReadFunCardConfig), result);
                return;
            }
            if (result == null || !result.IsSucess || result.FunCardList == null || result.FunCardList.FunCardList == null)
            {
                ShowFailed(Frm_FuncCardManagement.GetLangControlText("ReadFunCardConfigFailed", "读取失败!"));
                return;
            }
            List<FunCardInfo> cardList = result.FunCardList.FunCardList;
            if (_sysData != null)
            {
                // 读回的各路电源类型（即备注）写回同一串口、同一网口和连接序号的卡的电源配置
                foreach (FuncCardOperateInfo operInfo in _sysData.PowerConfigInfo.Where(x => x.AddrInfo.PortName == ComName))
                {
                    FunCardInfo card = cardList.FirstOrDefault(x => x.PortIndex == operInfo.AddrInfo.PortAddr && x.ConnectIndex == operInfo.AddrInfo.FuncCardAddr);
                    if (card == null || card.PowerBeanList == null)
                    {
                        continue;
                    }
                    foreach (PowerBeanInfo bean in card.PowerBeanList)
                    {
                        if (bean.PowerIndex >= 0 && bean.PowerIndex < operInfo.CurPLCNotes.WayNote.Length)
                        {
                            operInfo.CurPLCNotes.WayNote[bean.PowerIndex] = bean.PowerType ?? "";
                        }
                    }
                }
            }
            FunCardInfo curCard = cardList.FirstOrDefault(x => x.PortIndex == _funCardAddr.PortAddr && x.ConnectIndex == _funCardAddr.FuncCardAddr);
            if (curCard != null && CompleteReadFunCardEvent != null)
            {
                CompleteReadFunCardEvent(curCard);
            }
            if (ReadFuncCardListEvent != null)
            {
                ReadFuncCardListEvent(_sysData, cardList);
            }
        }

        private void ShowFailed(string text)
        {
            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        private void InitializeComponent()
        {
            int wayCnt = StaticValueInfo.POWERCNT;
            _wayLabels = new Label[wayCnt];
            _stateLabels = new Label[wayCnt];
            _onButtons = new Button[wayCnt];
            _offButtons = new Button[wayCnt];
            this.SuspendLayout();
            for (int i = 0; i < wayCnt; i++)
            {
                int top = 12 + i * 32;
                _wayLabels[i] = new Label() { Name = "label_Way" + i, Location = new Point(12, top + 4), Size = new Size(200, 20), Text = StaticValueInfo.WayName + (i + 1).ToString() };
                _onButtons[i] = new Button() { Name = "button_On" + i, Location = new Point(220, top), Size = new Size(75, 25), Text = "开", Tag = i };
                _offButtons[i] = new Button() { Name = "button_Off" + i, Location = new Point(305, top), Size = new Size(75, 25), Text = "关", Tag = i };
                _stateLabels[i] = new Label() { Name = "label_State" + i, Location = new Point(390, top + 4), Size = new Size(80, 20) };
                _onButtons[i].Click += new EventHandler(PowerButton_Click);
                _offButtons[i].Click += new EventHandler(PowerButton_Click);
                this.Controls.AddRange(new System.Windows.Forms.Control[] { _wayLabels[i], _onButtons[i], _offButtons[i], _stateLabels[i] });
            }
            this.button_ReadState = new Button() { Name = "button_ReadState", Location = new Point(220, 12 + wayCnt * 32), Size = new Size(160, 25), Text = "读取状态" };
            this.button_ReadState.Click += new EventHandler(button_ReadState_Click);
            this.button_ReadConfig = new Button() { Name = "button_ReadConfig", Location = new Point(390, 12 + wayCnt * 32), Size = new Size(120, 25), Text = "读取配置" };
            this.button_ReadConfig.Click += new EventHandler(button_ReadConfig_Click);
            this.Controls.Add(this.button_ReadState);
            this.Controls.Add(this.button_ReadConfig);
            this.Name = "UC_MannualPLC";
            this.Size = new Size(560, 320);
            this.ResumeLayout(false);
        }

        private Button button_ReadState;
        private Button button_ReadConfig;
    }
}
