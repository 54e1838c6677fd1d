using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.HardwareInfo;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Global;
using System.Runtime;
using SyveTra.GigabitSystem.MonitorClientManager;
using Nova.Lct.Framework.Common;
using System.Collections.Concurrent;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Assistant;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        /// <summary>
        /// Checks each sender port's loaded area against that card's pixel budget. Returns false
        /// when the user cancels or the card has a hard limit. Returns true when every port fits,
        /// is accepted by the user, or is a backup-capable port whose free-routed load fits.
        /// </summary>
        private bool MaxLoadHandle(List<SenderPortLoadedAreaInfo> rectResult, int iLoadBandwidth, int iLoadEfficiency, bool is3DEnable)
        {
            foreach (SenderPortLoadedAreaInfo portLoadArea in rectResult)
            {
                // Per-port pixel budget: bandwidth scaled by efficiency percent, divided by field
                // rate and by 24 bits per pixel, rounded to 4 places. Example: 1,000,000,000 at
                // 95% and 60 Hz gives 1e9 * 0.95 / 60 / 24 ≈ 659722.2222 pixels.
                double maxLoad = Math.Round(iLoadBandwidth / 100.0 * iLoadEfficiency / _senderProp.FieldRate / 24.0, 4);
                //  修改16003D最大帯載能力
                if (_senderProp.ModalID == 29442)
                {
                    // Model 29442 multiplies the computed budget by 3.2, so about 659722 becomes
                    // about 2111111.
                    maxLoad *= 16.0 / 5.0;
                }
                else if (_senderProp.ModalID == (int)NSCardType.H2)
                {
                    // H2 multiplies the computed budget by five.
                    maxLoad *= 5.0;
                }
                if (_senderProp.ModalID == (int)NSCardType.GBE2000_4DVI
                    || _senderProp.ModalID == (int)NSCardType.GBE2000D_4DVI)
                {
                    // These models ignore the bandwidth formula and use a fixed budget. Later
                    // checks can still change it.
                    maxLoad = 300000;
                }
                if (_senderProp.ModalID == (int)NSCardType.GBE8000_4DVI
                    || _senderProp.ModalID == (int)NSCardType.GBE4000_4DVI
                    || _senderProp.ModalID == (int)NSCardType.GBE4000R)
                {
                    // This assignment runs after the multipliers, so it replaces any scaling done
                    // above.
                    maxLoad = 2073600;
                }
                // 以同步卡为基准 异步设备有一半的帯载限制
                if (!HardwareInfoList.IsAsynchronous(SenderProp.ModalID))
                {
                    if (_senderProp.HDEnable == HDEnableMode.BitMode120 || _senderProp.HDEnable == HDEnableMode.BitMode90)
                    {
                        maxLoad = (maxLoad / 2);
                    }
                }
                if ((_senderProp.ModalID == (int)NSCardType.MRV320 ||
                    _senderProp.ModalID == (int)NSCardType.H5 ||
                    _senderProp.ModalID == (int)NSCardType.MRV412 ||
                    _senderProp.ModalID == (int)NSCardType.MRV432 ||
                    _senderProp.ModalID == (int)NSCardType.MRV320_5Port ||
                    _senderProp.ModalID == (int)NSCardType.MCTRL4K) && is3DEnable)
                {
                    // With 3D on, these models get half the budget. The same model list decides
                    // which overload message is shown further down, so keep the two lists in step.
                    maxLoad = (maxLoad / 2);
                }
                else if (_senderProp.ModalID == (int)NSCardType.MRV360 && _senderProp.HDEnable == HDEnableMode.BitMode90)
                {
                    // This branch is only reached when the 3D halving above did not apply. A fixed
                    // value here also overrides the HD halving.
                    maxLoad = 480000;
                }
                else if (_senderProp.ModalID == (int)NSCardType.GBE2000_2DVI)
                {
                    maxLoad = 3900000;
                }
                else if (CustomTransform.IsTUDevice(CustomTransform.ModelIdToNSCarType(_senderProp.ModalID)) || (_senderProp.ModalID == 8464))
                {
                    maxLoad = 650000;
                }
                else if ((int)NSCardType.VMP0404_S_G == _senderProp.ModalID && this.IsK16MaxLoad())
                {
                    maxLoad = 1000000;
                }
                else if ((int)NSCardType.MCTRL660S == _senderProp.ModalID)
                {
                    maxLoad = 655000;
                }

                // A serdes port ends the whole loop, not just this port. Ports after it are never
                // checked, and the method returns true.
                if (SenderPortIsSerdes(portLoadArea))
                {
                    break;
                }

                // Area is compared as width times height against a fractional budget. A port
                // exactly at the limit passes.
                if (portLoadArea.LoadedArea.Width * portLoadArea.LoadedArea.Height > maxLoad)
                {
                    string msgText;
                    // This list also includes H2, which the halving condition above does not. So
                    // H2 with 3D gets this message without having had its budget halved.
                    if ((_senderProp.ModalID == (int)NSCardType.MRV320 ||
                        _senderProp.ModalID == (int)NSCardType.H5 ||
                        _senderProp.ModalID == (int)NSCardType.MRV412 ||
                        _senderProp.ModalID == (int)NSCardType.MRV432 ||
                        _senderProp.ModalID == (int)NSCardType.MRV320_5Port ||
                        _senderProp.ModalID == (int)NSCardType.MCTRL4K ||
                        _senderProp.ModalID == (int)NSCardType.H2) && is3DEnable)
                    {
                        // Every localized message falls back to a built-in string when the
                        // language table has no entry for the key.
                        if (!CustomTransform.GetLanguageString("OverLoadFor16003D", _hsLangTable, out msgText))
                        {
                            msgText = "发送卡序号:{0},网口序号:{1}超出带载能力！3D开启后带载减半，你可以关闭3D或修改配屏走线方式!是否继续?";
                        }
                        // Indices are shown 1-based to the user.
                        msgText = string.Format(msgText, portLoadArea.SenderIndex + 1, portLoadArea.PortIndex + 1);
                        if (ShowCustomMessage(ParentForm, msgText, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Alert) == DialogResult.OK)
                        {
                            // Choosing OK moves on to the next port and skips the backup and
                            // generic overload handling for this one.
                            continue;
                        }
                        return false;
                    }
                    else if (_senderProp.ModalID == (int)NSCardType.GBE2000_4DVI)
                    {
                        if (!CustomTransform.GetLanguageString("SenderPortLoadAreaInfo", _hsLangTable, out msgText))
                        {
                            msgText = "发送卡序号:{0},网口序号:{1}超出带载能力！请重新配置！";
                        }
                        msgText = string.Format(msgText, portLoadArea.SenderIndex + 1, portLoadArea.PortIndex + 1);
                        // For this model the overload is treated as fatal. The box offers only OK,
                        // and the send is aborted.
                        ShowCustomMessage(ParentForm, msgText, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Success);
                        return false;
                    }
                    string msgText1;
                    // The backup-support check always uses the first entry of the old display
                    // list, so it assumes that list is not empty.
                    if (FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.ReduandancyBackupSupport, this._selectedPortName, _oldDisplayList[0]))
                    {
                        int curLoad;
                        CustomTransform.SenderPortFreeRoutLoadArea(_oldDisplayList, portLoadArea.SenderIndex, portLoadArea.PortIndex, out curLoad);
                        // If the free-routed load fits, this port is accepted and the remaining
                        // ports are still checked.
                        if (curLoad < maxLoad)
                        {
                            continue;
                        }
                    }
                    if (!CustomTransform.GetLanguageString("SenderPortLoadAreaError", _hsLangTable, out msgText1))
                    {
                        msgText1 = "发送卡序号:{0},网口序号:{1}超出带载能力!是否继续?";
                    }
                    msgText1 = string.Format(msgText1, portLoadArea.SenderIndex + 1, portLoadArea.PortIndex + 1);
                    if (ShowCustomMessage(ParentForm, msgText1, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Alert) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true for every selection except exactly "65W". An empty or unmatched text also
        /// counts as the larger load.
        /// </summary>
        private bool IsK16MaxLoad()
        {
            if (cbm_OnePortMaxLoad.Text == "65W")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads load settings from the application config. A bandwidth that is missing,
        /// unparsable, or ≤ 0 becomes 1,000,000,000. An efficiency that is missing or negative
        /// becomes 95, and above 100 is capped at 100. Zero efficiency passes through as zero,
        /// which makes every budget zero.
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.SendHelpers.cs holds fuller
        private void LoadBandwidthAndEfficiency(out int iLoadBandwidth, out int iLoadEfficiency)
        {
            string loadBandwidth = ConfigurationManager.AppSettings["LoadBandwidth"];
            string loadEfficiency = ConfigurationManager.AppSettings["LoadEfficiency"];
            if (int.TryParse(loadBandwidth, out iLoadBandwidth))
            {
                if (iLoadBandwidth <= 0)
                {
                    iLoadBandwidth = 1000000000;
                }
            }
            else
            {
                iLoadBandwidth = 1000000000;
            }

            if (int.TryParse(loadEfficiency, out iLoadEfficiency))
            {
                if (iLoadEfficiency > 100)
                {
                    iLoadEfficiency = 100;
                }
                else if (iLoadEfficiency < 0)
                {
                    iLoadEfficiency = 95;
                }
            }
            else
            {
                iLoadEfficiency = 95;
            }
        }
#endif

        /// <summary>
        /// Sends the screen configuration. The order is: for irregular cabinets, the
        /// position/parameter send and file export; then the demo check; then resolution defaults
        /// and checks; then display-list generation; then the load check; then the redundancy and
        /// low-delay checks; and finally the parameter send, width, backup info, and save flag. Any
        /// failed step returns before the hardware write.
        /// </summary>
        private void crystalButton_SendToScanBd_Click(object sender, EventArgs e)
        {
            string filePathinfo;
            SystemLogCtrl.Info("开始发送到硬件");
            if (!IsPingBossReloadShow)
            {
                (this.Parent?.Parent?.Parent?.Parent as Form_LEDScreenConfig).ThisLocation = this.PointToScreen(this.Location);// 记录下当前位置
                (this.Parent?.Parent?.Parent?.Parent as Form_LEDScreenConfig).ThisSize = this.Size;
            }
            else
            {
                (this.Parent?.Parent?.Parent?.Parent as FrmLEDScreenReload).ThisLocation = this.PointToScreen(this.Location);// 记录下当前位置
                (this.Parent?.Parent?.Parent?.Parent as FrmLEDScreenReload).ThisSize = this.Size;
            }

            ShenceDataTransfer.TransferData("发送到硬件", new Hashtable());
            List<ILEDDisplayInfo> _displayList = new List<ILEDDisplayInfo>();
            //异形总控//
            if (Global.LedDisplyTypeValue == (int)LEDDisplyType.CommonIrregularType)
            {
                SendToHardWare sendHardWare = new SendToHardWare();
                sendHardWare.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName);
                sendHardWare.StartPosition = FormStartPosition.CenterParent;
                // Cancelling the send options dialog aborts the whole click with nothing sent.
                if (DialogResult.OK != sendHardWare.ShowDialog(this))//点击开启发送屏体信息
                {
                    return;
                }

                bool isSend = true;
                ScanBoardDataType sendScanBoardDataType = ScanBoardDataType.All;
                if (sendHardWare.checkBox_positionChecked && sendHardWare.checkBox_scanerConfigDataChecked)
                {
                    sendScanBoardDataType = ScanBoardDataType.All;
                }
                else if (sendHardWare.checkBox_positionChecked && !sendHardWare.checkBox_scanerConfigDataChecked)
                {
                    sendScanBoardDataType = ScanBoardDataType.Position;
                }
                else if (!sendHardWare.checkBox_positionChecked && sendHardWare.checkBox_scanerConfigDataChecked)
                {
                    sendScanBoardDataType = ScanBoardDataType.Configuration;
                }
                else
                {
                    // With neither box ticked, no screen data is sent, but the display list is
                    // still built and the files are still exported.
                    isSend = false;
                }

                //生成每个发送卡配置信息
                if (!GetLedDisplayInfoFromUIAndSend(ref _displayList))
                {
                    return;
                }


                //发送屏体信息
                if (isSend)
                {
                    _isCancelChecking = false;
                    bool? ret = SendScanBoard(_displayList, sendHardWare, sendScanBoardDataType);
                    // A null result means the send was cancelled, so it returns without an error
                    // message.
                    if (ret == null)
                    {
                        return;
                    }

                    if ((bool)!ret)
                    {
                        string msg;
                        if (!CustomTransform.GetLanguageString("SendScreenInfoError", _hsLangTable, out msg))
                        {
                            msg = "发送屏体信息到硬件失败！";
                        }
                        ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                }

                // This is always true here, because the enclosing block already tests the same
                // condition.
                if (Global.LedDisplyTypeValue == (int)LEDDisplyType.CommonIrregularType)
                {
                    try
                    {
                        string foldername = "ScreenConfigurationFile";
                        filePathinfo = Path.Combine(Application.StartupPath, foldername);
                        // A colon cannot appear in a folder name, so the port name's colons are
                        // replaced. Example: "COM:3" becomes the folder "_COM_3".
                        string foldernew = _selectedPortName.Replace(":", "_");
                        filePathinfo = Path.Combine(filePathinfo, $"_{foldernew}");

                        //1.生成新的rcfgx临时文件
                        if (_displayList != null && _displayList.Count > 0)
                        {
                            // The files are written on a worker thread while the progress form
                            // below blocks. The worker closes that form when it finishes.
                            Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                for (int i = 0; i < _displayList.Count; i++)
                                {
                                    //2.生成配置文件时，先删除ScreenConfigurationFile目录下对应的串口文件夹，不能删除根目录
                                    string filepath = Path.Combine(filePathinfo, $"{i}");
                                    // Only the numbered subfolder for this display is deleted and
                                    // recreated. The per-port folder itself is kept.
                                    if (Directory.Exists(filepath))
                                    {
                                        Directory.Delete(filepath, true);
                                    }

                                    Directory.CreateDirectory(filepath);

                                    if (_displayList[i] != null)
                                    {
                                        // Only type 2 displays carry per-card region lists that
                                        // are written out.
                                        if (_displayList[i].Type == (LEDDisplyType)2)
                                        {
                                            if (((ComplexLEDDisplayInfo)_displayList[i]).ScanBoardRegionInfoList != null &&
                                            ((ComplexLEDDisplayInfo)_displayList[i]).ScanBoardRegionInfoList.Count > 0)
                                            {
                                                List<ScanBoardRegionInfo> listSCanBoardRegionInfo = ((ComplexLEDDisplayInfo)_displayList[i]).ScanBoardRegionInfoList;
                                                for (int j = 0; j < listSCanBoardRegionInfo.Count; j++)
                                                {
                                                    ScanBoardRegionInfo scanBoardRegionInfo = listSCanBoardRegionInfo[j];
                                                    if (scanBoardRegionInfo != null && scanBoardRegionInfo.ScanBoardProperty != null)
                                                    {
                                                        // File name pattern: sender-port-connect, all
                                                        // 1-based, then an underscore and the rcfgx name.
                                                        // Example: sender 0, port 1, connect 2 with name "A"
                                                        // gives "1-2-3_A.rcfgx".
                                                        string fileName = (scanBoardRegionInfo.SenderIndex + 1) +
                                                             "-" + (scanBoardRegionInfo.PortIndex + 1) + "-" + (scanBoardRegionInfo.ConnectIndex + 1) + "_" +
                                                             scanBoardRegionInfo.RcfgxName + ".rcfgx";
                                                        // A failed save is only logged. It does not stop the
                                                        // other files or the send.
                                                        if (RcfgxOperation.SaveScanProToFile(Path.Combine(filepath, fileName),
                                                        scanBoardRegionInfo.ScanBoardProperty))
                                                        {
                                                            string msg;
                                                            if (!CustomTransform.GetLanguageString("pro_saveSuccess", _hsLangTable, out msg))
                                                            {
                                                                msg = "保存成功！";
                                                            }
                                                            SystemLogCtrl.Info(msg);
                                                        }
                                                        else
                                                        {
                                                            string msg;
                                                            if (!CustomTransform.GetLanguageString("pro_saveFail", _hsLangTable, out msg))
                                                            {
                                                                msg = "保存失败！";
                                                            }
                                                            SystemLogCtrl.Info(msg);
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                }
                                catch (Exception ex)
                                {
                                    SystemLogCtrl.Error(ex.Message);
                                }
                                finally
                                {
                                    this.BeginInvoke(new Action(() => CloseProcessForm()));
                                }

                            });
                            string info = string.Empty;
                            if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsLangTable, out info))
                            {
                                info = "正在发送参数，请稍后...";
                            }
                            ShowProcessForm(info, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.Message);
                    }

                }


                _isCancelChecking = false;
                // If the sender configuration box is unticked, the flow ends here with a success
                // message and goes no further.
                if (!sendHardWare.checkBox_senderConfigDataChecked)//不发送所有信息
                {
                    string msg;
                    if (!CustomTransform.GetLanguageString("SendScreenInfoSuccessful", _hsLangTable, out msg))
                    {
                        msg = "发送屏体信息到硬件成功！";
                    }
                    ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Success);
                    return;
                }
            }
            SystemLogCtrl.Info("验证demo");
            if (_isDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
                return;
            }

            //判断显示器分辨率
            if (CustomTransform.IsSaveScreenCfgToHW(_hwDeviceType) ||
                (HardwareInfoList.IsAsynchronous(Convert.ToInt32(_hwDeviceType)) &&
                !CustomTransform.IsTUDevice(_hwDeviceType)))
            {
                if (!IsPingBossReloadShow)
                {
                    SystemLogCtrl.Info("发送同时自动固化硬件，此操作是否继续进行？");
                    string msg;
                    if (!CustomTransform.GetLanguageString("IsSaveScreenCfgToHW", _hsLangTable, out msg))
                    {
                        msg = "发送同时自动固化硬件，此操作是否继续进行？";
                    }
                    // Cancel stops the send only for non-irregular screens. Irregular screens go
                    // on whatever the user chose.
                    if (ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Success) ==
                        DialogResult.Cancel)
                    {
                        //异形箱体时勾选不发送无线帐号选项也发送
                        if (Global.LedDisplyTypeValue != (int)LEDDisplyType.CommonIrregularType)
                        {
                            SystemLogCtrl.Info("异形箱体时，不管用户如何选择，都正常进行后续操作");
                            return;
                        }
                    }
                }
                SystemLogCtrl.Info($"_graphicsDviInf.GraphicsWidth == 0 ");

                // For these devices, a zero resolution that was read back defaults to 3840×1920.
                if (_graphicsDviInf.GraphicsWidth == 0 || _graphicsDviInf.GraphicsHeight == 0)
                {
                    _graphicsDviInf.GraphicsWidth = 3840;
                    _graphicsDviInf.GraphicsHeight = 1920;
                }
            }
            else
            {
                SystemLogCtrl.Info($"！CustomTransform.IsSaveScreenCfgToHW(_hwDeviceType)");
                if (_hwDeviceType == NSCardType.MCTRL4K || (int)_hwDeviceType == 4356 ||
                    _hwDeviceType == NSCardType.MRV320_5Port ||
                    _hwDeviceType == NSCardType.MRV320 || _hwDeviceType == NSCardType.H5 ||
                    _hwDeviceType == NSCardType.MRV412 ||
                    _hwDeviceType == NSCardType.MRV432 ||
                    _hwDeviceType == NSCardType.H2)
                {
                    // For these models, a zero resolution defaults to 3840×2160.
                    if (_graphicsDviInf.GraphicsWidth == 0 || _graphicsDviInf.GraphicsHeight == 0)
                    {
                        _graphicsDviInf.GraphicsWidth = 3840;
                        _graphicsDviInf.GraphicsHeight = 2160;
                    }
                }

                if (Global.LedDisplyTypeValue != (int)LEDDisplyType.CommonIrregularType)
                {
                    SystemLogCtrl.Info($"Nova.Lct.Framework.Global.Global.LedDisplyTypeValue != LEDDisplyType.CommonIrregularType.GetHashCode()");

                    if (HardwareInfoList.IsAsynchronous(SenderProp.ModalID))
                    {
                        // For an asynchronous sender, a non-positive resolution defaults to
                        // 1920×1080 before the general check below.
                        if (_graphicsDviInf.GraphicsWidth <= 0 || _graphicsDviInf.GraphicsHeight <= 0)
                        {
                            _graphicsDviInf.GraphicsWidth = 1920;
                            _graphicsDviInf.GraphicsHeight = 1080;
                            SystemLogCtrl.Info($"异步设备:{SenderProp.ModalID},读取异步分辨率为0*0");
                        }
                    }

                    // Any resolution that is still non-positive stops the send, and the message
                    // shows the values that were read.
                    if (_graphicsDviInf.GraphicsWidth <= 0 || _graphicsDviInf.GraphicsHeight <= 0)
                    {
                        string msg;
                        if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out msg))
                        {
                            msg = "发送屏体信息失败！";
                        }
                        string msg2;
                        if (!CustomTransform.GetLanguageString("CurrentGraphicInfo", _hsLangTable, out msg2))
                        {
                            msg2 = "当前显示器分辨率为：";
                        }
                        msg += ("(" + msg2 + _graphicsDviInf.GraphicsWidth + "px × " + _graphicsDviInf.GraphicsHeight + "px)");
                        ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                        return;
                    }
                }
            }

            //生成PortLoadedRectangle
            if (Global.LedDisplyTypeValue != (int)LEDDisplyType.CommonIrregularType)
            {
                SystemLogCtrl.Info($"Nova.Lct.Framework.Global.Global.LedDisplyTypeValue != LEDDisplyType.CommonIrregularType.GetHashCode()");
                // The list is rebuilt from the shown screen and the stored ones on every send. Failure
                // raises a screen-info-changed event with null data and then reports the error.
                if (!CollectLedDisplayInfoFromModel(ref _oldDisplayList, false))
                {
                    OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(null, false, _selectedPortName));
                    string msg;
                    if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out msg))
                    {
                        msg = "发送屏体信息失败！";
                    }
                    ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
                SystemLogCtrl.Info($"开始CheckScreenConfigIsEmpety(_oldDisplayList)");
                    
                //判断当前“任意屏配置”界面箱体是否打组成功
                if (!CheckScreenConfigIsEmpety(_oldDisplayList))
                {
                    SystemLogCtrl.Info($"!CheckScreenConfigIsEmpety(_oldDisplayList)");
                    return;
                }

                if (HardwareInfoList.IsAsynchronous(SenderProp.ModalID) && !CustomTransform.IsTUDevice(_hwDeviceType))
                {
                    SystemLogCtrl.Info($"HardwareInfoList.IsAsynchronous(SenderProp.ModalID)");
                    //异步卡是箱体发1920*1080的部分，异步卡显示的高和宽应该小于显示器分辨率
                    for (int i = 0; i < _oldDisplayList.Count; i++)
                    {
                        _oldDisplayList[i].GetScanBoardMaxinfo(out int screenMaxWidth, out int screenMaxHeight);
                        // An asynchronous card shows only part of the input, so every display's
                        // cabinet extent must fit within the input resolution.
                        if (screenMaxWidth > _graphicsDviInf.GraphicsWidth || screenMaxHeight > _graphicsDviInf.GraphicsHeight)
                        {
                            string msg = string.Empty;
                            // These models only warn and let the user go on. All other
                            // asynchronous models stop the send.
                            if ((int)_hwDeviceType == (int)DVIHardwareType.D28_A ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV426_Pro ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV426_DP ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV428_Pro ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV428_DP ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV426 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV428 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV461 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV462 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV427 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV463 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV446 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV447 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV443 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV431 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV430 ||
                                (int)_hwDeviceType == (int)DVIHardwareType.MRV455
                                )
                            {
                                if (!CustomTransform.GetLanguageString("AsyncSenderPortLoadAreaAlert", _hsLangTable, out msg))
                                {

                                    msg = $"警告！配屏分辨率超出输入源分辨率，是否继续。";
                                }
                                if (ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Success) != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                            else
                            {

                                if (!CustomTransform.GetLanguageString("AsyncSenderPortLoadAreaError", _hsLangTable, out msg))
                                {
                                    //改為動態顯示分辨率
                                    msg = "显示屏宽高超出终端分辨率" + this._graphicsDviInf.GraphicsWidth.ToString() + "x" + this._graphicsDviInf.GraphicsHeight.ToString() + "，请通过 屏精灵桌面端或移动端 修改终端分辨率。";
                                }
                                else
                                {
                                    try
                                    {
                                        // The localized text may hold {0}/{1} placeholders for
                                        // width and height. A bad format is logged, and the
                                        // unformatted text is shown.
                                        msg = string.Format(msg, this._graphicsDviInf.GraphicsWidth.ToString(), this._graphicsDviInf.GraphicsHeight.ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                        SystemLogCtrl.Error(ex.ToString());
                                    }

                                }
                                ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                SystemLogCtrl.Info($"！Nova.Lct.Framework.Global.Global.LedDisplyTypeValue != LEDDisplyType.CommonIrregularType.GetHashCode()");

                // Irregular screens reuse the list built after the send dialog instead of
                // rebuilding from the UI.
                _oldDisplayList = _displayList;
            }

            List<SenderPortLoadedAreaInfo> rectResult;
            CustomTransform.SenderPortLoadArea(_oldDisplayList, out rectResult);

            int iLoadBandwidth;
            int iLoadEfficiency;
            LoadBandwidthAndEfficiency(out iLoadBandwidth, out iLoadEfficiency);

            bool is3DEnable = false;
            // Defaults to left-right 3D. It is only replaced when the 3D state is read from the
            // listed models.
            _videotype3D1600 = VideoSourceType.LeftRightType;
            if (Global.LedDisplyTypeValue != (int)LEDDisplyType.CommonIrregularType)
            {
                //20200110新增配屏判断设定带载
                if (_senderProp.ModalID == (int)NSCardType.MRV320 ||
                _senderProp.ModalID == (int)NSCardType.H5 ||
                _senderProp.ModalID == (int)NSCardType.MRV412 ||
                _senderProp.ModalID == (int)NSCardType.MRV432 ||
                _senderProp.ModalID == (int)NSCardType.MRV320_5Port ||
                _senderProp.ModalID == (int)NSCardType.H2 ||
                _senderProp.ModalID == (int)NSCardType.MCTRL4K ||
                _senderProp.ModalID == 4362 ||
                _senderProp.ModalID == 8451 ||
                _senderProp.ModalID == 8452 ||
                _senderProp.ModalID == (int)NSCardType.GBE4000R ||
                _senderProp.ModalID == (int)NSCardType.GBE4000_4DVI ||
                _senderProp.ModalID == 4368 ||
                _senderProp.ModalID == (int)NSCardType.GBE8000_4DVI ||
                _senderProp.ModalID == 4371
                )
                {
                    var getable = Sender3DHandle(_serverProxy, _selectedPortName);
                    is3DEnable = getable.Item1;
                    _videotype3D1600 = getable.Item2;
                }

                if (_senderProp.ModalID != (int)NSCardType.AV2020)
                {
                    // AV2020 skips the load check entirely.
                    if (!MaxLoadHandle(rectResult, iLoadBandwidth, iLoadEfficiency, is3DEnable))
                    {
                        return;
                    }
                }

                //二备份信息判断
                string msg;
                // Redundancy check: a missing backup sender aborts with the message that the check
                // returns.
                if (!CheckReduSenderExist(_oldDisplayList, _senderReduInfoList, out msg))
                {
                    OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(null, false, _selectedPortName));
                    ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }

                //低延迟
                if (_hwDeviceType == NSCardType.MCTRL660_Pro
                    || _hwDeviceType == NSCardType.E510
                    || _hwDeviceType == NSCardType.MCTRL4K
                    )
                {
                    SystemLogCtrl.Info($"_hwDeviceType == NSCardType.MCTRL660_Pro || _hwDeviceType == NSCardType.E510 ||_hwDeviceType == NSCardType.MCTRL4K");
                    //获取发送卡列表
                    List<ScreenSenderAddrInfo> senderSocketInfos = GetAllSenderInfo();
                    if (senderSocketInfos != null && senderSocketInfos.Count > 0)
                    {
                        _senderLowDelayValidList = GetSenderLowDelayInfo(senderSocketInfos);
                        if (_senderLowDelayValidList != null && _senderLowDelayValidList.Count > 0)
                        {
                            if (!CustomTransform.GetLanguageString("GetLowDelayInfo", _hsLangTable, out msg))
                            {
                                msg = "正在获取低延迟信息，请稍后...";
                            }
                            // The low-delay state and the failure flag are cleared before
                            // reading. The progress form blocks until the read finishes, and only
                            // after that is the failure flag checked.
                            _isLowDelay = false;
                            _readLowDelayFail = false;
                            ReadLowDelay(_senderLowDelayValidList);
                            ShowProcessForm(msg, false);

                            if (_readLowDelayFail)
                            {
                                if (!CustomTransform.GetLanguageString("GetLowDelayInfoFail", _hsLangTable, out msg))
                                {
                                    msg = "获取低延迟信息失败！";
                                }
                                ShowCustomMessage(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                                return;
                            }

                            //发送低延迟终止时间
                            SendScreenbyLowDelay();
                        }

                    }
                }
            }

            SystemLogCtrl.Info($"停止监控");
            // Monitoring data is stopped before the writes so it does not compete with the
            // configuration traffic.
            MonitorClient.Instance().StopMonitorDataSend("UC_LEDScreen_Multiply_SendScreenIfoCallBack");
            if (!SendScreenParameters())
            {
                SystemLogCtrl.Info($"!SendScreenParameters()");
                return;
            }
            if (!SetScreenALLWidth())
            {
                SystemLogCtrl.Info($"!SetScreenALLWidth()");
                // After a failed width or backup write, the sync callback is told the hardware
                // enable failed.
                SendVideoSyncDataCallBack(WriteConfigRes.CommunicateError);
                return;
            }
            if (!SetReduInfos())
            {
                SystemLogCtrl.Info($"!SetReduInfos()");
                SendVideoSyncDataCallBack(WriteConfigRes.CommunicateError);
                return;
            }
            if (_saveDataToHWInfo != null)
            {
                SystemLogCtrl.Info($"_saveDataToHWInfo != null");
                _saveDataToHWInfo.IsSaveScreenInfo = true;
            }
            SendVideoSyncDataCallBack(WriteConfigRes.Success);

            //发送成功
            SystemLogCtrl.Info($"发配屏结束");
        }
        /// <summary>
        /// 发配屏
        /// </summary>
        /// <returns></returns>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.HardwareSend.cs holds fuller
        private bool SendScreenParameters()
        {
            SystemLogCtrl.Info("SendScreenParameters开始");
            bool res = false;
            var process = new SendScreenParametersProcessor(_serverProxy, _selectedPortName)
            {
                SelectedPortName = _selectedPortName,
                ModelId = _hwDeviceType.GetHashCode(),
                SyncVideoData = _syncVideoData,
                OldDisplayList = _oldDisplayList,
                LedDisplayList = _ledDisplayList,
                LedDisplayCaculator = _ledDisplayCaculator,
                GraphicsDVIInfo = _graphicsDviInf,
                LedScreenList = _ledScreenList,
                SenderReduInfoList = _senderReduInfoList,
                Videotype3D1600 = _videotype3D1600,
                SenderProp = _senderProp,
                ShowCustomMessage = ShowCustomMessage,
                ParentForm = ParentForm,
                ResultFunc = (sender, resultData) =>
                {
                    // The send counts as successful only when the reply is exactly OK.
                    res = resultData.ReplyPackageResult == ReplyPackageResult.OK;
                    this.Invoke(new Action(() =>
                    {
                        ProcessHelper.CloseProcessForm();
                    }));
                },
                OnScreenInfoChangedAux = OnScreenInfoChangedAux,
            };

            // The language table is set on a static member, so it is shared by all processor
            // instances.
            SendScreenParametersProcessor.S_HsLangTable = _hsLangTable;
            process.ProcessingInfo += SendScreenParametersProcessor_ProcessingInfo;
            process.Start();
            SystemLogCtrl.Info("SendScreenParameters启动");
            //show进度
            string sendScreenInfoProgress;
            if (!CustomTransform.GetLanguageString("SendingScreenInfo", _hsLangTable, out sendScreenInfoProgress))
            {
                sendScreenInfoProgress = "正在发送屏体信息，请稍后...";
            }
            ProcessHelper.ShowProcessForm(ParentForm, sendScreenInfoProgress, false);
            SystemLogCtrl.Info("SendScreenParameters显示进度");

            // On success, the auxiliary screen-changed handler runs. On failure, only a message is
            // shown.
            if (res)
            {
                OnScreenInfoChangedAux();
            }
            else
            {
                string sendScreenInfoFail =
                    CustomTransform.GetLanguageStringDefault("SendScreenInfoFail",
                    _hsLangTable, "屏体信息发送失败！");
                Nova.Windows.Forms.CustomMessageBox
                    .ShowCustomMessageBox(
                    ParentForm,
                    sendScreenInfoFail,
                    "",
                    MessageBoxButtons.OK,
                    Nova.Windows.Forms.MessageBoxIconType.Success);
            }
            SystemLogCtrl.Info("SendScreenParameters返回：" + res.ToString());
            return res;
        }
#endif
    }
}
