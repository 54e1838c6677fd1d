using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Nova.Message.Common;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using LCTServerMessageProxy = SyveTra.Message.Client.LCTServerMessageProxy;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        private static readonly string CONNECTION_TEST_COMMAND = "ConnectionTestCommand";
        private static readonly string CONNECTION_READFRAMERATE = "ReadFrameRate";
        private static readonly string CONNECTION_SETFRAMERATE = "SetFrameRate";

        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
#endif

        #region private vars

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        internal class ScreenScanBdMapping
        {
            public int ScreenIndex;
            public ScanBoardRegionInfo ScanBdRegionInfo;
        }
#endif

        #region 检查连接
        public enum ScreenSBConnectType : int
        {
            Unknown = 0,           // 初始化值
            Connected = 1,        // 连接
            Disconnected = 2      // 断开
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        public class CheckScreenInfo
        {
            public int ScreenIndex;

            public ScanBoardRegionInfo ScanBoardInfo;

            public ScreenSBConnectType ConnectType;
        }
#endif

        #endregion
        #endregion private vars

        private delegate void ClearScreenDele();

        private delegate void OnScreenInfoChangedDele(object sender, ScreenInfoChangedEventArgs e);

        private delegate void RefreshUIDele();

        private delegate void ShowCheckingScreenProcessDele(CheckScreenInfo info);

        private delegate DialogResult ShowCustomMessageDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType);

        public delegate bool UpdateLanguageDele(string langFileName, string proxyLangName);

        #region private method
        /// <summary>
        /// 检查同步
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        private void SetSendVideoSyncData_PingBoss(List<ILEDDisplayInfo> ledDisplayInfos)
        {
            bool isSync = false;
            int width = _graphicsDviInf.GraphicsWidth;
            int height = _graphicsDviInf.GraphicsHeight;

            SyncVideoData videoData = new SyncVideoData();
            Dictionary<byte, List<byte>> dicSender = new Dictionary<byte, List<byte>>();

            // Builds a map from each master sender to its distinct slave senders. An entry whose
            // master and slave indexes are equal is skipped.
            if (_senderReduInfoList != null && _senderReduInfoList.Count > 0)
            {
                foreach (SenderRedundancyInfo info in _senderReduInfoList)
                {
                    if (info.MasterSenderIndex != info.SlaveSenderIndex)
                    {
                        if (dicSender.ContainsKey(info.MasterSenderIndex))
                        {
                            if (!dicSender[info.MasterSenderIndex].Contains(info.SlaveSenderIndex))
                            {
                                dicSender[info.MasterSenderIndex].Add(info.SlaveSenderIndex);                                
                            }
                        }
                        else
                        {
                                List<byte> lstTempSenderIndex = new List<byte>();
                                dicSender.Add(info.MasterSenderIndex, lstTempSenderIndex);
                                dicSender[info.MasterSenderIndex].Add(info.SlaveSenderIndex);
                         }
                    }
                }
            }

            for (int i = 0; i < _ledScreenList.Count; i++)
            {
                // This overwrites the graphics width and height read above, so every screen starts
                // from its own sync data.
                _ledScreenList[i].ReadSyncDataInfo(out isSync, out width, out height);
                videoData.IsSync = isSync;
                videoData.TotalScreenWidth = width;
                videoData.TotalScreenHeight = height;

                // Screens past the end of ledDisplayInfos only have their sync data read; nothing
                // is stored for them.
                if (i < ledDisplayInfos.Count)
                {
                    List<ScreenSenderAddrInfo> senderAddrInfo = null;

                    ledDisplayInfos[i].GetScreenSenderAddrInfo(out senderAddrInfo);

                    videoData.RectSender = new Rectangle(ledDisplayInfos[i].GetScreenPosition(), ledDisplayInfos[i].GetScreenSize());
                    if (senderAddrInfo != null)
                    {
                        foreach (ScreenSenderAddrInfo info in senderAddrInfo)
                        {
                            videoData.senderIndex = info.SenderIndex;
                            // When a sender already has data from an earlier screen, the entries
                            // are merged. The rectangles are united, IsSync is ORed, and the
                            // totals take the maximum. For example, (0,0,100,50) and
                            // (100,0,100,50) unite to (0,0,200,50).
                            if (_syncVideoData.ContainsKey(info.SenderIndex))
                            {
                                if (_syncVideoData[info.SenderIndex].RectSender.Width > 0
                                    && _syncVideoData[info.SenderIndex].RectSender.Height > 0)
                                {
                                    // 取最大区域
                                    videoData.RectSender = Rectangle.Union(videoData.RectSender, _syncVideoData[info.SenderIndex].RectSender);
                                }

                                //从显示屏的配屏数据中获取是否做同步显示
                                videoData.IsSync = videoData.IsSync || _syncVideoData[info.SenderIndex].IsSync;
                                videoData.TotalScreenWidth = Math.Max(_syncVideoData[info.SenderIndex].TotalScreenWidth, videoData.TotalScreenWidth);
                                videoData.TotalScreenHeight = Math.Max(_syncVideoData[info.SenderIndex].TotalScreenHeight, videoData.TotalScreenHeight);
                            }
                            _syncVideoData[info.SenderIndex] = videoData;

                            if (dicSender.ContainsKey(info.SenderIndex))
                            {
                                // Each slave of this sender is given the same sync data under its
                                // own index, so backup senders output the same region.
                                foreach (byte item in dicSender[info.SenderIndex])
                                {
                                    videoData.senderIndex = item;
                                    _syncVideoData[item] = videoData;
                                }
                            }
                        }
                    }
                }
            }
        }
