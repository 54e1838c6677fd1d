using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using System.Collections;
using SyveTra.GigabitSystem.CloudServerManager;
using Nova.Equipment.Protocol.TGProtocol;

//云
//IrregularCabinet
using Nova.Control;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.MonitorClientManager;
//日志系统
using SyveTra.Message.Client;
using Nova.Message.Common;

using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.ProtocolEnum;

using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Config;
using Nova.Lct.Framework.Global;
using CustomTransform = SyveTra.GigabitSystem.Common.CustomTransform;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置
    /// </summary>
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        /// <summary>
        /// 保存到硬件
        /// </summary>
        /// <param name="result"></param>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.cs holds fuller
        private void SendSaveParams(CommonInfoCompeleteResult result = CommonInfoCompeleteResult.Success)
        {
            // Runs once both the screen-info and redundancy saves have reported. If either save
            // failed, only the error is shown and no further command goes to the hardware.
            SystemLogCtrl.Info("发送保存参数指令！");
            string msg = string.Empty;
            // When one of the earlier saves failed, the user sees the message and the progress
            // form is closed. saveToHWResult is set to false so the click handler stops before the
            // success message and the backup prompt.
            if (!_isSaveToHWSuccessful)
            {
                // A CuringCompress result gets its own message asking for a restart. Every other
                // failure gets the generic save-failed text.
                if (result == CommonInfoCompeleteResult.CuringCompress)
                {
                    if (!CustomTransform.GetLanguageString("CuringCompressionErrorTip", HsLangTable, out msg))
                    {
                        msg = "固化失败，请重启软件后重新配屏。";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SaveFullParamsError", HsLangTable, out msg))
                    {
                        msg = "保存信息到硬件失败!";
                    }
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                CloseProcessForm();
                saveToHWResult = false;
                return;
            }

            // The special package reserves the server for this save sequence. Each write request
            // below is tagged with its ID through Reserved2.
            SpecialPackageRequest savePackage = null;
            int saveTimeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;

            //直接连接
            if (_serverProxy is LCTServerMessageProxy)
            {
                savePackage = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                saveTimeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else//websocket连接
            {
                savePackage = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,(ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT+10000));
                saveTimeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }

            int errorCode;
            // If the server will not start the special package, nothing is written. The user is
            // told to retry, and the save counts as failed.
            if (_serverProxy.SendStartRequestSpecialPacke(savePackage, out errorCode) == false)
            {
                if (!CustomTransform.GetLanguageString("ServerSpecialPack", HsLangTable, out msg))
                {
                    msg = "服务正在处理其他请求，请稍后再试...";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.information);

                CloseProcessForm();
                saveToHWResult = false;
                return;
            }

            if (_serverProxy != null)
            {
                PackageRequestWriteData packageRequestWriteData;
                // Non-driver-board products send four commands in order: save the sender-card
                // parameters, save the distribution parameters, store to SPI flash, then the 3D
                // parameters. Driver boards send only the SPI-flash store.
                if (Global.G_ProductType != ProductType.DriverDoard)
                {

                    packageRequestWriteData = TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName,
                                                                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                     "SetSaveSendCardsParameters",
                                                                     false, 0, null, CompleteRequestDealing);

                    packageRequestWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                    // The 50 ms pause between writes spaces out successive broadcast commands to
                    // the hardware.
                    CustomTransform.Delay(50, 1);

                    packageRequestWriteData = TGProtocolParser.SetSaveDistributeParameters(_selectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                    "SetSaveSendCardsParameters",
                                                                    false, 0, null, CompleteRequestDealing);
                    packageRequestWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                    CustomTransform.Delay(50, 1);

                    // The flash store and the 3D write use saveTimeout, which is longer than the
                    // simple-file timeout on the websocket path.
                    packageRequestWriteData = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    saveTimeout,
                                                                    "SetParameterStore2SpiFlash",
                                                                    false, 0, null, CompleteRequestDealing);
                    packageRequestWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                    CustomTransform.Delay(50, 1);

                    packageRequestWriteData = TGProtocolParser.SetParameterSender3D(_selectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    saveTimeout,
                                                                    "",
                                                                    false, 0, null, CompleteRequestDealing);
                    packageRequestWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                }
                else {
                    packageRequestWriteData = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                                                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                    saveTimeout,
                                                                    "SetParameterStore2SpiFlash",
                                                                    false, 0, null, CompleteRequestDealing);
                    packageRequestWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(packageRequestWriteData);
                    CustomTransform.Delay(50, 1);
                }
            }
        }

        /// <summary>
        /// The monitor client is told to update on a delegate BeginInvoke, so a slow or blocking
        /// monitor call never holds up the caller. The catch only covers starting the call, so an
        /// exception thrown inside the delegate does not reach it.
        /// </summary>
        private void NotifyMonitoringCfgChanged(object state)
        {
            try
            {
                new Action(delegate
                {
                    MonitorClientManager.MonitorClient.Instance().SendCommand(2, "Update", null);
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 屏体固化,保存到硬件
        /// </summary>
        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            // _solidify stays true for the whole click and is reset in finally, whichever path
            // returns.
            _solidify = true;
            try
            {
                // The button is disabled and DoEvents repaints it at once, so a second click
                // cannot start another save while this one runs.
                crystalButton_saveToHW.Enabled = false;
                Application.DoEvents();
                if (!IsNoGone())
                    return; //无歪瓜裂枣
                if (_isDemoMode)
                {
                    ShowDemoModeMsg();
                    return;
                }

                // Clearing IsSaveScreenInfo marks this run as a hardware cure and not a plain
                // screen-info save.
                if (_saveDataToHWInfo != null)
                    _saveDataToHWInfo.IsSaveScreenInfo = false;
                    
                // saveToHWResult starts as true. SaveToHardware or its callbacks set it to false
                // on failure, and the method stops there.
                saveToHWResult = true;

                SaveToHardware();

                if (!saveToHWResult)
                    return;

                ShenceDataTransfer.TransferData("点屏固化成功", new Hashtable());

                // With the "no backup" option set, or when PingBoss is not shown, only the success
                // message appears. The backup options below are then never checked.
                if (SystemConfigHelper.EnableSaveBackUpAfterToHW_NO || !PingBossConfig.GetInstance.PingBossShow)
                {
                    string sMsg = string.Empty;
                    if (!CustomTransform.GetLanguageString("HWSaveSuccess", HsLangTable, out sMsg))
                    {
                        sMsg = "固化成功！";
                    }
                    ShowCustomMessage(this.ParentForm, sMsg, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                    return;
                }
                // With the AND option set, the backup is exported without asking. JT cards locked
                // after curing skip the export.
                if (SystemConfigHelper.EnableSaveBackUpAfterToHW_AND)
                {
                    if (AsyncDeviceVersion.Instance().IsJTCard && AsyncDeviceVersion.Instance().JTCardAllowOpt == false)
                    {
                        //固化后不能操作
                        return;
                    }
                    SaveOfflineData();
                    return;
                }
                if (SystemConfigHelper.EnableSaveBackUpAfterToHW_OR)
                {
                    if (AsyncDeviceVersion.Instance().IsJTCard && AsyncDeviceVersion.Instance().JTCardAllowOpt == false)
                    {
                        //固化后不能操作
                        return;
                    }
                    // Driver boards never get the backup prompt under the OR option. They get just
                    // the success message.
                    if (Global.G_ProductType == ProductType.DriverDoard)
                    {
                        string sMsg = string.Empty;
                        if (!CustomTransform.GetLanguageString("HWSaveSuccess", HsLangTable, out sMsg))
                        {
                            sMsg = "固化成功！";
                        }
                        ShowCustomMessage(this.ParentForm, sMsg, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                        return;
                    }
                    string info = string.Empty;
                    if (!CustomTransform.GetLanguageString("PingBossNeedBackUp", HsLangTable, out info))
                    {
                        info = "固化成功！是否备份系统配置文件？";
                    }
                    // Under the OR option the user chooses. Cancel logs and reports the refusal,
                    // and OK exports the backup.
                    if (ShowCustomMessage(this.ParentForm, info, "", MessageBoxButtons.OKCancel, MessageBoxIconType.information) == DialogResult.Cancel)
                    {
                        SystemLogCtrl.Info("取消备份");
                        ShenceDataTransfer.TransferData("取消备份", new Hashtable());
                        return;
                    }

                    SystemLogCtrl.Info("确认备份");
                    ShenceDataTransfer.TransferData("确认备份", new Hashtable());
                    SaveOfflineData();
                }
            }
            finally
            {
                _solidify = false;
                crystalButton_saveToHW.Enabled = true;
                Application.DoEvents();
            }
        }

        delegate DialogResult ShowCustomMessageDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        /// <summary>
        /// Marshals onto the UI thread when needed and returns the dialog result, so background
        /// callbacks can still ask a question.
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.cs holds fuller
        private DialogResult ShowCustomMessage(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            if (!InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }

            ShowCustomMessageDele ShowCustomDele = new ShowCustomMessageDele(ShowCustomMessage);
            return (DialogResult)Invoke(ShowCustomDele, parent, sMsg, sTitle, Button, messageType);
        }

        /// <summary>
        /// Exports the configuration backup. For a synchronously connected device, the sender
        /// serial number is first recorded as the logged-in device.
        /// </summary>
        private void SaveOfflineData()
        {
            //保存卡数据
            var param = createCareParam();

            ILCTServerMessageProxyAsyncDevice proxy = null;
            if (_serverProxy is ILCTServerMessageProxyAsyncDevice)
            {
                proxy = _serverProxy as ILCTServerMessageProxyAsyncDevice;
            }

            DataExportor exporter = new DataExportor(this, param, proxy, false, "");
            if (!AsyncDeviceDetail.IsLogined)
            {
                SystemLogCtrl.Info(string.Format("crystalButton_exportScreenConfig_Click current logined is SyncDevice, sn: {0}", SenderProp.SN));
                DeviceDetail.LoginedDeviceSn = SenderProp.SN;
            }
            else
            {
                SystemLogCtrl.Info("current logined is ASyncDevice");
            }
            exporter.Export();
        }

        /// <summary>
        /// Builds comma-separated width, height and type lists, one entry per display. For two
        /// displays of 1920x1080 and 640x480 the lists are "1920,640" and "1080,480". The trailing
        /// comma is dropped only when all three lists are non-empty, and with no displays all three
        /// lists stay empty.
        /// </summary>
        private void GetScreenInfo(out string widthList, out string heightList, out string combitionList)
        {
            widthList = "";
            heightList = "";
            combitionList = "";
            for (int i = 0; i < _ledDisplayInfo.Count; ++i)
            {
                widthList += _ledDisplayInfo[i].GetScreenSize().Width.ToString();
                widthList += ",";
                heightList += _ledDisplayInfo[i].GetScreenSize().Height.ToString();
                heightList += ",";
                string type = Enum.GetName(typeof(LEDDisplyType), _ledDisplayInfo[i].Type);
                // Any type name other than StandardType is reported as a complex screen.
                combitionList += ("StandardType" == type ? "标准屏" : "复杂屏");
                combitionList += ",";
            }
            if (!string.IsNullOrEmpty(widthList) && !string.IsNullOrEmpty(heightList) && !string.IsNullOrEmpty(combitionList))
            {
                widthList = widthList.Substring(0, widthList.Length - 1);
                heightList = heightList.Substring(0, heightList.Length - 1);
                combitionList = combitionList.Substring(0, combitionList.Length - 1);
            }

        }

        /// <summary>
        /// 发送卡恢复出厂
        /// </summary>
        private void crystalButton_returnFactory_Click(object sender, EventArgs e)
        {
            if (_isDemoMode)
            {
                ShowDemoModeMsg();
                return;
            }
            string msg = string.Empty;
            // This card type gets its own confirmation text. The fallback text is the same for
            // both.
            if (_hwCardType == NSCardType.DBL_NS4_16_ER_58)
            {
                if (!CustomTransform.GetLanguageString("SureReturnSenderParaWithoutSender", HsLangTable, out msg))
                {
                    msg = "返回出厂设置后需要重新配置显示屏，确认返回出厂设置？";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SureReturnSenderPara", HsLangTable, out msg))
                {
                    msg = "返回出厂设置后需要重新配置显示屏，确认返回出厂设置？";
                }
            }
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OKCancel, MessageBoxIconType.question) != DialogResult.OK)
                return;

            if (_serverProxy != null)
            {
                SpecialPackageRequest packageWriteData = new SpecialPackageRequest(SpecialPackID.RETURN_FACTORY_ID,SpecialPackTimeOut.RETURN_FACTORY);
                //禁止自动发现
                _serverProxy.SetAutoConnectSwitch(false);

                int errorCode;
                

                if (_serverProxy.SendStartRequestSpecialPacke(packageWriteData, out errorCode) == false)
                {
                    if (!CustomTransform.GetLanguageString("ServerSpecialPack", HsLangTable, out msg))
                    {
                        msg = "服务正在处理其他请求，请稍后再试...";
                    }
                    ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.information);
                    return;
                }

                //RCFG-发送卡恢复出厂值
                PackageRequestWriteData returnFactory = TGProtocolParser.SetReturnFactoryValues(_selectedPortName,
                                                                     SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                     SpecialPackTimeOut.RETURN_FACTORY * 4000,
                                                                     "SetReturnFactoryValues",
                                                                     false, 0, null, CompleteRequestDealing);
                returnFactory.Reserved2 = SpecialPackID.RETURN_FACTORY_ID;
                _serverProxy.SendRequestWriteData(returnFactory);

                if (!CustomTransform.GetLanguageString("OnReturnFactory", HsLangTable, out msg))
                {
                    msg = "正在返回出厂设置，请稍后...";
                }
                // ShowProcessForm opens a modal dialog, so the monitor notification below runs
                // only after the progress form is closed.
                ShowProcessForm(msg, false);

                //MonitorClient: 更新发送卡视图
                NotifyMonitoringCfgChanged("");
            }
        }



        private void crystalButton_closeFrm_Click(object sender, EventArgs e)
        {
            if (UC_ScanBoardConfig != null)
            {
                UC_ScanBoardConfig.DeleteUpdateFirmwareInfo();
            }
            this.Close();
        }
#endif

        #region OnOfflineData--离线数据方式处理

        /// <summary>
        /// 显示自定义messageBox
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="sMsg">信息内容</param>
        /// <param name="Button">按钮</param>
        /// <param name="messageType">窗体类型</param>
        private void ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            // A background caller goes through Invoke and blocks until the box is dismissed.
            if (InvokeRequired == true)
            {
                ShowCustomMessageBoxDele ShowCustomMessage = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                this.Invoke(ShowCustomMessage, new object[] { parent, sMsg, sTitle, Button, messageType });
            }
            else
            {
                if (parent != null)
                {
                    // When the parent is hidden, the box is shown through the first open form,
                    // invoking onto its thread when needed. With no open forms,
                    // the hidden parent is used.
                    if (parent.Visible == false)//上级窗体看不见
                    {
                        if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                        {
                            //发送卡配置窗体 这时候shencedata为空
                            Form reforms = Application.OpenForms[0];
                            if (reforms.InvokeRequired == true)
                            {
                                reforms.Invoke(new MethodInvoker(() =>
                                {
                                    CustomMessageBox.ShowCustomMessageBox(reforms, sMsg, sTitle, Button, messageType);
                                }));
                            }
                            else
                            {
                                CustomMessageBox.ShowCustomMessageBox(reforms, sMsg, sTitle, Button, messageType);
                            }
                        }
                        else
                        {
                            CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
                        }

                        return;
                    }
                }

                CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
        }

        /// <summary>
        /// The redundancy and screen-info completions can arrive on different threads. Each one
        /// records itself under the shared lock. Whichever finishes second triggers the save, so
        /// SendSaveParams runs once per pair.
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveCallbacks.cs holds fuller
        private void OnSaveReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            bool sendFlag = false;

            lock (_isReduOrScreenInfoCpMetuc)
            {
                // 保存一旦不成功则不再发送后续指令
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Info("冗余信息保存错误！");
                }

                if (_isScreenInfoComplete == true)
                {
                    sendFlag = true;
                    _isReduInfoComplete = true;
                    SystemLogCtrl.Info("屏体信息已经保存完成，这里也完成冗余保存，可以发送指令保存参数");
                }
                else
                {
                    _isReduInfoComplete = true;
                    SystemLogCtrl.Info("屏体信息没有保存完成，这里不发送保存指令，等屏体信息保存完成发送指令");
                }
            }

            if (sendFlag)
            {
                // When sender modulation info is present, the save is left to the modulation-info
                // completion path.
                if (UC_LEDScreenConfig_Multiply.SenderModulationInfoList == null)
                {
                    SendSaveParams();
                }
            }
        }

        private void OnSaveScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            bool sendFlag = false;

            lock (_isReduOrScreenInfoCpMetuc)
            {
                //保存一旦不成功就不再发送后续指令
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Info("屏体信息保存错误！");

                    // A CuringCompress failure reports straight away from inside the lock and
                    // skips waiting for the redundancy save.
                    if(args.Result == CommonInfoCompeleteResult.CuringCompress)
                    {
                        SendSaveParams(args.Result);
                        return;
                    }
                }

                if (_isReduInfoComplete == true)
                {
                    sendFlag = true;
                    _isScreenInfoComplete = true;
                    SystemLogCtrl.Info("冗余信息已经保存完成，这里也完成屏体信息保存，可以发送指令保存参数");
                }
                else
                {
                    _isScreenInfoComplete = true;
                    SystemLogCtrl.Info("冗余信息没有保存完成，这里不发送保存指令，等冗余信息保存完成发送指令");
                }
            }

            if (sendFlag)
            {
                SendSaveParams();
            }
        }

        /// <summary>
        /// Sends the save only after redundancy has completed, and only when screen info was not
        /// also sent, so the pair handlers do not send it a second time. This handler sets no
        /// completion flag of its own.
        /// </summary>
        private void OnSaveSenderModulationInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            bool sendFlag = false;
            lock (_isReduOrScreenInfoCpMetuc)
            {
                // 保存一旦不成功则不再发送后续指令
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Info("发送卡特性信息保存错误！");
                }
                if (_isReduInfoComplete == true)
                {
                    sendFlag = true;
                    SystemLogCtrl.Info("冗余信息已经保存完成，这里也完成发送卡特性信息保存");
                }
                else
                {
                    SystemLogCtrl.Info("发送卡特性没有保存完成，这里不发送保存指令，等发送卡特性信息保存完成发送指令");
                }
            }

            if (sendFlag&&!UC_LEDScreenConfig_Multiply.IsSentScreenInfo)
            {
                SendSaveParams();
            }
        }

        /// <summary>
        /// The factory reset clears in a chain: redundancy, then screen info, then sender
        /// modulation info. Each step starts the next from its callback. Any failure closes the
        /// progress form and stops the chain.
        /// </summary>
        private void OnClearReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string msg = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                {
                    msg = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }

            // A non-OK result means the clear command was never started, so no callback will
            // follow to close the progress form.
            HWSoftwareSpaceRes res = new ScreenInfoAccessor(_serverProxy, _hwCardType, _selectedPortName).ClearHWScreenInfo(
                SystemAddress.SENDER_BROADCAST_ADDRESS, OnClearScreenInfoComplete);
            if (res != HWSoftwareSpaceRes.OK)
            {
                CloseProcessForm();
                string msg = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                {
                    msg = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }
        }

        private void OnClearScreenInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string msg = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                {
                    msg = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }

            HWSoftwareSpaceRes res =
                new SenderModulationInfoAccessor(_serverProxy, _hwCardType, _selectedPortName).ClearHWSenderModulationInfo(
                    OnClearHWSenderModulationInfoComplete);
            if (res != HWSoftwareSpaceRes.OK)
            {
                CloseProcessForm();
                string msg = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                {
                    msg = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }
        }
        private void OnClearHWSenderModulationInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string msg = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out  msg))
                {
                    msg = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }

            // On full success the local modulation list is emptied and listeners are notified. The
            // screen and redundancy views are then cleared to match the reset hardware.
            CloseProcessForm();
            _senderModulationInfoList.Clear();
            OnSenderModulationInfoChanged(this,
                new SenderModulationInfoChangedEventArgs(_senderModulationInfoList, true, _selectedPortName));
            string msg1 = "";
            if (!CustomTransform.GetLanguageString("ReturnSenderParaSuccessful", HsLangTable, out  msg1))
            {
                msg1 = "返回出厂设置成功,请重新配置显示屏和冗余信息!";
            }
            ShowCustomMessageBox(this, msg1, "", MessageBoxButtons.OK, MessageBoxIconType.information);

            UC_LEDScreenConfig_Multiply.ClearScreen();
            UC_SendCardConfig.ClearReduInfo();
        }
