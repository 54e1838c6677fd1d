using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using HWConfigAccessor = SyveTra.GigabitSystem.HWConfigAccessor;
using LCT.DataManager;
using SyveTra.GigabitSystem.MonitorClientManager;
using RSG;
using SyveTra.GigabitSystem.HardwareFiles;
using LCT.Utils.Models;
using LCT.Utils;
using global::LCT.Global.Global;
using SyveTra.GigabitSystem.UI.BLL;
using Nova.Windows.Forms;
using static SyveTra.GigabitSystem.UI.BLL.DemoModeContext;
using Label = System.Windows.Forms.Label;
using CheckBox = System.Windows.Forms.CheckBox;
using Resolution = Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution.Resolution;
using BaseDataManager;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 新的配置屏体控件
    /// </summary>
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region 发送到硬件按钮响应函数

        /// <summary>
        /// Reads the 3D switch and then the 3D source model from the sender, blocking the caller
        /// until both arrive, one fails, or the timeout passes.
        /// </summary>
        private Tuple<bool, VideoSourceType> Sender3DHandle(ILCTServerBaseProxy serverProxy, string portName)
        {
            bool is3DEnable = false;
            VideoSourceType videotype3D1600 = VideoSourceType.BeforeAfterType;
            Sender3DService service = new Sender3DService();
            service.Proxy = this._serverProxy;
            service.SelectCom = this._selectedPortName;

            AutoResetEvent event3D = new AutoResetEvent(false);
            string tmpstr = string.Empty;
            if (!CustomTransform.GetLanguageString("Read3DEnabl", _hsLangTable, out tmpstr))
            {
                tmpstr = "正在获取3D参数信息，请稍后...";
            }
            //从发送卡读取3d开关配置
            service.Get3DEnable()
                .Then(new Action<bool>((reflag) =>
                {
                    is3DEnable = reflag;
                    service.Get3DModel()
                    .Then(new Action<VideoSourceType>((remodel) =>
                    {
                        videotype3D1600 = remodel;
                        event3D.Set();

                        CloseProcessForm();
                    }), new Action<Exception>((ex) =>
                    {
                        // Each failure path also signals the event so the wait ends early. If only
                        // the model read fails, is3DEnable keeps the value already read, and the
                        // model stays BeforeAfterType.
                        event3D.Set();
                        CloseProcessForm();
                    }));
                }), new Action<Exception>((ex) =>
                {
                    event3D.Set();
                    CloseProcessForm();
                }));
            // The progress form is shown after the read chain has started. A fast reply may close
            // it before it appears, so the finally block closes it again.
            ShowProcessFormNonModal(tmpstr, false);
            // The wait is capped at 2000 ms. On timeout, the defaults false and BeforeAfterType
            // are returned, even if a reply arrives later.
            try
            {
                if (event3D.WaitOne(2000))
                {
                    event3D.Dispose();
                }
            }
            finally
            {
                CloseProcessForm();
            }

            return new Tuple<bool, VideoSourceType>(is3DEnable, videotype3D1600);
        }

        /// <summary>
        /// Checks every port's loaded area against a per-port limit derived from the configured
        /// bandwidth, the card model, HDR, 3D and the work mode. It returns false when the operator
        /// cancels or the card refuses.
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.SendButton.cs holds fuller
        private bool MaxLoadHandle(List<SenderPortLoadedAreaInfo> rectResult, int iLoadBandwidth, int iLoadEfficiency, bool is3DEnable)
        {
            foreach (SenderPortLoadedAreaInfo rect in rectResult)
            {
                // Per-port limit = bandwidth / 100 × efficiency / FieldRate / 24, rounded to 4
                // decimals. With the defaults 1000000000 and 95 and a FieldRate of 60, that is
                // 950000000 / 60 / 24 = 659722.2222 pixels. The 100.0 keeps the division in
                // double, so a FieldRate of 0 gives Infinity rather than an exception.
                double maxLoad = Math.Round(iLoadBandwidth / 100.0 * iLoadEfficiency / _senderProp.FieldRate / 24.0, 4);
                SystemLogCtrl.Debug(string.Format("计算带载为：{0}", maxLoad));
                if (_senderProp.ModalID == (uint)NSCardType.NSENDUHD)
                {
                    maxLoad = maxLoad * 3.2;//芯片升级解决问题
                }
                if (_senderProp.ModalID == (uint)NSCardType.MCTRL2000)
                {
                    maxLoad = maxLoad * 5;//芯片升级解决问题
                }
                // Fixed limits replace the computed value outright. Later steps can still scale or
                // replace them.
                if (_senderProp.ModalID == (uint)NSCardType.RV_C100 || _senderProp.ModalID == (uint)NSCardType.RV_C100_Plus)
                {
                    maxLoad = 300000;
                }
                if (_senderProp.ModalID == (uint)NSCardType.MeeBoxW_Single ||
                    _senderProp.ModalID == (uint)NSCardType.MeeBoxW_Multi ||
                    _senderProp.ModalID == (uint)NSCardType.MeeBoxW_Lite ||
                    _senderProp.ModalID == (uint)NSCardType.MeeBoxW_Pro)
                {
                    maxLoad = 2073600;
                }

                // The 0.75 factor needs one of these three HDR modes and both hardware support
                // flags. Any other non-disabled HDR mode halves the limit instead. With the
                // 659722.2222 example, that gives 494791.6667 or 329861.1111.
                if ((_senderProp.HDEnable == HDEnableMode.higthAndHDR10ScanGamma || _senderProp.HDEnable == HDEnableMode.higthAndScanIC
                    || _senderProp.HDEnable == HDEnableMode.higthAndHDR10BitScanGamma) && SupportHDR10ScanGamma && SupportScanHDR10BitGamma)
                {
                    maxLoad = maxLoad * 0.75;//当硬件支持时，HDR分区参数增加一倍13 bit时带载相当于72比特
                }
                else if (_senderProp.HDEnable != HDEnableMode.Disable)// 且为22bit
                {
                    maxLoad /= 2;//当硬件都不支持时，HDR参数默认增加一倍13 bit（22bit时带载减半）
                }

                // Halving for 3D excludes the fixed per-card limits below. A 3D-capable card with
                // 3D on never reaches the T5, T6, T600 or HD_U2 values.
                if (CustomTransform.IsSupport3D(_senderProp.ModalID) && is3DEnable)
                {
                    maxLoad *= 0.5;
                }
                else if (_senderProp.ModalID == (uint)NSCardType.T5 && _senderProp.HDEnable == HDEnableMode.T5HDRMode5)
                {
                    maxLoad = 480000;
                }
                else if (_senderProp.ModalID == (uint)NSCardType.T6)
                {
                    maxLoad = 3900000;
                }
                else if (_senderProp.ModalID == (uint)NSCardType.T6TX)
                {
                    maxLoad = 650000;
                }
                else if (_senderProp.ModalID == (uint)NSCardType.T600Max_A8)
                {
                    maxLoad = 655000;
                }
                else if (_senderProp.ModalID == (uint)NSCardType.HD_U2_100)
                {
                    maxLoad = 163840;
                }

                // The 2048×1080 work mode overrides every card, HDR and 3D adjustment made above.
                // CheckScreenLargeLoad must have refreshed TwoMillionMode before this runs.
                if (CommonGlobal.TwoMillionMode == CurWorkMode.Mode_2048_1080)
                {
                    maxLoad = 2200000;
                }

                // This runs after every override, so the tenfold factor applies to whatever limit
                // is left, including the fixed 2200000.
                if (_senderProp.ModalID == (uint)NSCardType.HD_S26 && CommonGlobal.IsSupportTenGPort)
                {
                    maxLoad *= 10;//10G支持带载为普通带载的10倍
                    SystemLogCtrl.Info(string.Format("10G支持带载为：{0}", maxLoad));
                }
                if (SenderPortIsSerdes(rect))//serdes类型返回true，跳出循环，不校验带载
                {
                    break;
                }
                else if (rect.LoadedArea.Width * rect.LoadedArea.Height > maxLoad)
                {
                    string confirmStr = string.Empty;

                    if (CustomTransform.IsSupport3D(_senderProp.ModalID) && is3DEnable)
                    {
                        if (!CustomTransform.GetLanguageString("OverLoadFor16003D", _hsLangTable, out confirmStr))
                        {
                            confirmStr = "发送卡序号:{0},网口序号:{1}超出带载能力！3D开启后带载减半，你可以关闭3D或修改配屏走线方式!是否继续?";
                        }
                        // Sender and port indexes are zero-based internally and shown to the
                        // operator starting from 1.
                        confirmStr = string.Format(confirmStr, rect.SenderIndex + 1, rect.PortIndex + 1);
                        if (ShowCustomMessage(this.ParentForm, confirmStr, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                    else if (_senderProp.ModalID == (uint)NSCardType.RV_C100)
                    {
                        string retStr = string.Empty;
                        if (!CustomTransform.GetLanguageString("SenderPortLoadAreaInfo", _hsLangTable, out retStr))
                        {
                            retStr = "发送卡序号:{0},网口序号:{1}超出带载能力！请重新配置！";
                        }
                        retStr = string.Format(retStr, rect.SenderIndex + 1, rect.PortIndex + 1);
                        ShowCustomMessage(this.ParentForm, retStr, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Question);
                        return false;
                    }
                    else
                    {
                        if (GetIsSupportFunction(HardwareFunctionManager.Mode.SendFunction.E4K120HzSend))
                        {
                            int freeRoutLoadArea;
                            CustomTransform.SenderPortFreeRoutLoadArea(_oldDisplayList, rect.SenderIndex, rect.PortIndex, out freeRoutLoadArea);
                            if (freeRoutLoadArea < maxLoad)
                            {
                                continue;
                            }
                        }

                        string retStr = string.Empty;
                        if (!CustomTransform.GetLanguageString("SenderPortLoadAreaError", _hsLangTable, out retStr))
                        {
                            retStr = "发送卡序号:{0},网口序号:{1}超出带载能力!是否继续?";
                        }
                        retStr = string.Format(retStr, rect.SenderIndex + 1, rect.PortIndex + 1);
                        // Confirming moves on to the next port. Cancelling at any port aborts the
                        // whole send.
                        if (ShowCustomMessage(this.ParentForm, retStr, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Warning) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// A null or empty function table means no optional function is supported.
        /// </summary>
        private bool GetIsSupportFunction(HardwareFunctionManager.Mode.SendFunction sendFunction)
        {
            if (ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionDic == null || ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionDic.Count == 0)
            {
                return false;
            }
            else
            {
                return ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionDic[sendFunction];
            }
        }
        /// <summary>
        /// A missing, non-numeric or non-positive bandwidth falls back to 1000000000. Efficiency
        /// above 100 is clamped to 100, and negative or non-numeric efficiency becomes 95. An
        /// efficiency of 0 is kept, giving a limit of 0, so every non-empty port exceeds it.
        /// </summary>
        private void LoadBandwidthAndEfficiency(out int iLoadBandwidth, out int iLoadEfficiency)
        {
            string strLoadBandwidth = ConfigurationManager.AppSettings["LoadBandwidth"];
            string strLoadEfficiency = ConfigurationManager.AppSettings["LoadEfficiency"];

            // 获取带宽和带载效率
            if (int.TryParse(strLoadBandwidth, out iLoadBandwidth))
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
            if (int.TryParse(strLoadEfficiency, out iLoadEfficiency))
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
        /// <summary>
        /// 发送硬件按钮点击时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.SendButton.cs holds fuller
        private void crystalButton_SendToScanBd_Click(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("开始发送到硬件");
            // Must run before MaxLoadHandle, which reads the TwoMillionMode this refreshes.
            CheckScreenLargeLoad();
            // The hosting form sits four parents up. It is a FrmLEDScreenReload in reload mode and
            // a Form_LEDScreenConfig otherwise.
            if (!IsPingBossReloadShow)
            {
                (this.Parent?.Parent?.Parent?.Parent as Form_LEDScreenConfig).ThisLocation = this.PointToScreen(this.Location);
                (this.Parent?.Parent?.Parent?.Parent as Form_LEDScreenConfig).ThisSize = this.Size;
            }
            else
            {
                (this.Parent?.Parent?.Parent?.Parent as FrmLEDScreenReload).ThisLocation = this.PointToScreen(this.Location);
                (this.Parent?.Parent?.Parent?.Parent as FrmLEDScreenReload).ThisSize = this.Size;
            }

            ShenceDataTransfer.TransferData("发送到硬件", new Hashtable());

            SystemLogCtrl.Info("验证demo");
            // In demo mode only the demo message is shown and nothing is sent.
            if (_isDemoMode)
            {
                Form_LEDScreenConfig.ShowDemoModeMsg();
            }
            else
            {
                #region DataCheck

                if (CustomTransform.IsSaveScreenCfgToHW(_hwDeviceType) ||
                    (HardwareInfo.HardwareInfoList.IsAsynchronous(Convert.ToInt32(_hwDeviceType))
                    && !CustomTransform.IsTUDevice(_hwDeviceType) && !CustomTransform.IsMeeASync(_hwDeviceType)))// 需要固化硬件而且不是电竞低延时屏
                {
                    // The save-to-hardware confirmation is skipped in reload mode, so the send
                    // proceeds without asking.
                    if (!IsPingBossReloadShow)
                    {
                        SystemLogCtrl.Info("发送同时自动固化硬件，此操作是否继续进行？");
                        string languageStr;
                        if (!CustomTransform.GetLanguageString("IsSaveScreenCfgToHW", _hsLangTable, out languageStr))//尚没有获取语言
                        {
                            languageStr = "发送同时自动固化硬件，此操作是否继续进行？";
                        }
                        if (ShowCustomMessage(this.ParentForm, languageStr, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIconType.Question)
                            == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    SystemLogCtrl.Info("_graphicsDviInf.GraphicsWidth == 0 ");
                    // A zero input resolution on devices that save to hardware falls back to
                    // 3840×1920, so the later checks have a size to compare against.
                    if (_graphicsDviInf.GraphicsWidth == 0 || _graphicsDviInf.GraphicsHeight == 0)
                    {
                        _graphicsDviInf.GraphicsWidth = (ushort)3840;
                        _graphicsDviInf.GraphicsHeight = (ushort)1920;
                    }
                }
                else
                {
                    SystemLogCtrl.Info("！CustomTransform.IsSaveScreenCfgToHW(_hwDeviceType)");

                    if (_hwDeviceType == NSCardType.MCTRL660_Lite ||
                        _hwDeviceType == NSCardType.MCTRL660_Pro ||
                        _hwDeviceType == NSCardType.MCTRL660_I5 ||
                        _hwDeviceType == NSCardType.MCTRL_R5 ||
                        _hwDeviceType == NSCardType.IM16 ||
                        _hwDeviceType == NSCardType.MCTRL4K ||
                        _hwDeviceType == NSCardType.MeeBoxW_Single ||
                        _hwDeviceType == NSCardType.MCTRL2000)
                    {
                        // These types fall back to 3840×2160 instead.
                        if (_graphicsDviInf.GraphicsWidth == 0 || _graphicsDviInf.GraphicsHeight == 0)
                        {
                            _graphicsDviInf.GraphicsWidth = (ushort)3840;
                            _graphicsDviInf.GraphicsHeight = (ushort)2160;
                        }
                    }
                    if (HardwareInfo.HardwareInfoList.IsAsynchronous(this.SenderProp.ModalID))
                    {
                        // Asynchronous senders still at zero after the step above fall back to
                        // 1920×1080.
                        if (_graphicsDviInf.GraphicsWidth <= 0 || _graphicsDviInf.GraphicsHeight <= 0)
                        {
                            _graphicsDviInf.GraphicsWidth = 1920;
                            _graphicsDviInf.GraphicsHeight = 1080;
                            SystemLogCtrl.Info(string.Format("异步设备:{0},读取异步分辨率为0*0", this.SenderProp.ModalID));
                        }
                    }

                    // Any sender still without a resolution here cannot be sent to. The message
                    // shows the current resolution values.
                    if (_graphicsDviInf.GraphicsWidth <= 0 || _graphicsDviInf.GraphicsHeight <= 0)
                    {
                        string strInfo;
                        if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out strInfo))//尚没有获取语言
                        {
                            strInfo = "发送屏体信息失败！";
                        }
                        string clientGraphicsInfo;
                        if (!CustomTransform.GetLanguageString("CurrentGraphicInfo", _hsLangTable, out clientGraphicsInfo))//尚没有获取语言
                        {
                            clientGraphicsInfo = "当前显示器分辨率为：";
                        }
                        clientGraphicsInfo = "(" + clientGraphicsInfo + _graphicsDviInf.GraphicsWidth.ToString() + "px × " + _graphicsDviInf.GraphicsHeight.ToString() + "px)";
                        strInfo = strInfo + clientGraphicsInfo;
                        ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;
                    }
                }

                // With no checkbox present, all screens are processed.
                var isProcessCurrentScreenOnly = checkBox_SendCurrentScreen != null && checkBox_SendCurrentScreen.Checked;

                if (!GetLedDisplayInfoFromUIAndSend(ref _oldDisplayList, isProcessCurrentScreenOnly))
                {
                    // Listeners get a null screen info before the failure message, so they can
                    // drop the state they held.
                    OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(null, false, _selectedPortName));
                    string strInfo;
                    if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out strInfo))//尚没有获取语言
                    {
                        strInfo = "发送屏体信息失败！";
                    }
                    ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                PrepareHardwareSendDisplayList();
                SystemLogCtrl.Info("开始CheckSendTopologyConfigured(HwSendDisplayList) count=" + (HwSendDisplayList?.Count ?? 0) + ", currentOnly=" + isProcessCurrentScreenOnly);
                // Aborts before any device is written when the send topology is incomplete.
                if (!CheckSendTopologyConfigured(HwSendDisplayList, isProcessCurrentScreenOnly))
                {
                    SystemLogCtrl.Info("!CheckSendTopologyConfigured(HwSendDisplayList)");
                    return;
                }

                //异步屏设置分辨率
                if (HardwareInfo.HardwareInfoList.IsAsynchronous(this.SenderProp.ModalID) 
                    && !CustomTransform.IsTUDevice(_hwDeviceType) && !CustomTransform.IsMeeASync(_hwDeviceType))
                {
                    SystemLogCtrl.Info("HardwareInfoList.IsAsynchronous(SenderProp.ModalID)");
                    // Each screen is checked on its own, and a refusal for any one of them aborts
                    // the whole send.
                    for (int i = 0; i < HwSendDisplayList.Count; i++)
                    {
                        Size screenSize = HwSendDisplayList[i].GetScreenSize();
                        int width = screenSize.Width;
                        int height = screenSize.Height;
                        var tuple = SendAsyTypeScreenRs(width, height);
                        if (tuple.Item1)
                        {
                            if (!TCardSceenTips(tuple.Item2))
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Without device-side validation, a screen is refused only when it is
                            // larger than the input resolution in either dimension.
                            if (width > _graphicsDviInf.GraphicsWidth || height > _graphicsDviInf.GraphicsHeight)
                            {
                                if (!TCardSceenTips())
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                //端口带载校验
                List<SenderPortLoadedAreaInfo> rectResult;
                CustomTransform.SenderPortLoadArea(HwSendDisplayList, out rectResult);
                int iLoadBandwidth, iLoadEfficiency;
                LoadBandwidthAndEfficiency(out iLoadBandwidth, out iLoadEfficiency);
                bool is3DEnable = false;

                // Reset before every send, so a card without 3D support never keeps a model left
                // from an earlier send.
                _videotype3D1600 = VideoSourceType.LeftRightType;
                if (CustomTransform.IsSupport3D(_senderProp.ModalID))
                {
                    // For 3D-capable cards, this value is replaced by the sender's reply, or by
                    // BeforeAfterType when the read times out or fails.
                    var tuple = Sender3DHandle(_serverProxy, _selectedPortName);
                    is3DEnable = tuple.Item1;
                    _videotype3D1600 = tuple.Item2;
                }

                // HD_S26S_Lite_Plus skips the per-port load check entirely.
                if (_senderProp.ModalID != (uint)NSCardType.HD_S26S_Lite_Plus)
                {
                    if (!MaxLoadHandle(rectResult, iLoadBandwidth, iLoadEfficiency, is3DEnable))
                    {
                        return;
                    }
                }

                // 画质2.0支持热备
                string errorInfo; //校验 发送热备 的 显示屏 属于 同一发送卡
                // Every screen used by a backup sender must belong to the same sender card,
                // otherwise the send stops here.
                if (!CheckReduSenderExist(HwSendDisplayList, _senderReduInfoList, out errorInfo))
                {
                    OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(null, false, _selectedPortName));
                    ShowCustomMessage(this.ParentForm, errorInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                //低延迟屏发送
                if (_hwDeviceType == NSCardType.MCTRL660_Pro ||
                     _hwDeviceType == NSCardType.MCTRL4K ||
                     _hwDeviceType == NSCardType.IM16 ||
                     _hwDeviceType == NSCardType.MCTRL_R5)
                {
                    SystemLogCtrl.Info("_hwDeviceType == NSCardType.MCTRL660_Pro || _hwDeviceType == NSCardType.E510 ||_hwDeviceType == NSCardType.MCTRL4K");
                    var ips = GetAllSenderInfo(HwSendDisplayList);
                    if (ips != null && ips.Count > 0)
                    {
                        _senderLowDelayValidList = GetSenderLowDelayInfo(ips);
                        if (_senderLowDelayValidList != null && _senderLowDelayValidList.Count > 0)
                        {
                            string tmpstr = string.Empty;
                            if (!CustomTransform.GetLanguageString("GetLowDelayInfo", _hsLangTable, out tmpstr))
                            {
                                tmpstr = "正在获取低延迟信息，请稍后...";
                            }
                            // The flag is cleared before reading, so the result reflects only this
                            // read.
                            _isLowDelay = false;
                            ReadLowDelay(_senderLowDelayValidList);
                            ShowProcessForm(tmpstr, false);
                            // Read only after the progress form returns, and ReadLowDelay is
                            // expected to set this flag when any sender fails.
                            if (_readLowDelayFail == true)
                            {
                                if (!CustomTransform.GetLanguageString("GetLowDelayInfoFail", _hsLangTable, out tmpstr))
                                {
                                    tmpstr = "获取低延迟信息失败！";
                                }
                                ShowCustomMessage(this.ParentForm, tmpstr, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                                return;
                            }
                            SendScreenbyLowDelay();
                        }
                    }
                }

                #region 发送参数、屏体、亮度、色度
                // 3.5.5-[A5S+HW-初始默认值][7.5.5.12-发送所有配置到硬件] 需禁止监控[Task8421]
                SystemLogCtrl.Info("停止监控");
                // Monitoring data is stopped before parameters are written to the hardware.
                MonitorClient.Instance().StopMonitorDataSend("UC_LEDScreen_Multiply_SendScreenIfoCallBack");
                if (CheckSenderSubpixelConfigConsistency() == false)
                {
                    return;
                }
                if (!SendScreenParameters())
                {
                    SystemLogCtrl.Info("!SendScreenParameters()");
                    return;
                }

                // A failure here is reported to the callback as Failed, so progress tracking ends.
                if (!SendPostScreenParameters())// 5.8.1.8-保存屏体至硬件配置进度（Task342704）
                {
                    SendVideoSyncDataCallBack(HWConfigAccessor.WriteConfigRes.CommunicateError);
                    return;
                }

                // 判断是否需要保存配置到flash
                if (_saveDataToHWInfo != null)  // 5.8.1.8-保存屏体至硬件配置进度（Task342704）
                {
                    SystemLogCtrl.Info("_saveDataToHWInfo != null");
                    // Set before the Successful callback, so the callback sees that screen info is
                    // to be saved.
                    _saveDataToHWInfo.IsSaveScreenInfo = true;
                }

                SendVideoSyncDataCallBack(HWConfigAccessor.WriteConfigRes.Successful);
                SystemLogCtrl.Info("发配屏结束");
                #endregion
            }
                #endregion
        }
#endif
        private void SendTopoEndCmd()
        {
            ScanBoardPositionNew scanBoardPostition = new ScanBoardPositionNew();
            scanBoardPostition.SelectedPortName = this._selectedPortName;
            // The broadcast address sends the command to every sender on the selected port.
            scanBoardPostition.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;//发广播地址
            global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandBySender(_serverProxy, scanBoardPostition, 0x020000AE, string.Empty, new byte[] { 0x01 });
        }

        /// <summary>
        /// Only runs when two-million sending is supported. Otherwise TwoMillionMode keeps its
        /// previous value.
        /// </summary>
        private void CheckScreenLargeLoad()
        {
            if (CommonGlobal.IsSupportTwoMillionSend)
            {
                TwoMillionContext context = new TwoMillionContext(_serverProxy, _selectedPortName);
                CurWorkMode workMode;
                context.GetSendWorkMode(out workMode);
                CommonGlobal.TwoMillionMode = workMode;
            }
        }

        /// <summary>
        /// Asks the device itself to validate the resolution. It returns (false, null) when the
        /// sender does not report AsyTypeScreenResolution support, and the caller then compares
        /// against the input resolution instead.
        /// </summary>
        private Tuple<bool, SetScreenConfigResult> SendAsyTypeScreenRs(int width, int height)
        {
            SetScreenConfigResult result = null;
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            Action<SetScreenConfigResult> sendResolutionCallBack = (SetScreenConfigResult info) =>
            {
                result = info;
                waitEvent.Set();
            };
            var supportResolution = GetIsSupportFunction(HardwareFunctionManager.Mode.SendFunction.ResolutionRatio);
            SystemLogCtrl.Info(string.Format("SendAsyTypeScreenRs-supportResolution:{0}", supportResolution));
            if (supportResolution)
            {
                Resolution py = new Resolution() { width = width, height = height };
                ((ILCTServerMessageProxyAsyncDevice)this._serverProxy).SendResolutionConfig(this.SenderProp.SN, py, sendResolutionCallBack);
                // If the device does not answer within 2000 ms, result stays null. TCardSceenTips
                // then sees a null status and takes the default branch, which lets the send
                // continue.
                if (waitEvent.WaitOne(2000))
                {
                    waitEvent.Dispose();
                }
            }
            else
            {
                waitEvent.Dispose();
            }
            return new Tuple<bool, SetScreenConfigResult>(supportResolution, result);
        }

        /// <summary>
        /// Listed device types only warn and let the operator choose. Every other type is always
        /// refused, with a hint to change the terminal resolution.
        /// </summary>
        private bool TCardSceenTips()
        {
            string strInfo = string.Empty;
            if (_hwDeviceType == NSCardType.MeeBoxW_Multi ||
                _hwDeviceType == NSCardType.MeeBoxW_Single ||
                _hwDeviceType == NSCardType.IM16 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM08_SE_PLUS ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM08 ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM08_Plus ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM16 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM08 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM08_SE ||
                _hwDeviceType == NSCardType.GESCOL_A8_IM08_C ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM16_Plus ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM16_Plus ||
                _hwDeviceType == NSCardType.E5 ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM08_SE ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM04 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM04_SE ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM08_Plus ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM16 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM08_C ||
                _hwDeviceType == NSCardType.E8 ||
                _hwDeviceType == NSCardType.E6 ||
                _hwDeviceType == NSCardType.GESCOL_N8_IM16_48S ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM16_48S ||
                _hwDeviceType == NSCardType.GESCOL_A8s_IM16_Plus_48S ||
                _hwDeviceType == NSCardType.MX40_Pro ||
                _hwDeviceType == NSCardType.GESCOL_N8_A16_IM08 ||
                _hwDeviceType == NSCardType.GESCOL_A8s_A16_IM08 ||
                _hwDeviceType == NSCardType.A16_IM16 ||
                _hwDeviceType == NSCardType.HD_U2_100 ||
                _hwDeviceType == NSCardType.E40_Pro ||
                _hwDeviceType == NSCardType.MX30_Pro ||
                _hwDeviceType == NSCardType.HD_S26 ||
                _hwDeviceType == NSCardType.HD_S26S_Lite ||
                _hwDeviceType == NSCardType.MX6_Pro ||
                _hwDeviceType == NSCardType.MX10 ||
                _hwDeviceType == NSCardType.A30_Duet ||
                _hwDeviceType == NSCardType.MX10_Plus ||
                _hwDeviceType == NSCardType.MX6_Plus ||
                _hwDeviceType == NSCardType.A10s_Pro_Plus_IM08 ||
                _hwDeviceType == NSCardType.A10s_Plus_IM08 ||
                _hwDeviceType == NSCardType.A10s_Pro_IM16 ||
                _hwDeviceType == NSCardType.A10s_Plus_IM16 ||
                _hwDeviceType == NSCardType.A10s_Pro_Plus_IM16 ||
                _hwDeviceType == NSCardType.A10s_Pro_IM08 
                )
            {
                if (!CustomTransform.GetLanguageString("AsyncSenderPortLoadAreaAlert", _hsLangTable, out strInfo))//尚没有获取语言
                {
                    strInfo = "警告！配屏分辨率超出输入源分辨率，是否继续。";
                }
                if (ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.YesNo, MessageBoxIconType.Warning) != DialogResult.Yes)
                {
                    return false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AsyncSenderPortLoadAreaError", _hsLangTable, out strInfo))//尚没有获取语言
                {
                    // This fallback already has the numbers built in, so it is not passed through
                    // string.Format.
                    strInfo = "显示屏宽高超出终端分辨率" + _graphicsDviInf.GraphicsWidth.ToString() + "x" + _graphicsDviInf.GraphicsHeight.ToString() + "，请通过 屏精灵桌面端或移动端 修改终端分辨率。";
                }
                else
                {
                    // The localized text is expected to hold {0} and {1} for width and height. If
                    // formatting throws, the error is logged and the unformatted text is shown.
                    try
                    {
                        strInfo = string.Format(strInfo, _graphicsDviInf.GraphicsWidth.ToString(), _graphicsDviInf.GraphicsHeight.ToString());
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.ToString());
                    }
                }
                ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            return true;
        }


        private bool TCardSceenTips(SetScreenConfigResult setScreenConfigResult)
        {
            string strInfo = string.Empty;
            bool result = false;
            // Status -5 and SuperClock always stop the send. ExceedLoading, SuperInputResolution
            // and ExceedingLimit continue only on Yes. Any other status, including a null result,
            // continues.
            switch (setScreenConfigResult?.Status)
            {
                case -5:
                    strInfo = CustomTransform.GetLanguageStringDefault("SetScreenResolutionFailed", _hsLangTable, "设置配屏分辨率失败!");
                    ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    break;
                case SetScreenConfigResult.ExceedLoading:
                    if (!CustomTransform.GetLanguageString("ExceedLoadingTip", _hsLangTable, out strInfo))//尚没有获取语言
                    {
                        strInfo = "配屏失败，原因：超出总带载，是否继续？";
                    }
                    if (ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.YesNo, MessageBoxIconType.Warning)
                        != DialogResult.Yes)
                    {
                        break;
                    }
                    result = true;
                    break;
                case SetScreenConfigResult.SuperClock:
                    if (!CustomTransform.GetLanguageString("SuperClockTip", _hsLangTable, out strInfo))//尚没有获取语言
                    {
                        strInfo = "配屏失败，原因：超时钟，请联系售后工程师";
                    }
                    ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    break;
                case SetScreenConfigResult.SuperInputResolution:
                    if (!CustomTransform.GetLanguageString("ExceedingResolutionTip", _hsLangTable, out strInfo))//尚没有获取语言
                    {
                        strInfo = "配屏超出输入源分辨率，设备重启后生效，是否继续？";
                    }
                    if (ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.YesNo, MessageBoxIconType.Warning)
                        != DialogResult.Yes)
                    {
                        break;
                    }
                    result = true;
                    break;
                case SetScreenConfigResult.ExceedingLimit:
                    if (!CustomTransform.GetLanguageString("ExceedingLimitTip", _hsLangTable, out strInfo))//尚没有获取语言
                    {
                        strInfo = "配屏失败，原因：超出极限宽高（宽：{0}～{1}，高：{2}～{3}），是否继续？";
                    }
                    // When Side is null the arguments are null, and string.Format prints them as
                    // empty text.
                    strInfo = string.Format(strInfo, setScreenConfigResult.Side?.Width[0].ToString(), setScreenConfigResult.Side?.Width[1].ToString(),
                        setScreenConfigResult.Side?.Height[0].ToString(), setScreenConfigResult.Side?.Height[1].ToString());
                    if (ShowCustomMessage(this.ParentForm, strInfo, string.Empty, MessageBoxButtons.YesNo, MessageBoxIconType.Warning)
                        != DialogResult.Yes)
                    {
                        break;
                    }
                    result = true;
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }

        #endregion
    }
}
