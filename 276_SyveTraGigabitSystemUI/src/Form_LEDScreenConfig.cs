using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Message.Data;
using Nova.IO.Port;
using System.Threading;
using Nova.Control;
using ICSharpCode.SharpZipLib.Zip;
using SyveTra.GigabitSystem.SystemConfig;
using Newtonsoft.Json;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;

using System.Text;
using CareConfig = Nova.Lct.Framework.Common.Config;


namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        #region 请求完成

        ///<summary>
        ///<para>PackageRes == PackageResults.ACK_OK, 请求正常完成; </para>
        ///<para>PackageRes == PackageResults.ACK_DENY, 请求被拒绝; </para>
        ///<para>PackageRes == PackageResults.ACK_TIMEOUT, 请求超时结束; </para>
        ///<para>
        ///ComRes == CommResults.Sent,请求数据异步包已经完整发送;
        ///</para>
        ///<para>ComRes == CommResults.Acked, 请求数据异步包已经完成; </para>
        ///<para>ComRes == CommResults.Timeout, 请求数据异步包的异步事务超时结束。</para>
        ///</summary>
        private void RequestComplete(PackageResults packageRes,
                                    CommResults comRes,
                                    AckResults ackType,
                                     string strTag,
                                    object userToken)
        {
            // Failure is any of the three results not being OK, so a request that was acked with a
            // denial or timed out through the package layer still lands here.
            if (ackType != AckResults.OK || comRes != CommResults.Ack ||
                packageRes != PackageResults.ok)
            {
                SystemLogCtrl.Info(new StringBuilder().AppendFormat("Tag:{0},ACK:{1},PackageRes:{2},ComRes:{3}",
                     strTag,
                     ackType,
                     packageRes,
                     comRes).ToString());
                if (strTag == "SetSaveSendCardsParameters")
                {
                    // Both flags are cleared: saveToHWResult stops the click handler, and
                    // _isSaveToHWSuccessful makes NotifyAsyncDevice and SendSaveParams report a
                    // failure instead of success.
                    this.saveToHWResult = false;
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Error("发送卡参数保存失败！");

                    // During a solidify the send-card failure is not shown here. NotifyAsyncDevice
                    // reports it after the SetParameterStore2SpiFlash completion arrives, because
                    // _isSaveToHWSuccessful is now false.
                    if (!_solidify)
                    {
                        string msg = "";
                        if (!CustomTransform.GetLanguageString("SaveFullParamsError", HsLangTable, out msg))
                        {
                            msg = "保存信息到硬件失败!";
                        }
                        ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        CloseProcessForm();
                    }
                }
                else if (strTag == "SetParameterStore2SpiFlash")
                {
                    this.saveToHWResult = false;

                    SystemLogCtrl.Error("接收卡参数保存失败！");

                    string msg = "";
                    if (!CustomTransform.GetLanguageString("SaveFullParamsError", HsLangTable, out msg))
                    {
                        msg = "保存信息到硬件失败!";
                    }
                    ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    CloseProcessForm();
                }
                else if (_writeMasterFlagComplete == strTag)
                {
                    // A failed master-flag write does not stop the save; the save continues as on
                    // success, only without writing redundancy data.
                    this.SaveToHWs();
                }
                else if (strTag == "SetReturnFactoryValues")
                {
                    //sender uc备份返回出厂设置sender结果
                    CloseProcessForm();
                    string msg = "";
                    if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                    {
                        msg = "返回出厂设置失败！";
                    }
                    ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    // Auto-connect was switched off before the return-to-factory request was sent.
                    // Every end of that flow turns it back on.
                    this._serverProxy.SetAutoConnectSwitch(true);

                    EnsureBottomBarEnabledAfterReturnFactoryFlow();
                }
            }
            else
            {
                if (strTag == "SetParameterStore2SpiFlash")
                {
                    SystemLogCtrl.Info(new StringBuilder().AppendFormat("_isSaveToHWSuccessful:{0}",
                                _isSaveToHWSuccessful).ToString());

                    SystemLogCtrl.Info("保存硬件信息完成！");

                    //接收卡参数SpiFlash成功后，延时等待接收卡保存配置到flash完成

                    int solidifyPara = 0;
                    // A missing or non-numeric SolidifyScanBordCardTimeBase setting falls back to
                    // 70.
                    if (!int.TryParse(
                                System.Configuration.ConfigurationManager.AppSettings["SolidifyScanBordCardTimeBase"],
                                out solidifyPara))
                    {
                        solidifyPara = 70;
                    }

                    // The wait grows with the area of one receiving card in steps of 32x32 pixels.
                    // With base 70, 128x128 gives 128*128*70/32/32 = 1120 ms, and 16x16 gives 17
                    // ms. Multiplying before dividing keeps small boards from rounding down to
                    // zero.
                    int solidifyTime = 0;
                    if (UC_ScanBoardConfig.iDelayData_height != 0 && UC_ScanBoardConfig.iDelayData_width != 0)
                    {
                        solidifyTime = UC_ScanBoardConfig.iDelayData_height * UC_ScanBoardConfig.iDelayData_width *
                                       solidifyPara / 32 / 32;
                    }
                    else if (UC_LEDScreenConfig_Multiply.ScanBoardProp != null)
                    {
                        solidifyTime = UC_LEDScreenConfig_Multiply.ScanBoardProp.Width * UC_LEDScreenConfig_Multiply.ScanBoardProp.Height * solidifyPara / 32 / 32;
                    }
                    else
                    {
                        // With no scan-board size known, a 128x128 board is assumed, which gives
                        // 1120 ms at the default base.
                        solidifyTime = 128 * 128 * solidifyPara / 32 / 32;
                    }
                    SystemLogCtrl.Info(
                        string.Format("[SaveToHW] SpiFlash成功,延时{0}ms",
                        solidifyTime));
                    // When the size or base is zero or negative, the wait is skipped.
                    if (solidifyTime > 0)
                        CustomTransform.Delay(solidifyTime,
                            50);

                    // 通知监控配置更新
                    NotifyMonitoringCfgChanged("");


                    // Clearing these flags means the redundancy and screen info count as not yet
                    // sent for the next save.
                    if (UC_SendCardConfig != null)
                        UC_SendCardConfig.IsSentReduInfo = false;
                    if (UC_LEDScreenConfig_Multiply != null)
                        UC_LEDScreenConfig_Multiply.IsSentScreenInfo = false;

                    NotifyAsyncDevice();
                    // This completion ends a solidify. After this, the hardware holds the values
                    // of the host's configuration table.
                    _solidify = false;// == false 表示硬件配置为上位机配置表的值
                }
                else if (strTag == "SetSaveSendCardsParameters")
                {
                    if (_IsScreenConfigToHw)
                    {
                        SystemLogCtrl.Info("保存硬件信息完成！");
                        // The wait is a multiple of SAVE_PARAMS_TIMEOUT and runs on the thread
                        // that delivers the completion.
                        CustomTransform.Delay(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT * 1000, 60);

                        if (UC_SendCardConfig != null)
                            UC_SendCardConfig.IsSentReduInfo = false;
                        if (UC_LEDScreenConfig_Multiply != null)
                            UC_LEDScreenConfig_Multiply.IsSentScreenInfo = false;

                        // When solidifying, the SetParameterStore2SpiFlash completion sends these
                        // notifications, so they are skipped here to avoid sending them twice.
                        if (!_solidify)
                        {
                            NotifyMonitoringCfgChanged("");
                            NotifyAsyncDevice();
                        }
                        // This is cleared so later send-card completions do not repeat the wait
                        // and the notifications.
                        _IsScreenConfigToHw = false;
                    }
                }
                else if (strTag == "SetReturnFactoryValues")
                {
                    //sender uc备份返回出厂设置sender结果
                    this._serverProxy.SetAutoConnectSwitch(true);
                    // These card types get the same RETURN_FACTORY * 4000 wait that was given as
                    // the request timeout when the command was sent.
                    if (_hwCardType == NSCardType.CT_H2
                        || _hwCardType == NSCardType.CT_H2S_L
                        || _hwCardType == NSCardType.CT_H2S_E
                        || _hwCardType == NSCardType.CT_H2U
                        || _hwCardType == NSCardType.CT_H2US
                        || _hwCardType == NSCardType.CT_H2UB
                        || _hwCardType == NSCardType.CT_A3E_Plus)
                    {
                        CustomTransform.Delay(SpecialPackTimeOut.RETURN_FACTORY * 4000, 200);
                    }
                    else if (_hwCardType == NSCardType.CT_TU9B)
                    {
                        // For TU9B the flow ends here with a restart message and the form closes.
                        // The special-package end, the redundancy clearing and the sender reset
                        // below do not run for this card.
                        CustomTransform.Delay(SpecialPackTimeOut.RETURN_FACTORY * 600, 200);
                        CloseProcessForm();
                        string tipMsg = "";
                        if (!CustomTransform.GetLanguageString("ReturnFactoryAndRestart", HsLangTable, out tipMsg))
                            tipMsg = "返回出厂设置成功，设备已重启！";
                        ShowCustomMessageBox(this, tipMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                        EnsureBottomBarEnabledAfterReturnFactoryFlow();
                        this.Close();
                        return;
                    }

                    // This ends the special package that crystalButton_returnFactory_Click started
                    // with RETURN_FACTORY_ID.
                    SpecialPackageRequest spRequest =
                        new SpecialPackageRequest(SpecialPackID.RETURN_FACTORY_ID, SpecialPackTimeOut.RETURN_FACTORY);
                    int answer;
                    _serverProxy.SendEndRequestSpecialPacke(spRequest, out answer);

                    RedundancyInfoAccessor redundancyInfoAccessor = new RedundancyInfoAccessor(
                        _serverProxy,
                        _hwCardType,
                        _selectedPortName);

                    // If the clear request is not accepted, the flow stops with an error before
                    // the sender card panel is reset.
                    if (redundancyInfoAccessor.ClearHWReduInfo(
                                                OnClearReduInfoComplete) != HWSoftwareSpaceRes.OK)
                    {
                        CloseProcessForm();
                        string msg = "";
                        if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out msg))
                        {
                            msg = "返回出厂设置失败！";
                        }
                        ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                        EnsureBottomBarEnabledAfterReturnFactoryFlow();
                        return;
                    }

                    UC_SendCardConfig.SetReturnFactory();
                }
                else if (_writeMasterFlagComplete == strTag)
                {
                    // Redundancy data is written only on cards with more than four ports, and only
                    // when the request carried it as a byte array.
                    if (CustomTransform.GetPortNumber(HWCardType) > 4
                        && null != userToken
                        && userToken is byte[])
                    {
                        var redundancyData = (byte[])userToken;

                        ReduOpreate.WriteReduData(_selectedPortName, _serverProxy, redundancyData);
                    }
                    this.SaveToHWs();
                }
            }
        }

        /// <summary>
        /// 通知异步设备配置文件
        /// </summary>
        private void NotifyAsyncDevice()
        {

            string msg = string.Empty;
            // Devices are notified only after a successful save; otherwise only the error message
            // is shown.
            if (_isSaveToHWSuccessful)
            {
                try
                {
                    // Asynchronous modules are notified directly. TU and Mee-async cards need a
                    // connection and login first.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) &&
                        Common.HardwareInfo.HardwareInfoList.IsAsynchronous(
                            _serverProxy.EquipmentTable[_selectedPortName].ModuleID))
                    {
                        AsyncNotifyScreenConfig.NotifyScreenConfig(SenderProp.SN, null);
                    }
                    else
                    {
                        if (CustomTransform.IsTUDevice(_hwCardType) || CustomTransform.IsMeeASync(_hwCardType)
                            || _hwCardType == NSCardType.CT_TU15MP05_2ASyn || _hwCardType == NSCardType.CT_TU15_2ASyn)
                        {
                            ILCTServerMessageProxyAsyncDevice DeviceProxy = (ILCTServerMessageProxyAsyncDevice)_serverProxy;

                            if (!DeviceProxy.IsConnect(SenderProp.SN))
                            {
                                DeviceProxy.Connect(SenderProp.SN, res =>
                                {
                                    if (res)
                                    {
                                        //等待注册报
                                        Thread.Sleep(RegisterScreenInfoWaitTimeoutMs);
                                        DeviceProxy.Login(SenderProp.SN, "admin", _password, result =>
                                        {
                                            if (result.IsSucess)
                                            {
                                                AsyncNotifyScreenConfig.NotifyScreenConfig
                                                    (SenderProp.SN, sendResult =>
                                                    {
                                                        // The notify result is cast but not checked, so a
                                                        // failed notify goes unreported.
                                                        AsyFilePathResult result2 = (AsyFilePathResult)sendResult;
                                                    });
                                            }
                                        });
                                    }
                                });
                            }
                            else
                            {
                                AsyncNotifyScreenConfig.NotifyScreenConfig
                                                    (SenderProp.SN, sendResult =>
                                                    {
                                                        AsyFilePathResult result2 = (AsyFilePathResult)sendResult;
                                                    });
                            }

                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the notify chain is only logged; the save still counts as
                    // successful.
                    SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(new StringBuilder().Append("异步配屏固化失败::" + e.ToString()).ToString());
                }
                // During a solidify the click handler shows its own result message, so
                // ResultsDisplay is skipped.
                if (!_solidify)
                {
                    CloseProcessForm();
                    ResultsDisplay();
                }

            }
            else
            {
                if (!CustomTransform.GetLanguageString("SaveFullParamsError", HsLangTable, out msg))
                {
                    msg = "保存信息到硬件失败!";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }

            CloseProcessForm();
        }

        private void ResultsDisplay()
        {
            // This can be called from the save thread, so it is re-run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { ResultsDisplay(); }));
                return;
            }
            // The backup tip is offered only when PingBossShow is on and the no-backup option is
            // off. Otherwise a plain success message is shown.
            if (CareConfig.PingBossConfig.GetInstance.PingBossShow && SystemConfigHelper.EnableSaveBackUpAfterToHW_NO == false)
            {
                using (Frm_CareTip frmCaretip = new Frm_CareTip())
                {

                    frmCaretip.StartPosition = FormStartPosition.Manual;
                    frmCaretip.Location = new Point(this.Left + (this.Width - frmCaretip.Width) / 2, this.Top + (this.Height - frmCaretip.Height) / 2);
                    var workArea = Screen.GetWorkingArea(this);
                    // This tests this form's own top-left corner. If that corner is off the
                    // working area, the tip is centred in the working area instead.
                    if (workArea.Contains(Location) == false)
                    {
                        frmCaretip.Location = new Point(workArea.Left + (workArea.Width - frmCaretip.Width) / 2, workArea.Top + (workArea.Height - frmCaretip.Height) / 2);
                    }
                    frmCaretip.UpdateLanguage(LanguageFileName, CurrentFont);
                    var result = frmCaretip.ShowDialog(this);
                    Application.DoEvents();

                    // 备份面板有时会抢焦点，回显示配置窗体时统一处理为置顶再回到普通层级。
                    RestoreScreenConfigForeground();

                    // Posting the system-config save with BeginInvoke lets the tip dialog finish
                    // closing and the form come back to the front before the save starts.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        Application.DoEvents();
                        this.BeginInvoke(new Action(() =>
                        {
                            Application.DoEvents();
                            RestoreScreenConfigForeground();
                            this.crystalButton_saveSysConfig_Click(null, null);
                        }));

                    }
                }
            }
            else
            {
                string msg = string.Empty;
                if (!CustomTransform.GetLanguageString("SaveFullParamsSuccessful", HsLangTable, out msg))
                {
                    msg = "保存信息到硬件成功!";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// SaveToHardware runs on a new thread so the completion callback that triggers it is not
        /// held up.
        /// </summary>
        private void SaveToHWs()
        {
            Thread startSaveThread = new Thread(SaveToHardware);
            startSaveThread.Start();
        }

        /// <summary>
        /// The default result of 0 is used when the caller has no detailed result to pass.
        /// </summary>
        private void SendSaveParams(CommonInfoCompeleteResult result = 0)
        {
            SystemLogCtrl.Info(string.Format("[SaveToHW] SendSaveParams Solidify={0},Result={1},SaveSuccessful={2}", _solidify, result, _isSaveToHWSuccessful));
            string msg = string.Empty;
            // A compression error gets its own message; any other failure gets the generic save
            // error.
            if (!_isSaveToHWSuccessful)
            {
                if (result == CommonInfoCompeleteResult.LZMAError)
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
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                CloseProcessForm();
                this.saveToHWResult = false;
                return;
            }

            //配置保存
            SpecialPackageRequest spRequest = null;
            int timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            // Proxies other than LCTServerMessageProxy get 10000 added to both the special-package
            // timeout and the flash command timeout.
            if (_serverProxy is LCTServerMessageProxy)
            {
                spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                spRequest =
                      new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                      (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10000));
                timeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }

            int answer;
            // A refused start means the server is busy with another special request, so the save
            // is abandoned and saveToHWResult is cleared.
            if (!_serverProxy.SendStartRequestSpecialPacke(spRequest, out answer))
            {
                //对于其他UC的重要命令，弹出提示框
                if (!CustomTransform.GetLanguageString("ServerSpecialPack", HsLangTable, out msg))
                {
                    msg = "服务正在处理其他请求，请稍后再试...";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                CloseProcessForm();
                this.saveToHWResult = false;
                return;
            }



            if (_serverProxy != null)
            {
                PackageRequestWriteData reqWriteData =
                                    TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName,
                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    "SetSaveSendCardsParameters",
                                    false,
                                    0,
                                    null,
                                    CompleteRequestDealing);
                // Each write is tagged with SAVE_PARAMS_ID to tie it to the special package
                // started above.
                reqWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(reqWriteData);
                // The 50 ms gaps keep the commands in order: send card, distributor, flash (only
                // when solidifying), then 3D.
                CustomTransform.Delay(50, 1);

                reqWriteData = TGProtocolParser.SetSaveDistributeParameters(_selectedPortName,
                                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                                    SystemAddress.PORT_BROADCAST_ADDRESS,
                                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                    "SetSaveDistributorParameters",
                                    false,
                                    0,
                                    null,
                                    CompleteRequestDealing);
                reqWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(reqWriteData);


                //固化的单独做固化命令
                CustomTransform.Delay(50, 1);
                // Only a solidify writes to SPI flash. The completion of that write drives the
                // flash wait, the monitoring update and NotifyAsyncDevice.
                if (_solidify)
                {
                    reqWriteData = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        timeOut,
                                        "SetParameterStore2SpiFlash",
                                        false,
                                        0,
                                        null,
                                        CompleteRequestDealing);
                    reqWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                    _serverProxy.SendRequestWriteData(reqWriteData);


                    CustomTransform.Delay(50, 1);
                }



                //3D副卡参数
                reqWriteData = TGProtocolParser.SetParameterSender3D(_selectedPortName,
                                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                                   SystemAddress.PORT_BROADCAST_ADDRESS,
                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                   CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                   "SetSaveSender3DParameters",
                                   false,
                                   0,
                                   null,
                                   CompleteRequestDealing);
                reqWriteData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(reqWriteData);
            }
        }

        /// <summary>
        /// The state argument is not used. The command goes out asynchronously, so the save flow is
        /// not blocked.
        /// </summary>
        private void NotifyMonitoringCfgChanged(object state)
        {
            try
            {
                Action a = () =>
                {
                    SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.Instance().SendCommand(
            2,
            "Update",
            null       //回调消息，无
            );

                };
                // The delegate's EndInvoke is never called, so exceptions thrown inside
                // SendCommand do not reach this catch. The catch only covers starting the call.
                a.BeginInvoke(null, null);


            }
            catch (System.Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
            }
        }

        //保存配置到接收卡和发送卡
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveToHardwareButton.cs holds fuller
        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            // _solidify stays true for the whole synchronous SaveToHardware call. Completion
            // handlers read it to defer messages and notifications, and the finally block always
            // clears it.
            _solidify = true;
            try
            {
                // The button is disabled before any early return; the finally block enables it
                // again on every path.
                crystalButton_saveToHW.Enabled = false;  // avoid conitue click
                Application.DoEvents();
                if (this.IsNoGone() == false)
                {
                    return;
                }
                //演示模式
                if (_isDemoMode)
                {
                    ShowDemoModeMsg();
                    return;
                }

                if (this._saveDataToHWInfo != null)
                {
                    this._saveDataToHWInfo.IsSaveScreenInfo = false;
                }

                // This is set before saving so that only the failure paths can clear it.
                this.saveToHWResult = true;
                SaveToHardware();
                if (saveToHWResult == false)
                {
                    return;
                }
                SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("点屏固化成功", new Hashtable());
                // 不开启互动备份功能
                if (SystemConfigHelper.EnableSaveBackUpAfterToHW_NO || CareConfig.PingBossConfig.GetInstance.PingBossShow == false)
                {
                    string msg = string.Empty;
                    if (!CustomTransform.GetLanguageString("HWSaveSuccess", HsLangTable, out msg))
                    {
                        msg = "固化成功！";
                    }
                    ShowCustomMessage(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                // The AND option backs up without asking, and the OR option asks first. Cards
                // flagged IsJTCard without JTCardAllowOpt skip the backup in both cases.
                if (SystemConfigHelper.EnableSaveBackUpAfterToHW_AND)
                {
                    if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
                    {
                        return;
                    }
                    //固化成功后需要数据备份

                    SaveOfflineData();
                }
                else if (SystemConfigHelper.EnableSaveBackUpAfterToHW_OR)
                {
                    if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
                    {
                        return;
                    }
                    string msg = string.Empty;
                    if (!CustomTransform.GetLanguageString("PingBossNeedBackUp", HsLangTable, out msg))
                    {
                        msg = "固化成功！是否备份系统配置文件？";
                    }
                    if (ShowCustomMessage(this.ParentForm, msg, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Information) == DialogResult.Cancel)
                    {
                        SystemLogCtrl.Info("取消备份");
                        SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("取消备份", new Hashtable());
                        return;
                    }
                    else
                    {
                        SystemLogCtrl.Info("确认备份");
                        SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("确认备份", new Hashtable());
                    }

                    //固化成功后需要数据备份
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
#endif


        /// <summary>
        /// The message box is marshalled to the UI thread, and its DialogResult is returned to the
        /// calling thread.
        /// </summary>
        private DialogResult ShowCustomMessage(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            if (InvokeRequired)
            {
                ShowCustomMessageDele customMessage = this.ShowCustomMessage;
                return (DialogResult)Invoke(customMessage, parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
        }

        private void SaveOfflineData()
        {
            BackUpFromParam backFromParam = createCareParam();
            ILCTServerMessageProxyAsyncDevice proxy = null;
            if (_serverProxy is ILCTServerMessageProxyAsyncDevice)
            {
                proxy = _serverProxy as ILCTServerMessageProxyAsyncDevice;
            }
            DataExportor exportor = new DataExportor(this,
                                                            backFromParam,
                                                            proxy,
                                                            false,
                                                            "");
            // With no async device logged in, the sender's SN is recorded as the logged-in device
            // so the export can target it; that synchronous device is the sync device.
            DeviceDetail.IsSyncDevice = !AsyncDeviceDetail.IsLogined;
            if (!AsyncDeviceDetail.IsLogined)
            {
                SystemLogCtrl.Info(string.Format("crystalButton_exportScreenConfig_Click current logined is SyncDevice, sn: {0}", this.SenderProp.SN));
                DeviceDetail.LoginedDeviceSn = this.SenderProp.SN;
            }
            else
            {
                SystemLogCtrl.Info(string.Format("current logined is ASyncDevice"));
            }

            exportor.Export();
        }

        /// <summary>
        /// 获取屏的大小
        /// </summary>
        /// <param name="widthList"></param>
        /// <param name="heightList"></param>
        /// <param name="combitionList"></param>
        private void GetScreenInfo(out String widthList,
                                    out String heightList,
                                    out String combitionList)
        {
            widthList = "";
            heightList = "";
            combitionList = "";

            foreach (var item in _ledDisplayInfo)
            {
                widthList += item.GetScreenSize().Width.ToString();
                widthList += ",";
                heightList += item.GetScreenSize().Height.ToString();
                heightList += ",";

                string lType = Enum.GetName(typeof(LEDDisplyType), item.Type);
                // Any type whose name is not StandardType counts as a complex screen.
                combitionList += (lType == Enum.GetName(typeof(LEDDisplyType),
                    LEDDisplyType.StandardType)) ? "标准屏" : "复杂屏";
                combitionList += ",";
            }
            // With no displays, all three outputs stay empty strings.
            if (!string.IsNullOrEmpty(widthList) &&
                !string.IsNullOrEmpty(heightList) &&
                !string.IsNullOrEmpty(combitionList))
            {
                widthList = widthList.Substring(0, widthList.Length - 1);
                heightList = heightList.Substring(0, heightList.Length - 1);
                combitionList = combitionList.Substring(0, combitionList.Length - 1);
            }
        }
        //恢复出厂设置
        private void crystalButton_returnFactory_Click(object sender, EventArgs e)
        {
            //演示模式
            if (_isDemoMode)
            {
                ShowDemoModeMsg();
                return;
            }
            string msg = string.Empty;
            // CT_A3U5 uses a different confirmation text key, with the same fallback text.
            if (_hwCardType == NSCardType.CT_A3U5)
            {
                if (!CustomTransform.GetLanguageString("SureReturnSenderParaWithoutSender", HsLangTable, out msg))
                {
                    msg = "返回出厂设置后需要重新配置显示屏，确认返回出厂设置？";
                }
            }
            else if (!CustomTransform.GetLanguageString("SureReturnSenderPara", HsLangTable, out msg))
            {
                msg = "返回出厂设置后需要重新配置显示屏，确认返回出厂设置？";
            }
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            if (_serverProxy != null)
            {
                // Auto-connect is turned off before the request. The completion handler in
                // RequestComplete turns it back on.
                this._serverProxy.SetAutoConnectSwitch(false);

                SpecialPackageRequest spRequest =
                      new SpecialPackageRequest(SpecialPackID.RETURN_FACTORY_ID, SpecialPackTimeOut.RETURN_FACTORY);
                int answer;
                if (!_serverProxy.SendStartRequestSpecialPacke(spRequest, out answer))
                {
                    if (!CustomTransform.GetLanguageString("ServerSpecialPack", HsLangTable, out msg))
                    {
                        msg = "服务正在处理其他请求，请稍后再试...";
                    }
                    ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    this._serverProxy.SetAutoConnectSwitch(true);
                    return;
                }


                PackageRequestWriteData reqWriteData = TGProtocolParser.SetReturnFactoryValues(_selectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SpecialPackTimeOut.RETURN_FACTORY * 4000,
                    "SetReturnFactoryValues",
                    false,
                    0,
                    null,
                    CompleteRequestDealing);
                reqWriteData.Reserved2 = SpecialPackID.RETURN_FACTORY_ID;
                _serverProxy.SendRequestWriteData(reqWriteData);

                if (!CustomTransform.GetLanguageString("OnReturnFactory", HsLangTable, out msg))
                {
                    msg = "正在返回出厂设置，请稍后...";
                }
                ShowProcessForm(msg, false);
                // Monitoring is told about the change as soon as the request is sent, before the
                // result is known.
                NotifyMonitoringCfgChanged("");
            }
        }
        private void crystalButton_closeFrm_Click(object sender, EventArgs e)
        {
            if (this.UC_ScanBoardConfig != null)
            {
                // Firmware update info held by the scan board panel is cleared before the form
                // closes.
                this.UC_ScanBoardConfig.DeleteUpdateFirmwareInfo();
            }

            this.Close();
        }

        #endregion

    }
}
