using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using Nova.FuncCard.Files;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language;
using Newtonsoft.Json;
using Nova.Windows.Forms;

using Nova.Message.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ProtocalLanguageParser;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 多功能卡管理对话框
    /// </summary>
    public partial class Frm_FuncCardManagement : Form, ILCTFunctionForm
    {
        #region 握手读取多功能卡型号
        /// <summary>
        /// 读取多功能卡型号的返回处理
        /// </summary>
        private void ReadDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The whole body sits in a catch; a failed tree lookup or parse on a handshake reply
            // still moves the handshake on to the next card, or re-enables the controls in add mode.
            int handShakeIndex = _handShakeFCIndex;
            try
            {
                // Replies arrive on a communication thread; tree nodes may only be touched on the
                // UI thread, so off-thread calls are re-posted through BeginInvoke in the else
                // branch below.
                if (!this.InvokeRequired)
                {
                    // Only replies to the model handshake are handled; other requests routed to
                    // this handler fall through untouched.
                    if (e.Request.Tag == StaticTag.FuncCardManageFrm_HandShakeReadModle)
                    {
                        bool isFuncCardExist = false;
                        // -1 means the reply's port is no longer in the current port list, which
                        // both branches below treat as a reason to stop.
                        int comIndex = _curAllCommPortList.IndexOf(e.Request.PortName);
                        int funcCardIndex = 0;
                        int senderIndex = 0;
                        int portIndex = 0;
                        NSCardType equipmentType = NSCardType.Unknown;
                        // The equipment type of the port decides the tree layout further down, so
                        // it is read before the reply result is checked.
                        if (_serverProxy.EquipmentTable.ContainsKey(e.Request.PortName))
                        {
                            int moduleId = _serverProxy.EquipmentTable[e.Request.PortName].ModuleID;
                            equipmentType = CustomTransform.ModelIdToNSCarType(moduleId);
                        }
                        // A reply counts only when packing, transport and the device
                        // acknowledgement all succeed; anything else is treated as "no function
                        // card".
                        if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                            e.Request.AckCode == 0)
                        {
                            PackageRequestReadData readData = (PackageRequestReadData)e.Request;
                            int modelId = 0;
                            if (TGProtocolParser.FuncCard_ParseFuncCardModle(readData, out modelId))
                            {
                                NSCardType cardType = CustomTransform.ModelIdToNSCarType(modelId);
                                // Only an MFN300 model counts as a function card; any other parsed
                                // model falls through to the not-connected path.
                                if (cardType == NSCardType.FunctionCard)
                                {
                                    isFuncCardExist = true;
                                    // UpdateInfo walks every known address one by one; the other
                                    // mode handles a single card the user is adding.
                                    if (_handShakeType == HandShakeType.UpdateInfo)
                                    {
                                        // Returning here ends the handshake chain, because the
                                        // next request is only sent after a handled reply.
                                        if (comIndex == -1)
                                        {
                                            return;
                                        }
                                        // On a directly connected port the card nodes hang
                                        // straight under the port node, and the destination
                                        // address is used as the node index.
                                        if (_curAllCommPortInfoList[comIndex].IsDirectConnect)
                                        {
                                            funcCardIndex = e.Request.DesAddr;
                                            SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[funcCardIndex], ImageIndex.FuncCard, "");
                                        }
                                        else
                                        {
                                            // Through a sender card the tree is port → sender →
                                            // sender port → card, so the sender and port addresses
                                            // are turned into node positions by their place in the
                                            // address lists.
                                            senderIndex = _curAllCommPortInfoList[comIndex].SenderAddrList.IndexOf(e.Request.DesAddr);
                                            portIndex = _curAllCommPortInfoList[comIndex].SenderInfoList[senderIndex].PortAddrList.IndexOf(e.Request.PortAddr);
                                            funcCardIndex = e.Request.ScanBoardAddr;
                                            // Under Taurus equipment the card nodes sit directly
                                            // under the port node and are indexed by the scan
                                            // board address.
                                            if (equipmentType == NSCardType.Taurus)
                                            {
                                                SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[funcCardIndex], ImageIndex.FuncCard, "");
                                            }
                                            else
                                            {
                                                // A missing node here is ignored so the handshake
                                                // can still move on to the next card.
                                                try
                                                {
                                                    SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[senderIndex].Nodes[portIndex].Nodes[funcCardIndex], ImageIndex.FuncCard, "");
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        // Advancing the index before calling HandShakeToHW makes
                                        // each reply trigger exactly one next request, so the
                                        // cards are probed strictly in sequence.
                                        _handShakeFCIndex++;
                                        HandShakeToHW();
                                    }
                                    else
                                    {
                                        // In add mode the new node is created only after the card
                                        // answered with the right model.
                                        AddOneFCNode(_addFCType, ImageIndex.FuncCard, "");
                                        SetControlEnableWhenRefresh(true);
                                    }
                                    // Returning keeps a successful reply out of the not-connected
                                    // handling below.
                                    return;
                                }
                            }
                        }
                        if (!isFuncCardExist)
                        {
                            string notConnectText = StaticValueInfo.NotConnectFC;
                            if (_handShakeType == HandShakeType.UpdateInfo)
                            {
                                if (comIndex == -1)
                                {
                                    return;
                                }
                                // The address is taken from the handshake cursor, not from the
                                // reply, so the cursor must still point at the card this reply
                                // belongs to.
                                _connectFaiedAddrInfo.Add(_curAllAddrList[_handShakeFCIndex]);
                                if (_curAllCommPortInfoList[comIndex].IsDirectConnect)
                                {
                                    funcCardIndex = e.Request.DesAddr;
                                    SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[funcCardIndex], ImageIndex.ErrInfo, notConnectText);
                                }
                                else
                                {
                                    senderIndex = _curAllCommPortInfoList[comIndex].SenderAddrList.IndexOf(e.Request.DesAddr);
                                    portIndex = _curAllCommPortInfoList[comIndex].SenderInfoList[senderIndex].PortAddrList.IndexOf(e.Request.PortAddr);
                                    funcCardIndex = e.Request.ScanBoardAddr;
                                    if (equipmentType == NSCardType.Taurus)
                                    {
                                        SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[funcCardIndex], ImageIndex.ErrInfo, notConnectText);
                                    }
                                    else
                                    {
                                        // Unlike the success path this lookup has no local catch;
                                        // an out-of-range node is caught by the outer catch, which
                                        // moves on to the next card.
                                        SetNodeIcon(treeView_AllFuncCard.Nodes[comIndex].Nodes[senderIndex].Nodes[portIndex].Nodes[funcCardIndex], ImageIndex.ErrInfo, notConnectText);
                                    }
                                }
                                // A failed card still advances the cursor, so one dead card does
                                // not block the cards after it.
                                _handShakeFCIndex++;
                                HandShakeToHW();
                            }
                            else
                            {
                                // The user may keep a card that did not answer; it is then
                                // recorded as failed and shown with the error icon.
                                string noticeText = GetLangControlText("NoFuncCardContinueAdd", "添加的多功能卡不存在,是否继续添加?");
                                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, noticeText, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
                                {
                                    _connectFaiedAddrInfo.Add(_addFuncCardAddr);
                                    AddOneFCNode(_addFCType, ImageIndex.ErrInfo, notConnectText);
                                }
                                // Controls are re-enabled whether or not the user chose to add the
                                // card.
                                SetControlEnableWhenRefresh(true);
                            }
                        }
                    }
                }
                else
                {
                    // Re-posting the same handler makes the second call run with InvokeRequired
                    // false.
                    CompletePackageRequestEventHandler readEventHandler = new CompletePackageRequestEventHandler(ReadDataCompleteRequest);
                    this.BeginInvoke(readEventHandler, new object[] { sender, e });
                }
            }
            catch
            {
                if (!this.InvokeRequired && e.Request.Tag == StaticTag.FuncCardManageFrm_HandShakeReadModle)
                {
                    if (_handShakeType == HandShakeType.UpdateInfo)
                    {
                        if (_handShakeFCIndex == handShakeIndex)
                        {
                            _handShakeFCIndex++;
                            HandShakeToHW();
                        }
                    }
                    else
                    {
                        SetControlEnableWhenRefresh(true);
                    }
                }
            }
        }
        #endregion

        #region 发送卡负载个数设置
        /// <summary>
        /// 设置发送卡下多功能卡负载个数
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="senderAddr">发送卡地址</param>
        /// <param name="portAddr">发送卡网口地址</param>
        /// <param name="cardType">
        /// bit4-0: Card_Type;  1：HUB75 or 类HUB75 类多功能卡，0.4mm间距。
        /// 2：HUB16 or 32。
        /// 3：PWM16 or 32。
        /// 4：VGA类。
        /// 5：HUB16 带均匀性调整。
        /// 6：Hub25 类多功能卡。
        /// bit7：多功能卡组类型: 0-独占模式 1-共享模式
        ///  </param>
        /// <param name="cardCnt">多功能卡负载个数</param>
        private void SetSendingBoardLoadCount(string portName, byte senderAddr, int portAddr, CardType cardType, int cardCnt)
        {
            PackageRequestWriteData requireWriteData;
            bool ISsendSuccesslly;

            // With the port gone only the status bar is updated and nothing is sent.
            if (!SaticFunction.DetectCommPortIsInValid(_serverProxy, portName))//串口断开
            {
                toolStripStatus.ForeColor = Color.Red;
                string notConnectText = GetLangControlText("NotConnectCom", "当前未连接到串口:");
                toolStripStatus.Text = notConnectText + portName;
            }
            else
            {
                OutputDebugInfoStr(false, "设置串口" + portName + ",发送卡:" + senderAddr.ToString() + ",网口:" + portAddr.ToString() + ",多功能卡数量:" + cardCnt.ToString());

                // The main sender's request carries WriteDataCompleteRequest, so only its result
                // is logged.
                requireWriteData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(portName,
                    senderAddr, StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_SetSendingBoardLoadCnt, false,
                    portAddr, cardType, cardCnt, null,
                    WriteDataCompleteRequest);
                ISsendSuccesslly = _serverProxy.SendRequestWriteData(requireWriteData);

                //冗余的备份发送卡也要设置
                if (CurSenderRedundancyDic != null && CurSenderRedundancyDic.ContainsKey(portName))
                {
                    // The port address is cast to a byte to match the stored redundancy indexes.
                    ScreenPortAddrInfo slaveAddrInfo = GetSenderRedundancyInfo(CurSenderRedundancyDic[portName], senderAddr, (byte)portAddr);
                    if (slaveAddrInfo != null)
                    {
                        // The backup request passes no completion handler, so its outcome is never
                        // reported.
                        requireWriteData = TGProtocolParser.SetNumberOfCardOrScanBoardInPort(portName,
                            slaveAddrInfo.SenderIndex, StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_SetSendingBoardLoadCnt, false,
                            slaveAddrInfo.PortIndex, cardType, cardCnt, null,
                            null);
                        ISsendSuccesslly = _serverProxy.SendRequestWriteData(requireWriteData);
                    }
                }
            }
        }

        /// <summary>
        /// 查找主发送卡网口对应的备份发送卡网口
        /// </summary>
        private ScreenPortAddrInfo GetSenderRedundancyInfo(List<SenderRedundancyInfo> reduInfos, byte masterSenderIndex, byte masterPortIndex)
        {
            // A null or empty redundancy list means the port has no backup sender.
            if (reduInfos == null || reduInfos.Count == 0)
            {
                return null;
            }
            // Both the main sender index and the main port index must match; the first matching
            // entry wins.
            SenderRedundancyInfo findInfo = reduInfos.Find(reduInfo =>
                reduInfo.MasterPortIndex == masterPortIndex && reduInfo.MasterSenderIndex == masterSenderIndex);
            if (findInfo == null)
            {
                return null;
            }
            // Only the backup sender and port indexes are filled in the returned address.
            return new ScreenPortAddrInfo() { SenderIndex = findInfo.SlaveSenderIndex, PortIndex = findInfo.SlavePortIndex };
        }

        /// <summary>
        /// 设置发送卡负载个数的返回处理
        /// </summary>
        private void WriteDataCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion callbacks run off the UI thread; logging is done after re-posting to it.
            if (!this.InvokeRequired)
            {
                if (e.Request.Tag == StaticTag.FuncCardManageFrm_SetSendingBoardLoadCnt)
                {
                    if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                        e.Request.AckCode == 0)
                    {
                        OutputDebugInfoStr(false, "设置串口" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr.ToString() + ",网口:" + e.Request.PortAddr.ToString() + ",多功能卡数量成功!");
                    }
                    else
                    {
                        OutputDebugInfoStr(false, "设置串口" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr.ToString() + ",网口:" + e.Request.PortAddr.ToString() + ",多功能卡数量失败!");
                    }
                }
            }
            else
            {
                CompletePackageRequestEventHandler writeEventHandler = new CompletePackageRequestEventHandler(WriteDataCompleteRequest);
                this.BeginInvoke(writeEventHandler, new object[] { sender, e });
            }
        }
        #endregion

        #region 检测电源是否急停
        /// <summary>
        /// 根据读取的急停状态设置电源控制
        /// </summary>
        private void SetPowerTotalCtrlStatus()
        {
            // Entry i of the stop list is read as the state of PowerConfigInfo entry i, which
            // holds because the read chain adds exactly one entry per card in order.
            if (this.SysData != null && this.SysData.PowerConfigInfo != null)
            {
                for (int i = 0; i < this.SysData.PowerConfigInfo.Count; i++)
                {
                    // Reading the entry at i throws if fewer states were collected than there are
                    // cards.
                    if (_powerEmergencyStopList[i] == PowerOperateType.PowerDown)
                    {
                        //急停状态，将定制控制按键置灰
                        this.SysData.PowerConfigInfo[i].CurPLCCustomOperInfo.IsEnable = false;
                        //急停状态，将模式选择急停放置为手动模式
                        this.SysData.PowerConfigInfo[i].CurPowerPageMode = PowerPageType.Mannual;
                    }
                }
            }
        }
        #endregion

        #region 读取接收卡是否电源急停
        /// <summary>
        /// 读取是否电源急停
        /// </summary>
        private bool ReadPowerIsEmergencyStop()
        {
            // The cursor is reset before the null check so a later chain always starts from the
            // first card.
            _readIsEmergencyStopPowerIndex = 0;
            if (this.SysData == null || this.SysData.PowerConfigInfo == null)
            {
                return false;
            }

            // True means a request is in flight and the chain continues in
            // ReadPowerIsEmergencyStopComplete; false means nothing was sent.
            if (ReadOneFCIsEmergencyStop(_readIsEmergencyStopPowerIndex))
            {
                return true;
            }
            return false;
        }

        private bool ReadOneFCIsEmergencyStop(int curIndex)
        {
            bool bSendCmdSuccess = false;
            // The loop only goes on when a send fails; a sent request returns at once and the
            // reply handler resumes from the advanced cursor.
            while (_readIsEmergencyStopPowerIndex < SysData.PowerConfigInfo.Count)
            {
                // The address is cloned so later changes to the config entry do not alter the
                // address used for this read.
                _curReadFCAddr = SysData.PowerConfigInfo[_readIsEmergencyStopPowerIndex].AddrInfo.Clone();
                PackageRequestReadData requestReadData = null;
                // A directly connected card is addressed by its card address alone; otherwise
                // sender and sender port addresses are needed as well.
                if (_curReadFCAddr.IsDirectConnectPort)
                {
                    requestReadData = TGProtocolParser.FuncCard_ReadPowerPortCtrlTotal(_curReadFCAddr.PortName, (byte)_curReadFCAddr.FuncCardAddr,
                        StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_ReadPowerIsEmergencyStop,
                        null, ReadPowerIsEmergencyStopComplete);
                }
                else
                {
                    requestReadData = TGProtocolParser.FuncCard_ReadPowerPortCtrlTotal(_curReadFCAddr.PortName, _curReadFCAddr.SenderAddr,
                        _curReadFCAddr.PortAddr, _curReadFCAddr.FuncCardAddr,
                        StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_ReadPowerIsEmergencyStop,
                        null, ReadPowerIsEmergencyStopComplete);
                }
                bSendCmdSuccess = _serverProxy.SendRequestReadData(requestReadData);
                if (bSendCmdSuccess)
                {
                    return true;
                }
                //发送命令失败，按未急停处理，继续读取下一个
                _powerEmergencyStopList.Add(PowerOperateType.PowerUp);
                _readIsEmergencyStopPowerIndex++;
            }
            return false;
        }

        private void ReadPowerIsEmergencyStopComplete(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // A reply that fails at any level still adds a Normal entry in the else branch, so
                // every card gets exactly one state.
                if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == Nova.IO.Port.CommResults.Success &&
                    e.Request.AckCode == 0)
                {
                    // The tag check sits inside each branch so that replies for other requests are
                    // ignored in both cases.
                    if (e.Request.Tag == StaticTag.FuncCardManageFrm_ReadPowerIsEmergencyStop)
                    {
                        PackageRequestReadData Packfunc = (PackageRequestReadData)e.Request;
                        PowerOperateType powerOperateType;
                        if (TGProtocolParser.FuncCard_ParsePowerPortCtrl(Packfunc, out powerOperateType))
                        {
                            _powerEmergencyStopList.Add(powerOperateType);
                            OutputDebugInfoStr(false, "读取索引为：" + _readIsEmergencyStopPowerIndex.ToString() + "的多功能卡紧急停止的标志为:" + powerOperateType.ToString());
                        }
                        else
                        {
                            // A reply that cannot be parsed is treated as not stopped.
                            _powerEmergencyStopList.Add(PowerOperateType.PowerUp);
                            OutputDebugInfoStr(false, "读取索引为：" + _readIsEmergencyStopPowerIndex.ToString() + "的多功能卡紧急停止的标志时解析数据失败!");
                        }
                        _readIsEmergencyStopPowerIndex++;
                        // When no further read could be sent the chain is complete, and only then
                        // are the stop states applied and custom power control started.
                        if (!ReadOneFCIsEmergencyStop(_readIsEmergencyStopPowerIndex))
                        {
                            SetPowerTotalCtrlStatus();
                            StartPowerCustomCtrl();
                        }
                    }
                }
                else
                {
                    if (e.Request.Tag == StaticTag.FuncCardManageFrm_ReadPowerIsEmergencyStop)
                    {
                        _powerEmergencyStopList.Add(PowerOperateType.PowerUp);
                        OutputDebugInfoStr(false, "读取索引为：" + _readIsEmergencyStopPowerIndex.ToString() + "的多功能卡紧急停止的标志失败!");
                        _readIsEmergencyStopPowerIndex++;
                        if (!ReadOneFCIsEmergencyStop(_readIsEmergencyStopPowerIndex))
                        {
                            SetPowerTotalCtrlStatus();
                            StartPowerCustomCtrl();
                        }
                    }
                }
            }
            else
            {
                // Re-posted to the UI thread so the list and cursor are only changed there.
                CompletePackageRequestEventHandler readSampleEvenrHandler = new CompletePackageRequestEventHandler(ReadPowerIsEmergencyStopComplete);
                this.BeginInvoke(readSampleEvenrHandler, new object[] { sender, e });
            }
        }
        #endregion

