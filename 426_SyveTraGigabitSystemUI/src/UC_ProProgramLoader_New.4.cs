/*
 * Drives the user-interface side of a hardware program update and of reconnecting to devices.
 * InitFucRes fills a table that pairs each StepResultType with a Step_ handler. Each handler
 * marshals itself onto the UI thread and then updates the progress form, or closes it, shows a
 * localized message, re-enables the controls and raises the end-of-update event. The shared
 * _isUpdata flag is set while an update runs and cleared when it ends. AddDeviceInfo reads that
 * flag to decide which port to keep selected when the device list is rebuilt. Reconnect flows
 * lower Accessor.AfterTFTPWaitTime before connecting and set it back to 30000 when the connect
 * callback returns.
 */
using Nova.Codec;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HardwareUpdate;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.XmlParser;
using SyveTra.Message.Client;
using SyveTra.Protocol;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ProProgramLoader_New : System.Windows.Forms.UserControl
    {
        #region FuncRegion

        /// <summary>
        /// Fills _updateSateFuncMapping so that a step result type can be turned into the handler
        /// that reacts to it. Each of the twenty result types is registered once. Handlers that end
        /// an update (errors, Fail, Complete, Mismatching, NcpSupport) are grouped apart from the
        /// progress handlers, which only change the progress text.
        /// </summary>
        void InitFucRes()
        {
            _updateSateFuncMapping.Add(StepResultType.ParseFilError, Step_ParseFileError);
            _updateSateFuncMapping.Add(StepResultType.NoFile, Step_NoFile);
            _updateSateFuncMapping.Add(StepResultType.DecryptError, Step_DecryptError);
            _updateSateFuncMapping.Add(StepResultType.HaveNoneEquipment, Step_HaveNoneEquipment);

            _updateSateFuncMapping.Add(StepResultType.CreateStepError, Step_CreateStepError);
            _updateSateFuncMapping.Add(StepResultType.ServerEixt, Step_ServerEixt);
            _updateSateFuncMapping.Add(StepResultType.PortConfilError, Step_PortConfilError);
            _updateSateFuncMapping.Add(StepResultType.MatchingSenderModuleIDError, Step_MatchingSenderModuleIDError);

            _updateSateFuncMapping.Add(StepResultType.BeginMatch, Step_BeginMatch);
            _updateSateFuncMapping.Add(StepResultType.Mismatching, Step_Mismatching);
            _updateSateFuncMapping.Add(StepResultType.TurnToStartUpdate, Step_TurnToStartUpdate);
            _updateSateFuncMapping.Add(StepResultType.StartUpdate, Step_StartUpdate);
           
            _updateSateFuncMapping.Add(StepResultType.Fail, Step_Fail);
            _updateSateFuncMapping.Add(StepResultType.Complete, Step_Complete);
            _updateSateFuncMapping.Add(StepResultType.Going, Step_Going);

            _updateSateFuncMapping.Add(StepResultType.BeginDeviceReload, Step_BeginDeviceReload);
            _updateSateFuncMapping.Add(StepResultType.BeginDeviceSave, Step_BeginDeviceSave);
            _updateSateFuncMapping.Add(StepResultType.BeginDeviceRestart, Step_BeginDeviceRestart);
            _updateSateFuncMapping.Add(StepResultType.BeginSoftwareHandshake, Step_BeginSoftwareHandshake);
            _updateSateFuncMapping.Add(StepResultType.NcpSupport, Step_NcpSupport);
        }

        #region 升级专用方法
        /// <summary>
        /// 发送文件开始------->开始进行文件发送
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_Going(StepResultBase ResultBase)
        {
            // Update results can arrive off the UI thread, so the handler re-enters itself through
            // Invoke. Invoke is synchronous, so the caller waits until the UI work is done. The
            // return keeps the rest of the body from running a second time on the worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_Going(ResultBase);
                    }));
                return;
            }
            // The Going step is expected to carry a FileSendStepResult, because SentPercent,
            // CurrntFileIndex and FileCount are read from it.
            var senderResult = ResultBase as FileSendStepResult;
            var Info = string.Empty;
            // SentPercent is rounded to an int before it is printed, so a value of 42.7 becomes
            // "43 %".
            string Progress = new System.Text.StringBuilder().AppendFormat("{0:F} %", Convert.ToInt32(senderResult.SentPercent).ToString()).ToString();
            string Addr = string.Empty;
            switch (ResultBase.DeviceTypes)
            {
                case Common.DeviceTypes.Sender:
                    // Addresses are shown 1-based: a SenderAddr of 0 prints as "1", while 255 is
                    // shown as the all-devices text instead of a number.
                    Addr = ResultBase.DeviceAddr.SenderAddr==255?_ALLDEVICE_STR : (ResultBase.DeviceAddr.SenderAddr + 1).ToString();
                    break;
                case Common.DeviceTypes.Scanner:
                    // Scanner targets show sender, port and scan board together. Sender and port
                    // use 255, and the scan board uses 65535, as the value that prints as all
                    // devices. For example, sender 0, port 2 and board 65535 appear as 1, 3 and
                    // the all-devices text.
                    string senderIndex = ResultBase.DeviceAddr.SenderAddr == 255 ? _ALLDEVICE_STR : (ResultBase.DeviceAddr.SenderAddr + 1).ToString();
                    string portIndex = ResultBase.DeviceAddr.PortAddr == 255 ? _ALLDEVICE_STR : (ResultBase.DeviceAddr.PortAddr + 1).ToString();
                    string scanIndex = ResultBase.DeviceAddr.ScanBoardAddr == 65535 ? _ALLDEVICE_STR : (ResultBase.DeviceAddr.ScanBoardAddr + 1).ToString();
                    Addr = new System.Text.StringBuilder().AppendFormat(_SENDERINDEX_STR + ":{0}  " + _PORTINDEX_STR + ":{1}  " + _SCANNERINDEX_STR + ":{2}", senderIndex, portIndex, scanIndex).ToString();
                    break;
            }

            // Builds the line shown on the progress form: progress, then (current file/file
            // count), then the device address. Other device types leave Addr empty, so only the
            // progress part carries information.
            Info = new System.Text.StringBuilder().AppendFormat( _CURRUNTPROGRESS_STR+"{0} ({1}/{2}) {3}{4}", Progress, senderResult.CurrntFileIndex, senderResult.FileCount, _DEVICEINDEX_STR, Addr).ToString();

            ResetProcessFormText(Info);

        }
        /// <summary>
        /// 握手开始------->表示文件已经开始发送，正在握手中
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_BeginSoftwareHandshake(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_BeginSoftwareHandshake(ResultBase);
                    }));
                return;
            }
            // Only swaps the progress form's text for the localized "BeginSoftwareHandshake"
            // entry. The form must already be open from StartUpdate. _isUpdata marks the update as
            // running so reconnect logic keeps the update port.
            ProcessFrmShow(ShowType.IsChangeInfo, "BeginSoftwareHandshake");
            _isUpdata = true; 
        }
        /// <summary>
        /// 改卡NCP
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_NcpSupport(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_NcpSupport(ResultBase);
                    }));
                return;
            }
            // The NCP result ends the update flow. It closes the progress form, re-enables the
            // controls, shows the _strSupportNCP notice and clears _isUpdata. Unlike the other
            // terminal handlers, it does not raise the end event or clear the temporary hardware
            // directory.
            CloseProcessForm();
            Update_UI_status(true);
            CustomMessageBox.ShowCustomMessageBox(ParentForm, _strSupportNCP, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            _isUpdata = false;
        }
        /// <summary>
        /// 发送设备重启命令开始
        /// </summary>
        void Step_BeginDeviceRestart(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_BeginDeviceRestart(ResultBase);
                    }));
                return;
            }
            // The restart, save and reload steps share one pattern: they replace the progress text
            // with the localized key of the step and keep _isUpdata set.
            ProcessFrmShow(ShowType.IsChangeInfo, "BeginDeviceRestart");
            _isUpdata = true; 
        }
        /// <summary>
        /// 发送设备保存命令开始
        /// </summary>
        void Step_BeginDeviceSave(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_BeginDeviceSave(ResultBase);
                    }));
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, "BeginDeviceSave");
            _isUpdata = true; 
        }
        /// <summary>
        /// 发送设备重载命令开始
        /// </summary>
        void Step_BeginDeviceReload(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_BeginDeviceReload(ResultBase);
                    }));
                return;
            }
            ProcessFrmShow(ShowType.IsChangeInfo, "BeginDeviceReload");
            _isUpdata = true; 
        }
        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_Complete(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_Complete(ResultBase);
                    }));
                return;
            }

            // Waits with CustomTransform.Delay(WAITTIME, 50) before closing the progress form, so
            // the last progress text stays visible a moment longer.
            CustomTransform.Delay(WAITTIME, 50);
            ProcessFrmShow(ShowType.IsClose, "");

            // The factory-restore branch needs a known port. With an empty PortName, the update
            // goes straight to the success message.
            if (!string.IsNullOrEmpty(this.param.PortName))
            {
                // The card type is derived from the ModuleID of the equipment stored under the
                // chosen port in the server proxy's EquipmentTable.
                NSCardType nsCardType = CustomTransform.ModelIdToNSCarType((int)param.ServerProxy.EquipmentTable[this.param.PortName].ModuleID);

                // A restore-factory command is sent only when _isUpdateCheck is set and the card
                // is one of the five listed types. It is followed by a Delay call with 20000 and
                // 50 before success is reported. Any other card type falls through the switch
                // untouched.
                if (_isUpdateCheck)
                {
                    switch (nsCardType)
                    {
                        case NSCardType.NS700XA2:
                        case NSCardType.NS701XA2:
                        case NSCardType.NS700XA2S5:
                        case NSCardType.NS701XA2S5:
                        case NSCardType.NS702XA2:
                            SendRestoreFactoryData();
                            Log.SystemLogCtrl.Info("Restore Factory");
                            CustomTransform.Delay(20 * 1000, 50);
                            break;
                    }
                }
            }

            // The order here matters: the user confirms success in a modal box first. Only then
            // are the controls re-enabled, EndUpdateProgramEvent raised, the temporary hardware
            // directory deleted and _isUpdata cleared.
            ShowMessageInfo("UpdateSucceeded", MessageBoxIconType.Information);
            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 升级失败
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_Fail(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_Fail(ResultBase);
                    }));
                return;
            }

            // Failure handlers share one shutdown sequence: close the progress form, show a
            // localized error keyed by the step, re-enable the UI, raise the end event, delete the
            // temporary hardware directory and clear _isUpdata.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("UpdateFailed", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }

        /// <summary>
        /// 升级开始
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_StartUpdate(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_StartUpdate(ResultBase);
                    }));
                return;
            }

            // StartUpdate is the only step that opens the progress form (IsShow). Later steps only
            // change its text through IsChangeInfo until a terminal step closes it.
            ProcessFrmShow(ShowType.IsShow, "StartUpdate");
        }
        /// <summary>
        /// 数据一致 开始升级
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_TurnToStartUpdate(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_TurnToStartUpdate(ResultBase);
                    }));
                return;
            }

            // Besides updating the text, this step saves the current _portName into
            // _upDateComPort. AddDeviceInfo reselects that port after a reconnect while _isUpdata
            // is true, even if _portName has changed since.
            ProcessFrmShow(ShowType.IsChangeInfo, "StartUpdate");
            _isUpdata = true;
            _upDateComPort = _portName;
        }
        /// <summary>
        /// 视频源板不匹配
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_Mismatching(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_Mismatching(ResultBase);
                    }));
                return;
            }

            // A module ID mismatch ends the update with the "DifferentSenderModuleID" message.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("DifferentSenderModuleID", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 匹配视频源板开始
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_BeginMatch(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_BeginMatch(ResultBase);
                    }));
                return;
            }
            // Matching only changes the progress text. The outcome arrives later as
            // TurnToStartUpdate, Mismatching or MatchingSenderModuleIDError.
            ProcessFrmShow(ShowType.IsChangeInfo, "ShowMatchingModuleIDState");
        }
        /// <summary>
        /// 视频源板匹配失败
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_MatchingSenderModuleIDError(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_MatchingSenderModuleIDError(ResultBase);
                    }));
                return;
            }
            // A matching failure uses the shared failure sequence with the
            // "MatchingSenderModuleIDError" message.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("MatchingSenderModuleIDError", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 带有扫描板的视频源只能是单串口多连接，必须选择其中一个连接进行升级
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_PortConfilError(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_PortConfilError(ResultBase);
                    }));
                return;
            }

            // A port conflict ends the update with the "PortConfilError" message, using the same
            // cleanup as the other failure handlers.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("PortConfilError", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 服务器已经退出
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_ServerEixt(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_ServerEixt(ResultBase);
                    }));
                return;
            }
            // Loss of the server ends the update with the "ServerEixt" message and the shared
            // cleanup.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("ServerEixt", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 升级失败,请检查文件或硬件设备!
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_CreateStepError(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_CreateStepError(ResultBase);
                    }));
                return;
            }

            // A step-creation failure reports "CreateStepError" and then runs the shared cleanup.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("CreateStepError", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 要升级的设备不存在!
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_HaveNoneEquipment(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_HaveNoneEquipment(ResultBase);
                    }));
                return;
            }
            // A missing target device reports "HaveNoneEquipment" and then runs the shared
            // cleanup.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("HaveNoneEquipment", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 解密升级文件失败!!!
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_DecryptError(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_DecryptError(ResultBase);
                    }));
                return;
            }

            // A decrypt failure uses the "ParseFilError" message key, the same key used by
            // Step_ParseFileError.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("ParseFilError", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }
        /// <summary>
        /// 读取升级文件失败! 原因:文件不存在或者已经被使用!
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_NoFile(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_NoFile(ResultBase);
                    }));
                return;
            }

            // A missing or locked update file reports "ReadRightLoadFile". This handler does not
            // call DeleteHardwareTampDirectory, unlike the other failure handlers.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("ReadRightLoadFile", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            _isUpdata = false;
        }
        /// <summary>
        /// 安装文件解析失败!!!
        /// </summary>
        /// <param name="ResultBase"></param>
        void Step_ParseFileError(StepResultBase ResultBase)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        Step_ParseFileError(ResultBase);
                    }));
                return;
            }

            // A parse failure reports "ParseFilError" and then runs the shared cleanup.
            ProcessFrmShow(ShowType.IsClose, "");
            ShowMessageInfo("ParseFilError", MessageBoxIconType.Error);

            Update_UI_status(true);
            OnEndUpdateProgram();
            HardwareFileHandle.DeleteHardwareTampDirectory();
            _isUpdata = false;
        }

        #endregion


        #region 自定义事件回调
        /// <summary>
        /// 弹出串口选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Args"></param>
        /// <returns></returns>
        private bool FromScratchUpdateSelectPortEvent(Object sender, SelectPortEventArgs Args)
        {

            // The callback returns a bool, so the marshalled call uses Func<bool>, and the result
            // of Invoke is unboxed and passed back to the worker thread.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(
                    new System.Func<bool>(
                    () =>
                    {
                        return FromScratchUpdateSelectPortEvent(sender, Args);
                    }));
            }
            PortSelected port = null;
            //弹出串口选择的界面
            using (SelectSerialComPortForm frm = new SelectSerialComPortForm())
            {
                // Any dialog result other than OK cancels. The controls are re-enabled here
                // because the caller gets false and does not go on with the from-scratch update.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    Update_UI_status(true);
                    return false;
                }
                port = frm.PortName;
            }
            // An OK result with no port chosen is treated like a cancel.
            if (port == null)
            {
                Update_UI_status(true);
                return false;
            }
            // On success, the chosen port name is handed back through Args. The true return value
            // tells the caller to continue.
            Args.PortName = port.PortName;
            return true;
        }

        /// <summary>
        /// 指定发送范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private bool SelectDeviceAddrEvent(object sender, SelectIndexEventArgs args)
        {

            // Runs on the UI thread and returns whether sending should go on. false means the user
            // cancelled the address choice.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(
                    new System.Func<bool>(
                    () =>
                    {
                        return SelectDeviceAddrEvent(sender, args);
                    }));
            }

            string strLangFile = string.Empty;
            // Distributor and Sender3D devices use their own language files. Every other device
            // type uses the main program language file.
            switch (args.DeviceTypes)
            {
                case Common.DeviceTypes.Distributor:
                    strLangFile = _distributorLangFile;
                    break;
                case Common.DeviceTypes.Sender3D:
                    strLangFile = _sender3DLangFile;
                    break;
                default:
                    strLangFile = LoadProgramsForm.LanguageFileName;
                    break;
            }
            // The current connection's port is always copied into ScannerInfo, before the dialog
            // and whatever the user then chooses.
            args.ScannerInfo.PortName = _portName;
            using (Frm_SpecifyScanner frm = new Frm_SpecifyScanner())
            {
                frm.UpdateLanguage(strLangFile, LoadProgramsForm.SoftwareFont);
                // Only Cancel aborts. Cancel also closes the progress form and re-enables the UI,
                // because the update will not proceed. Any other dialog result falls through and
                // returns true.
                if (frm.ShowDialog(this.Parent) == System.Windows.Forms.DialogResult.Cancel)
                {
                    Update_UI_status(true);
                    ProcessFrmShow(ShowType.IsClose, "");
                    return false;
                }
                if (frm.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToSpecify)
                {//单个发送
                    // The dialog indices are narrowed by casting: the sender and port indices to
                    // byte, and the scanner index to ushort.
                    args.ScannerInfo.SenderAddr = (byte)frm.SendIndex;
                    args.ScannerInfo.PortAddr = (byte)frm.PortIndex;
                    args.ScannerInfo.ScanBoardAddr = (ushort)(frm.ScannerIndex);
                }
                else if (frm.SendDataType == Frm_SpecifyScanner.ScannerDataPackageSendType.ToAll)
                {
                    // The "send to all" choice fills every address level with its broadcast
                    // constant from SystemAddress.
                    args.ScannerInfo.SenderAddr = SystemAddress.SENDER_BROADCAST_ADDRESS;
                    args.ScannerInfo.PortAddr = SystemAddress.PORT_BROADCAST_ADDRESS;
                    args.ScannerInfo.ScanBoardAddr = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                }
            }
            return true;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 显示对应类型的消息进度窗口
        /// </summary>
        /// <param name="showType"></param>
        /// <param name="info"></param>
        private void ProcessFrmShow(ShowType showType, string info)
        {
            // info is a language key, not display text. It is resolved through GetLanguageInfo for
            // IsShow and IsChangeInfo, and ignored for any other ShowType, which simply closes the
            // form.
            String frmInfo = string.Empty;
            switch (showType)
            {
                case ShowType.IsShow:
                    frmInfo = GetLanguageInfo(info);
                    ShowProcessForm(frmInfo, false); 
                    break;
                case ShowType.IsChangeInfo:
                    frmInfo = GetLanguageInfo(info);
                    ResetProcessFormText(frmInfo);
                    break;
                default:
                    CloseProcessForm();  
                    break;
            }
        }
        /// <summary>
        /// 显示对应的多语言提示信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="messageBoxIconType"></param>
        private System.Windows.Forms.DialogResult ShowMessageInfo(string info, MessageBoxIconType messageBoxIconType)
        {
            // info is a language key resolved through GetLanguageInfo. The box always has an OK
            // button and no caption, and is parented to ParentForm.
            string messageInfo = string.Empty;
            messageInfo = GetLanguageInfo(info);
            return CustomMessageBox.ShowCustomMessageBox(ParentForm, messageInfo, "", MessageBoxButtons.OK, messageBoxIconType);
        }
        #endregion

        #endregion

        #region 重连设备
        private void button_ReConnected_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        button_ReConnected_Click(sender, e);
                    }));
                return;
            }
            // The whole control stays disabled until ConnectEquipment runs.
            this.Enabled = false;
            ShowConnectMessageInfo();
            //重连设备前,变更设备查找超时时间
            Accessor.AfterTFTPWaitTime = 15000;
            if (comboBox_RemoteIPAndPort.IsDisposed) return;
            // The old device list is dropped so that only devices found by this reconnect are
            // shown.
            comboBox_RemoteIPAndPort.Items.Clear();
            string progressMess = GetLanguageInfo("StrTipTryConnectEquipment");
            ShowProcessForm(progressMess, false);
            // Starts the reconnect with 1 and passes ConnectEquipment as the callback.
            // Update_UI_status(false) runs right after this call, while the result may still be
            // pending.
            Accessor.IsReConnectEquipment_New(1, ConnectEquipment);
            Update_UI_status(false);
        }
        /// <summary>
        /// 显示连接设备的提示信息
        /// </summary>
        private void ShowConnectMessageInfo()
        {
            // Shows the "trying to connect" text in green on the status label and adds it to the
            // message list with a timestamp. Refresh is used so the label repaints before the
            // blocking reconnect work starts.
            label_TipStatus.ForeColor = Color.Green;
            label_TipStatus.Text = _strTipTryConnectEquipment;
            label_TipStatus.Refresh();
            string listBoxMessageInfo = DateTime.Now.ToString() + "--" + _strTipTryConnectEquipment;
            AddMessageToListBox(listBoxMessageInfo);
        }
        /// <summary>
        /// 判断设备是否已经连接成功
        /// </summary>
        /// <param name="result"></param>
        private void ConnectEquipment(ConnectEquipmentResult result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => { ConnectEquipment(result); }));
                return;
            }
            // The result is ignored once the hosting form is gone. In that case the control stays
            // disabled and the wait time is not restored.
            if (this.ParentForm == null || this.ParentForm.IsDisposed) return;
            CloseProcessForm();
            Update_UI_status(true);
            uC_HWVersionInfo1.Update_UI_Status(true);
            bool connectOk = result.ConnectIsOk;
            List<string> listIpAndPorts = result.listIpAndPorts;
            // On success, the found endpoints fill the combo box and a success message is logged
            // and shown. On failure, the list and count are cleared and _portName is emptied, so
            // no port stays selected.
            if (connectOk)
            {
                //分别将Ip和端口号显示
                AddDeviceInfo(listIpAndPorts);
                _strUserListBoxConnectedResult = DateTime.Now.ToString() + "--" + _strConnectedSucceeded;
                AddMessageToListBox(_strUserListBoxConnectedResult);
                label_TipStatus.ForeColor = Color.Green;
                label_TipStatus.Text = _strConnectedSucceeded;
                CustomMessageBox.ShowCustomMessageBox(ParentForm, _strConnectedSucceeded, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                comboBox_RemoteIPAndPort.Items.Clear();
                label_EquipmentNumberText.Text = "0";
                label_TipStatus.ForeColor = Color.Red;
                label_TipStatus.Text = _strConnectedFailed;
                _portName = "";
                //用来记录listBox显示的信息
                _strUserListBoxConnectedResult = DateTime.Now.ToString() + "--" + _strConnectedFailed;
                AddMessageToListBox(_strUserListBoxConnectedResult);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, _strConnectedFailed, _strTitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            // Both paths end by restoring the normal device search wait time and re-enabling the
            // control.
            Accessor.AfterTFTPWaitTime = 30000;
            this.Enabled = true;

        }

        /// <summary>
        /// Merges endpoints into the combo box, skipping duplicates, and then picks the selected
        /// item and device count for the active port.
        /// </summary>
        private void AddDeviceInfo(List<string> listIpAndPorts)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => { AddDeviceInfo(listIpAndPorts); }));
                return;
            }
            foreach (var ipAndPort in listIpAndPorts)
            {
                if (!comboBox_RemoteIPAndPort.Items.Contains(ipAndPort))
                {
                    comboBox_RemoteIPAndPort.Items.Add(ipAndPort);
                }
            }

            // During an update, the port saved by Step_TurnToStartUpdate takes priority over the
            // current _portName.
            var comAndIp = _isUpdata ? this._upDateComPort : _portName;
          
            if (string.IsNullOrEmpty(comAndIp))
            {
                if (comboBox_RemoteIPAndPort.Items.Count > 0)
                {
                    comboBox_RemoteIPAndPort.SelectedIndex = 0;
                }
            }
            else
            {
                // If the port is not in the list, the first item is selected. For example,
                // ["COM3","COM4"] with port "COM5" gives index -1, which becomes 0. An empty list
                // keeps -1, meaning no selection.
                int index = comboBox_RemoteIPAndPort.Items.IndexOf(comAndIp);
                comboBox_RemoteIPAndPort.SelectedIndex = (index == -1 && comboBox_RemoteIPAndPort.Items.Count > 0) ? 0 : index;
            }
            // The device count label is updated only when Accessor.PortInfo has an entry for that
            // port. Otherwise it keeps its previous text.
            if (Accessor.PortInfo.ContainsKey(comAndIp))
            {
                label_EquipmentNumberText.Text = Accessor.PortInfo[comAndIp].ToString();
            }
        }

        /// <summary>
        /// Event handler that rebuilds the port list on the UI thread.
        /// </summary>
        private void RefreshReconnectDeviceInfo(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => { RefreshReconnectDeviceInfo(sender, e); }));
                return;
            }
            RefreshPortUI();
        }

        /// <summary>
        /// Clears the combo box before asking for the port list. If GetComPortList fails, the box
        /// stays empty and the count label is left as it was.
        /// </summary>
        private void RefreshPortUI()
        {
            List<string> connectList;
            comboBox_RemoteIPAndPort.Items.Clear();
            if (!Accessor.GetComPortList(out connectList)) return;
            AddDeviceInfo(connectList);
        }
        #endregion

        #region 事件

        /// <summary>
        /// Called when a device connection completes. It refreshes the list only when the reported
        /// port is present in the server proxy's EquipmentTable, so unknown ports leave the UI
        /// unchanged.
        /// </summary>
        private void CompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => { CompleteConnectEquipment(sender, e); }));
                return;
            }

            string portName = e.PortName;
            if (_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                //更新列表框和设备数量
                RefreshPortUI();
            }
        }
        #endregion

        /// <summary>
        /// Disables the controls while version information is refreshed. OnEndRreshInfoEvent
        /// enables them again.
        /// </summary>
        private void OnBegainRreshInfoEvent(object sender, VersionInformation.UpdateUserMessageEventArgs e)
        {
            Update_UI_status(false);
        }
        private void OnEndRreshInfoEvent(object sender, VersionInformation.UpdateUserMessageEventArgs e)
        {
            Update_UI_status(true);
        }

        /// <summary>
        /// Raises BegainUpdateProgramEvent with the current _portName, if anyone has subscribed.
        /// </summary>
        private void OnBeginUpdateProgram()
        {
            if (BegainUpdateProgramEvent != null)
            {
                BegainUpdateProgramEvent.Invoke(this, new UpdateProgramArgs() { Comport = _portName });
            }
        }

        /// <summary>
        /// Raises EndUpdateProgramEvent with the current _portName. Every terminal step handler
        /// except NcpSupport calls this.
        /// </summary>
        private void OnEndUpdateProgram()
        {
            if (EndUpdateProgramEvent != null)
            {
                EndUpdateProgramEvent.Invoke(this, new UpdateProgramArgs() { Comport = _portName });
            }
        }
    }
}
