/*
 * Hosts six page controls for managing function cards in one panel and swaps between them from the
 * left toolbar. On load it subscribes to server proxy events and builds every page. It then either
 * locks the form into demo mode or rebuilds the address tree and starts a hardware handshake. Each
 * page switch resolves _curFuncCardAddr through GetIndexInfoByAddr into _curAllCommPortInfoList,
 * where a card sits either directly under a comm port or under comm, sender and port. The add-card
 * menus compute _addAddrIndex and _addFuncCardAddr, set _handShakeType to AddFuncCard and call
 * HandShakeToHW, so the handshake runs with those fields already filled. ReadFuncCardListEvent
 * merges device types from a card list read by the power page into the stored config and saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using Newtonsoft.Json;
using Nova.Lct.Framework.Common;

namespace Nova.FuncCard.UI
{
    public partial class Frm_FuncCardManagement : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// Order matters here: pages must exist before the demo or handshake branch, which hides
        /// pages or refreshes the display, and before the page buttons use them.
        /// </summary>
        private void Frm_FuncCardManagement_Load(object sender, EventArgs e)
        {

            // Status label and progress bar start hidden.
            toolStripStatus.Visible = false;
            toolStripProgressBar.Visible = false;

            // Proxy events are hooked only when a proxy exists, but the pages below are built with
            // _serverProxy either way.
            if (_serverProxy != null)
            {
                _serverProxy.EquipmentChangeEvent += new EventHandler(Server_EquipmentChangeEvent);
                _serverProxy.BroadcastBeginRequestEvent += new Nova.Message.Common.BeginPackageRequestEventHandler(Server_BroadcastBeginRequestEvent);
                _serverProxy.BroadcastRecvedReplyEvent += new Nova.Message.Common.CompletePackageRequestEventHandler(Server_BroadcastRecvedReplyEvent);
                _serverProxy.NotifyRegisterErrEvent += new SyveTra.Message.Client.NotifyRegisterErrEventHandler(ServerProxy_NotifyRegisterErrEvent);
            }


            // The power page reports edits, mode, note, type and read results back through these
            // handlers. JustSameRemarkName lets it ask the form which remarks clash with a given
            // note.
            _powerManage = new UC_PowerManagement(_serverProxy);
            _powerManage.Parent = doubleBufferPanel_OperateUC;
            _powerManage.Dock = DockStyle.Fill;
            _powerManage.CustomTableIsChangedEvent += new CustomPowerIsEdit(PowerCustomIsChangedEvent);
            _powerManage.PowerPageIsChangedEvent += new PowerCtrlModeIsChanged(PowerPageIsChangedEvent);
            _powerManage.PowerNoteIsChangedEvent += new SetFuncCardNoteDelegate(PowerManage_PowerNoteIsChangedEvent);
            _powerManage.PowerTotalCtrlEvent += new PowerTotalCtrlStatusEventHandler(PowerTotalCtrlEvent);
            _powerManage.CompleteReadFunCardEvent += new CompleteReadFunCardEventHandler(CompleteReadFunCardConfig);
            _powerManage.PowerTypeIsChangedEvent += new PowerTypeIsChanged(PowerTypeChangedEvent);
            _powerManage.ReadFuncCardListEvent += new Action<FuncCardSysData, List<FunCardInfo>>(ReadFuncCardListEvent);
            _powerManage.JustSameRemarkName = new Func<PowerNoteInfo, List<string>>(JustSameRemarkName);
            _powerManage.CurSystemType = CurSystemType;
            _powerManage.CurrentAsyncSN = CurrentAsyncSN;
            // CurSystemType and CurrentAsyncSN are assigned before UpdateOutDeviceInfo, so that
            // refresh runs with them in place.
            _outDeviceConfig = new UC_OutDeviceSetting(_serverProxy);
            _outDeviceConfig.Parent = doubleBufferPanel_OperateUC;
            _outDeviceConfig.Dock = DockStyle.Fill;
            _outDeviceConfig.CuOutDeviceIsChangedEvent += new OutDeviceIsChanged(OutDeviceConfig_SaveOutDeviceEvent);
            _outDeviceConfig.CurSystemType = CurSystemType;
            _outDeviceConfig.CurrentAsyncSN= CurrentAsyncSN;
            _outDeviceConfig.UpdateOutDeviceInfo();

            // The monitor page can ask the form to change power and fan counts.
            _monitorInfo = new UC_MonitorInfo(_serverProxy);
            _monitorInfo.Parent = doubleBufferPanel_OperateUC;
            _monitorInfo.Dock = DockStyle.Fill;
            _monitorInfo.ModifyPowerAndFanCntEvent += new ModifyPowerAndFanCntDel(MonitorInfo_ModifyPowerAndFanCntEvent);
            // The program-load page signals reply, start, end and refresh back to the form.
            // Refresh start stops the process timer.
            _loadProgram = new UC_LoadProgram(_serverProxy);
            _loadProgram.Parent = doubleBufferPanel_OperateUC;
            _loadProgram.Dock = DockStyle.Fill;
            _loadProgram.ProPathIsChangedEvent += new ProgramPathIsChangedDel(LoadProgram_ProPathIsChangedEvent);
            _loadProgram.ServerReplyComplete += new EventHandler(LoadProgram_ServerReplyComplete);
            _loadProgram.BeginLoadProgramEvent += new EventHandler(LoadProgram_BeginLoadProgramEvent);
            _loadProgram.CompleteLoadProgram += new EventHandler(LoadProgram_CompleteLoadProgram);
            _loadProgram.BeginReFreshEvent += new EventHandler(_loadProgram_BeginReFreshEvent);
            // The audio and power on/off pages get no event wiring here and are driven only by the
            // toolbar handlers.
            _audioFrequency = new UC_AudioFrequency(_serverProxy);
            _audioFrequency.Parent = doubleBufferPanel_OperateUC;
            _audioFrequency.Dock = DockStyle.Fill;

            _powerOnOff = new UC_PowerOnOff(_serverProxy);
            _powerOnOff.Parent = doubleBufferPanel_OperateUC;
            _powerOnOff.Dock = DockStyle.Fill;

            // Power management is the default page type.
            _curOperType = OperPageType.PowerManage;
            // When DetectServerIsInvalid returns false the form runs as a demo: the whole layout
            // is disabled, the title gets DemoStr appended and every page is hidden.
            if (SaticFunction.DetectServerIsInvalid(_serverProxy) == false)
            {
                tableLayoutPanel_Main.Enabled = false;
                this.Text = StaticValueInfo.FrmFuncCardManagementText + Frm_FuncCardManagement.DemoStr;
                VisibleAllPages(false);
            }
            else
            {
                // The layout is re-enabled only when no program load is in progress, so an ongoing
                // load keeps the controls locked.
                if (!_isLoadProgram)
                {
                    tableLayoutPanel_Main.Enabled = true;
                }
                this.Text = StaticValueInfo.FrmFuncCardManagementText;
                // The handshake started below runs with type UpdateInfo, unlike the AddFuncCard
                // type the add menus use. Previously failed addresses are cleared first so only
                // the new attempt's failures are recorded.
                _handShakeType = HandShakeType.UpdateInfo;
                _connectFaiedAddrInfo.Clear();
                AddAllNodes();
                InitDisplay(true);
                HandShakeToHW();
            }
            // The custom power thread starts in both the demo and the connected branch.
            StartCustomPowerThread(); //开启跳线表线程
            // Language text is applied after all pages exist, so their controls are translated
            // too.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);

            // Marks the first timer pass and starts the periodic log-cleanup and notice timer with
            // its configured period.
            _isFirstInDetectTimer = true;
            timer_DeleteLogAndNoticeFC.Interval = StaticValueInfo.NoticeAdditionFCPeriod;
            timer_DeleteLogAndNoticeFC.Enabled = true;
            _frmIsLoaded = true;
            // The setting is read twice. The empty-string test keeps Convert.ToInt16 from parsing
            // an empty value. A value of "1" shows the button, while "0" or an empty setting
            // leaves it hidden.
            if (Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureHumidityMonitoring") != "" && Convert.ToInt16(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureHumidityMonitoring")) == 1)
            {
                toolStripButton_monitor.Visible = true;//温度湿度
            }

        }
        /// <summary>
        /// A refresh beginning on the program-load page stops the process timer.
        /// </summary>
        private void _loadProgram_BeginReFreshEvent(object sender, EventArgs e) 
        {
            EnableProcessTimer(false);
        }

        /// <summary>
        /// Only the comm port holding the current card is walked, but every sender, port and card
        /// under it is visited. SysData is replaced and saved first, and the full read list is kept
        /// in _funCardInfoAllListAdd.
        /// </summary>
        private void ReadFuncCardListEvent(FuncCardSysData funcCardSysData, List<FunCardInfo> funCardList) 
        {
            SysData = funcCardSysData;           
            SaveSysData();
            _funCardInfoAllListAdd = funCardList;
            IndexInfo ind = GetIndexInfoByAddr(_curFuncCardAddr);
            // Sender positions are counted from SenderAddrList but used to index SenderInfoList,
            // so the two lists are used in parallel by position.
            List<int> senderCountList = _curAllCommPortInfoList[ind.ComIndex].SenderAddrList;
            for (int senderIndex = 0; senderIndex < senderCountList.Count; senderIndex++)
            {
                List<int> portAddrList = _curAllCommPortInfoList[ind.ComIndex].SenderInfoList[senderIndex].PortAddrList;

                for (int portIndex = 0; portIndex < portAddrList.Count; portIndex++)
                {
                    // _funcCardList is reassigned for each port and afterwards refers to the last
                    // port's list.
                    _funcCardList = _curAllCommPortInfoList[ind.ComIndex].SenderInfoList[senderIndex].PorInfoList[portIndex].FuncCardList;
                    foreach (FuncCardConfigInfo funcCardConfigInfo in _funcCardList)
                    {
                        // A read entry matches a card when its PortIndex equals the card's
                        // PortAddr and its ConnectIndex equals the card's FuncCardAddr. The first
                        // match wins, and cards with no match keep their existing DeviceTypeList.
                        var FCinf = funCardList.FirstOrDefault(x => x.PortIndex == funcCardConfigInfo.AddrInfo.PortAddr && x.ConnectIndex == funcCardConfigInfo.AddrInfo.FuncCardAddr);
                        if (FCinf != null)
                        {
                            List<SyveTra.GigabitSystem.Common.OutDeviceType> curDeviceType = new List<SyveTra.GigabitSystem.Common.OutDeviceType>();
                            // A null device list leaves curDeviceType empty, so a matched card
                            // with no devices gets an empty DeviceTypeList.
                            if(FCinf.ExDeviceBeanList != null)
                            {
                                for (int i = 0; i < FCinf.ExDeviceBeanList.Count; i++)
                                {
                                    curDeviceType.Add((SyveTra.GigabitSystem.Common.OutDeviceType)FCinf.ExDeviceBeanList[i].DeviceType);
                                }
                            }

                            // Exactly four read devices are padded with two entries of value 255
                            // to make six. For example, four devices give a six-item list ending
                            // in 255, 255, while three or five devices are stored unchanged.
                            if (curDeviceType.Count == 4)
                            {
                                curDeviceType.Add((SyveTra.GigabitSystem.Common.OutDeviceType)255);
                                curDeviceType.Add((SyveTra.GigabitSystem.Common.OutDeviceType)255);
                            }
                            funcCardConfigInfo.DeviceTypeList = curDeviceType;
                        }
                    }
                    // Every card of the port is added to the config file, matched or not, and the
                    // file is written once after the loop.
                    for (int i = 0; i < _funcCardList.Count; i++)
                    {
                        _fcConfigFile.AddFuncCard(_funcCardList[i]);
                    }
                }
            }
            SaveFCConfigToFile();
        }

        #region 左侧按钮事件响应
        /// <summary>
        /// 电源管理页面的显示
        /// </summary>
        private void toolStripButton_PowerManage_Click(object sender, EventArgs e)
        {
            // Button check states and _curOperType are updated before the notice test, so the
            // chosen tab shows as selected even when the page is not switched.
            _curOperType = OperPageType.PowerManage;
            this.toolStripButton_PowerManage.Checked = true;
            this.toolStripButton_PeripheralSetting.Checked = false;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            this.toolStripButton_monitor.Checked = false;
            // While the selection notice is visible, nothing else happens and the current page
            // stays.
            if (groupBox_SelectNotice.Visible == true)
            {
                return;
            }
            _powerManage.IsValidAddr = _isSelectedPageValid;
            // AddrList and PowerConfigInfo are parallel lists, so the address position gives the
            // stored power settings.
            if (SysData.AddrList.Contains(_curFuncCardAddr))
            {
                int index = SysData.AddrList.IndexOf(_curFuncCardAddr);
                _powerManage.FuncCardInfo = SysData.PowerConfigInfo[index];
            }
            else
            {
                // An unknown address gets default manual-mode power info. It is registered through
                // AddOneFuncCardSysData, so the next visit finds it in SysData.
                SyveTra.GigabitSystem.Common.FuncCardOperateInfo funcCardInfo = new SyveTra.GigabitSystem.Common.FuncCardOperateInfo(_curFuncCardAddr);
                funcCardInfo.AddrInfo = _curFuncCardAddr;
                funcCardInfo.CurPLCCustomOperInfo = new SyveTra.GigabitSystem.Common.PowerCustomOperInfo(_curFuncCardAddr);
                funcCardInfo.CurPowerPageMode = SyveTra.GigabitSystem.Common.PowerPageType.Mannual;
                funcCardInfo.CurPLCNotes = new SyveTra.GigabitSystem.Common.PowerNoteInfo(_curFuncCardAddr);
                AddOneFuncCardSysData(_curFuncCardAddr, _curFuncCardName, funcCardInfo.CurPLCCustomOperInfo, SyveTra.GigabitSystem.Common.PowerPageType.Mannual, funcCardInfo.CurPLCNotes);
                _powerManage.FuncCardInfo = funcCardInfo;
            }

            // A direct-connect comm port keeps cards in FuncCardOfCommPortList. Otherwise the card
            // is reached through sender, port and card positions.
            IndexInfo ind = GetIndexInfoByAddr(_curFuncCardAddr);
            if (_curAllCommPortInfoList[ind.ComIndex].IsDirectConnect)
            {
                _powerManage.ConfigInfo = _curAllCommPortInfoList[ind.ComIndex].FuncCardOfCommPortList[ind.FuncCardIndex];
            }
            else
            {
                _powerManage.ConfigInfo = _curAllCommPortInfoList[ind.ComIndex].SenderInfoList[ind.SenderIndex].PorInfoList[ind.PortIndex].FuncCardList[ind.FuncCardIndex];
            }
            // The display and power type are refreshed before FunCardConfigInfo is handed over,
            // then only the power page is shown.
            _powerManage.UpdateDisplay();
            _powerManage.UpdatePowerTypeInfo();
            _powerManage.FunCardConfigInfo = this.FunCardConfigInfo;
            _powerManage.Show();
            _outDeviceConfig.Hide();
            _monitorInfo.Hide();
            _loadProgram.Hide();
            _audioFrequency.Hide();
            _powerOnOff.Hide();
        }

        /// <summary>
        /// 外设管理页面的显示
        /// </summary>
        private void toolStripButton_PeripheralSetting_Click(object sender, EventArgs e)
        {
            // Unlike the power and monitor handlers, this one loads function card info from file
            // before the notice test, so the file is read even when the page does not switch.
            _curOperType = OperPageType.Peripharals;
            this.toolStripButton_PowerManage.Checked = false;
            this.toolStripButton_PeripheralSetting.Checked = true;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            this.toolStripButton_monitor.Checked = false;
            GetFuncCardInfoFromFile();
            if (groupBox_SelectNotice.Visible == true)
            {
                return;
            }

            // The config lookup follows the same direct-connect or sender/port/card rule as the
            // power page.
            _outDeviceConfig.IsValidAddr = _isSelectedPageValid;
            IndexInfo ind = GetIndexInfoByAddr(_curFuncCardAddr);
            if (_curAllCommPortInfoList[ind.ComIndex].IsDirectConnect)
            {
                _outDeviceConfig.ConfigInfo = _curAllCommPortInfoList[ind.ComIndex].FuncCardOfCommPortList[ind.FuncCardIndex];
            }
            else
            {
                _outDeviceConfig.ConfigInfo = _curAllCommPortInfoList[ind.ComIndex].SenderInfoList[ind.SenderIndex].PorInfoList[ind.PortIndex].FuncCardList[ind.FuncCardIndex];
            }


            // Device info read from a card is pushed to this page once. _isReadConfig is cleared
            // whether or not the device list had entries, and an empty list pushes nothing.
            if (_isReadConfig && _outDeviceConfig != null)
            {
                if (_funCardConfigInfo.ExDeviceBeanList.Count > 0)
                {
                    _outDeviceConfig.UpdateDeviceInfo(_funCardConfigInfo.ExDeviceBeanList);
                }

                _isReadConfig = false;
            }
            // The peripheral page shares the power page's function card config.
            if (_outDeviceConfig != null && _powerManage != null)
            {
                _outDeviceConfig.FunCardConfigInfo = _powerManage.FunCardConfigInfo;
            }


            // Both manual and automatic PLC controls get the current comm position and comName
            // while the manual one exists.
            if (_powerManage != null && _powerManage._mannualPLC != null)
            {
                _powerManage._mannualPLC.ComIndex = ind.ComIndex;
                _powerManage._autoPLC.ComIndex = ind.ComIndex;

                _powerManage._mannualPLC.ComName = comName;
                _powerManage._autoPLC.ComName = comName;
            }

            _outDeviceConfig.Show();
            _monitorInfo.Hide();
            _powerManage.Hide();
            _loadProgram.Hide();
            _audioFrequency.Hide();
            _powerOnOff.Hide();
        }


        /// <summary>
        /// 监控信息页面的显示
        /// </summary>
        private void toolStripButton_MonitorData_Click(object sender, EventArgs e)
        {
            // Same switch pattern as the power page, but the monitor page receives only the
            // validity flag and the card config.
            _curOperType = OperPageType.MonitorData;
            this.toolStripButton_PowerManage.Checked = false;
            this.toolStripButton_PeripheralSetting.Checked = false;
            this.toolStripButton_MonitorData.Checked = true;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            this.toolStripButton_monitor.Checked = false;
            if (groupBox_SelectNotice.Visible == true)
            {
                return;
            }

            _monitorInfo.IsValidAddr = _isSelectedPageValid;
            IndexInfo ind = GetIndexInfoByAddr(_curFuncCardAddr);
            if (_curAllCommPortInfoList[ind.ComIndex].IsDirectConnect)
            {
                _monitorInfo.CurCardConfigInfo = _curAllCommPortInfoList[ind.ComIndex].FuncCardOfCommPortList[ind.FuncCardIndex];
            }
            else
            {
                _monitorInfo.CurCardConfigInfo = _curAllCommPortInfoList[ind.ComIndex].SenderInfoList[ind.SenderIndex].PorInfoList[ind.PortIndex].FuncCardList[ind.FuncCardIndex];
            }
            _monitorInfo.Show();
            _outDeviceConfig.Hide();
            _powerManage.Hide();
            _loadProgram.Hide();
            _audioFrequency.Hide();
            _powerOnOff.Hide();
        }


        /// <summary>
        /// There is no notice test here: the notice box is hidden instead, so this page always
        /// opens.
        /// </summary>
        private void toolStripButton_LoadProgram_Click(object sender, EventArgs e)
        {
            _curOperType = OperPageType.LoadProgram;
            this.toolStripButton_LoadProgram.Checked = true;
            this.toolStripButton_PowerManage.Checked = false;
            this.toolStripButton_PeripheralSetting.Checked = false;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            this.groupBox_SelectNotice.Visible = false;
            this.toolStripButton_monitor.Checked = false;
            _loadProgram.IsValidAddr = _isSelectedPageValid;
            // The program-load page gets all comm ports, the full port tree, the failed addresses
            // and the current card, so it can work beyond the selected card.
            _loadProgram.SetAllAddrInfo(_curAllCommPortList, _curAllCommPortInfoList, _connectFaiedAddrInfo, _curFuncCardAddr);
            // The program path is restored from SysData only when SysData is set.
            if (SysData != null)
            {
                _loadProgram.ProgramPath = SysData.PrograPath;
            }

            _loadProgram.Show();
            _monitorInfo.Hide();
            _outDeviceConfig.Hide();
            _powerManage.Hide();
            _audioFrequency.Hide();
            _powerOnOff.Hide();
            groupBox_SelectNotice.Visible = false;

        }

        /// <summary>
        /// Like the program-load page, the audio page always opens and hides the notice. It takes
        /// only the current address and validity flag.
        /// </summary>
        private void toolStripButton_AudioManagement_Click(object sender, EventArgs e)
        {
            _curOperType = OperPageType.AudioManagement;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_PowerManage.Checked = false;
            this.toolStripButton_PeripheralSetting.Checked = false;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_AudioManagement.Checked = true;
            this.groupBox_SelectNotice.Visible = false;
            this.toolStripButton_monitor.Checked = false;
            _audioFrequency.UpdateCurFCInfo(_curFuncCardAddr, _isSelectedPageValid);
            _audioFrequency.Show();

            _loadProgram.Hide();
            _monitorInfo.Hide();

            _outDeviceConfig.Hide();
            _powerManage.Hide();
            _powerOnOff.Hide();
        }



        #endregion


        /// <summary>
        /// 添加一个和串口关联的多功能卡
        /// </summary>
        private void ToolStripMenuItem_AddFCForCommContext_Click(object sender, EventArgs e)
        {
            // Candidate ports are those not yet listed in _curAllCommPortList, whose module id
            // maps to a function card and that report at least one device. _portNameTempList skips
            // duplicates.
            _commInfoForAddFC.Clear();
            UInt16 moduldId = 0;
            int numberOfEquipment = 0;
            _portNameTempList.Clear();
            foreach (string portName in this._serverProxy.EquipmentTable.Keys)
            {
                moduldId = this._serverProxy.EquipmentTable[portName].ModuleID;
                numberOfEquipment = this._serverProxy.EquipmentTable[portName].EquipTypeCount;
                if (!_curAllCommPortList.Contains(portName) && (int)SyveTra.GigabitSystem.Common.CustomTransform.ModelIdToNSCarType(moduldId) == (int)SyveTra.GigabitSystem.Common.NSCardType.FunctionCard && numberOfEquipment > 0)
                {
                    if (!_portNameTempList.Contains(portName))
                    {
                        _portNameTempList.Add(portName);
                    }
                }
            }
            // With no candidate port, a top-most message is shown and nothing is added.
            if (_portNameTempList == null || _portNameTempList.Count <= 0)
            {
                string message = GetLangControlText("NoNewComWithFuncCard", "当前不存在新增且直接连接多功能卡的串口,无法添加!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, message, "", MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Hand);
            }
            else
            {
                // The dialog opens with the last added name and address as defaults, and
                // JustSameName lets it check names and addresses against existing cards.
                Frm_AddCommFuncCard _frmAddCommFuncCard = new Frm_AddCommFuncCard(true, _addFuncCardName, _addFuncCardAddr, _portNameTempList);
                _frmAddCommFuncCard.JustSameName = null;
                _frmAddCommFuncCard.JustSameName = new Func<FuncCardAddrInfo, string, bool, bool>(JustSameName);
                if (_frmAddCommFuncCard.ShowDialog() == DialogResult.OK)
                {
                    // A new comm port is appended, so its position equals the current port count.
                    // For example, with two known ports ComIndex becomes 2 and all inner positions
                    // are 0.
                    _addAddrIndex.ComIndex = _curAllCommPortList.Count;
                    _addAddrIndex.SenderIndex = 0;
                    _addAddrIndex.PortIndex = 0;
                    _addAddrIndex.FuncCardIndex = 0;

                    _addFCType = AddFCType.AddCommPortFC;
                    _addFuncCardName = _frmAddCommFuncCard.FCName;
                    _addFuncCardAddr = _frmAddCommFuncCard.AddrInfo;
                    // The card address is forced to the computed card position, which is 0 here.
                    _addFuncCardAddr.FuncCardAddr = (UInt16)_addAddrIndex.FuncCardIndex;

                    // The handshake started next runs as an add, using the index and address set
                    // above.
                    _handShakeType = HandShakeType.AddFuncCard;

                    HandShakeToHW();
                }
                // The dialog is disposed whether it was confirmed or cancelled.
                _frmAddCommFuncCard.Dispose();
            }

        }

        /// <summary>
        /// 添加一个和端口关联的多功能卡
        /// </summary>
        private void ToolStripMenuItem_AddFCForPortContext_Click(object sender, EventArgs e)
        {
            // Every port whose module is a system controller with at least one device is offered,
            // including ports already in the tree, keyed by port name.
            _commInfoForAddFC.Clear();
            int numberOfEquipment = 0;
            foreach (string portName in this._serverProxy.EquipmentTable.Keys)
            {
                numberOfEquipment = this._serverProxy.EquipmentTable[portName].EquipTypeCount;
                if (SyveTra.GigabitSystem.Common.CustomTransform.IsSystemController(this._serverProxy.EquipmentTable[portName].ModuleID) && numberOfEquipment > 0)
                {
                    _commInfoForAddFC.Add(portName, this._serverProxy.EquipmentTable[portName]);
                }
            }
            if (_commInfoForAddFC == null || _commInfoForAddFC.Count <= 0)
            {
                string message = GetLangControlText("NoNewComWithSendCard", "当前不存在连接发送卡的串口,无法添加!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, message, "", MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Hand);
            }
            else
            {
                Frm_AddPortFuncCard _frmAddPortFuncCard = new Frm_AddPortFuncCard(_addFuncCardAddr, _commInfoForAddFC);
                _frmAddPortFuncCard.JustSameName = null;
                _frmAddPortFuncCard.JustSameName = new Func<FuncCardAddrInfo, string, bool, bool>(JustSameName);
                _frmAddPortFuncCard.CurSenderRedundancyDic = this.CurSenderRedundancyDic;
                if (_frmAddPortFuncCard.ShowDialog() == DialogResult.OK)
                {
                    // The insert position is found level by level: a new comm port, sender or port
                    // starts at the end of its parent list, with lower levels at 0.
                    if (!_curAllCommPortList.Contains(_frmAddPortFuncCard.AddrInfo.PortName))
                    {
                        _addAddrIndex.ComIndex = _curAllCommPortList.Count;
                        _addAddrIndex.SenderIndex = 0;
                        _addAddrIndex.PortIndex = 0;
                        _addAddrIndex.FuncCardIndex = 0;
                    }
                    else
                    {
                        // For an existing port the indices descend. For example, comm at 1, sender
                        // at 0 and a port at 2 that already holds three cards give FuncCardIndex
                        // 3, the next free slot.
                        _addAddrIndex.ComIndex = _curAllCommPortList.IndexOf(_frmAddPortFuncCard.AddrInfo.PortName);
                        List<int> tempSenderList = _curAllCommPortInfoList[_addAddrIndex.ComIndex].SenderAddrList;
                        if (!tempSenderList.Contains(_frmAddPortFuncCard.AddrInfo.SenderAddr))
                        {
                            _addAddrIndex.SenderIndex = tempSenderList.Count;
                            _addAddrIndex.PortIndex = 0;
                            _addAddrIndex.FuncCardIndex = 0;
                        }
                        else
                        {
                            _addAddrIndex.SenderIndex = tempSenderList.IndexOf(_frmAddPortFuncCard.AddrInfo.SenderAddr);
                            tempSenderList = _curAllCommPortInfoList[_addAddrIndex.ComIndex].SenderInfoList[_addAddrIndex.SenderIndex].PortAddrList;
                            if (!tempSenderList.Contains(_frmAddPortFuncCard.AddrInfo.PortAddr))
                            {
                                _addAddrIndex.PortIndex = tempSenderList.Count;
                                _addAddrIndex.FuncCardIndex = 0;
                            }
                            else
                            {
                                _addAddrIndex.PortIndex = tempSenderList.IndexOf(_frmAddPortFuncCard.AddrInfo.PortAddr);
                                _addAddrIndex.FuncCardIndex = _curAllCommPortInfoList[_addAddrIndex.ComIndex].SenderInfoList[_addAddrIndex.SenderIndex].PorInfoList[_addAddrIndex.PortIndex].FuncCardList.Count;
                            }
                            // Only when the sender already exists are the system type and the
                            // manual PLC card lists refreshed with the current tree before the
                            // handshake.
                            UpdateCurSystemType(_frmAddPortFuncCard.AddrInfo.PortName);
                            _powerManage._mannualPLC.UpdateFunCardInfoAllList(_curAllCommPortInfoList);
                            _powerManage._mannualPLC.FuncCardList(SysData, _curAllCommPortInfoList);
                        }
                    }

                    _addFCType = AddFCType.AddPortFC;
                    _addFuncCardName = _frmAddPortFuncCard.FCName;
                    _addFuncCardAddr = _frmAddPortFuncCard.AddrInfo;
                    // FuncCardAddr is set to the computed slot, so the new card's address equals
                    // its position in the port's card list.
                    _addFuncCardAddr.FuncCardAddr = (UInt16)_addAddrIndex.FuncCardIndex;
                    _handShakeType = HandShakeType.AddFuncCard;
                    HandShakeToHW();
                }
                // Disposed after the dialog closes, confirmed or not.
                _frmAddPortFuncCard.Dispose();
            }
        }
        #region 右键菜单选项的响应
        /// <summary>
        /// The strip and menu entries reuse the context-menu handlers, which do not read their
        /// sender or event arguments, so null is passed.
        /// </summary>
        private void ToolStripMenuItem_AddFCForCommStrip_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_AddFCForCommContext_Click(null, null);
        }

        private void ToolStripMenuItem_AddFCForPortStrip_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_AddFCForPortContext_Click(null, null);
        }

        private void ToolStripMenuItem_AddFCForCommMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_AddFCForCommContext_Click(null, null);
        }

        private void ToolStripMenuItem_AddFCForPortMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_AddFCForPortContext_Click(null, null);
        }


        #endregion
    }
}
