using Nova.Drawing;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.Message.Client;
using Newtonsoft.Json;
using MathNet.Numerics.LinearAlgebra;
using System.Linq;
using System.IO.Compression;
using System.Threading.Tasks;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.LctCommon;
using HardwareFunctionManager;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 带面板的LED屏配置界面
    /// </summary>
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {

        #region 自定义样式

        private static readonly Color ScreenTabSelectedBack = Color.FromArgb(0xC8, 0xDC, 0xFF);
        private static readonly Color ScreenTabNormalBack = Color.FromArgb(0xF5, 0xF5, 0xF8);
        private static readonly Font ScreenTabFont = new Font("宋体", 9f, FontStyle.Regular);
        private static readonly Font ScreenTabFontBold = new Font("宋体", 9f, FontStyle.Bold);
        private static readonly Font ScreenTabArrowFont = new Font("宋体", 9f, FontStyle.Regular);

        #endregion

        private static readonly string CONNECTION_TEST_COMMAND = "ConnectionTestCommand";
        private static readonly string CONNECTION_READFRAMERATE = "ReadFrameRate";
        private static readonly string CONNECTION_SETFRAMERATE = "SetFrameRate";

        private static System.Collections.Hashtable _hsLangTable = null;
        private static System.Collections.Hashtable _hsProtocalTable = null;

        public class CheckScreenInfo
        {
            public int ScreenIndex;
            public ScanBoardRegionInfo ScanBoardInfo;
            public ScreenSBConnectType ConnectType;
            public CheckScreenInfo()
            {
            }
        }



        /// <summary>
        /// Builds one sync-video entry per sender in _syncVideoData from every display's position
        /// and size. A sender that drives several screens ends with the merged result, and each
        /// redundant slave gets a copy of its master's entry.
        /// </summary>
        private void SetSendVideoSyncData_PingBoss(List<ILEDDisplayInfo> ledDisplayInfos)
        {
            bool isSync = false;
            int totalScreenWidth = _graphicsDviInf.GraphicsWidth;
            int totalScreenHeight = _graphicsDviInf.GraphicsHeight;
            SyncVideoData syncvideoData = new SyncVideoData();
            Dictionary<byte, List<byte>> dicSenderRedunAddresses = new Dictionary<byte, List<byte>>();
            //把冗余中为主备关系的设备也设置成一致
            if (_senderReduInfoList != null && _senderReduInfoList.Count > 0)
            {
                foreach (SenderRedundancyInfo item in _senderReduInfoList)
                {
                    // A pair whose master and slave index are the same is ignored. A slave already
                    // listed for a master is not added twice.
                    if (item.MasterSenderIndex != item.SlaveSenderIndex)
                    {
                        if (dicSenderRedunAddresses.ContainsKey(item.MasterSenderIndex))
                        {
                            if (!dicSenderRedunAddresses[item.MasterSenderIndex].Contains(item.SlaveSenderIndex))
                            {
                                dicSenderRedunAddresses[item.MasterSenderIndex].Add(item.SlaveSenderIndex);
                            }
                        }
                        else
                        {
                            dicSenderRedunAddresses.Add(item.MasterSenderIndex, new List<byte>());
                            dicSenderRedunAddresses[item.MasterSenderIndex].Add(item.SlaveSenderIndex);
                        }
                    }
                }
            }

            //大数据处理，需要组装的屏数，不一定配置的屏数
            int screenCount = _screenCount;
            // Raised to the list length so that every display info is merged, even when there are
            // more infos than configured screens.
            if (ledDisplayInfos != null && ledDisplayInfos.Count > screenCount)
            {
                screenCount = ledDisplayInfos.Count;
            }
            for (int k = 0; k < screenCount; k++)
            {
                UC_LEDScreen ledScreen = TryGetLedScreen(k);
                if (ledScreen != null)
                {
                    // When no screen control exists for k, the sync flag and totals from the
                    // previous screen carry over. Before any screen is read, they default to false
                    // and the graphics size.
                    ledScreen.ReadSyncDataInfo(out isSync, out totalScreenWidth, out totalScreenHeight);
                }
                syncvideoData.IsSync = isSync;
                syncvideoData.TotalScreenWidth = totalScreenWidth;
                syncvideoData.TotalScreenHeight = totalScreenHeight;
                // Screens past the end of the list are still read, but they write no sync entry.
                if (ledDisplayInfos != null && k < ledDisplayInfos.Count)
                {
                    List<ScreenSenderAddrInfo> lstSenderAddresss = null;
                    ledDisplayInfos[k].GetScreenSenderAddrInfo(out lstSenderAddresss);
                    syncvideoData.RectSender = new Rectangle(ledDisplayInfos[k].GetScreenPosition(), ledDisplayInfos[k].GetScreenSize());
                    if (lstSenderAddresss != null)
                    {
                        foreach (ScreenSenderAddrInfo senderIndex in lstSenderAddresss)
                        {
                            syncvideoData.senderIndex = senderIndex.SenderIndex;

                            if (_syncVideoData.ContainsKey(senderIndex.SenderIndex))
                            {
                                if (_syncVideoData[senderIndex.SenderIndex].RectSender.Width > 0 && _syncVideoData[senderIndex.SenderIndex].RectSender.Height > 0)
                                {
                                    // Empty stored rectangles are skipped because Rectangle.Union
                                    // would stretch the result toward the origin. For example,
                                    // (100,100,50,50) united with (0,0,0,0) gives (0,0,150,150).
                                    syncvideoData.RectSender = Rectangle.Union(syncvideoData.RectSender, _syncVideoData[senderIndex.SenderIndex].RectSender);
                                }
                                // Merge rules for a sender shared by several screens: sync is on
                                // if any screen has it, and each total takes the larger value.
                                syncvideoData.IsSync |= _syncVideoData[senderIndex.SenderIndex].IsSync;
                                syncvideoData.TotalScreenWidth = Math.Max(_syncVideoData[senderIndex.SenderIndex].TotalScreenWidth, syncvideoData.TotalScreenWidth);
                                syncvideoData.TotalScreenHeight = Math.Max(_syncVideoData[senderIndex.SenderIndex].TotalScreenHeight, syncvideoData.TotalScreenHeight);
                            }
                            _syncVideoData[senderIndex.SenderIndex] = syncvideoData;

                            //进行冗余数据处理
                            if (dicSenderRedunAddresses.ContainsKey(senderIndex.SenderIndex))
                            {
                                foreach (byte slaveIndex in dicSenderRedunAddresses[senderIndex.SenderIndex])
                                {
                                    syncvideoData.senderIndex = slaveIndex;
                                    // Slaves are overwritten with the master's merged data, not
                                    // merged with it. This runs after the master's entry is
                                    // updated, so every slave mirrors the master's latest state.
                                    _syncVideoData[slaveIndex] = syncvideoData;
                                }
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// 检查配置屏的每个屏信息，水晶头模式是否有配置卡
        /// 级联模式的是否配置了所有接收卡
        /// </summary>
        /// <returns></returns>
        private bool CheckScreenConfigIsEmpety_PingBoss(List<ILEDDisplayInfo> displayInfoList)
        {
            string tipConfigEmptyStr = PingBossHelperExt.GetLanguageString("HaveNoConfigScreen", _hsLangTable, "存在没配置的显示屏！");
            // An empty list counts as unconfigured. The list must not be null.
            if (displayInfoList.Count == 0)
            {
                ShowCustomMessage(ParentForm, tipConfigEmptyStr, "", MessageBoxButtons.OK, MessageBoxIconType.Caution);
                return false;
            }
            //检查是否存在非常规设计屏
            for (int i = 0; i < displayInfoList.Count; i++)
            {
                ScanBoardRegionInfo firstScanBoardInList;
                displayInfoList[i].GetFirstScanBoardInList(out firstScanBoardInList);
                // A screen with no first scan board has not been given a layout yet, so the whole
                // save is rejected.
                if (firstScanBoardInList == null)
                {//如果接收卡为空，说明该屏二级制作里没有进行设置
                    ShowCustomMessage(ParentForm, tipConfigEmptyStr, "", MessageBoxButtons.OK, MessageBoxIconType.Caution);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 保存所有的配置到上位机和相应的控制器,PingBoss使用
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBossSave.cs holds fuller
        public void SaveToHardware_PingBoss()
        {
            //保存发送卡的调光信息
            if (SenderModulationInfoList != null)
            {
                SenderModulationInfoAccessor senderModulationInfoAccessor = new SenderModulationInfoAccessor(_serverProxy, HWDeviceType, _selectedPortName);
                // Both saves are asynchronous. Only the screen-info completion goes on to send the
                // save-params command. The modulation completion only records a failure.
                senderModulationInfoAccessor.SaveSenderModulationInfoToHW(SenderModulationInfoList, OnSaveSenderModulationInfoCompelete_PingBoss);
            }

            if (IsSentScreenInfo)
            {
                // On failure this returns before the progress form is shown, but the modulation
                // save above has already been started.
                if (!CheckScreenConfigIsEmpety_PingBoss(LedDisplayList)) return;
                ScreenInfoAccessor screenInfoAccessor = new ScreenInfoAccessor(_serverProxy, HWDeviceType, _selectedPortName);
                screenInfoAccessor.SaveDviScreenInfoToHW(GraphicsDVIInfo, LedDisplayList, OnSaveScreenInfoCompelete_PingBoss, true);
            }
            string waitForSaveStr = PingBossHelperExt.GetLanguageString("ServerSavingParams", _hsLangTable, "正在保存硬件信息，请稍后...");
            ShowProcessForm(waitForSaveStr, false);
        }

        /// <summary>
        /// 保存所有配置
        /// </summary>
        private void SendSaveParams_PingBoss()
        {
            String strInfo = string.Empty;
            // The flag is only ever cleared by the completion callbacks. Any failed save stops the
            // save-params step.
            if (!_isSaveToHWSuccessful)
            {
                ReportShenceData("固化到屏体", false);
                strInfo = PingBossHelperExt.GetLanguageString("SaveFullParamsError", _hsLangTable, "保存信息到硬件失败!");
                ShowCustomMessage(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Caution);
                CloseProcessForm();
                return;
            }

            SpecialPackageRequest spRequest = null;
            int timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            if (_serverProxy is LCTServerMessageProxy)
            {
                spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                // For proxies other than LCTServerMessageProxy, both timeouts are 10000 longer.
                // The sum must fit in a ushort or the cast wraps.
                spRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10000));
                timeout = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000;

            }

            int specialPackResult = 0;
            // The special package reserves the server for saving. If it is refused, nothing is
            // sent and the user is told to retry.
            if (!_serverProxy.SendStartRequestSpecialPacke(spRequest, out specialPackResult))
            {
                ReportShenceData("固化到屏体", false);
                strInfo = PingBossHelperExt.GetLanguageString("ServerSpecialPack", _hsLangTable, "服务正在处理其他请求，请稍后再试...");
                ShowCustomMessage(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                CloseProcessForm();
                return;
            }

            if (_serverProxy != null)
            {
                PackageRequestWriteData pkrequest = Equipment.Protocol.TGProtocol.TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing_PingBoss_HW2);

                // Every save request carries the same special-package id so it is tied to the
                // reservation made above.
                pkrequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(pkrequest);

                pkrequest = Equipment.Protocol.TGProtocol.TGProtocolParser.SetSaveDistributeParameters(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing_PingBoss_HW2);
                pkrequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(pkrequest);

                // Only this request is tagged "ScreenInfoToHW", so its result alone decides the
                // success or failure message. The tags of the first two requests are ignored on
                // completion.
                pkrequest = Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterSender3D(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       timeout, "ScreenInfoToHW", false, 0, null, CompleteRequestDealing_PingBoss_HW2);

                pkrequest.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(pkrequest);
            }
        }


        /// <summary>
        /// 屏信息保存完成后的回调
        /// </summary>
        private void OnSaveScreenInfoCompelete_PingBoss(object sender, CommonInfoCompeleteArgs args)
        {
            // Both completion callbacks write the flag under the same lock. A success never sets
            // it back to true.
            lock (_isReduOrScreenInfoCpMetuc)
            {
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                }
            }
            SendSaveParams_PingBoss();//发保存参数命令
        }
#endif

        /// <summary>
        /// 发送卡调光信息保存完成后的回调
        /// </summary>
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

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBossSave.cs holds fuller
        private void SendMasterPortFlag_PingBoss(bool isMaster)
        {
            //发送卡默认是4个端口，其他类型的有可能呢多端口，所有在这里必须进行相应的处理
            int portCount = CustomTransform.GetPortNumber(_hwDeviceType);
            // The first four port flags always go in the request itself, so at least four are
            // assumed. A Serdes device uses its Serdes count instead, even if that count is below
            // four.
            if (portCount < 4)
            {
                portCount = 4;
            }

            if (_senderProp.IsSerdes)
            {
                portCount = CustomTransform.GetSerdesNumber(_hwDeviceType);
            }
            PackageRequestWriteData pkrequest;
            byte[] authMode = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                // 128 marks a slave port and 0 marks a master port.
                if (!isMaster)
                    authMode[i] = 128;
                else
                    authMode[i] = 0;
            }

            pkrequest = Equipment.Protocol.TGProtocol.TGProtocolParser.SetMasterOrSlave(_selectedPortName,
                (byte)0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteMasterFlagComplete", false, authMode,
                null, CompleteRequestDealing_PingBoss_HW2);

            // Null tells the completion handler that there are no extra ports to write.
            pkrequest.UserToken = null;

            if (portCount > 4)
            {
                // Ports past the first four are written after the request succeeds. For example, a
                // 16-port device sends 4 flags now and 12 later.
                byte[] restPortMasterFlag = new byte[portCount - 4];
                for (int j = 0; j < portCount - 4; j++)
                {
                    if (!isMaster)
                    {
                        restPortMasterFlag[j] = 128;
                    }
                    else
                        restPortMasterFlag[j] = 0;
                }
                pkrequest.UserToken = restPortMasterFlag;
            }
            _serverProxy.SendRequestWriteData(pkrequest);
        }

        /// <summary>
        /// 写操作的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">完成参数</param>
        private void CompleteRequestDealing_PingBoss_HW2(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive on a non-UI thread, and the handler shows messages, so it is
            // marshalled to the UI thread. BeginInvoke needs the control's handle to exist.
            this.BeginInvoke(new Action(() =>
            {
                RequestComplete_HW2(e.PackageRes, e.CommRes, e.AckType, e.Tag, e.UserToken);
            }));
        }

        /// <summary>
        /// 写完成后的处理
        /// </summary>
        /// <param name="packageRes">数据报返回结果</param>
        /// <param name="comRes">端口通讯返回结果</param>
        /// <param name="ackType">应答结果类型</param>
        /// <param name="strTag">命令标记字符串</param>
        /// <param name="userToken">用户token</param>
        private void RequestComplete_HW2(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, object userToken)
        {

            // All three results must be OK to count as success.
            if ((AckResults.OK == ackType) && (CommResults.OK == comRes) && (PackageResults.OK == packageRes))
            {
                if (strTag == "WriteMasterFlagComplete")
                {
                    // The extra-port write is gated on the port count, not the Serdes count, and
                    // it only runs when a byte array token was attached.
                    if (CustomTransform.GetPortNumber(_hwDeviceType) > 4)
                    {
                        if (userToken != null && (userToken as byte[]) != null)
                        {
                            HWConfigAccessor.ReduOpreate.WriteReduData(_selectedPortName, _serverProxy, (byte[])userToken);
                        }
                    }

                    // Saving continues on a background task whether or not the master flag write
                    // succeeded.
                    Task.Factory.StartNew(() =>
                    {
                        SaveToHardware_PingBoss();
                    });
                }
                else if (strTag == "ScreenInfoToHW")
                {
                    ReportShenceData("固化到屏体", true);
                    String strInfo = PingBossHelperExt.GetLanguageString("SaveFullParamsSuccessful", _hsLangTable, "保存信息到硬件成功!");
                    ShowCustomMessage(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    CloseProcessForm();
                }
            }
            else
            {
                // A failed master flag write still goes on to save, the same as a successful one.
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
                    String strInfo = PingBossHelperExt.GetLanguageString("SaveFullParamsError", _hsLangTable, "保存信息到硬件失败!");
                    ShowCustomMessage(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Caution);
                    CloseProcessForm();
                }
            }
        }
#endif

        #region 功能剔除后需要在界面上隐藏控件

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
                if (panel_ScreenTabBar != null)
                {
                    panel_ScreenTabBar.Visible = false;
                }
                if (panel_ScreenHost != null)
                {
                    // The tab bar is hidden, so the host panel moves up 10 pixels and grows by 10
                    // pixels. Its bottom edge stays where it was.
                    panel_ScreenHost.Top -= 10;
                    panel_ScreenHost.Height += 10;
                }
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

        #endregion

        /// <summary>
        /// 上送测试结果。
        /// </summary>
        /// <param name="content">测试项</param>
        /// <param name="result">测试结果</param>
        private void ReportShenceData(String content, bool result)
        {
            Hashtable ht = new Hashtable();
            ht.Add("context", content);
            ht.Add("result_var", result ? "成功" : "失败");
            // The analytics report is dropped when no handler is attached.
            if (null != ScreenShenCeAction)
            {
                ScreenShenCeAction(ht);
            }
        }

        internal class ScreenScanBdMapping
        {
            public int ScreenIndex;
            public ScanBoardRegionInfo ScanBdRegionInfo;
            public ScreenScanBdMapping()
            {
            }
        }
    }

}