#endif

        private void SendScreenbyLowDelay_PingBoss()
        {
            // In low-delay mode, screen wiring that fails the low-delay port check stops the send
            // before anything reaches the hardware.
            if (_isLowDelay)
            {
                if (!CommonCaculator.CheckLowDelayPort(_oldDisplayList, _senderLowDelayValidList))
                {
                    string strMsg = PingBossHelperExt.GetLanguageString("lowDelayScreenTip", _hsLangTable, "当前配屏中的发送卡存在低延迟，且不满足屏体走线！");
                    ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
            }

            // Only these two card types are checked for photoelectric conversion before sending.
            // All others send to the scan boards directly.
            if (_hwDeviceType == NSCardType.Nova_PCIe_660Pro || _hwDeviceType == NSCardType.Nova_PCIe_625)
            {
                CheckIsPhotoeletric_PingBoss();
            }
            else
            {
                SendToScanBd_PingBoss();
            }
        }

        /// <summary>
        /// 检查级联设备是否有光电转换
        /// </summary>
        private void CheckIsPhotoeletric_PingBoss()
        {
            bool isPhotoeletric = false;
            SyveTra.GigabitSystem.HWConfigAccessor.Accessors.SenderDataManager sendMger = new HWConfigAccessor.Accessors.SenderDataManager(_serverProxy);
            List<ScreenSenderAddrInfo> senderInfoList = GetAllSenderInfo();

            // With no sender info, nothing is read and SendToScanBd_PingBoss is never reached.
            if (senderInfoList != null && senderInfoList.Count > 0)
            {

                sendMger.ReadWorkModeCmd(_selectedPortName, senderInfoList.Count).Then((List<HWConfigAccessor.Accessors.SenderWorkMode> res) =>
                {
                    if (res != null && res.Count > 0)
                    {
                        foreach (HWConfigAccessor.Accessors.SenderWorkMode item in res)
                        {
                            if (item.ReadResult && item.workMode == WorkModeEnum.PhotoelectricMode)
                            {
                                isPhotoeletric = true;
                            }
                        }

                        // One sender reading back Photoelectric is enough. Cancel aborts the whole
                        // send; OK writes the work mode and then continues.
                        if (isPhotoeletric)
                        {
                            string strMsg = PingBossHelperExt.GetLanguageString("hasPhotoeletricTip", _hsLangTable, "检测到级联设备中有光电转化，继续发送屏体信息将自动改为发送卡模式！");
                            DialogResult diaRes = ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Information);
                            if (diaRes == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                            PackageRequestWriteData packetReqWriteData = TGProtocolParser.SetWorkModeIn660Pro(_selectedPortName, 0xFF, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 0, null, null);
                            _serverProxy.SendRequestWriteData(packetReqWriteData);
                        }
                    }

                    SendToScanBd_PingBoss();
                });

            }
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        private bool CheckScreenConfigIsEmpety_PingBoss(List<ILEDDisplayInfo> displayInfoList)
        {
            string strMsg = PingBossHelperExt.GetLanguageString("HaveNoConfigScreen", _hsLangTable, "存在没配置的显示屏！");
            // An empty list, or any display without a first scan board, counts as unconfigured,
            // and the user is warned once.
            if (displayInfoList.Count == 0)
            {               
                ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return false;
            }

            for (int i = 0; i < displayInfoList.Count; i++)
            {
                ScanBoardRegionInfo firstScanBoard;
                displayInfoList[i].GetFirstScanBoardInList(out firstScanBoard);
                if (firstScanBoard == null)
                {                    
                    ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return false;
                }
            }
            
            return true;
        }
#endif

        /// <summary>
        /// PingBoss发送参数
        /// </summary>
        public void SaveToHardware_PingBoss()
        {
            // The modulation save runs independently of the screen save. Only the screen save's
            // callback goes on to save the parameters.
            if (SenderModulationInfoList != null)
            {
                SenderModulationInfoAccessor senderModeInfoMger = new SenderModulationInfoAccessor(_serverProxy, HWDeviceType, _selectedPortName);
                senderModeInfoMger.SaveSenderModulationInfoToHW(SenderModulationInfoList, OnSaveSenderModulationInfoCompelete_PingBoss);
            }

            if (IsSentScreenInfo)
            {
                // Returning here skips the progress form, because the screen save never started.
                if (!CheckScreenConfigIsEmpety_PingBoss(LedDisplayList))
                {
                    return;
                }
                ScreenInfoAccessor screenMger = new ScreenInfoAccessor(_serverProxy, HWDeviceType, _selectedPortName);
                screenMger.SaveDviScreenInfoToHW(GraphicsDVIInfo, LedDisplayList, OnSaveScreenInfoCompelete_PingBoss);
            }

            string saveToHardWare = PingBossHelperExt.GetLanguageString("ServerSavingParams", _hsLangTable, "正在保存硬件信息，请稍后...");
            ShowProcessForm(saveToHardWare, false);
        }

        private void SendSaveParams_PingBoss()
        {
            string strMsg = String.Empty;
            // The flag is read once the screen info write has finished. A failure reported by
            // either the modulation save or the screen save stops the save before any special
            // packet is requested.
            if (!_isSaveToHWSuccessful)
            {
                ReportShenceData("固化到屏体", false);
                strMsg = PingBossHelperExt.GetLanguageString("SaveFullParamsError", _hsLangTable, "保存信息到硬件失败!");
                ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                //进度条
                CloseProcessForm();
                return;
            }

            SpecialPackageRequest specialRequest = null; ;
            int uiSendCMDTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            // A server proxy other than LCTServerMessageProxy gets 10000 more on both the special
            // packet timeout and the 3D write timeout.
            if (_serverProxy is LCTServerMessageProxy)
            {
                specialRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                uiSendCMDTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                specialRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10000));
                uiSendCMDTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;
            }
            int errCode = 0;
            // The special save-params packet must be started before the three writes below, which
            // carry its ID in Reserved2. If the server refuses because it is busy, the user is
            // told and the progress form is closed.
            if (!_serverProxy.SendStartRequestSpecialPacke(specialRequest, out errCode))
            {
                ReportShenceData("固化到屏体", false);
                strMsg = PingBossHelperExt.GetLanguageString("ServerSpecialPack", _hsLangTable, "服务正在处理其他请求，请稍后再试...");
                ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                CloseProcessForm();
                return;
            }
            if (_serverProxy != null)
            {
                PackageRequestWriteData writeData;
                writeData = TGProtocolParser.SetSaveSendCardsParameters(this._selectedPortName,
                                                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                 "SetSaveSendCardsParameters",
                                                                 false, 0, null, CompleteRequestDealing_PingBoss_HW2);
                writeData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                this._serverProxy.SendRequestWriteData(writeData);

                writeData = TGProtocolParser.SetSaveDistributeParameters(this._selectedPortName,
                                                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                  "SetSaveSendCardsParameters",
                                                                  false, 0, null, CompleteRequestDealing_PingBoss_HW2);
                writeData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                this._serverProxy.SendRequestWriteData(writeData);

                // Only this write is tagged "ScreenInfoToHW", so its completion alone reports the
                // final success or failure and closes the progress form. The two writes above
                // reuse the tag "SetSaveSendCardsParameters", which RequestComplete_HW2 does not
                // act on.
                writeData = TGProtocolParser.SetParameterSender3D(this._selectedPortName,
                                                                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                 SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                 uiSendCMDTimeOut,
                                                                                 "ScreenInfoToHW",
                                                                                 false, 0, null, CompleteRequestDealing_PingBoss_HW2);
                writeData.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                this._serverProxy.SendRequestWriteData(writeData);
            }
        }

        private void OnSaveScreenInfoCompelete_PingBoss(object sender, CommonInfoCompeleteArgs args)
        {
            // Either save callback can clear this flag, so both take the same lock. A failure is
            // never turned back into success here.
            lock (_isReduOrScreenInfoCpMetuc)
            {
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                }
            }
            // The parameter save starts only after the screen info has been written. Only this
            // callback triggers it; the modulation callback just records its result.
            SendSaveParams_PingBoss();
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        private void OnSaveSenderModulationInfoCompelete_PingBoss(object sender, CommonInfoCompeleteArgs args)
        {
            lock (_isReduOrScreenInfoCpMetuc)
            {
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                }
            }
        }
