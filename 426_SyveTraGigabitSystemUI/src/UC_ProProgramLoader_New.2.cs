/*
 * Handles the user-facing side of loading firmware onto the controllers reachable through a
 * selected port, as part of a WinForms user control. It covers reporting failed version reads,
 * deciding whether the control may close, driving the progress bar, and tracking the selected
 * port. It also shows or hides the golden FPGA panel, reads the golden FPGA version, and writes a
 * coloured log. Rebooting the work or golden FPGA runs as a chain: a button click sends to
 * controller 0, and each successful completion callback sends to the next index until the port's
 * controller count in `_serverProxy.EquipmentTable` is reached. The shared flag `_bFormColse`
 * makes every protocol callback return at once after closing. The stored status strings are
 * matched in `listBoxUserMessage_DrawItem` to choose each log line's colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SyveTra.GigabitSystem.Multiprogram.Common;
using SyveTra.GigabitSystem.Common.AppSetupConfig;
using Nova.Message.Common;
using SyveTra.GigabitSystem.BurningPackage;
using Nova.Resource;
using Nova.IO.Port;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader_New : UserControl
    {
        #region Constructors and Methods of Class ProHDProgramLoader
        //自动更新失败处理函数
        void ReadEditMessageError(object sender, EventArgs e)
        {
            // The failure notification may arrive on a worker thread, so the handler re-runs
            // itself on the UI thread through a synchronous `Invoke` and does nothing on the
            // calling thread.
            if (this.InvokeRequired)
            {
                ReadEditMessageErrorDele Er = new ReadEditMessageErrorDele(ReadEditMessageError);
                this.Invoke(Er, new Object[] { sender, e });
            }
            else
            {
                // With no remote port selected, nothing can be reported per controller, so it only
                // warns. On this early exit it also re-enables this control and its parent form,
                // as the normal path does at the end.
                if (comboBox_RemoteIPAndPort.Text == "")
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _strSelectedRemotePort, _strTitleInfo,
                          MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    this.Enabled = true;
                    this.ParentForm.Enabled = true;
                    return;
                }

                // Each of the three version reads is checked on its own, so any combination of
                // failures is reported. A failed read clears its tree view so stale versions are
                // not left on screen, then logs one line.
                if (Accessor != null && !Accessor.IsRefreshProHDVerSucceed)
                {
                    treeView_SenderCardMCU.Nodes.Clear();
                    // The controller index is shown one-based: a `GetByteSendBo` of 0 is logged as
                    // controller 1, followed by the item name and the failure word.
                    string strFailedRefreshProHDVer = System.DateTime.Now.ToString() + _strCurrentControllerAddr
                            + (Accessor.GetByteSendBo + 1).ToString()
                            + " " + _strReadNovaProHDEdit + " " + _strFailed + "";
                    AddMessageToListBox(strFailedRefreshProHDVer);
                }

                if (Accessor != null && !Accessor.IsRefreshScanerFPGAVerSucceed)
                {
                    treeView_ScanderFPGA.Nodes.Clear();
                    string strFailedRefreshScanerFPGAVer = System.DateTime.Now.ToString() + _strCurrentControllerAddr
                            + (Accessor.GetByteSendBo + 1).ToString()
                            + " " + _strReadScanerFPGAEdit + " " + _strFailed + "";
                    AddMessageToListBox(strFailedRefreshScanerFPGAVer);
                }

                if (Accessor != null && !Accessor.IsRefreshScanerMCUVerSucceed)
                {
                    treeView_ScanderMCU.Nodes.Clear();
                    string strFailedRefreshScanerMcuVer = System.DateTime.Now.ToString() + _strCurrentControllerAddr
                            + (Accessor.GetByteSendBo + 1).ToString()
                            + " " + _strReadScanerMCUEdit + " " + _strFailed + "";
                    AddMessageToListBox(strFailedRefreshScanerMcuVer);
                }
                // Reached whether or not any read failed, so the control and its parent form are
                // always enabled again once the failures are reported.
                this.Enabled = true;
                this.ParentForm.Enabled = true;
            }
        }
        /// <summary>
        /// 判断界面是否关闭，判断更新过程是否出现非正常退出过程
        /// </summary>
        /// <returns>时候存在打开的界面</returns>
        public bool IsExist()
        {
            // Closing is vetoed (false) when the hardware version child control reports it cannot
            // exit yet. In that case none of the shutdown steps below run.
            if (this.uC_HWVersionInfo1 != null)
            {
                if (!this.uC_HWVersionInfo1.IsExit())
                {
                    return false;
                }
            }

            // A visible progress bar while no refresh is running means a program load is under
            // way, so closing must be confirmed. Cancel returns false and leaves everything
            // running.
            if (progressBar.Visible && !_bRefreshing)//更新过程
            {

                if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _loadExistForm, "",
                    MessageBoxButtons.OKCancel, MessageBoxIconType.Information) == DialogResult.Cancel)
                {
                    return false;
                }

                // After the user confirms, an end request for the special package is sent so the
                // equipment side stops the transfer. The result code is read into `nResult` and
                // not used.
                if (_serverProxy != null)
                {
                    int nResult = 0;
                    _serverProxy.SendEndRequestSpecialPacke(new SpecialPackageRequest(PACKAGEID, SPECIALTIMEOUT), out nResult);
                }
            }

            // Setting this flag makes every begin/complete callback in this control return
            // immediately. It also stops the exit timer callback from invoking onto the control.
            _bFormColse = true;
            if (Accessor != null)
            {
                Accessor.IsCloseLoadProgramForm(_bFormColse);

                if (StartMonitorHandler != null)
                {
                    // If a program update is still in progress when the form closes, monitoring is
                    // restarted through `StartMonitorHandler` with the `UPDATPRO` key.
                    // `UC_ProProgramLoader_ParentChanged` does the same.
                    if (Accessor.IsUpdateProgramNow)
                    {
                        StartMonitorHandler((String)UPDATPRO, null);
                    }
                }
            }

            // The timer is disposed and the field nulled. `ExitTimerCallBack` reads the field into
            // a local first, so it tolerates the field becoming null while it runs.
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            return true;
        }


        void timerProgressBar_Tick(object sender, EventArgs e)
        {
            //显示发送的进度            
            if (label_LoadProgramRate.Visible && progressBar.Visible)
            {
                // Copies the shared `_programProgressBarValue` into the bar only while the bar is
                // in [0,100). Once the bar reaches 100 the tick stops changing it, so the label
                // stays at "100%". A value of 40, for example, shows "40%".
                if (progressBar.Value >= 0 && progressBar.Value < 100)
                {
                    progressBar.Value = _programProgressBarValue;
                    label_LoadProgramRate.Text = progressBar.Value.ToString() + "%";
                }
            }
        }

        /// <summary>
        /// 点击下拉框中的空间串口显示端口内的控制器数目.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void comboBox_RemoteIPAndPort_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // Checked before marshalling because `Invoke` on a disposed control throws.
                if (this.IsDisposed)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    // Re-enters the same handler on the UI thread; the original call then falls
                    // through to the end.
                    this.Invoke(new MethodInvoker(() => comboBox_RemoteIPAndPort_SelectedIndexChanged(sender, e)));
                }
                else
                {
                    // Without `Param` the selection cannot be recorded, so the change is ignored
                    // entirely.
                    if (Param == null) { return; }
                    if (this.comboBox_RemoteIPAndPort.SelectedItem != null)
                    {
                        // The selected item's text is the key into `EquipmentTable`. A port
                        // missing from the table leaves the controller count label and
                        // `_nSCardType` unchanged.
                        _portName = this.comboBox_RemoteIPAndPort.SelectedItem.ToString();
                        if (_serverProxy.EquipmentTable.ContainsKey(_portName))
                        {
                            // The number of controllers on the port is shown here. The same
                            // `EquipTypeCount` later ends the reboot chains.
                            label_EquipmentNumberText.Text = _serverProxy.EquipmentTable[_portName].EquipTypeCount.ToString();

                            int moduleID = _serverProxy.EquipmentTable[_portName].ModuleID;
                            // The module ID of the port's equipment is converted to the sender
                            // card type, which the hardware version child needs to pick what to
                            // display.
                            _nSCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                        }
                    }
                    else
                    {
                        // With nothing selected, the label shows 0 but `_portName` keeps its
                        // previous value. That previous value is still written to `Param` below.
                        label_EquipmentNumberText.Text = "0";
                    }
                    Param.CurrentPortName = _portName;
                    // Pushes the port and card type into the hardware version child and asks it to
                    // refresh its version and remark display.
                    if (this.uC_HWVersionInfo1 != null && !this.IsDisposed)
                    {
                        this.uC_HWVersionInfo1.PortName = _portName;
                        this.uC_HWVersionInfo1.nSCardType = _nSCardType;
                        this.uC_HWVersionInfo1.UpdateVerAndRemarkDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed and only its message is logged, so a failed selection
                // change leaves the UI as it was.
                Log.SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        /// 如果父窗口发生变化检查升级是否结束随后进行其他
        /// </summary>
        private void UC_ProProgramLoader_ParentChanged(object sender, EventArgs e)
        {
            // Restarts monitoring only when the control has been closed (`_bFormColse`) while an
            // update is still running. Otherwise a parent change does nothing.
            if (Accessor != null)
            {
                if (Accessor.IsUpdateProgramNow && _bFormColse)
                {
                    if (StartMonitorHandler != null)
                    {
                        StartMonitorHandler((String)UPDATPRO, null);
                    }
                }
            }
        }

        /// <summary>
        /// 显示FPGA控件
        /// </summary>
        private void button_LoadGolden_Click(object sender, EventArgs e)
        {
            // Marshals to the UI thread and re-enters, so the layout changes below only ever run
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => button_LoadGolden_Click(sender, e)));
            }
            else
            {
                // Makes room for the golden panel: the load group grows by the panel height, and
                // the version info child shrinks and moves down by the same amount.
                groupBox_LoadProgram.Height += groupBox_Golden.Height;
                this.uC_HWVersionInfo1.Height -= groupBox_Golden.Height;
                this.uC_HWVersionInfo1.Location = new Point(this.uC_HWVersionInfo1.Location.X,
                    this.uC_HWVersionInfo1.Location.Y + groupBox_Golden.Height);
                // After its size and location change, the child is asked to re-place its own inner
                // controls.
                this.uC_HWVersionInfo1.Set_UC_HWVersionInfo_Location();
                groupBox_Golden.Visible = true;
            }
        }

        /// <summary>
        /// 隐藏FPGA控件
        /// </summary>
        private void button_ExitLoad_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => button_ExitLoad_Click(sender, e)));
            }
            else
            {
                // Exact reverse of `button_LoadGolden_Click`, using the same height delta. Showing
                // and then hiding restores the original layout only if the two are used
                // alternately.
                groupBox_LoadProgram.Height -= groupBox_Golden.Height;
                this.uC_HWVersionInfo1.Height += groupBox_Golden.Height;
                this.uC_HWVersionInfo1.Location = new Point(this.uC_HWVersionInfo1.Location.X,
                    this.uC_HWVersionInfo1.Location.Y - groupBox_Golden.Height);
                this.uC_HWVersionInfo1.Set_UC_HWVersionInfo_Location();
                groupBox_Golden.Visible = false;
            }
        }

        /// <summary>
        /// 刷新FPGA Goldenversion
        /// </summary>
        private void button_RefreshGoldenVer_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => button_RefreshGoldenVer_Click(sender, e)));
            }
            else
            {
                // The UI is disabled until `ReadCompleteRequest` re-enables it. The label is
                // cleared so a failed read leaves it empty instead of showing an old version.
                Update_UI_status(false);
                label_GoldenVer.Text = "";
                // Only controller address 0 is read; no chain follows this read.
                ReadScanner_GoldenFPGAProgramVerion(0);
            }
        }

        /// <summary>
        /// 将Workfpga update to golden 如果为全局刷新，则更新所有
        /// </summary>
        private void  crystalButton_ApplyLoad_Click(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => crystalButton_ApplyLoad_Click(sender, e)));
            }
            else
            {
                // `_bApplyLoad` tells the completion callback to continue with the next
                // controller. Without it, only controller 0 would be rebooted.
                _bApplyLoad = true;
                _sendCount = 0;
                Update_UI_status(false);
                // The chain starts at controller 0. Each success in `RebootWorkFpgaProgramInfo`
                // increments `_sendCount` and sends to the next index.
                RebootWorkFpgaProgram((byte)_sendCount);
            }
        }

        /// <summary>
        /// Round Work fpga program when apply load workfpga to golden fpga
        /// </summary>
        /// <param name="addr"> 地址编号 </param>
        private void RebootWorkFpgaProgram(byte addr)
        {            
            // Builds a write request to controller `addr`, using the broadcast port and broadcast
            // scanner board addresses, the simple-file timeout, and the work FPGA reboot tag. The
            // outcome is handled by the two callbacks passed in here, not by the return value of
            // the send.
            PackageRequestWriteData tempRequest = TGProtocolParser.SetRebootWorkFPGAProgram(_portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, Tag_SetRebootWorkFPGAProgram,
                                                    false, 0, new BeginPackageRequestEventHandler(RebootWorkFpgaProgramBeginRequest),
                                                    new CompletePackageRequestEventHandler(RebootWorkFpgaProgramCompleteRequest));
            _serverProxy.SendRequestWriteData(tempRequest);
        }

        private void RebootWorkFpgaProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Ignored after closing so a late callback cannot touch the control's UI.
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                BeginPackageRequestEventHandler PackBeginRequest = new BeginPackageRequestEventHandler(RebootWorkFpgaProgramBeginRequest);
                this.Invoke(PackBeginRequest, new Object[] { sender, e });
            }
            else
            {
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                // The text is built from the one-based controller number, the localized "Begin"
                // word, and the protocol name taken from the request tag.
                string strBeginRequest = strCurControllerAddress + (e.Request.DesAddr + 1).ToString()
                    + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = strBeginRequest;
                // The text is stored so `listBoxUserMessage_DrawItem` recognises this log line and
                // paints it green.
                _strRebootWorkFpgaProgramBeginRequest = strBeginRequest;
                AddMessageToListBox(System.DateTime.Now.ToString()+"--" + strBeginRequest);
            }
        }

        private void RebootWorkFpgaProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Only a forwarder; `RebootWorkFpgaProgramInfo` handles the result and re-invokes
            // through this method when off the UI thread.
            RebootWorkFpgaProgramInfo(sender, e);
        }

        private void RebootWorkFpgaProgramInfo(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                // The delegate targets `RebootWorkFpgaProgramCompleteRequest`, which calls back
                // into this method, now on the UI thread.
                CompletePackageRequestEventHandler PackCompleteRequest = new CompletePackageRequestEventHandler(RebootWorkFpgaProgramCompleteRequest);
                this.Invoke(PackCompleteRequest, new Object[] { sender, e });
            }
            else 
            {
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                string strCompleteRequest = strCurControllerAddress + ((e.Request.DesAddr) + 1).ToString()
                    + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                    + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // A step counts as failed if the package was not sent OK, the communication did
                // not succeed, or the ack code is non-zero. Any one of these stops the chain.
                if (e.Request.PackResult != PackageResults.SEND_OK
                    || e.Request.CommResult != CommResults.SUCCESS || e.Request.AckCode != 0)
                {
                    label_TipStatus.ForeColor = Color.Red;
                    label_TipStatus.Text = strCompleteRequest;
                    // Stored so the draw handler paints this line red. The message box then blocks
                    // the UI thread until the user dismisses it.
                    _strFailedRebootWorkFpgaProgramInfo = strCompleteRequest;
                    AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                    Log.SystemLogCtrl.Info(strCompleteRequest);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strCompleteRequest + GetLanguageInfo("EndSend"), "",
                                         MessageBoxButtons.OK, MessageBoxIconType.Information);
                    if (_bApplyLoad)
                    {
                        // Clearing the flag ends the apply-load chain at the failing controller;
                        // the remaining controllers are not sent to.
                        _bApplyLoad = false;
                    }
                }
                else
                {
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = strCompleteRequest;
                    _strSucceedRebootWorkFpgaProgramInfo = strCompleteRequest;
                    AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                    if (_bApplyLoad)
                    {                        
                        // With 2 controllers: success at 0 gives `_sendCount` 1 and a send to 1.
                        // Success there gives 2, and `StartRebootWorkFPGAProgram` then reports
                        // completion and clears `_bApplyLoad`.
                        _sendCount++;                        
                        StartRebootWorkFPGAProgram(_sendCount);
                        // The UI is re-enabled after every step unless a program update is in
                        // progress. It returns early so the shared re-enable below does not run
                        // twice.
                        if (!Accessor.IsUpdateProgramNow)
                        {
                            Update_UI_status(true);
                        }
                        return;
                    }
                }

                // Reached after a failure, or after a success outside an apply-load run.
                if (!Accessor.IsUpdateProgramNow)
                {
                    Update_UI_status(true);
                }
            }
        }

        /// <summary>
        /// 拿到GoldenFpgaVer.向控制卡发消息
        /// </summary>
        /// <param name="controllerIndex"></param>
        private void StartRebootWorkFPGAProgram(int controllerIndex)
        {
            // After closing no further controller is contacted, which ends the chain silently.
            if (_bFormColse) { return; }

            // The selected port is no longer in the equipment table, so the controller count
            // cannot be checked. A warning is shown and the chain stops.
            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                String strerror = GetLanguageInfo("PortConfilError");//Port配置不同
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strerror, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Warning); 
                return;
            }
            // An index equal to the port's controller count means every controller has been sent
            // to. Completion is shown and logged in green, and `_bApplyLoad` is cleared.
            if (controllerIndex >= _serverProxy.EquipmentTable[_portName].EquipTypeCount)
            {
                string strRebootWorkFPGAProgram = GetLanguageInfo("RebootWorkFPGAProgram");
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = strRebootWorkFPGAProgram;
                _strStartRebootWorkFPGAProgram = strRebootWorkFPGAProgram;
                AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strRebootWorkFPGAProgram);
                _bApplyLoad = false;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strRebootWorkFPGAProgram, "",
                                                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }            
            // The index is narrowed to a byte to form the controller address of the next request.
            RebootWorkFpgaProgram((byte)controllerIndex);
        }

        /// <summary>
        /// 加载Golden FPGA
        /// </summary>
        private void button_LoadFPGAGolden_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => button_LoadFPGAGolden_Click(sender, e)));
            }
            else
            {
                // Same chain as the work FPGA reboot, but it uses no flag. Every success continues
                // to the next controller and every failure ends the chain.
                Update_UI_status(false);
                _sendCount = 0;
                RebootGoldenFPGAProgram((byte)_sendCount);
            }
        }

        /// <summary>
        /// Reboot Golden FPGA program
        /// </summary>
        /// <param name="addr">地址编号</param>
        private void RebootGoldenFPGAProgram(byte addr)
        {
            // Same request shape as `RebootWorkFpgaProgram`, but with the golden FPGA reboot
            // builder and tag, and this method's own begin/complete callbacks.
            PackageRequestWriteData tempRequest = TGProtocolParser.SetRebootGoldenFPGAProgram(_portName, addr, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, Tag_SetRebootGoldenFPGAProgram,
                                                    false, 0, new BeginPackageRequestEventHandler(RebootGoldenFPGAProgramBeginRequest),
                                                    new CompletePackageRequestEventHandler(RebootGoldenFPGAProgramCompleteRequest));
            _serverProxy.SendRequestWriteData(tempRequest);
        }


        private void RebootGoldenFPGAProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                BeginPackageRequestEventHandler PackBeginRequest = new BeginPackageRequestEventHandler(RebootGoldenFPGAProgramBeginRequest);
                this.Invoke(PackBeginRequest, new Object[] { sender, e });
            }
            else
            {
                
                // The begin text is stored so the draw handler paints this line green.
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                string strBeginRequest = strCurControllerAddress + (e.Request.DesAddr + 1).ToString()
                    + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = strBeginRequest;
                _strRebootGoldenFPGAProgramBeginRequest = strBeginRequest;
                AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strBeginRequest);
            }
        }
        /// <summary>
        /// 完成包重启动GoldenFPGA程序
        /// </summary>
        private void RebootGoldenFPGAProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler PackCompleteRequest = new CompletePackageRequestEventHandler(RebootGoldenFPGAProgramCompleteRequest);
                this.Invoke(PackCompleteRequest, new Object[] { sender, e });
            }
            else
            {
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                string strCompleteRequest = strCurControllerAddress + ((e.Request.DesAddr) + 1).ToString()
                                        + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                                        + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // Any of the three result checks failing counts as a failure. The failure is only
                // reported when the tag is the golden reboot tag.
                if (e.Request.PackResult != PackageResults.SEND_OK
                       || e.Request.CommResult != CommResults.SUCCESS
                       || e.Request.AckCode != 0)
                {
                    String RSTRTag = e.Request.Tag;
                    if (RSTRTag == Tag_SetRebootGoldenFPGAProgram)
                    {
                        // Stored so this log line is painted red. No retry or further send
                        // follows, which ends the chain.
                        _strFailedRebootGoldenFPGAProgramCompleteRequest = strCompleteRequest;
                        AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                        label_TipStatus.ForeColor = Color.Red;
                        label_TipStatus.Text = strCompleteRequest;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strCompleteRequest + GetLanguageInfo("EndSend"), "",
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    _strSucceedRebootGoldenFPGAProgramCompleteRequest = strCompleteRequest;
                    AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = strCompleteRequest;
                    // Success moves to the next controller. `StartRebootGoldenFPGAProgram` sends
                    // again or reports that all controllers are done.
                    _sendCount++;                    
                    StartRebootGoldenFPGAProgram(_sendCount);
                }
                // Runs after every completion, so the UI is enabled again even while the next
                // controller's request is already out.
                Update_UI_status(true);
            }
        }

        /// <summary>
        /// 启动FPGA加载
        /// </summary>
        private void StartRebootGoldenFPGAProgram(int controllerIndex)
        {
            // Closing ends the golden chain before anything is sent.
            if (_bFormColse) { return; }

            if (!_serverProxy.EquipmentTable.ContainsKey(_portName))
            {
                String strerror = GetLanguageInfo("PortConfilError");//Port配置不同
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strerror, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Warning); 
                return;
            }

            // Reaching the controller count means all controllers on the port were rebooted. The
            // completion text is stored so it is drawn green.
            if (controllerIndex >= _serverProxy.EquipmentTable[_portName].EquipTypeCount)
            {
                string strRebootWorkFPGAProgram = GetLanguageInfo("RebootGoldenFPGAProgram");
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = strRebootWorkFPGAProgram;
                _strRebootGlodenFPGAProgram = strRebootWorkFPGAProgram;
                AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strRebootWorkFPGAProgram);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strRebootWorkFPGAProgram, "",
                                                MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            RebootGoldenFPGAProgram((byte)controllerIndex);
        }

        /// <summary>
        /// Reads the scanner_ golden FPGA program verion.
        /// </summary>
        /// <param name="addr">地址编号</param>
        private void ReadScanner_GoldenFPGAProgramVerion(byte addr)
        {
            // Builds a read request to controller `addr`, passing zero for the two following
            // address arguments. It uses the simple-command timeout and `Tag_ReadScanerVerion`, so
            // both callbacks only react to that tag.
            PackageRequestReadData readVersion = TGProtocolParser.ReadScanCardGoldenFPGAProgramVerion(_portName, addr, (byte)0, (ushort)0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, Tag_ReadScanerVerion, new BeginPackageRequestEventHandler(ReadBeginRequest),
                new CompletePackageRequestEventHandler(ReadCompleteRequest));
            _serverProxy.SendRequestReadData(readVersion);
        }

        private void ReadBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                BeginPackageRequestEventHandler PackBeginRequest = new BeginPackageRequestEventHandler(ReadBeginRequest);
                this.Invoke(PackBeginRequest, new Object[] { sender, e });
            }
            else
            {
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                string strBeginRequest = strCurControllerAddress + (e.Request.DesAddr + 1).ToString()
                    + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                String RSTRTag = e.Request.Tag;
                // The shared read callback only reports requests carrying the version tag; other
                // tags produce no output here.
                if (RSTRTag == Tag_ReadScanerVerion)
                {
                    label_TipStatus.ForeColor = Color.Green;
                    label_TipStatus.Text = strBeginRequest;
                    _strBeginReadGolenVersion = strBeginRequest;
                    AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strBeginRequest);
                }
            }
        }

        private void ReadCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) { return; }
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler PackCompleteRequest = new CompletePackageRequestEventHandler(ReadCompleteRequest);
                this.Invoke(PackCompleteRequest, new Object[] { sender, e });
            }
            else
            {
                string strCurControllerAddress = GetLanguageInfo("CurrentAddress");
                string strCompleteRequest = strCurControllerAddress + (e.Request.DesAddr + 1).ToString()
                                            + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                                            + " " + _protocalLan.GetPackageResultInfo(e.Request);

                // The same three-part success test as the reboot callbacks. A failed read only
                // logs and colours the status red; the version label stays as cleared.
                if (e.Request.PackResult != PackageResults.SEND_OK
                    || e.Request.CommResult != CommResults.SUCCESS || e.Request.AckCode != 0)
                {
                    String RSTRTag = e.Request.Tag;
                   
                    if (RSTRTag == Tag_ReadScanerVerion)
                    {
                        _strFailedReadCompleteRequest = strCompleteRequest;
                        AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                        label_TipStatus.ForeColor = Color.Red;
                        label_TipStatus.Text = strCompleteRequest;
                    }
                }
                else
                {
                    String RSTRTag = e.Request.Tag;
                    
                    if (RSTRTag == Tag_ReadScanerVerion)
                    {
                        int VerInfo = 0;
                        // If parsing the reply fails, the label is left empty while the status
                        // still reports success.
                        if (TGProtocolParser.ParseScanCardGoldenFPGAProgramVerion((PackageRequestReadData)e.Request, out VerInfo))
                        {
                            label_GoldenVer.Text = GetVerInfo(VerInfo) + "\n\r";
                        }
                        label_TipStatus.ForeColor = Color.Green;
                        label_TipStatus.Text = strCompleteRequest;
                        _strSucceedReadCompleteRequest = strCompleteRequest;
                        AddMessageToListBox(System.DateTime.Now.ToString() + "--" + strCompleteRequest);
                    }
                }
                // Re-enables the UI disabled by `button_RefreshGoldenVer_Click`, whatever the
                // outcome.
                Update_UI_status(true);
            }
        }

        private string GetVerInfo(int ver)
        {
            string strVer = "";
            byte[] ByteVer = new byte[4];
            int shift = 0;
            for (int i = 0; i < 4; i++)
            {
                // The cast keeps only the low 8 bits after shifting, so negative values still
                // yield four bytes.
                ByteVer[i] = (byte)(ver >> shift);
                shift += 8;
                strVer += Microsoft.VisualBasic.Conversion.Hex(ByteVer[i]) + ".";
            }
            if (strVer.Length > 0)
            {
                // Removes the trailing dot left by the loop.
                strVer = strVer.Remove(strVer.Length - 1);
            }
            return strVer;
        }

        /// <summary>
        /// 解析控件的协议包解析信息字符串
        /// </summary>
        /// <param name="mark">目标控件名</param>
        /// <returns>协议包解析接口字符串</returns>
        string ParseProtocalInterface(string mark)
        {
            // Request tags carry the protocol name as their second `SEPARATOR`-delimited field:
            // "A<sep>B<sep>C" gives "B". A tag without a separator is returned unchanged.
            string[] splitInfo = mark.Split(SEPARATOR);
            if (splitInfo.Length < 2)
            {
                return mark;
            }
            return splitInfo[1];
        }

        /// <summary>
        /// 全局刷新
        /// </summary>
        private void radioButton_All_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => radioButton_All_CheckedChanged(sender, e)));
            }
            else
            {
                // Global refresh ignores the specific addresses, so the three pickers are locked
                // and reset to 1.
                if (radioButton_All.Checked)
                {
                    numericUpDown_SenderBo.Enabled = false;
                    numericUpDown_Port.Enabled = false;
                    numericUpDown_ScanerBo.Enabled = false;
                    numericUpDown_SenderBo.Value = 1;
                    numericUpDown_Port.Value = 1;
                    numericUpDown_ScanerBo.Value = 1;
                }
            }
        }

        /// <summary>
        /// 指定刷新
        /// </summary>
        private void radioButton_Specified_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => radioButton_Specified_CheckedChanged(sender, e)));
            }
            else
            {
                // Only unlocks the pickers; their values stay at whatever global mode left (1)
                // until the user changes them.
                if (radioButton_Specified.Checked)
                {
                    numericUpDown_SenderBo.Enabled = true;
                    numericUpDown_Port.Enabled = true;
                    numericUpDown_ScanerBo.Enabled = true;
                }
            }
        }

        //画用户日志的ListBox
        /// <summary>
        /// Listbox 创建事件·
        /// </summary>
        /// <param name="e"></param>
        private void listBoxUserMessage_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => listBoxUserMessage_DrawItem(sender, e)));
            }
            else
            {
                try
                {
                    // The item text decides the colour. `e.Index` can be -1, for example with an
                    // empty list; the resulting exception is caught and logged below.
                    String drawString = listBoxUserMessage.Items[e.Index].ToString();
                    e.DrawBackground();
                    // Selected items are drawn in the system highlight text colour regardless of
                    // content. The content rules below apply only to unselected items.
                    if ((e.State & DrawItemState.Selected) == 0)
                    {
                        // Green is checked first, so a line that contains both a success text and
                        // a failure text is drawn green. The stored begin/success strings from the
                        // protocol callbacks make their exact log lines match here.
                        if (drawString.Contains(_strTipTryConnectEquipment) 
                            || drawString.Contains(_strTipSending)
                            || drawString.Contains(_strSendSucceeded) || drawString.Contains(_strSucceed)
                            || drawString.Contains(_strConnectedSucceeded) || drawString.Contains(_str5CSendSucceeded)
                            || drawString.Contains(_str4CSendSucceeded) || drawString.Contains(_str8028SendSucceeded)
                            || drawString.Contains(_strMCUSendSucceeded) || drawString.Contains(_strBeginReadGolenVersion) ||
                            drawString.Contains(_strRebootWorkFpgaProgramBeginRequest) || drawString.Contains(_strSucceedRebootWorkFpgaProgramInfo)
                            || drawString.Contains(_strStartRebootWorkFPGAProgram) || drawString.Contains(_strRebootGoldenFPGAProgramBeginRequest)
                            || drawString.Contains(_strSucceedRebootGoldenFPGAProgramCompleteRequest) || drawString.Contains(_strRebootGlodenFPGAProgram)
                            || drawString.Contains(_strSucceedReadCompleteRequest))
                        {
                            e.Graphics.DrawString(drawString, this.Font, Brushes.Green, e.Bounds);
                        }
                        else if (drawString.Contains(_strConnectedFailed) 
                            || drawString.Contains(_strFailed) 
                            || drawString.Contains(_strSendFailed)
                            || drawString.Contains(_strFailedRebootGoldenFPGAProgramCompleteRequest)
                            || drawString.Contains(_strFailedReadCompleteRequest)
                            || drawString.Contains(_strFailedRebootWorkFpgaProgramInfo))
                        {
                            e.Graphics.DrawString(drawString, this.Font, Brushes.Red, e.Bounds);
                        }
                        else
                        {
                            // Any other line uses the control's fore colour. The brush is created
                            // per item and disposed, unlike the shared stock brushes above.
                            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
                            {
                                e.Graphics.DrawString(drawString, this.Font, foreBrush, e.Bounds);
                            }
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString(drawString, this.Font, SystemBrushes.HighlightText, e.Bounds);
                    }
                }
                catch (Exception ex)
                {
                    Log.SystemLogCtrl.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// listBox添加信息
        /// </summary>
        /// <param name="info">添加的信息</param>
        private void AddMessageToListBox(string info)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => AddMessageToListBox(info)));
            }
            else
            {
                // Items are only ever appended; nothing here trims the list.
                this.listBoxUserMessage.Items.Add(info);

                // Once there are more items than fit (height divided by item height), the last
                // item is selected so the list scrolls to it. With height 150 and item height 15,
                // the 11th item is the first to be selected.
                if (listBoxUserMessage.Items.Count > listBoxUserMessage.Height / listBoxUserMessage.ItemHeight)
                {
                    listBoxUserMessage.SelectedIndex = listBoxUserMessage.Items.Count - 1;
                }
            }
        }
        #endregion

        /// <summary>
        /// 退出定时器回调函数，出现超时则判断是否加载成功
        /// </summary>
        private void ExitTimerCallBack(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each elapsed event adds one `WAITTIME` step. Only when the accumulated wait exceeds
            // `SHANKHANDOUTTIME` is the load treated as timed out.
            _totalWaitTime += WAITTIME;
            if (_totalWaitTime > SHANKHANDOUTTIME)
            {
                // The counter is reset so a later run starts from zero, and the send process is
                // switched off.
                _totalWaitTime = 0;
                SendProcessEnable(false, "");

                // Read into a local because `IsExist` may null and dispose `_timer` while this
                // callback runs.
                var timer = _timer;
                if (timer != null)
                {
                    timer.Enabled = false;
                }

                // Invoking on a closed or disposed control would fail, so the timeout is not
                // reported then.
                if (_bFormColse || this.IsDisposed)
                {
                    return;
                }

                UpdateProgramSucceedStatus IsUpdateSucceed = new UpdateProgramSucceedStatus(IsUpdateProgramSucceed);
                // Reports the timeout as a failed update (false, 0) on the UI thread, since this
                // callback is not guaranteed to be on it.
                this.Invoke(IsUpdateSucceed,false, 0);
            }
        }
        /// <summary>
        /// 回读控制密钥，配置文件(二进制包)
        /// </summary>
        private void button_ReadBack_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => button_ReadBack_Click(sender, e)));
            }
            else
            {
                // Performs the read-back of the burn package on the UI thread.
                ReadBurnPack();
            }
        }

    }
}