#endif
        #endregion

        /// <summary>
        /// Any earlier progress form is closed first, so only one is ever referenced. ShowDialog
        /// blocks until CloseProcessForm ends it.
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveCallbacks.cs holds fuller
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                CloseProcessForm();

                _processForm = new Form_ProcessingEx();
                _processForm.Owner = this;
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele showProcessDele = new ShowProcessFormDele(ShowProcessForm);
                Invoke(showProcessDele, new object[] { msg, isShowCancelButton });
            }
        }

        protected virtual void ShowProcessFormEx(string msg, Point parentLocation, Size parentSize, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                CloseProcessForm();

                _processForm = new Form_ProcessingEx();
                // This overload sets the form to TopMost and centres the dialog by hand on the
                // given bounds. For example, parent (100,100) of size 800x600 and a 300x100 dialog
                // gives (350,350).
                TopMost = true;
                _processForm.TopMost = true;
                _processForm.StartPosition = FormStartPosition.Manual;

                _processForm.Location = new Point(parentLocation.X + (parentSize.Width - _processForm.Width) / 2
                    , parentLocation.Y + (parentSize.Height - _processForm.Height) / 2);
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
            else
            {
                // Off the UI thread this forwards to ShowProcessForm, so the position and TopMost
                // settings are not applied.
                ShowProcessFormDele showProcessDele = new ShowProcessFormDele(ShowProcessForm);
                Invoke(showProcessDele, new object[] { msg, isShowCancelButton });
            }
        }
#endif

        protected virtual void ShowProcessFormEx(string msg, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                CloseProcessForm();

                _processForm = new Form_ProcessingEx();
                _processForm.Owner = this;
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();

            }
            else
            {
                ShowProcessFormDele showProcessDele = new ShowProcessFormDele(ShowProcessForm);
                Invoke(showProcessDele, new object[] { msg, isShowCancelButton });
            }
        }
    }
}