#endif

        private void SendMasterPortFlag_PingBoss(bool isMaster)
        {
            int PortNumber = CustomTransform.GetPortNumber(_hwDeviceType);

            // At least four port values are always built, even for devices that report fewer
            // ports.
            if (PortNumber < 4)
            {
                PortNumber = 4;
            }

            // In Serdes mode the Serdes count replaces the port count, including the minimum of
            // four applied above.
            if (_senderProp.IsSerdes)
            {
                PortNumber = CustomTransform.GetSerdesNumber(_hwDeviceType);
            }

            // The first four ports go in this request, and any ports past four travel in
            // UserToken. 0x00 marks master and 0x80 marks slave. For example, 8 ports give bVal of
            // 4 bytes plus bVal2 of 4 bytes.
            byte[] bVal = new byte[4];

            for (int i = 0; i < 4; i++)
            {
                if (isMaster)
                {
                    bVal[i] = 0x00;
                }
                else
                {
                    bVal[i] = 0x80;
                }
            }

            PackageRequestWriteData packetReqWriteData = TGProtocolParser.SetMasterOrSlave(_selectedPortName, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteMasterFlagComplete", false, bVal, null, CompleteRequestDealing_PingBoss_HW2);
            packetReqWriteData.UserToken = null;

            if (PortNumber > 4)
            {
                byte[] bVal2 = new byte[PortNumber - 4];

                for (int i = 0; i < PortNumber - 4; i++)
                {
                    if (isMaster)
                    {
                        bVal2[i] = 0x00;
                    }
                    else
                    {
                        bVal2[i] = 0x80;
                    }
                }

                packetReqWriteData.UserToken = bVal2;
            }

            _serverProxy.SendRequestWriteData(packetReqWriteData);
        }

        private void CompleteRequestDealing_PingBoss_HW2(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion arrives from the communication side, so it is marshalled to the UI thread
            // before any dialog is shown.
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                var recvedPackageRequestEventArgs = e as RecvedPackageRequestEventArgs;
                PackageRequestWrite pc = recvedPackageRequestEventArgs.Request as PackageRequestWrite;
                if (pc != null)
                {
                    string tag = pc.Tag;

                    RequestComplete_HW2(pc.PackResult, pc.CommResult, (AckResults)pc.AckCode, tag, pc.UserToken);
                }
            });
        }

        private void RequestComplete_HW2(PackageResults packageRes,
                                         CommResults comRes,
                                         AckResults ackType,
                                         string strTag,
                                         object userToken)
        {
            if (ackType != AckResults.Success ||
                comRes != CommResults.Successful ||
                packageRes != PackageResults.ok)
            {
                // Whether or not the master/slave flag write succeeded, the screen save still
                // runs. It runs on a task so the UI thread is not blocked while
                // SaveToHardware_PingBoss shows its progress form.
                if (strTag == "WriteMasterFlagComplete")
                {
                    Task.Factory.StartNew(() =>
                    {
                        SaveToHardware_PingBoss();
                    });
                }

                if (strTag == "ScreenInfoToHW")
                {
                    ReportShenceData("固化到屏体", false);
                    string strMsg = PingBossHelperExt.GetLanguageString("SaveFullParamsError", _hsLangTable, "保存信息到硬件失败!");
                    ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    //进度条
                    CloseProcessForm();
                }
            }
            else
            {
                if (strTag == "WriteMasterFlagComplete")
                {
                    // The extra port bytes carried in UserToken are written as redundancy data
                    // only after a successful flag write, and only when the device reports more
                    // than four ports.
                    if (CustomTransform.GetPortNumber(_hwDeviceType) > 4)
                    {
                        if (userToken != null)
                        {
                            if (userToken is byte[])
                            {
                                HWConfigAccessor.ReduOpreate.WriteReduData(this._selectedPortName, this._serverProxy, (byte[])userToken);
                            }
                        }
                    }
                    Task.Factory.StartNew(() =>
                    {
                        SaveToHardware_PingBoss();
                    });
                }
                else if (strTag == "ScreenInfoToHW")
                {
                    ReportShenceData("固化到屏体", true);
                    string strMsg = PingBossHelperExt.GetLanguageString("SaveFullParamsSuccessful", _hsLangTable, "保存信息到硬件成功!");
                    ShowCustomMessage(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    //进度条
                    CloseProcessForm();
                }
            }
        }

        /// <summary>
        /// 是否是PingBoss 刷新数据请求。
        /// </summary>
        /// <param name="_IsPingBossReloadShow"> 如果__IsPingBossReloadShow为true  是PingBossReload 则隐藏按钮 </param>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.Members.cs holds fuller
        private void HideCtrl_UC_LEDScreen_Multiply(bool _IsPingBossReloadShow)
        {
            if (_IsPingBossReloadShow)
            {
                label_CaptureScreenInSec.Visible = false;
                comboBox_CapScreenCount.Visible = false;
                label_discription.Visible = false;
                label_screenCount.Visible = false;
                comboBox_LEDDisplayCount.Visible = false;
                crystalButton_Update.Visible = false;

                // The tab control moves up 10 and grows by 10 to fill the row left by the hidden
                // controls.
                tabControl_LEDDisplay.Top -= 10;

                crystalButton_checkCommunicationState.Visible = false;
                crystalButton_GetScandCount.Visible = false;
                crystalButton_Mapping.Visible = false;
                crystalButton_LoadFromFile.Visible = false;
                crystalButton_SaveToFile.Visible = false;
                crystalButton_lastSetting.Visible = false;

                tabControl_LEDDisplay.Height += 10;
                crystalButtonAddTo.Visible = false;
            }
        }       

        private void ReportShenceData(string content, bool result)
        {
            Hashtable hs = new Hashtable();
            hs.Add("context", content);
            // Analytics receives the operation name and a result string of success or failure.
            hs.Add("result_var", result ? "成功" : "失败");
            ScreenShenCeAction?.Invoke(hs);
        }
#endif

        #endregion private method
    }
}
