/*
 * Fills two version trees from the sending-card and scanner FPGA version tables, writes status
 * text, toggles the progress bar, and handles connection and upgrade events raised by the server
 * proxy. Each event handler checks InvokeRequired and re-calls itself through Invoke, so all
 * control work runs on the UI thread. A card upgrade is a chain of completion events: sender FPGA,
 * optionally a second FPGA file, then reset plus encrypted handshake, MCU program and finish
 * packet. After that, _sendCount is decremented and StartUpdateProgram is called for the next
 * card. The handlers share _sendCount, _bReconnect, _bFormColse, _EncryptHandShakeCount,
 * _beginHandShakeTime and _currentBaudRate. Any failure ends the session, deletes the temporary
 * directory and re-enables the check boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.IO.Port;
using Microsoft.VisualBasic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 加载程序Control
    /// </summary>
    public partial class UC_LoadPrograms : UserControl
    {
        #region 加载发送者FPGA版本树菜单
        /// <summary>
        /// Rebuilds the sending-card tree from scratch. Each key of _senderFPGAVersionInfo gets one
        /// top node, and that key's non-null detail entries become its child nodes. Labels that are
        /// missing from the language table come out as empty strings, so a node can lose its
        /// caption text without any exception.
        /// </summary>
        private void UpdataSenderFPGATreeView()
        {
            String strTotal = GetLanguageInfo("Total");
            String strRemarks = GetLanguageInfo("Remarks");
            String strSendBoPosition = GetLanguageInfo("SendingBoardPosition");
            String strTempVer = "";
            int nCount = 0;
            VersionDetailInfo tempDetailInfo = null;
            //加载发送者FPGA版本叶子菜单
            TreeView_SendBoFPGAVer.Nodes.Clear();


            foreach (int key in _senderFPGAVersionInfo.Keys)
            {
                strTempVer = GetVerInfo(key);
                // The top node text is "V", the version text, the localized total label with the
                // count, and the remarks. Example: a key whose Cout is 3 shows the total label
                // followed by 3.
                TreeView_SendBoFPGAVer.Nodes.Add("V" + strTempVer + strTotal + _senderFPGAVersionInfo[key].Cout.ToString() + ", " + strRemarks + _senderFPGAVersionInfo[key].Remarks);
                nCount = _senderFPGAVersionInfo[key].VersionDetailInfo.Count;
                for (int i = 0; i < nCount; i++)
                {
                    tempDetailInfo = _senderFPGAVersionInfo[key].VersionDetailInfo[i];
                    if (tempDetailInfo == null) continue;
                    // Children are added to the last top node, which is the one just created for
                    // this key. SenderIndex is zero-based, so index 0 is shown as board 1.
                    TreeView_SendBoFPGAVer.Nodes[TreeView_SendBoFPGAVer.Nodes.Count - 1].Nodes.Add(strSendBoPosition + GetLanguageInfo("SendBo") + (tempDetailInfo.SenderIndex + 1).ToString());
                }
            }
        }
        /// <summary>
        /// 加载接收者FPGA版本树列表
        /// </summary>
        private void UpdataScannerFPGATreeView()
        {
            String strTotal = GetLanguageInfo("Total");
            String strRemarks = GetLanguageInfo("Remarks");
            String strSendBoPosition = GetLanguageInfo("ScannerBoardPosition");
            String strTempVer = "";
            int nCount = 0;
            VersionDetailInfo tempDetailInfo = null;
            //加载接收者FPGA版本叶子菜单
            TreeView_ScanBoVer.Nodes.Clear();
            // Same layout as the sending-card tree. The difference is that each child shows a card
            // location built from the 1-based sender, port and scan indexes.
            foreach (int key in _scanerFPGAVersionInfo.Keys)
            {
                strTempVer = GetVerInfo(key);
                TreeView_ScanBoVer.Nodes.Add("V" + strTempVer + strTotal + _scanerFPGAVersionInfo[key].Cout.ToString() + ", " + strRemarks + _scanerFPGAVersionInfo[key].Remarks);
                nCount = _scanerFPGAVersionInfo[key].VersionDetailInfo.Count;
                for (int i = 0; i < nCount; i++)
                {
                    tempDetailInfo = _scanerFPGAVersionInfo[key].VersionDetailInfo[i];
                    if (tempDetailInfo == null) continue;
                    // Each index is shifted by 1 before display. Example: SenderIndex 0, PortIndex
                    // 1 and ScanIndex 4 are passed as 1, 2 and 5.
                    TreeView_ScanBoVer.Nodes[TreeView_ScanBoVer.Nodes.Count - 1].Nodes.Add(strSendBoPosition + CardLocationString(tempDetailInfo.SenderIndex + 1, tempDetailInfo.PortIndex + 1, (ushort)tempDetailInfo.ScanIndex + 1));
                }
            }

        }
        #endregion

        #region 窗口状态文字显示
        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="info"></param>
        /// <param name="updataColor"></param>
        private void StateShow(string info, Color updataColor)
        {
            // Once the form is closing, the status text is no longer touched. Any exception from
            // the status label is swallowed, so a failed update never reaches the event handler
            // that called this.
            if (_bFormColse) return;
            try
            {
                StatusInfo.ForeColor = updataColor;
                StatusInfo.Text = "  " + info;
            }
            catch (Exception)
            {

            }
        }
        #region 进度条状态
        /// <summary>
        /// 进度条状态
        /// </summary>
        /// <param name="visible"></param>
        private void VisibleProgressBar(bool visible)
        {
            if (_bFormColse) return;
            try
            {
                // The progress bar and timer_UpdateProcess are switched together.
                // OnEquipmentChangeEvent reads the bar's visibility as the busy flag, so hiding it
                // is what allows the port list to refresh again.
                toolStripProgressBar.Visible = visible;
                timer_UpdateProcess.Enabled = visible;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #endregion

        #region 获得与解析语言文件

        /// <summary>
        /// 获得语言文件信息
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {
            // Keys are lowercased before lookup, so the table must hold lowercase keys. A null
            // table or a missing key yields an empty string rather than null.
            if (LoadProgramsForm.InfoTable != null && LoadProgramsForm.InfoTable.Contains(mark.ToLower()))
            {
                return (string)(LoadProgramsForm.InfoTable[mark.ToLower()]);
            }
            return "";
        }
        /// <summary>
        /// 解析协议文字
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string ParseProtocalInterface(string mark)
        {
            string strSrc = mark;
            // Returns the second segment of a tagged name, or the whole text if it has no
            // separator. Example: PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA" yields
            // "SetSender_FPGA". Any segments after the second are ignored.
            string[] strArrya = strSrc.Split(SEPARATOR);
            if (strArrya.Length < 2)
            {
                return mark;
            }
            return strArrya[1];
        }
        #endregion

        #region LCTServerProvider 事件
        private void BeginConnectAllController(object sender, EventArgs e)
        {

        }
        private void CompleteConnectAllController(object sender, EventArgs e)
        {

        }
        //连接控制卡事件
        void BeginConnectController(object sender, ConnectEquipmentEventArgs e)
        {
            // The event is acted on only during a reconnect and only for this control's port. Both
            // checks run before Invoke, so events for other ports never touch the UI thread.
            if (!_bReconnect) return;
            if (e.PortName != _portName)//过滤掉不是本窗口打开串口
            {
                return;
            }
            // Invoke is synchronous, so the raising thread waits until the UI update has finished.
            if (this.InvokeRequired)
            {

                //声明委托类型
                ConnectEquipmentEventHandler pdelegateConnect = new ConnectEquipmentEventHandler(BeginConnectController);
                //实例化委托
                this.Invoke(pdelegateConnect, new object[] { sender, e });
            }
            else
            {
                // The language key is this method's own name, read by reflection. Renaming the
                // method changes which text is looked up.
                string info = GetLanguageInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                // For MRV312 cards the status text is skipped, but the progress bar and check
                // boxes are still switched.
                if (_nSCardType != SyveTra.GigabitSystem.Common.NSCardType.MRV312)
                {
                    StateShow(info, Color.Green);
                }
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }

        void CompleteConnectController(object sender, ConnectEquipmentEventArgs e)
        {
            if (_bFormColse) return;
            if (e.PortName != _portName)//过滤掉不是本窗口打开串口
            {
                return;
            }
            if (this.InvokeRequired)
            {
                //声明委托类型
                ConnectEquipmentEventHandler pdelegateComplete = new ConnectEquipmentEventHandler(CompleteConnectController);
                //实例化委托
                this.Invoke(pdelegateComplete, new object[] { sender, e });
            }
            else
            {
                if (_bReconnect)
                {
                    VisibleProgressBar(false);
                    EnableCheckBox(true);
                }
                // Clears the flag that NotifyRegisterErrEvent sets. A completed connect marks the
                // provider as available again.
                _bLCTServerProviderExit = false;
                string info = "";               
                // When CheckEquipmentTable returns true, the chip count is read from the equipment
                // entry for the event's port. Otherwise _chipCount becomes 0 and the failure text
                // is used.
                if (CheckEquipmentTable())
                {
                    _chipCount = _lctServerProxy.EquipmentTable[e.PortName].EquipTypeCount;
                    info = GetLanguageInfo("ConnectControllerOK");
                    if (_nSCardType != SyveTra.GigabitSystem.Common.NSCardType.MRV312)
                    {
                        WriteNetInfoToList(info, Color.Green, _bReconnect);
                    }
                    
                }
                else
                {
                    _chipCount = 0;
                    info = GetLanguageInfo("ConnectControllerFail");
                    if (nSCardType != SyveTra.GigabitSystem.Common.NSCardType.MRV312) 
                    {
                        WriteNetInfoToList(info, Color.Red, _bReconnect);
                    }
                    
                    // The blocking error box appears only when the user asked for the reconnect.
                    // Other connect attempts only write to the list.
                    if (_bReconnect)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }               
                }

                // Resetting _bReconnect makes BeginConnectController ignore further connect events
                // until a reconnect is requested again.
                if (_bReconnect)
                {
                    _bReconnect = false;
                }
            }
        }
        /// <summary>
        /// 控制卡发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEquipmentChangeEvent(object sender, EventArgs e)
        {

            if (this.InvokeRequired)
            {
                //声明委托类型
                EventHandler pdelegate = new EventHandler(OnEquipmentChangeEvent);
                //实例化委托
                this.Invoke(pdelegate, new object[] { sender, e });
            }
            else
            {
                // A visible progress bar means a transfer is running. In that case the whole
                // refresh, including the port list, is skipped.
                if (this.toolStripProgressBar.Visible)// 此时在进行读码,不进行下面的工作。
                {
                    return;
                }

                UpdateProgramDisplay();
                // The count label shows the equipment type count for _portName, or 0 when the
                // proxy or that port entry is absent.
                if (_lctServerProxy != null && _lctServerProxy.EquipmentTable.ContainsKey(_portName))
                {
                    label_Count.Text = _lctServerProxy.EquipmentTable[_portName].EquipTypeCount.ToString();
                }
                else
                {
                    label_Count.Text = "0";
                }
                // Clearing the items resets SelectedIndex to -1, which the selection blocks below
                // rely on. The enabled state is restored before the list is refilled.
                bool bEnable = comboBox_ComPort.Enabled;
                comboBox_ComPort.Enabled = false;
                comboBox_ComPort.Items.Clear();
                comboBox_ComPort.Enabled = bEnable;
                foreach (string portName in _lctServerProxy.EquipmentTable.Keys)
                {
                    comboBox_ComPort.Items.Add(portName);
                }
                // _portName is reselected if it is still listed; otherwise the first port is
                // selected; with no ports the selection stays at -1. Example: with ports COM1 and
                // COM3, a _portName of COM3 selects index 1, and a _portName of COM5 selects index
                // 0.
                if (comboBox_ComPort != null)
                {
                    // 如果为全新的下载程序乱菜界面的情况，将为焦点赋值
                    if (comboBox_ComPort.SelectedIndex == -1)
                    {
                        for (int index = 0; index < comboBox_ComPort.Items.Count; index++)
                        {
                            if ((string)comboBox_ComPort.Items[index] == _portName)
                            {
                                comboBox_ComPort.SelectedIndex = index;
                            }
                        }

                    }
                }
                if (comboBox_ComPort != null)
                {
                    if (comboBox_ComPort.SelectedIndex == -1)
                    {
                        if (comboBox_ComPort.Items.Count > 0)
                        {
                            comboBox_ComPort.SelectedIndex = 0;
                        }

                    }
                }
            }



        }
        /// <summary>
        /// Server端注册出错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            // Only sets the flag. CompleteConnectController clears it again on the next completed
            // connect.
            _bLCTServerProviderExit = true;
        }

        #endregion

        #region 协议事件
        #region 通信层事件
        //复位
        void Sender_ResetBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
        }
        /// <summary>
        /// The reset request produces no UI output. The handshake that follows a reset reports
        /// progress instead.
        /// </summary>
        void Sender_ResetCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
        }
        #endregion

        #region 握手与发送MCU
        //握手事件
        void Sender_HandShakeBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Shows "address, Begin, protocol name......" in green. DesAddr is zero-based, so
            // address 0 is shown as 1.
            if (!this.InvokeRequired)
            {
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";

                StateShow(info, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
            else
            {
                //声明委托类型
                BeginPackageRequestEventHandler pdelegateBeginRequest = new BeginPackageRequestEventHandler(Sender_HandShakeBeginRequest);
                //实例化委托
                this.Invoke(pdelegateBeginRequest, new object[] { sender, e });
            }
        }
        void Sender_HandShakeCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;
            if (this.InvokeRequired)
            {
                //声明委托类型
                CompletePackageRequestEventHandler pdelegateCompleteRequest = new CompletePackageRequestEventHandler(Sender_HandShakeCompleteRequest);
                //实例化委托
                this.Invoke(pdelegateCompleteRequest, new object[] { sender, e });
            }
            else
            {
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                // Success requires all three of a good package result, a successful communication
                // and an acknowledge code of 0. On success the retry counter is cleared, and the
                // chain moves on to the MCU program when that box is checked, or stops here when
                // it is not.
                if (e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0)
                {
                    _EncryptHandShakeCount = 0;
                    WriteNetInfoToList(info, Color.Green, true);
                    if (checkBox_SenderMCU.Checked)
                    {
                        SendSender_MCU((byte)_sendCount);
                    }
                    else
                    {
                        EnableCheckBox(true);
                        VisibleProgressBar(false);
                    }
                    return;
                }
                // The elapsed time is measured from the _beginHandShakeTime stamped just before
                // the first handshake. Retries continue only while it is under HANDSHAKETIME
                // seconds. A negative span, such as after the clock moves back, is treated like a
                // timeout.
                TimeSpan tempTime = DateTime.Now.Subtract(_beginHandShakeTime);
                if (tempTime.TotalSeconds < HANDSHAKETIME && tempTime.TotalSeconds >= 0)
                {
                    // After 15 consecutive failures a reset is sent and the count restarts at 0.
                    // Because 0 is a multiple of 3, that same failure also triggers the baud step
                    // below when _bScratchone is set.
                    _EncryptHandShakeCount++;
                    if ((_EncryptHandShakeCount == 15))//握手超时
                    {
                        SendSender_Reset((byte)_sendCount);
                        _EncryptHandShakeCount = 0;//从新计数
                    }
                    // With _bScratchone set, the baud rate steps on every third failure, at counts
                    // 3, 6, 9, 12 and the 0 after a reset. Every other failure just resends the
                    // handshake.
                    if ((_bScratchone == true) && ((_EncryptHandShakeCount % 3) == 0))
                    {
                        int nCurrentBaudRate = (int)_currentBaudRate;
                        // Moves to the next numeric value defined in ServerComBaudRateType, or
                        // wraps to 0 when value+1 is not defined. Example: if the values are 0 to
                        // 3, a current value of 3 wraps to 0.
                        if (Enum.IsDefined(typeof(ServerComBaudRateType), nCurrentBaudRate + 1))
                        {
                            _currentBaudRate = (ServerComBaudRateType)Enum.Parse(typeof(ServerComBaudRateType), (nCurrentBaudRate + 1).ToString());

                        }
                        else
                        {
                            // 首先重置备选波特率
                            _currentBaudRate = 0;
                        }
                        // The handshake is resent even if the rate change is refused, so the
                        // time-bounded retry chain keeps running until it gives up.
                        ((LCTServerMessageProxy)_lctServerProxy).SendChangebaudRate(e.Request.PortName, _currentBaudRate);
                        Send_EncryptHandShake((byte)_sendCount);
                    }
                    else
                    {
                        Send_EncryptHandShake((byte)_sendCount);
                    }
                }
                else
                {
                    // After the time window runs out, the same shutdown order as the other
                    // failures is used. The end-work packet is sent first, then the error is
                    // logged and shown, the temporary files are deleted, and the check boxes are
                    // re-enabled.
                    if (_lctServerProxy is LCTServerMessageProxy)
                    {
                        int nCount = 0;
                        ((LCTServerMessageProxy)_lctServerProxy).SendEndRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out nCount);//结束工作
                    }
                    VisibleProgressBar(false);
                    WriteNetInfoToList(info, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    DelectTempDirectory();//删除缓存文件              
                    EnableCheckBox(true);
                }
            }
        }
        // 发送MCU开始
        void Sender_McuBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Same begin-status pattern as the handshake. The protocol name is taken from the
            // request's own tag.
            if (!this.InvokeRequired)
            {

                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";

                StateShow(info, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
            else
            {
                //声明委托类型
                BeginPackageRequestEventHandler pdelegateBeginRequest = new BeginPackageRequestEventHandler(Sender_McuBeginRequest);
                //实例化委托
                this.Invoke(pdelegateBeginRequest, new object[] { sender, e });
            }
        }
        void Sender_McuCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;
            if (this.InvokeRequired)
            {
                //声明委托类型
                CompletePackageRequestEventHandler pdelegateCompleteRequest = new CompletePackageRequestEventHandler(Sender_McuCompleteRequest);
                //实例化委托
                this.Invoke(pdelegateCompleteRequest, new object[] { sender, e });
            }
            else
            {

                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                // Any failure ends the session in the same order as a handshake timeout. On
                // success the finish packet is sent to the same _sendCount target.
                if (!(e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0))
                {
                    if (_lctServerProxy is LCTServerMessageProxy)
                    {
                        int nCount = 0;
                        ((LCTServerMessageProxy)_lctServerProxy).SendEndRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out nCount);//结束工作
                    }
                    VisibleProgressBar(false);
                    WriteNetInfoToList(info, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    DelectTempDirectory();//删除缓存文件              
                    EnableCheckBox(true);
                }
                else
                {
                    WriteNetInfoToList(info, Color.Green, true);

                    Send_McuUpdateProgrammFinish((byte)_sendCount);
                }
            }
        }
        // 结束固件升级发送开始
        void Sender_McuUpdateProgrammFinishBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Reports the start of the finish packet with the same text layout as the other begin
            // handlers.
            if (!this.InvokeRequired)
            {
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(info, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
            else
            {
                //声明委托类型
                BeginPackageRequestEventHandler pdelegateBeginRequest = new BeginPackageRequestEventHandler(Sender_McuUpdateProgrammFinishBeginRequest);
                //实例化委托
                this.Invoke(pdelegateBeginRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// This runs on the thread that raised the event, and the Invoke inside
        /// UpdateSender_McuUpdateProgrammFinishComplete blocks until the UI part is done. When the
        /// form is closing, only the UI part is skipped: a successful result still leads to the
        /// next card.
        /// </summary>
        void Sender_McuUpdateProgrammFinishCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The UI update is done first so the session is ended and the result logged before the
            // next card starts; the next card is started only when this result was a success.
            UpdateSender_McuUpdateProgrammFinishComplete(sender, e);
            if (!(e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0))
            {
                return;
            }
            // The pause runs on the raising thread before the next card starts. It blocks the UI
            // thread only if the event was raised there.
            Thread.Sleep(MCU_FPGAINTERVAL);

            // _sendCount counts down, and StartUpdateProgram receives the new value as the next
            // card to upgrade.
            _sendCount--;
            StartUpdateProgram(_sendCount);
        }
        void UpdateSender_McuUpdateProgrammFinishComplete(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;
            if (this.InvokeRequired)
            {
                //声明委托类型
                CompletePackageRequestEventHandler pdelegateCompleteRequest = new CompletePackageRequestEventHandler(UpdateSender_McuUpdateProgrammFinishComplete);
                //实例化委托
                this.Invoke(pdelegateCompleteRequest, new object[] { sender, e });
            }
            else
            {
                // Unlike the MCU and handshake handlers, the end-work packet is sent here on
                // success as well as on failure, because this packet closes the card's upgrade.
                if (_lctServerProxy is LCTServerMessageProxy)
                {
                    int nCount = 0;
                    ((LCTServerMessageProxy)_lctServerProxy).SendEndRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out nCount);//结束工作
                }
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                if (!(e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0))
                {
                    VisibleProgressBar(false);
                    WriteNetInfoToList(info, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    DelectTempDirectory();//删除缓存文件              
                    EnableCheckBox(true);
                }
                else
                {
                    WriteNetInfoToList(info, Color.Green, true);
                }
            }

        }
        #endregion

        //下载发送者FPGA
        // 发送FPGA等文件
        void Sender_FPGABeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // The displayed name is always the first FPGA command. A second FPGA file shows the
            // same text.
            if (!this.InvokeRequired)
            {
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")) + "......";
                StateShow(info, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
            else
            {
                //声明委托类型
                BeginPackageRequestEventHandler pdelegateBeginRequest = new BeginPackageRequestEventHandler(Sender_FPGABeginRequest);
                //实例化委托
                this.Invoke(pdelegateBeginRequest, new object[] { sender, e });
            }
        }
        /// <summary>
        /// No pause is made here. Unlike the MCU finish handler, any move to the next card happens
        /// inside the UI update.
        /// </summary>
        void Sender_FPGACompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            UpdateSender_FPGAComplete(sender, e);
        }
        void UpdateSender_FPGAComplete(object sender, CompletePackageRequestEventArgs e)
        {
            // The tag is read before the closing check and before marshalling. The UI-thread call
            // reads it again from the same event arguments.
            string Tag = (e.Request.Tag);
            if (_bFormColse) return;
            if (this.InvokeRequired)
            {
                //声明委托类型
                CompletePackageRequestEventHandler pdelegateCompleteRequest = new CompletePackageRequestEventHandler(UpdateSender_FPGAComplete);
                //实例化委托
                this.Invoke(pdelegateCompleteRequest, new object[] { sender, e });
            }
            else
            {

                // As in the begin handler, the result text always names the first FPGA command,
                // whichever file completed.
                string info = GetLanguageInfo("CurrentAddress") + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")) + " " + _protocalLan.GetPackageResultInfo(e.Request);
                if (!(e.Request.PackResult == PackageResults.ok && e.Request.CommResult == CommResults.Success && e.Request.AckCode == 0))
                {

                    VisibleProgressBar(false);
                    WriteNetInfoToList(info, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    DelectTempDirectory();//删除缓存文件              
                    EnableCheckBox(true);

                }
                else
                {

                    // The request tag decides the next step. After the first file, a non-empty
                    // second file name sends that file without logging a green line. Otherwise the
                    // result is logged and the chain continues.
                    if (Tag == PROTOCALPREFIX + SEPARATOR + "SetSender_FPGA")
                    {
                        // 这里需要对报文的请求类型进行判断
                        if (_versionInfo.SenderAnotherFPGAFileName != "")// 开始发送第二个接受FPGA文件
                        {
                            SendSender_AnotherFPGA((byte)_sendCount);
                        }
                        else// 开始发送发送端MCU文件
                        {
                            WriteNetInfoToList(info, Color.Green, true);
                            if (checkBox_SenderMCU.Checked)
                            {
                                // A reset is sent first. The handshake start time is then stamped
                                // just before the first handshake, so the retry window checked in
                                // Sender_HandShakeCompleteRequest starts here.
                                SendSender_Reset((byte)_sendCount);
                                _beginHandShakeTime = DateTime.Now;
                                Send_EncryptHandShake((byte)_sendCount);
                            }
                            else
                            {
                                // Without the MCU step this card is done, so the count is
                                // decremented and the next card is started directly.
                                _sendCount--;
                                StartUpdateProgram(_sendCount);
                            }
                        }
                    }
                    else if (Tag == PROTOCALPREFIX + SEPARATOR + "SetSender_AnotherFPGA")
                    {
                        // The second FPGA file always logs its success line. It then continues
                        // exactly like the first file with no second file: an MCU handshake when
                        // that box is checked, or the next card.
                        WriteNetInfoToList(info, Color.Green, true);
                        // 开始发送发送端MCU文件
                        if (checkBox_SenderMCU.Checked)
                        {
                            SendSender_Reset((byte)_sendCount);
                            _beginHandShakeTime = DateTime.Now;
                            Send_EncryptHandShake((byte)_sendCount);
                        }
                        else
                        {
                            _sendCount--;
                            StartUpdateProgram(_sendCount);
                        }
                    }
                }
            }
        }


        #endregion
    }
}
