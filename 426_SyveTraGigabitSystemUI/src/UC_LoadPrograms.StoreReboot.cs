/*
 * Handles the UI side of several firmware steps on the controller: rebooting the work FPGA,
 * storing the golden FPGA program and rebooting the golden FPGA. It also covers the control's
 * load, port selection, folder browsing and version refresh. Each step has a begin handler and a
 * complete handler, and both marshal onto the UI thread with Invoke before touching controls. A
 * complete handler logs the result and stops the chain on any failure. On success it changes
 * _sendCount and calls the matching Start method for the next target. The handlers share
 * _sendCount, _bApplyLoad and _bWaitScanBoardReboot, and they bail out early when _bFormColse is
 * set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ProtocolEnum;

using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.Control;
using Nova.Control.DoubleBufferControl;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LoadPrograms : UserControl
    {
        #region//异步读取设备程序版本删除响应函数

        /// <summary>
        /// 废弃接口
        /// </summary>
        private void RebootWorkFpgaProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // Once the form is closing, the handler returns before any Invoke, so no controls are
            // updated.
            if (_bFormColse == true)
            {
                return;
            }
            // Raised off the UI thread, the handler re-invokes itself synchronously on the UI
            // thread with the same arguments and does nothing more on the calling thread.
            if (this.InvokeRequired == true)
            {
                BeginPackageRequestEventHandler callBackHandler = new BeginPackageRequestEventHandler(
                      RebootWorkFpgaProgramBeginRequest);
                this.Invoke(callBackHandler, new object[] { sender, e });
            }
            else
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                // DesAddr is zero-based and shown one-based, so a request with DesAddr 0 is
                // displayed as address 1.
                string strOutString = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                    + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(strOutString, Color.Green);
                // The progress bar stays visible and the checkboxes stay disabled until a complete
                // handler either fails or ends the sequence.
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void RebootWorkFpgaProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The call comes first because it may set _bWaitScanBoardReboot, which is read right
            // after it returns.
            RebootWorkFpgaProgramInfo(sender, e);
            //如果扫描板重启，那么等待重启
            if (_bWaitScanBoardReboot)
            {
                string str = GetLanguageInfo("WaitScanBoardReboot");
                SendProcessEnable(true, str);
                // Waiting lasts 150 times READSCANBOARDVERWAITTIME milliseconds.
                // Application.DoEvents runs on each pass so the UI keeps repainting while this
                // thread sleeps.
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(READSCANBOARDVERWAITTIME);
                }
                // Clearing the flag stops a later completion from repeating the wait.
                _bWaitScanBoardReboot = false;
                SendProcessEnable(false, "");
                //提示文件下载完成
                string strLoadComp = string.Empty;

                // A zero _chipCount selects the SendComplete message; any other count selects
                // LoadEnd.
                if (_chipCount == 0)
                {
                    strLoadComp = GetLanguageInfo("SendComplete");
                }
                else
                {
                    strLoadComp = GetLanguageInfo("LoadEnd");
                }
                TipLoadComplete(true, strLoadComp);
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void RebootWorkFpgaProgramInfo(object sender, CompletePackageRequestEventArgs e)
        {
            //关闭窗体过程中不应调用此函数
            if (_bFormColse == true)
            {
                return;
            }

            // All of the following runs only on the UI thread. Off that thread, the else branch
            // forwards the call.
            if (this.InvokeRequired == false)
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                string strComplete = string.Empty;
                // For a synchronous screen controller the result line leaves out the address
                // prefix and shows only the operation name and result.
                if (nSCardType == NSCardType.SynchronizeScreenController)
                {
                    strComplete = _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                        + _protocalLan.GetPackageResultInfo(e.Request);
                }
                else
                {
                    strComplete = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                        + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                        + _protocalLan.GetPackageResultInfo(e.Request);
                }

                // The step counts as failed if any one of the package result, communication result
                // or device ack code is not the success value.
                if (e.Request.PackResult != PackageResults.ok
                    || e.Request.CommResult != CommResults.Successful
                    || e.Request.AckCode != 0)
                {
                    VisibleProgressBar(false);
                    WriteNetInfoToList(strComplete, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strComplete + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    EnableCheckBox(true);
                    // Clearing _bApplyLoad ends the apply sequence, so a later successful
                    // completion no longer advances _sendCount through StartRebootWorkFPGAProgram.
                    if (_bApplyLoad == true)
                    {
                        _bApplyLoad = false;
                    }
                    return;
                }
                WriteNetInfoToList(strComplete, Color.Green, true);
                //更新文件
                if (_bApplyLoad == true)
                {
                    // While applying, each success moves on to the next index.
                    // StartRebootWorkFPGAProgram receives the incremented _sendCount.
                    _sendCount++;
                    StartRebootWorkFPGAProgram(_sendCount);
                    return;
                }

                //读取发送卡固件版本
                if (checkBox_SenderMCU.Checked == true || checkBox_SenderFPGA.Checked == true)
                {
                    // If either sender-card checkbox is checked, the next step is reading the
                    // sender model for the current _sendCount, and nothing further happens here.
                    ReadSenderModle((byte)_sendCount);
                    return;
                }

                //读取发送卡的型号，接收卡版本
                if (e.Request.DesAddr == 0)
                {
                    // For address 0 the only action is setting the flag.
                    // RebootWorkFpgaProgramCompleteRequest then waits for the scan board and shows
                    // the load-complete tip.
                    _bWaitScanBoardReboot = true;
                }
                else
                {
                    // For other addresses the index counts down, and StartUpdateProgram continues
                    // with the lower index.
                    _sendCount--;
                    StartUpdateProgram(_sendCount);
                }
            }
            else
            {
                // The call is forwarded to RebootWorkFpgaProgramCompleteRequest rather than to
                // this method. That handler calls back in here on the UI thread and then performs
                // the scan-board wait.
                CompletePackageRequestEventHandler callBackHandler = new CompletePackageRequestEventHandler(
                      RebootWorkFpgaProgramCompleteRequest);

                this.Invoke(callBackHandler, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void FPGAGoldenProgramStoreBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            // This handler does not check _bFormColse before invoking, unlike
            // RebootWorkFpgaProgramBeginRequest.
            if (this.InvokeRequired == true)
            {
                BeginPackageRequestEventHandler callBackHandler = new BeginPackageRequestEventHandler(
                      FPGAGoldenProgramStoreBeginRequest);
                this.Invoke(callBackHandler, new object[] { sender, e });
            }
            else
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                string strOutString = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                    + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(strOutString, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void FPGAGoldenProgramStoreCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            //关闭窗体过程中不应调用此函数
            if (_bFormColse == true)
            {
                return;
            }

            if (this.InvokeRequired == false)
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                string strComplete = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                    + _protocalLan.GetPackageResultInfo(e.Request);

                // The failure test is the same three-way check. On failure, the progress bar is
                // hidden, the error is logged in red, a message box is shown and the checkboxes
                // are re-enabled.
                if (e.Request.PackResult != PackageResults.ok
                    || e.Request.CommResult != CommResults.Successful
                    || e.Request.AckCode != 0)
                {
                    VisibleProgressBar(false);
                    WriteNetInfoToList(strComplete, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strComplete + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    EnableCheckBox(true);
                    return;
                }
                WriteNetInfoToList(strComplete, Color.Green, true);

                // Each success advances _sendCount by one and passes it to StartSaveGoldenProgram
                // for the next store step.
                _sendCount++;
                StartSaveGoldenProgram(_sendCount);
                return;
            }
            else
            {
                CompletePackageRequestEventHandler callBackHandler = new CompletePackageRequestEventHandler(
                      FPGAGoldenProgramStoreCompleteRequest);

                this.Invoke(callBackHandler, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void RebootGoldenFPGAProgramBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                BeginPackageRequestEventHandler callBackHandler = new BeginPackageRequestEventHandler(
                      RebootGoldenFPGAProgramBeginRequest);
                this.Invoke(callBackHandler, new object[] { sender, e });
            }
            else
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                string strOutString = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                    + GetLanguageInfo("Begin") + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + "......";
                StateShow(strOutString, Color.Green);
                VisibleProgressBar(true);
                EnableCheckBox(false);
            }
        }
        /// <summary>
        /// 废弃接口
        /// </summary>
        private void RebootGoldenFPGAProgramCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            //关闭窗体过程中不应调用此函数
            if (_bFormColse == true)
            {
                return;
            }

            if (this.InvokeRequired == false)
            {
                string strCompleteAddr = GetLanguageInfo("CurrentAddress");
                string strComplete = strCompleteAddr + (e.Request.DesAddr + 1).ToString() + " "
                    + _protocalLan.GetProtocalParseString(ParseProtocalInterface(e.Request.Tag)) + " "
                    + _protocalLan.GetPackageResultInfo(e.Request);

                // The failure handling matches the golden-store handler, with no _bApplyLoad flag
                // involved.
                if (e.Request.PackResult != PackageResults.ok
                    || e.Request.CommResult != CommResults.Successful
                    || e.Request.AckCode != 0)
                {
                    VisibleProgressBar(false);
                    WriteNetInfoToList(strComplete, Color.Red, true);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strComplete + GetLanguageInfo("EndSend"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    EnableCheckBox(true);
                    return;
                }
                WriteNetInfoToList(strComplete, Color.Green, true);

                // Success advances _sendCount and hands it to StartRebootGoldenFPGAProgram.
                _sendCount++;
                StartRebootGoldenFPGAProgram(_sendCount);
                return;
            }
            else
            {
                CompletePackageRequestEventHandler callBackHandler = new CompletePackageRequestEventHandler(
                      RebootGoldenFPGAProgramCompleteRequest);

                this.Invoke(callBackHandler, new object[] { sender, e });
            }
        }
        #endregion

        #region//页面onload等事件
        /// <summary>
        /// 窗体加载刷新
        /// </summary>
        private void UC_LCTLoadPrograms_Load(object sender, EventArgs e)
        {
            // The protocol text parser is created on the first load only and then reused.
            if (_protocalLan == null)
            {
                _protocalLan = new ProtocalLanguageParser(LoadProgramsForm.ProxyLangName);
            }

            // Anything other than a SysInfo, including null, is replaced by a default SysInfo so
            // later field access has an object.
            _sysData = _dataAccessor.LoadInfo() as SysInfo;
            if (_sysData == null)
            {
                _sysData = new SysInfo();
            }
            // A null DataPath becomes an empty string. Directory.Exists returns false for it, so
            // the path box and program list stay unset.
            if (_sysData.DataPath == null)
            {
                _sysData.DataPath = "";
            }
            if (Directory.Exists(_sysData.DataPath))
            {
                textBox_ProgramPath.Text = _sysData.DataPath;
                UpdateProgramDisplay();
            }
            //初始化表格
            InitDataGridView_NetInfo();

            //禁止软件升级错误提示框
            this.button_ExitLoad_Click(null, null);

            //刷新控件和远端程序版本
            UpdateVerAndRemarkDisplay();


            // Connection, registration-error and equipment-change events from the proxy are wired
            // only when a proxy exists.
            if (_lctServerProxy != null)
            {
                _lctServerProxy.BeginConnectAllController += new EventHandler(this.BeginConnectAllController);
                _lctServerProxy.CompleteConnectAllController += new EventHandler(this.CompleteConnectAllController);

                _lctServerProxy.BeginConnectEquipment += new ConnectEquipmentEventHandler(this.BeginConnectController);
                _lctServerProxy.CompleteConnectEquipment += new ConnectEquipmentEventHandler(this.CompleteConnectController);
                _lctServerProxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(this.NotifyRegisterErrEvent);
                _lctServerProxy.EquipmentChangeEvent += this.OnEquipmentChangeEvent;
            }


        }
        /// <summary>
        /// 端口获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ComPort_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 端口选择发生改变时对页面的处理
        /// </summary>
        private void comboBox_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The GetIsUseSenderModulation call receives the newly selected port name.
            PortName = comboBox_ComPort.Text;
            GetIsUseSenderModulation(PortName);

            //通过端口查找控制类型
            if (_lctServerProxy.EquipmentTable.ContainsKey(_portName))
            {
                // The card type changes only when the port is a key in EquipmentTable; otherwise
                // the previous nSCardType remains.
                int modelID = _lctServerProxy.EquipmentTable[_portName].ModuleID;
                nSCardType = CustomTransform.ModelIdToNSCarType(modelID);
            }

            // The label shows the current _chipCount as it stands before ComPortChange runs.
            label_Count.Text = _chipCount.ToString();

            // ComPortChange runs before UpdateProgramDisplay so the program list is refreshed
            // after the port switch.
            ComPortChange(PortName);
            UpdateProgramDisplay();
        }
        /// <summary>
        /// 全部发送卡和接收卡读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_All_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 固件文件路径选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Browse_Click(object sender, EventArgs e)
        {
            // The path is saved only when the dialog returns OK; a cancel leaves both the textbox
            // and the stored data as they were.
            if (this.folderBrowserDialog_ProgramPath.ShowDialog() == DialogResult.OK)
            {
                textBox_ProgramPath.Text = this.folderBrowserDialog_ProgramPath.SelectedPath;
                UpdateProgramDisplay();

                // The chosen folder is written back through _dataAccessor, so the next load
                // restores it if the directory still exists.
                _sysData.DataPath = textBox_ProgramPath.Text;
                _dataAccessor.SaveInfo(_sysData);
            }
        }
        #endregion

        #region//刷新显示
        /// <summary>
        /// 点击刷新
        /// </summary>
        private void Button_RefreshVer_Click(object sender, EventArgs e)
        {
            //LCT服务异常处理
            if (_lctServerProxy == null || _bLCTServerProviderExit)
            {
                // With no proxy or an exited server, the user gets an error and no version read is
                // sent.
                string NotFundEquipment = GetLanguageInfo("ServerEixt");

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, NotFundEquipment, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // The refresh flag is set before the reads start, and the old version dictionaries
                // and tree views are emptied.
                _bRefreshing = true;
                //清除旧数据
                _senderMCUVersionInfo.Clear();
                _senderFPGAVersionInfo.Clear();
                _scanerFPGAVersionInfo.Clear();
                TreeView_SendBoMCUVer.Nodes.Clear();
                TreeView_SendBoFPGAVer.Nodes.Clear();
                TreeView_ScanBoVer.Nodes.Clear();
                //获取全部发送卡程序版本
                if (radioButton_RefreshAll.Checked == true)
                {
                    // Sender MCU and FPGA versions are read only for system controllers other than
                    // Syn360Controller. Scanner versions are read for every card type.
                    if (CustomTransform.IsSystemController((int)_nSCardType) == true && _nSCardType != NSCardType.Syn360Controller)
                    {
                        ReadSender_McuProgramEdition(0);
                        ReadSender_FPGAProgramEdition(0);
                    }
                    // Passing 0 for sender, port and scanner is how the refresh-all path requests
                    // the scanner FPGA versions.
                    ReadScanner_FPGAProgramEdition(0, 0, 0);
                }
                else if (radioButton_RefreshSingle.Checked == true)
                {
                    if (CustomTransform.IsSystemController((int)_nSCardType) == true && _nSCardType != NSCardType.Syn360Controller)
                    {
                        // The up-down controls are one-based and are converted to zero-based
                        // indices, so sender box value 1 is sent as 0. Port and scanner values are
                        // converted the same way below.
                        ReadSender_McuProgramEdition((byte)(numericUpDown_SenderBo.Value - 1));
                        ReadSender_FPGAProgramEdition((byte)(numericUpDown_SenderBo.Value - 1));
                    }
                    ReadScanner_FPGAProgramEdition((byte)(numericUpDown_SenderBo.Value - 1), (byte)(numericUpDown_Port.Value - 1), (ushort)(numericUpDown_ScanerBo.Value - 1));
                }
            }
        }
        #endregion
    }
}