#if FRM_FUNCCARDMANAGEMENT_COPY // Load, _loadProgram_BeginReFreshEvent, ReadFuncCardListEvent and the power/peripheral buttons repeat Frm_FuncCardManagement.cs, which holds them in full (with the temperature page).
        #region 多功能卡管理在加载时,要设置的东西
        /// <summary>
        /// 多功能卡管理在加载时,要设置的东西
        /// </summary>
        private void Frm_FuncCardManagement_Load(object sender, EventArgs e)
        {
            #region 初始化状态栏控件
            toolStripStatus.Visible = false;
            toolStripProgressBar.Visible = false;
            #endregion

            #region 添加事件触发器

            // Server events are wired only when a proxy exists; the pages below are still created
            // either way.
            if (_serverProxy != null)
            {
                _serverProxy.EquipmentChangeEvent += new EventHandler(Server_EquipmentChangeEvent);
                _serverProxy.BroadcastBeginRequestEvent += Server_BroadcastBeginRequestEvent;
                _serverProxy.BroadcastRecvedReplyEvent += Server_BroadcastRecvedReplyEvent;
                _serverProxy.NotifyRegisterErrEvent += ServerProxy_NotifyRegisterErrEvent;
            }
            #endregion

            #region 初始化显示PowerManagement的界面控价
            // All pages share one panel and fill it; switching pages only shows one and hides the
            // others.
            this._powerManage = new UC_PowerManagement(_serverProxy);
            this._powerManage.Parent = this.doubleBufferPanel_OperateUC;
            this._powerManage.Dock = DockStyle.Fill;
            this._powerManage.CustomTableIsChangedEvent += new CustomPowerIsEdit(PowerCustomIsChangedEvent);
            this._powerManage.PowerPageIsChangedEvent += new PowerCtrlModeIsChanged(PowerPageIsChangedEvent);
            this._powerManage.PowerNoteIsChangedEvent += PowerManage_PowerNoteIsChangedEvent;
            this._powerManage.PowerTotalCtrlEvent += PowerTotalCtrlEvent;
            this._powerManage.CompleteReadFunCardEvent += CompleteReadFunCardConfig;
            this._powerManage.PowerTypeIsChangedEvent += PowerTypeChangedEvent;
            this._powerManage.ReadFuncCardListEvent += ReadFuncCardListEvent;
            // These values are handed over before the page is first shown so it starts with the
            // form's settings.
            this._powerManage.JustSameRemarkName = JustSameRemarkName;
            this._powerManage.CurSystemType = CurSystemType;
            this._powerManage.CurrentAsyncSN = CurrentAsyncSN;
            #endregion

            #region 初始化显示OutDeviceSetting的界面控价
            this._outDeviceConfig = new UC_OutDeviceSetting(_serverProxy);
            this._outDeviceConfig.Parent = this.doubleBufferPanel_OperateUC;
            this._outDeviceConfig.Dock = DockStyle.Fill;
            this._outDeviceConfig.CuOutDeviceIsChangedEvent += new OutDeviceIsChanged(OutDeviceConfig_SaveOutDeviceEvent);
            this._outDeviceConfig.CurSystemType = CurSystemType;
            this._outDeviceConfig.CurrentAsyncSN = CurrentAsyncSN;
            // The peripheral page loads its device info right after creation.
            this._outDeviceConfig.UpdateOutDeviceInfo();
            #endregion

            #region 初始化显示MonitorInfo的界面控件

            this._monitorInfo = new UC_MonitorInfo(_serverProxy);
            this._monitorInfo.Parent = this.doubleBufferPanel_OperateUC;
            this._monitorInfo.Dock = DockStyle.Fill;
            this._monitorInfo.ModifyPowerAndFanCntEvent += new ModifyPowerAndFanCntDel(MonitorInfo_ModifyPowerAndFanCntEvent);
            #endregion

            this._loadProgram = new UC_LoadProgram(_serverProxy);
            _loadProgram.Parent = this.doubleBufferPanel_OperateUC;
            _loadProgram.Dock = DockStyle.Fill;
            this._loadProgram.ProPathIsChangedEvent += new ProgramPathIsChangedDel(LoadProgram_ProPathIsChangedEvent);
            this._loadProgram.ServerReplyComplete += new EventHandler(LoadProgram_ServerReplyComplete);
            this._loadProgram.BeginLoadProgramEvent += new EventHandler(LoadProgram_BeginLoadProgramEvent);
            this._loadProgram.CompleteLoadProgram += new EventHandler(LoadProgram_CompleteLoadProgram);
            this._loadProgram.BeginReFreshEvent += _loadProgram_BeginReFreshEvent;

            #region 初始化显示AudioFrequency的界面控件
            this._audioFrequency = new UC_AudioFrequency(_serverProxy);
            this._audioFrequency.Parent = doubleBufferPanel_OperateUC;
            this._audioFrequency.Dock = DockStyle.Fill;
            #endregion
            // Power management is the page selected by default.
            this._curOperType = OperPageType.PowerManage;

            // Without a reachable server nothing can be read or written, so the whole layout is
            // disabled until the program is restarted.
            if (!SaticFunction.DetectServerIsInvalid(_serverProxy))
            {
                //如果客户端启动时无法连接网口服务器，则所有操作都不能进行，因为无法和网口服务器进行通信，提示用户要人为关闭，然后重启软件
                tableLayoutPanel_Main.Enabled = false;
                this.Text = StaticValueInfo.FrmFuncCardManagementText + DemoStr;
                VisibleAllPages(false);
            }
            else
            {
                // While a program load is running the layout stays as it is.
                if (!_isLoadProgram)
                {
                    tableLayoutPanel_Main.Enabled = true;
                }
                this.Text = StaticValueInfo.FrmFuncCardManagementText;
                // Load always starts a full handshake over every known address, after the failed
                // list is cleared and the tree is built.
                _handShakeType = HandShakeType.UpdateInfo;
                _connectFaiedAddrInfo.Clear();
                //初始化节点树
                AddAllNodes();
                InitDisplay(true);
                HandShakeToHW();
            }
            // The custom power thread and the language update run whether or not the server was
            // reachable.
            StartCustomPowerThread();
            MultiLanguageUtils.UpdateLanguage(LanFileName, this);
            _isFirstInDetectTimer = true;
            // The timer is enabled last so it cannot fire before the form is set up.
            timer_DeleteLogAndNoticeFC.Interval = StaticValueInfo.NoticeAdditionFCPeriod;
            timer_DeleteLogAndNoticeFC.Enabled = true;
            _frmIsLoaded = true;
        }
        #endregion

        private void _loadProgram_BeginReFreshEvent(object sender, EventArgs e)
        {
            EnableProcessTimer(false);
        }

        private void ReadFuncCardListEvent(FuncCardSysData funcCardSysData, List<FunCardInfo> funCardList)
        {
            SysData = funcCardSysData;
            // The received system data is saved before the card list is merged.
            SaveSysData();

            _funCardInfoAllListAdd = funCardList;
            IndexInfo indexInfo = GetIndexInfoByAddr(_curFuncCardAddr);
            // Only the senders of the port holding the current card are walked.
            List<int> senderAddrList = _curAllCommPortInfoList[indexInfo.ComIndex].SenderAddrList;
            for (int i = 0; i < senderAddrList.Count; i++)
            {
                List<int> portAddrList = _curAllCommPortInfoList[indexInfo.ComIndex].SenderInfoList[i].PortAddrList;
                for (int j = 0; j < portAddrList.Count; j++)
                {
                    _funcCardList = _curAllCommPortInfoList[indexInfo.ComIndex].SenderInfoList[i].PorInfoList[j].FuncCardList;
                    foreach (var funcCardConfigInfo in _funcCardList)
                    {
                        // A card is matched by sender port address and connection index.
                        var finCardInfo = funCardList.FirstOrDefault(x => x.PortIndex == funcCardConfigInfo.AddrInfo.PortAddr && x.ConnectIndex == funcCardConfigInfo.AddrInfo.FuncCardAddr);
                        if (finCardInfo != null)
                        {
                            List<OutDeviceType> outDevList = new List<OutDeviceType>();
                            if (finCardInfo.ExDeviceBeanList != null)
                            {
                                for (int k = 0; k < finCardInfo.ExDeviceBeanList.Count; k++)
                                {
                                    outDevList.Add((OutDeviceType)finCardInfo.ExDeviceBeanList[k].DeviceType);
                                }
                            }
                            // A list of exactly four devices is padded to six with UnExist
                            // entries; other lengths are stored as they are.
                            if (outDevList.Count == 4)
                            {
                                outDevList.Add(OutDeviceType.UnExist);
                                outDevList.Add(OutDeviceType.UnExist);
                            }
                            funcCardConfigInfo.DeviceTypeList = outDevList;
                        }
                    }
                    for (int index = 0; index < _funcCardList.Count; index++)
                    {
                        // Every card of each sender port is added to the config file, matched or
                        // not, and the file is saved once after all ports.
                        _fcConfigFile.AddFuncCard(_funcCardList[index]);
                    }
                }
            }

            SaveFCConfigToFile();
        }

        #region 电源管理按键
        /// <summary>
        /// 电源管理按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_PowerManage_Click(object sender, EventArgs e)
        {
            _curOperType = OperPageType.PowerManage;
            this.toolStripButton_PowerManage.Checked = true;
            this.toolStripButton_PeripheralSetting.Checked = false;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            
            // While the selection notice is visible no page is shown; only the toolbar check state
            // changes.
            if (this.groupBox_SelectNotice.Visible)
            {

            }
            else
            {
                this._powerManage.IsValidAddr = _isSelectedPageValid;
                //显示UC_PowerManagement时，将读取的多功能卡数据绑定到该窗口上进行显示
                OutputDebugInfoStr(false, "打开电源管理页面,地址:IsDirectConnect:" +
                    _curFuncCardAddr.IsDirectConnectPort.ToString() + ","
                    + _curFuncCardAddr.PortName + ",Sender:"
                    + _curFuncCardAddr.SenderAddr.ToString()
                    + ",Port:" + _curFuncCardAddr.PortAddr.ToString()
                    + ",FC:" + _curFuncCardAddr.FuncCardAddr.ToString());

                // An address already in the system data reuses its stored power settings;
                // otherwise a fresh manual-mode entry is created and added.
                if (SysData.AddrList.Contains(_curFuncCardAddr))//尤其是跨客户端打开过该设备，只进行配置文件重载，
                {
                    int curFCIndex = SysData.AddrList.IndexOf(_curFuncCardAddr);
                    this._powerManage.FuncCardInfo = SysData.PowerConfigInfo[curFCIndex];
                }
                else
                {
                    OutputDebugInfoStr(false, "自身配置文件不存在该多功能卡的配置信息，重新New");
                    FuncCardOperateInfo curFuncCardInfo = new FuncCardOperateInfo(_curFuncCardAddr);
                    curFuncCardInfo.AddrInfo = _curFuncCardAddr;
                    curFuncCardInfo.CurPLCCustomOperInfo = new PowerCustomOperInfo(_curFuncCardAddr);
                    curFuncCardInfo.CurPowerPageMode = PowerPageType.Mannual;
                    curFuncCardInfo.CurPLCNotes = new PowerNoteInfo(_curFuncCardAddr);
                    AddOneFuncCardSysData(_curFuncCardAddr, _curFuncCardName, curFuncCardInfo.CurPLCCustomOperInfo, PowerPageType.Mannual, curFuncCardInfo.CurPLCNotes);
                    this._powerManage.FuncCardInfo = curFuncCardInfo;//赋值操作设置界面
                }
                IndexInfo curFCIndexInfo = GetIndexInfoByAddr(_curFuncCardAddr);
                // The config entry is looked up by tree position, using the direct-port list or
                // the sender/port path.
                if (_curAllCommPortInfoList[curFCIndexInfo.ComIndex].IsDirectConnect)
                {
                    this._powerManage.ConfigInfo = _curAllCommPortInfoList[curFCIndexInfo.ComIndex].FuncCardOfCommPortList[curFCIndexInfo.FuncCardIndex];
                }
                else
                {
                    this._powerManage.ConfigInfo = _curAllCommPortInfoList[curFCIndexInfo.ComIndex].SenderInfoList[curFCIndexInfo.SenderIndex].PorInfoList[curFCIndexInfo.PortIndex].FuncCardList[curFCIndexInfo.FuncCardIndex];
                }
                this._powerManage.UpdateDisplay();
                this._powerManage.UpdatePowerTypeInfo();
                // The config info is set after UpdateDisplay and UpdatePowerTypeInfo have run.
                this._powerManage.FunCardConfigInfo = FunCardConfigInfo;

                this._powerManage.Show();
                this._outDeviceConfig.Hide();
                this._monitorInfo.Hide();
                this._loadProgram.Hide();
                this._audioFrequency.Hide();
            }
        }

        /// <summary>
        /// 外设配置按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_PeripheralSetting_Click(object sender, EventArgs e)
        {
            _curOperType = OperPageType.Peripharals;
            this.toolStripButton_PowerManage.Checked = false;
            this.toolStripButton_PeripheralSetting.Checked = true;
            this.toolStripButton_MonitorData.Checked = false;
            this.toolStripButton_LoadProgram.Checked = false;
            this.toolStripButton_AudioManagement.Checked = false;
            // Card info is reloaded from file on every switch to this page, even when the notice
            // is shown.
            GetFuncCardInfoFromFile();

            if (this.groupBox_SelectNotice.Visible)
            {

            }
            else
            {
                this._outDeviceConfig.IsValidAddr = _isSelectedPageValid;
                //显示UC_OutDeviceSetting时，将读取的多功能卡数据绑定到该窗口上进行显示
                IndexInfo curFCIndexInfo = GetIndexInfoByAddr(_curFuncCardAddr);
                if (_curAllCommPortInfoList[curFCIndexInfo.ComIndex].IsDirectConnect)
                {
                    this._outDeviceConfig.ConfigInfo = _curAllCommPortInfoList[curFCIndexInfo.ComIndex].FuncCardOfCommPortList[curFCIndexInfo.FuncCardIndex];
                }
                else
                {
                    this._outDeviceConfig.ConfigInfo = _curAllCommPortInfoList[curFCIndexInfo.ComIndex].SenderInfoList[curFCIndexInfo.SenderIndex].PorInfoList[curFCIndexInfo.PortIndex].FuncCardList[curFCIndexInfo.FuncCardIndex];
                }
                //是否属于第一次进入
                if (_isReadConfig && _outDeviceConfig != null)
                {
                    if (_funCardConfigInfo.ExDeviceBeanList.Count > 0)
                    {
                        _outDeviceConfig.UpdateDeviceInfo(_funCardConfigInfo.ExDeviceBeanList);
                    }
                    _isReadConfig = false;
                }
     
                // The peripheral page takes the power page's config so both show the same card
                // data.
                if (_outDeviceConfig != null && _powerManage != null)
                {
                    _outDeviceConfig.FunCardConfigInfo = _powerManage.FunCardConfigInfo;
                }

                // Only the manual controller is checked, yet the automatic one is set too.
                if (_powerManage != null && _powerManage._mannualPLC != null)
                {
                    _powerManage._mannualPLC.ComIndex = curFCIndexInfo.ComIndex;
                    _powerManage._autoPLC.ComIndex = curFCIndexInfo.ComIndex;
                    _powerManage._mannualPLC.ComName = comName;//ComName
                    _powerManage._autoPLC.ComName = comName;
                }
                this._outDeviceConfig.Show();
                this._monitorInfo.Hide();
                this._powerManage.Hide();
                this._loadProgram.Hide();
                this._audioFrequency.Hide();
            }
        }
        #endregion
#endif
    }
}
