/*
 * Drives the loader view through storing programs on controllers, scan boards and modules and
 * rebooting them, and sets the view up when it loads. Begin handlers show a green status line,
 * show the progress bar and lock the check boxes. Complete handlers build a result line; on a
 * packet, communication or acknowledge failure they report it in red, log it, show a warning,
 * unlock the check boxes and end the update, and otherwise they start the next step. Work steps
 * chain store, then reboot, then sender-card programming or a scan-board wait, while golden steps
 * advance _sendCount and call their start routine again. Handlers raised off the UI thread call
 * themselves again through Invoke, and the flags _bApplyLoad and _bWaitScanBoardReboot pass the
 * choice of next step between the reboot methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// LCT加载程序界面
    /// </summary>
    public partial class UC_LoadProPrograms : UserControl
    {
        /// <summary>
        /// Handles the start of storing the FPGA work program. On the UI thread it updates status,
        /// progress bar and check boxes; from any other thread it sends itself to the UI thread.
        /// </summary>
        private void FPGAWorkProgramStoreBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            // Once the form is closing, the event is dropped so nothing touches controls that may
            // already be gone.
            if (_bFormColse) return;

            // Controls may only be changed on the thread that created them, so the UI work runs
            // only when no marshalling is needed.
            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                // Address is shown 1-based: a DesAddr of 0 appears as "1". The protocol name comes
                // from the request Tag via ParseProtocalInterface and the language parser, and the
                // trailing dots mark an operation still running.
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);
            }
            else
            {
                // Wraps this same method in a delegate so the UI thread runs it again, where
                // InvokeRequired is false and the first branch is taken.
                Nova.Message.Common.BeginPackageRequestEventHandler delegateFPGAWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.FPGAWorkProgramStoreBeginRequest);
                // Invoke is synchronous, so the sending thread waits here until the UI branch has
                // finished.
                this.Invoke(delegateFPGAWorkProgramStoreBeginRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handles the end of storing the FPGA work program. A failed request stops the whole
        /// update; a good one moves on to rebooting the work FPGA program for the same target.
        /// </summary>
        private void FPGAWorkProgramStoreCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                // The `as` cast gives null when UserToken holds something else, and that null is
                // passed on unchanged to the reboot step.
                SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo = e.Request.UserToken as SyveTra.GigabitSystem.Common.VersionDetailInfo;
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = string.Empty;
                // For the RV908 card type the line omits the controller address prefix and holds
                // only the protocol name and result text.
                if (_nSCardType == SyveTra.GigabitSystem.Common.NSCardType.CardTypeRV908)
                {
                    strMsg = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }
                else
                {
                    strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                         + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }

                // Any one of three checks counts as failure: the package result, the port
                // communication result, or a nonzero acknowledge code from the controller.
                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    // The warning box is modal, so the check boxes are unlocked and the update
                    // ended only after the user closes it.
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);
                    // Ends the whole update run, so no later step of the chain starts after this
                    // failure.
                    OnEndUpdateProgram();
                    return;//发送报文错误  
                }
                WriteNetInfoToList(strMsg, Color.Green, true);
              
                // The success path hands control to the reboot step, whose own Begin and Complete
                // events continue the chain.
                RebootWorkFpgaProgram(scanCarInfo);

            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler delegateFPGAWorkProgramStoreCompleteRequest
                 = new Nova.Message.Common.CompletePackageRequestEventHandler(this.FPGAWorkProgramStoreCompleteRequest);
                // Any exception from Invoke, including one raised by the handler on the UI thread,
                // is discarded here and does not reach the event source.
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreCompleteRequest, new object[] { sender, e });
                }
                catch
                {
                }
              
            }
        }

        /// <summary>
        /// Handles the start of storing the MCU work program; the UI updates match the FPGA begin
        /// handler, and the method carries no _bFormColse check.
        /// </summary>
        private void MCUWorkProgramStoreBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);
            }
            else
            {
                Nova.Message.Common.BeginPackageRequestEventHandler delegateMCUWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.MCUWorkProgramStoreBeginRequest);
                this.Invoke(delegateMCUWorkProgramStoreBeginRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handles the end of storing the module MCU program. It always shows the controller
        /// address, with no card type branch, and on success goes to CompletedModuleMcu_UI instead
        /// of a reboot step.
        /// </summary>
        private void ModuleMcuStoreCompletedRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                 string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                    + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                // Same three-part failure test as the other complete handlers: package,
                // communication and acknowledge code must all be good.
                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误  
                    OnEndUpdateProgram();
                    return;
                }
                // Runs the module reboot wait on the UI thread, so the view stays in this handler
                // until the wait is over.
                CompletedModuleMcu_UI();

            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler delegateModuleMcuStoreCompletedRequest
                    = new Nova.Message.Common.CompletePackageRequestEventHandler(this.ModuleMcuStoreCompletedRequest);
                this.Invoke(delegateModuleMcuStoreCompletedRequest, new object[] { sender, e });
            }       
        }

        /// <summary>
        /// Handles the end of storing the MCU work program; on success it starts the MCU work
        /// program reboot for the target carried in UserToken.
        /// </summary>
        private void MCUWorkProgramStoreCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");
                string strMsg = string.Empty; 
                // RV908 cards get the line without the address prefix, the same as the FPGA work
                // store handler.
                if (_nSCardType == SyveTra.GigabitSystem.Common.NSCardType.CardTypeRV908)
                {
                   strMsg= _protocalLan.GetProtocalParseString(ParseProtocalInterface( e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }
                else
                {
                    strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                       + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }

                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误  
                    OnEndUpdateProgram();
                    return;
                }
                // The target info is read from UserToken only on the success path, since the
                // failure path returns before it is needed.
                SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo = e.Request.UserToken as SyveTra.GigabitSystem.Common.VersionDetailInfo;
                WriteNetInfoToList(strMsg, Color.Green, true);
                RebootWorkMCUProgram(scanCarInfo);
            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler delegateMCUWorkProgramStoreCompleteRequest
                 = new Nova.Message.Common.CompletePackageRequestEventHandler(this.MCUWorkProgramStoreCompleteRequest);
                this.Invoke(delegateMCUWorkProgramStoreCompleteRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Shows a wait message while the modules restart, then shows the final completion tip. The
        /// wait grows with the number of modules.
        /// </summary>
        private void CompletedModuleMcu_UI() 
        {
            String str = GetLanguageInfo("WaitMoudelReboot");
            SendProcessEnable(true, str);
            // The wait value scales linearly with _moduleCount: 3 modules give 3 × 20000 = 60000,
            // with 60 as the second argument to Delay.
            SyveTra.GigabitSystem.Common.CustomTransform.Delay(this._moduleCount * 20000, 60);
            // Clears the wait display before the completion tip, so the two never show at once.
            SendProcessEnable(false, "");
            string strSendComplete = string.Empty;
            // A _chipCount of 0 picks the "SendComplete" text; any other count picks "LoadEnd".
            if (_chipCount == 0)  ///码流转换升级
            {
                strSendComplete = GetLanguageInfo("SendComplete");
            }
            else
            {
                strSendComplete = GetLanguageInfo("LoadEnd");
            }
            TipLoadComplete(true, strSendComplete);     
        }

        /// <summary>
        /// Handles the start of rebooting the FPGA work program with the same status, progress and
        /// check box updates as the store begin handlers; exceptions from the cross-thread Invoke
        /// are discarded.
        /// </summary>
        private void RebootWorkFpgaProgramBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);//发送时候将选择控件哦失效
            }
            else
            {
                Nova.Message.Common.BeginPackageRequestEventHandler delegateFPGAWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.RebootWorkFpgaProgramBeginRequest);
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreBeginRequest, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs on whatever thread raised the event. The info method either does the UI work or,
        /// off the UI thread, invokes this whole method on the UI thread, where any scan-board wait
        /// runs and then clears the flag. By the time control returns to the outer call the flag is
        /// already false, so the wait runs once.
        /// </summary>
        private void RebootWorkFpgaProgramCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The target info goes into RebootWorkFpgaProgramInfo, which uses it for sender-card
            // programming when those boxes are checked.
            SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo = e.Request.UserToken as SyveTra.GigabitSystem.Common.VersionDetailInfo;
            RebootWorkFpgaProgramInfo(scanCarInfo, sender, e);
            // The flag is set only by the info method's last branch, where neither one-click load
            // nor sender-card loading applies.
            if (_bWaitScanBoardReboot)//如果收到扫描板重启则等待
            {
                //等待扫描板重启
                string strWaitScanBoardReboot = GetLanguageInfo("WaitScanBoardReboot");
                SendProcessEnable(true, strWaitScanBoardReboot);
                // Waits 150 rounds of READSCANBOARDVERWAITTIME milliseconds while pumping messages
                // so the window keeps painting; at 100 ms per round the whole wait would be 15
                // seconds.
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(READSCANBOARDVERWAITTIME);
                }
                // Cleared here so that a later completion, or the outer call after Invoke returns,
                // does not wait a second time.
                _bWaitScanBoardReboot = false;
                SendProcessEnable(false, "");
                string strSendComplete = string.Empty;
                // FPGA reboot completion always shows "LoadEnd", with no _chipCount check.
                strSendComplete = GetLanguageInfo("LoadEnd");
                TipLoadComplete(true, strSendComplete);    
            }
        }

        /// <summary>
        /// Handles the start of rebooting the MCU work program with the same UI updates as the
        /// other begin handlers, with no closing check and no exception guard on Invoke.
        /// </summary>
        private void RebootWorkMCUProgramBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            
            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);//发送时候将选择控件哦失效
            }
            else
            {
                Nova.Message.Common.BeginPackageRequestEventHandler delegateMCUWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.RebootWorkMCUProgramBeginRequest);
                this.Invoke(delegateMCUWorkProgramStoreBeginRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Same two-pass pattern as the FPGA reboot completion: the info method does the UI work or
        /// invokes this method on the UI thread, and any wait runs once and clears the flag.
        /// </summary>
        private void RebootWorkMCUProgramCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo = e.Request.UserToken as SyveTra.GigabitSystem.Common.VersionDetailInfo;
            RebootWorkMCUProgramInfo(scanCarInfo, sender, e);
            if (_bWaitScanBoardReboot)//如果收到扫描板重启则等待
            {
                //等待扫描板重启
                string strWaitScanBoardReboot = GetLanguageInfo("WaitScanBoardReboot");
                SendProcessEnable(true, strWaitScanBoardReboot);
                // Same 150-round wait with message pumping as the FPGA reboot path.
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(READSCANBOARDVERWAITTIME);
                }
                _bWaitScanBoardReboot = false;
                SendProcessEnable(false, "");
                string strSendComplete = string.Empty;
                // Here a _chipCount of 255 picks the "SendComplete" text, while
                // CompletedModuleMcu_UI tests for 0.
                if (_chipCount == 255)  ///码流转换升级
                {
                    strSendComplete = GetLanguageInfo("SendComplete");
                }
                else
                {
                    strSendComplete = GetLanguageInfo("LoadEnd");
                }        
                TipLoadComplete(true, strSendComplete);    
            }
        }

        /// <summary>
        /// Reports the FPGA reboot result and chooses the next step. Off the UI thread it invokes
        /// RebootWorkFpgaProgramCompleteRequest rather than itself, so the scan-board wait that
        /// follows also runs on the UI thread.
        /// </summary>
        private void RebootWorkFpgaProgramInfo(SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo, object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!InvokeRequired)
            {
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");
                string strMsg = string.Empty;
                // Reads the card type through nSCardType here, while the store handlers read the
                // _nSCardType field.
                if (this.nSCardType == SyveTra.GigabitSystem.Common.NSCardType.CardTypeRV908)
                {
                    strMsg = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }
                else
                {
                    strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                        + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }

                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误
                    OnEndUpdateProgram();
                    // One-click load is cancelled on failure, so a later run does not take the
                    // reset branch by mistake.
                    if (_bApplyLoad)
                    {
                        _bApplyLoad = false;  
                    }                  
                    return;
                }
                WriteNetInfoToList(strMsg, Color.Green, true);

                // Order matters: one-click load goes first and sends the manual reboot notice, and
                // the sender check boxes are only looked at when it is off.
                if (_bApplyLoad)//如果一键加载，发送复位
                {
                    NotifyManualRebootWorkFPGAProgram();
                }
                else if (checkBox_SenderMCU.Checked || checkBox_SenderFPGA.Checked)//如果发送卡MCU加载选中发送重启工作程序
                {
                    // At least one sender box is checked here, and the helper decides between FPGA
                    // and MCU.
                    CheckAndSetSenderProgram(scanCarInfo);
                }
                else
                {
                    // With nothing else to send, the caller waits for the scan board to restart
                    // and then reports completion.
                    _bWaitScanBoardReboot = true;//重启工作程序后等待   
                }
            }
            else
            {
                // The delegate targets the outer completion handler, so the UI thread runs both
                // this info step and the optional wait in one pass.
                Nova.Message.Common.CompletePackageRequestEventHandler delegateFPGAWorkProgramStoreCompleteRequest
                    = new Nova.Message.Common.CompletePackageRequestEventHandler(this.RebootWorkFpgaProgramCompleteRequest);
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreCompleteRequest, new object[] { sender, e });
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Starts the sender-card step after a scan-board reboot. The FPGA update wins when both
        /// boxes are checked; the MCU path runs only when IsErrorEquipment returns false.
        /// </summary>
        private void CheckAndSetSenderProgram(SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo)
        {
            if (checkBox_SenderFPGA.Checked)
            {
                SendSender_FPGA(scanCarInfo);//发送卡程序更新命令 
            }
            else if (checkBox_SenderMCU.Checked && !IsErrorEquipment())
            {
                // The sender is reset before the handshake begins.
                SendSender_Reset(scanCarInfo);
                // The handshake start time is recorded just before the handshake is sent, so
                // timing measured from _beginHandShakeTime covers the whole exchange.
                _beginHandShakeTime = DateTime.Now;
                Send_EncryptHandShake(scanCarInfo);
            }
        }

        /// <summary>
        /// Reports the MCU reboot result and chooses the next step like the FPGA version, but has
        /// no one-click load branch and no IsErrorEquipment check.
        /// </summary>
        private void RebootWorkMCUProgramInfo(SyveTra.GigabitSystem.Common.VersionDetailInfo scanCarInfo, object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!InvokeRequired)
            {
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");
                string strMsg = string.Empty;
                if (this.nSCardType == SyveTra.GigabitSystem.Common.NSCardType.CardTypeRV908)
                {
                    strMsg = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }
                else
                {
                    strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                        + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束
                }

                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误
                    OnEndUpdateProgram();
                    // One-click load is cleared on failure here as well.
                    if (_bApplyLoad)
                    {
                        _bApplyLoad = false;
                    }
                    return;
                }
                WriteNetInfoToList(strMsg, Color.Green, true);
                
                // The outer test makes sure one sender box is set; inside, FPGA again wins over
                // MCU.
                if (checkBox_SenderMCU.Checked || checkBox_SenderFPGA.Checked)//如果发送卡MCU加载选中发送重启工作程序
                {
                    if (checkBox_SenderFPGA.Checked)
                    {
                        SendSender_FPGA(scanCarInfo);//发送卡程序更新命令 
                    }
                    else if (checkBox_SenderMCU.Checked)
                    {
                        SendSender_Reset(scanCarInfo);
                        _beginHandShakeTime = DateTime.Now;
                        Send_EncryptHandShake(scanCarInfo);
                    }
                }
                else
                {
                    // Setting this flag makes RebootWorkMCUProgramCompleteRequest run the
                    // scan-board wait and then show completion.
                    _bWaitScanBoardReboot = true;//重启工作程序后等待   
                }
                 
            }
            else
            {
                // Invokes the outer MCU completion handler, so the UI thread also runs the wait,
                // and an exception from the handler reaches the event source because no guard
                // surrounds this call.
                Nova.Message.Common.CompletePackageRequestEventHandler delegateMCUWorkProgramStoreCompleteRequest
                    = new Nova.Message.Common.CompletePackageRequestEventHandler(this.RebootWorkMCUProgramCompleteRequest);
                this.Invoke(delegateMCUWorkProgramStoreCompleteRequest, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handles the start of storing the golden FPGA program with the usual status, progress and
        /// check box updates; exceptions from the cross-thread Invoke are discarded.
        /// </summary>
        private void FPGAGoldenProgramStoreBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);//发送时候将选择控件哦失效
            }
            else
            {
                Nova.Message.Common.BeginPackageRequestEventHandler delegateFPGAWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.FPGAGoldenProgramStoreBeginRequest);
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreBeginRequest, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the end of one golden FPGA store; on success it counts the send and asks
        /// StartSaveGoldenProgram to go on from the new count.
        /// </summary>
        private void FPGAGoldenProgramStoreCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                // The golden handlers always include the controller address, with no card type
                // branch.
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                    + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束

                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误
                    OnEndUpdateProgram();
                    return;
                }
                WriteNetInfoToList(strMsg, Color.Green, true);

                // The count is raised before the call, so after the first success
                // StartSaveGoldenProgram receives 1; on failure it is left unchanged.
                _sendCount++;
                StartSaveGoldenProgram(_sendCount);

            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler delegateFPGAWorkProgramStoreCompleteRequest
                    = new Nova.Message.Common.CompletePackageRequestEventHandler(this.FPGAGoldenProgramStoreCompleteRequest);
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreCompleteRequest, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the start of rebooting into the golden FPGA program with the same UI updates as
        /// the other begin handlers.
        /// </summary>
        private void RebootGoldenFPGAProgramBeginRequest(object sender, Nova.Message.Common.BeginPackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                //写中文描述
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";// "开始"为了适应各种语言
                StateShow(strMsg, Color.Green);//显示发送状态 
                VisibleProgressBar(true);//进度条可见
                EnableCheckBox(false);//发送时候将选择控件哦失效
            }
            else
            {
                Nova.Message.Common.BeginPackageRequestEventHandler delegateFPGAWorkProgramStoreBeginRequest
                    = new Nova.Message.Common.BeginPackageRequestEventHandler(this.RebootGoldenFPGAProgramBeginRequest);
                try
                {
                    this.Invoke(delegateFPGAWorkProgramStoreBeginRequest, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the end of one golden FPGA reboot; on success it counts the send and hands the
        /// new count to StartRebootGoldenFPGAProgram.
        /// </summary>
        private void RebootGoldenFPGAProgramCompleteRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_bFormColse) return;

            if (!this.InvokeRequired)
            {
                string strCurrentAdd = GetLanguageInfo("CurrentAddress");//"当前控制器第";
                string strMsg = strCurrentAdd + (e.Request.DesAddr + 1).ToString() + " " + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag))
                    + " " + _protocalLan.GetPackageResultInfo(e.Request);//发送结束

                if (e.Request.PackResult != Nova.Message.Common.PackageResults.OK ||//发送报文失败 
                    e.Request.CommResult != Nova.IO.Port.CommResults.OK ||//通讯失败
                    e.Request.AckCode != 0)//控制器应答码 
                {
                    VisibleProgressBar(false);//发送失败隐藏进度条                        

                    //显示错误记录  
                    WriteNetInfoToList(strMsg, Color.Red, true);
                    Log.SystemLogCtrl.Info(strMsg);

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        strMsg + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Warning);

                    EnableCheckBox(true);//发送报文错误
                    OnEndUpdateProgram();
                    return;
                }
                WriteNetInfoToList(strMsg, Color.Green, true);

                // The store and reboot golden steps both raise _sendCount, so each one moves on
                // from the shared current count.
                _sendCount++;
                StartRebootGoldenFPGAProgram(_sendCount);
            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler delegateRebootGoldenFPGAProgramCompleteRequest
                    = new Nova.Message.Common.CompletePackageRequestEventHandler(this.RebootGoldenFPGAProgramCompleteRequest);
                try
                {
                    this.Invoke(delegateRebootGoldenFPGAProgramCompleteRequest, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets up the view when the control loads: hooks the proxy's connection, registration and
        /// equipment events, builds the version readers, configures the hardware version panel,
        /// then reloads the UI and applies the language.
        /// </summary>
        private void UC_LCTLoadPrograms_Load(object sender, EventArgs e)
        {
            label_firmware.Text = "";
            // Without a proxy, no events are hooked and no version readers are built, but the UI
            // is still reloaded and translated below.
            if (_lctServerProxy != null)
            {
                _lctServerProxy.BeginConnectAllController += new EventHandler(this.BeginConnectAllController);
                _lctServerProxy.CompleteConnectAllController += new EventHandler(this.CompleteConnectAllController);
                _lctServerProxy.BeginConnectEquipment += new Message.Client.ConnectEquipmentEventHandler(this.BeginConnectController);
                _lctServerProxy.CompleteConnectEquipment += new Message.Client.ConnectEquipmentEventHandler(this.CompleteConnectController);
                _lctServerProxy.NotifyRegisterErrEvent += new LCT.Message.Client.NotifyRegisterErrEventHandler(this.NotifyRegisterErrEvent);
                _lctServerProxy.EquipmentChangeEvent += new EventHandler(OnEquipmentChangeEvent);
                // Both version readers wrap the same proxy, and the hardware panel receives these
                // same instances below.
                visionInf = new SyveTra.GigabitSystem.VersionInformation.ReadVisionInfo(_lctServerProxy);
                hwVersionInf = new SyveTra.GigabitSystem.VersionInformation.HWVersionInfoRead(_lctServerProxy);
                
                // The port text is read here, before ReLoadUI hides the combo box.
                this.uC_HWVersionInfo1.PortName = comboBox_ComPort.Text;
                this.uC_HWVersionInfo1.LCTServerProxy = _lctServerProxy;
                this.uC_HWVersionInfo1.VisionInf = visionInf;
                this.uC_HWVersionInfo1.HWVersionInfo = hwVersionInf;
                this.uC_HWVersionInfo1.nSCardType = this._nSCardType;
                this.uC_HWVersionInfo1.Show();
                this.uC_HWVersionInfo1.IsDemoMode = false;
                this.uC_HWVersionInfo1.IsNoHardware = false;

                // The panel's refresh begin and end events are hooked only after the panel has its
                // proxy and readers.
                this.uC_HWVersionInfo1.BegainRreshInfoEvent += new LCT.GigabitSystem.VersionInformation.UpdateUserMessageEventHandler(OnBegainRreshInfoEvent);
                this.uC_HWVersionInfo1.EndRreshInfoEvent += new LCT.GigabitSystem.VersionInformation.UpdateUserMessageEventHandler(OnEndRreshInfoEvent);
            }
            // Runs after the proxy wiring, so the reload sees the readers and proxy already in
            // place.
            ReLoadUI();
            UpdateUIShowByLanguage();
        }

        #region UI显示
 
        /// <summary>
        /// 禁用发送卡两个加载控件
        /// </summary>
        /// <param name="ishide"></param>
        private void DisableSenderMess(bool ishide)
        {
            // Returns at once on a disposed control, so no disposed child controls are touched.
            if (this.IsDisposed)
            {
                return;
            }

            // True shows both sender boxes and their version labels and enables the sender number
            // box; false hides them and disables it.
            this.checkBox_SenderMCU.Visible = ishide;
            this.checkBox_SenderFPGA.Visible = ishide;
            label_SendMCUVer.Visible = ishide;
            label_SendFPGAVer.Visible = ishide;

            numericUpDown_SenderBo.Enabled = ishide;
        }
        #endregion       

        #region 界面重新加载

        #region  重新加载

        /// <summary>
        /// Resets the view: clears version labels, makes sure the language parser exists, restores
        /// the saved program folder, and rebuilds the list and version display.
        /// </summary>
        private void ReLoadUI()
        {           
            label_SendMCUVer.Text = "";
            label_SendFPGAVer.Text = "";
            label_ScanMCUVer.Text = "";
            label_ScanFPGAVer.Text = "";
            label_ModuleMCUVer.Text = "";

            comboBox_ComPort.Hide();

            // The parser is created only once and kept across reloads, since result and protocol
            // text depend on it.
            if (_protocalLan == null)
            {
                _protocalLan = new Language.ProtocalLanguageParser(LoadProgramsForm.ProxyLangName);
            }

            XmlSaveFolderPath xmlSaveFolderPath;
            // Short-circuit order means the XML is parsed only when the file exists. A missing or
            // unreadable file clears the path; a saved folder that no longer exists leaves the box
            // text unchanged.
            if (!System.IO.File.Exists(this.SAVE_FOLDER_PATH) || !XmlParser.ReadLoadProgramXmlConfig(this.SAVE_FOLDER_PATH, out xmlSaveFolderPath))
            {
                textBox_ProgramPath.Text = "";
            }
            else if (System.IO.Directory.Exists(xmlSaveFolderPath.StrFolderPath))
            {
                // Only a folder that still exists is restored and used to refresh the program
                // list.
                textBox_ProgramPath.Text = xmlSaveFolderPath.StrFolderPath;
                //应用记下日志
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("COM_LOAD");

                UpdateProgramDisplay();
            }
            // The network info grid is set up again before the exit-load handler runs.
            InitDataGridView_NetInfo();//初始化界面      

            // Calls the exit-load click handler directly with null arguments to put the controls
            // back into their idle state.
            button_ExitLoad_Click(null, null); 
            UpdateVerAndRemarkDisplay();       
        }
        #endregion 

        #endregion
    }
}
