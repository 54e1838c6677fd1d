using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System.Collections;
using Nova.Control;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region 这部分代码用于另一种商业模式的映射。希望将代码解耦，因此使用了类似事件。

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBoss.cs holds fuller
        private void SendToScanBd_PingBoss()
        {
            // The send runs on a thread-pool thread while the progress form is shown here. Failure
            // dialogs are therefore raised from that worker thread or from the accessor callbacks.
            ThreadPool.QueueUserWorkItem(SendScreenIfoCallBack_PingBoss);
            string strShow = PingBossHelperExt.GetLanguageString("SendingScreenInfo", _hsLangTable, "正在发送屏体信息，请稍后...");
            ShowProcessForm(strShow, false);
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveScreenInfo = true;
            }
        }
#endif

        /// <summary>
        /// 发送屏体信息，多参数命令没有参数，只能包装成回调方法
        /// </summary>
        /// <param name="state"></param>
        private void SendScreenIfoCallBack_PingBoss(object state)
        {
            // Only a validation or precondition failure returns false here. Hardware write
            // failures are reported later through the callbacks.
            if (!SendScreenInfoToHW_PingBoss(true, true))
            {
                CloseProcessForm();
                string strShow = PingBossHelperExt.GetLanguageString("SenderScreenInfoFault", _hsLangTable, "发送屏体信息失败！");
                ShowCustomMessage(ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        #region private methods 此方法用于发送属性修改和发送按钮

        /// <summary>
        /// 将软件屏体信息发送到硬件主控卡需要浪费时间，故在此单位交予一个带有进度条的窗口处理
        /// <param name="isShowRes">是否提示成功</param>
        /// <param name="isSendInfo">是否发送信息，如果为false，则是发送同步信号</param>
        /// </summary>
        /// <returns></returns>
        private bool SendScreenInfoToHW_PingBoss(bool isShowRes, bool isSendInfo)
        {
            Dictionary<byte, SyncVideoData> isSupportSyncs = new Dictionary<byte, SyncVideoData>();
            //开始发送
            //获取各个发送卡（切分）的范围信息
            List<SenderDVIRegionInfo> senderPortRealRegionList;
            List<SenderPortRegionInfo> senderPortRegionList;
            List<ScanBoardRegionInfo> scannerRegionList;
            List<SenderDVIRegionInfo> senderDviRegionList;

            // The sync data is rebuilt on every send. If sync is unsupported, the dictionary stays
            // empty, and SendVideoSyncData_PingBoss then reports success straight away.
            _syncVideoData.Clear();

            //发送屏幕映射信息前，设置同步和总数据范围
            if (CustomTransform.IsSupportSync(_hwDeviceType))
            {
                SetSendVideoSyncData_PingBoss(_oldDisplayList);
                if (_syncVideoData != null && _syncVideoData.Count > 0)
                {
                    foreach (KeyValuePair<byte, SyncVideoData> kvp in _syncVideoData)
                    {
                        // Only senders with sync enabled are collected. They decide later whether
                        // the DVI regions are recalculated without sync.
                        if (kvp.Value.IsSync)   //是同步的
                        {
                            isSupportSyncs[kvp.Key] = kvp.Value;
                        }
                    }
                }
            }


            _ledDisplayCaculator.GetSenderAllRegionInfo(_oldDisplayList, out senderDviRegionList, out senderPortRealRegionList,
                out senderPortRegionList, out scannerRegionList);

            // If there are no receiving-card regions, nothing is sent and the operator is warned.
            // This check runs before any other validation.
            if (scannerRegionList == null || scannerRegionList.Count == 0) //无灯屏幕，不发送屏体信息
            {
                string strError = PingBossHelperExt.GetLanguageString("AtLeastOneSBInfo", _hsLangTable, "至少需要填写一张接收卡的信息！");
                ShowCustomMessage(ParentForm, strError, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else
            {
                //检测获取的映射区域信息是否正常
                if (isSendInfo)
                {
                    for (int scannerRegionIndex = 0; scannerRegionIndex < scannerRegionList.Count; scannerRegionIndex++)
                    {
                        // Every receiving-card region must refer to a sender that the selected
                        // port actually reports. Indices run from 0 to EquipTypeCount - 1, so an
                        // index at or above the count means the sender is absent.
                        if (!_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) ||
                            scannerRegionList[scannerRegionIndex].SenderIndex >
                            _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1)
                        {
                            string strError = PingBossHelperExt.GetLanguageString("SenderNotExist", _hsLangTable, "发送卡没有连接或发送卡故障：发送卡序号为 ");
                            strError += (scannerRegionList[scannerRegionIndex].SenderIndex + 1);
                            ShowCustomMessage(ParentForm, strError, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                            return false;
                        }
                    }
                }
            }

            string errorMessage;
            // Validation runs after the sender-existence check, and before any port flag or
            // mapping is written to hardware.
            if (!CheckScreenInfoValidate_PingBoss(_oldDisplayList, senderPortRealRegionList, _ledDisplayCaculator.LastScreenScanBdRegion, out errorMessage))
            {
                ShowCustomMessage(ParentForm, errorMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            string strShow;
            if (isSendInfo)
            {
                if (senderPortRealRegionList == null || senderPortRealRegionList.Count == 0)
                {
                    strShow = PingBossHelperExt.GetLanguageString("OutOfAange", _hsLangTable, "发送卡的映射区域不在当前显示屏的范围，请确认是否继续发送？");
                    strShow += "\r\n";
                    string strInfo = PingBossHelperExt.GetLanguageString("CurrentGraphicInfo", _hsLangTable, "当前显示器分辨率为：");
                    strInfo = "(" + strInfo + _graphicsDviInf.GraphicsWidth + "px × " + _graphicsDviInf.GraphicsHeight + "px)";
                    strShow += strInfo;
                    if (ShowCustomMessage(ParentForm, strShow, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                    else
                    {
                        // The operator chose to send even though no real region lies inside the
                        // current graphics resolution, so the empty real-region list replaces the
                        // DVI list.
                        senderDviRegionList = senderPortRealRegionList;
                    }
                }
                else if (isSupportSyncs != null && isSupportSyncs.Count > 0)
                {
                    //不为空进入校正状态
                    //需要确定真正显示屏幕的区域
                    List<SenderDVIRegionInfo> senderPortRealRegionList_NoConsiderSync;
                    List<SenderDVIRegionInfo> senderDviRegionList_NoConsiderSync;
                    _ledDisplayCaculator.GetSenderAllRegionInfo(_oldDisplayList, out senderPortRealRegionList_NoConsiderSync, out senderDviRegionList_NoConsiderSync);

                    foreach (byte sender in isSupportSyncs.Keys)
                    {
                        // This may be null if the calculation without sync produced no region for
                        // this sender. In that case, null is stored at the matching index.
                        SenderDVIRegionInfo senderDviNoConsider = senderPortRealRegionList_NoConsiderSync.Find(
                            a => a.SenderIndex == isSupportSyncs[sender].senderIndex);

                        // Where a sender has sync enabled, its DVI region is replaced with the
                        // region computed without sync, so it maps the real display area. Senders
                        // missing from senderDviRegionList are skipped because index is -1.
                        int index = senderDviRegionList.FindIndex(a => a.SenderIndex == isSupportSyncs[sender].senderIndex);

                        if (index >= 0)
                        {
                            senderDviRegionList[index] = senderDviNoConsider;
                        }
                    }
                    senderPortRealRegionList = senderDviRegionList;
                }
            }



            // The port count is cast to byte first, so any value above 255 wraps before being
            // assigned to the int.
            int realHdPortCount = (byte)CustomTransform.GetPortNumber(_hwDeviceType);
            if (SenderProp != null)
            {
                realHdPortCount = CustomTransform.UpdatePortCount(realHdPortCount, _hwDeviceType, SenderProp.LoadSelect);
            }

            // A master flag is sent to every port, using sender index 0xFF, before the screen
            // mapping. The flags are then sent a second time through SendMasterPortFlag.
            if (isSendInfo)
            {
                for (int i = 0; i < realHdPortCount; i++)
                {
                    SendMasterPortFlag_PingBoss(i);
                }
            }

            //发送屏幕映射信息
            if (isSendInfo)
            {
                for (int i = 0; i < realHdPortCount; i++)
                {
                    SendMasterPortFlag(i, true);
                }

                //将软件屏体信息发送到硬件主控卡
                ScreenCofigAccessor screenConfigAccesser = new ScreenCofigAccessor(_serverProxy,
                                                                                     _senderProp, _graphicsDviInf, _selectedPortName,
                                                                                     SendScreenInfoCallBack_PingBoss);

                screenConfigAccesser.IsSend3D1600Height = _videotype3D1600 == VideoSourceType.UpDownType;
                screenConfigAccesser.SendScreenInfoToHW(_oldDisplayList, _senderReduInfoList, _isFreeRouting);

            }

            return true;
        }


        /// <summary>
        /// 发送屏幕映射信息回调方法
        /// </summary>
        /// <param name="res"></param>
        private void SendScreenInfoCallBack_PingBoss(WriteConfigRes res)
        {
            string strShow;
            if (res != WriteConfigRes.Success)
            {
                ReportShenceData("发送到屏体", false);
                CloseProcessForm();
                strShow = PingBossHelperExt.GetLanguageString("SendScreenInfoError", _hsLangTable, "发送屏体信息到硬件失败！");
                ShowCustomMessage(ParentForm, strShow, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else
            {
                ReportShenceData("发送到屏体", true);
                //把发送的屏幕信息记录下来
                List<ILEDDisplayInfo> ledDispayListTemp = _ledDisplayList;
                _ledDisplayList = _oldDisplayList;
                _oldDisplayList = ledDispayListTemp;
                // The two lists are swapped rather than copied, so _ledDisplayList now holds what
                // was just sent. _oldDisplayList reuses the previous list object and is emptied
                // for the next edit.
                _oldDisplayList.Clear();

                //发送屏幕信息成功后，发送冗余信息
                _isSentScreenInfo = true;
                SetScreenALLWidth_PingBoss();
                SetReduInfos_PingBoss();
            }
        }

        /// <summary>
        ///     发送总数据的大小
        /// </summary>
        private void SetScreenALLWidth_PingBoss()
        {
            List<ScreenMaxInfo> screenMaxInfos = new List<ScreenMaxInfo>();
            foreach (ILEDDisplayInfo display in _ledDisplayList)
            {
                ushort screenX = 0;
                ushort screenY = 0;
                // Only standard and complex displays supply an origin. Any other display type is
                // measured from (0, 0).
                if (display is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo standardScreenInfo = display as StandardLEDDisplayInfo;
                    screenX = standardScreenInfo.X;
                    screenY = standardScreenInfo.Y;
                }
                else if (display is ComplexLEDDisplayInfo)
                {
                    Point point = (display as ComplexLEDDisplayInfo).GetScreenPosition();
                    screenX = (ushort)point.X;
                    screenY = (ushort)point.Y;
                }
                Size size = display.GetScreenSize();
                List<ScreenSenderAddrInfo> senderAddrInfos = new List<ScreenSenderAddrInfo>();
                display.GetScreenSenderAddrInfo(out senderAddrInfos);
                if (senderAddrInfos != null && senderAddrInfos.Count > 0)
                {
                    // Screens are grouped by sender. Each sender keeps the largest right and
                    // bottom edge of all the screens it drives. For example, a 1920×1080 screen at
                    // (100, 0) gives 2020×1080.
                    IEnumerable<IGrouping<byte, ScreenSenderAddrInfo>> groups = from o in senderAddrInfos
                                                                                group o by o.SenderIndex;
                    foreach (IGrouping<byte, ScreenSenderAddrInfo> group in groups)
                    {
                        byte senderindex = group.Key;
                        ScreenMaxInfo screenMaxInfo = screenMaxInfos.Find(c => c.Senderindex == senderindex);
                        if (screenMaxInfo == null)
                        {
                            screenMaxInfo = new ScreenMaxInfo();
                            // The sum is cast to ushort, so an edge beyond 65535 wraps.
                            screenMaxInfo.ScreenX = (ushort)(size.Width + screenX);
                            screenMaxInfo.ScreenY = (ushort)(size.Height + screenY);
                            screenMaxInfo.Senderindex = senderindex;

                            screenMaxInfos.Add(screenMaxInfo);
                        }
                        else
                        {
                            if (screenMaxInfo.ScreenX < (ushort)(size.Width + screenX))
                            {
                                screenMaxInfo.ScreenX = (ushort)(size.Width + screenX);
                            }
                            if (screenMaxInfo.ScreenY < (ushort)(size.Height + screenY))
                            {
                                screenMaxInfo.ScreenY = (ushort)(size.Height + screenY);
                            }
                        }
                    }
                }
            }
            foreach (ScreenMaxInfo screenMaxInfo in screenMaxInfos)
            {
                PackageRequestWriteData requestWriteDataElement =
                    TGProtocolParser.SetSenderVideoEnclosingMode(_selectedPortName, screenMaxInfo.Senderindex,
                                                                 "SetSenderVideoEnclosingMode", screenMaxInfo.ScreenX,
                                                                 screenMaxInfo.ScreenY, null, null);
                _serverProxy.SendRequestWriteData(requestWriteDataElement);
            }
        }
        /// <summary>
        ///     发送冗余信息
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBoss.cs holds fuller
        private void SetReduInfos_PingBoss()
        {
            // Redundancy is written only for physical cards that have redundancy entries.
            // Otherwise the chain continues as if the write succeeded.
            if (_hwDeviceType != NSCardType.VirtualCard && _senderReduInfoList != null && _senderReduInfoList.Count > 0)
            {
                ReduCofigAccessor reduCofigAccessor = new ReduCofigAccessor(_serverProxy, _selectedPortName, false, false);
                reduCofigAccessor.SendReduInfo(_senderReduInfoList, SendReduInfoCompletedCallBack_PingBoss);
            }
            else
            {
                SendReduInfoCompletedCallBack_PingBoss(WriteConfigRes.Success);
            }
        }
#endif

        /// <summary>
        /// 发送发送卡冗余信息回调方法
        /// </summary>
        /// <param name="res"></param>
        private void SendReduInfoCompletedCallBack_PingBoss(WriteConfigRes res)
        {
            if (res == WriteConfigRes.Success)
            {
                //发送视频同步信号
                if (CustomTransform.IsSupportSync(_hwDeviceType))
                {
                    SendVideoSyncData_PingBoss();
                }
                else
                {
                    SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.Success);
                }
            }
            else
            {
                // A redundancy failure skips the sync data and goes straight to the failure
                // dialog.
                SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.CommunicateError);
            }
        }

        private void SendVideoSyncData_PingBoss()
        {
            // With no sync entries there is nothing to write, so the result is reported as success
            // right away.
            if (_syncVideoData == null || _syncVideoData.Count == 0)
            {
                SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.Success);
                return;
            }

            string currentCompleteCmd = "SendVideoSyncData";
            int temp = 0;
            foreach (KeyValuePair<byte, SyncVideoData> key in _syncVideoData)
            {
                // The final command in the loop carries the "_Complete" suffix, so the completion
                // handler can tell when the whole batch has been sent. Only the last sender gets
                // it; if it were set on every command, or on none, the end of the batch could not
                // be detected.
                if (temp == _syncVideoData.Count - 1)//这个是必须的 否则会引起问题
                {
                    currentCompleteCmd += "_Complete";
                }
                byte[] tempArr = new byte[5];
                if (key.Value.IsSync)
                {
                    tempArr[0] = 0x01;
                }
                else
                {
                    tempArr[0] = 0x0;
                }
                // Width and height are each packed low byte first into two bytes after the sync
                // flag. For example, a width of 1920 (0x0780) becomes 0x80, 0x07. Values above
                // 65535 lose their high bits.
                tempArr[1] = (byte)key.Value.TotalScreenWidth;
                tempArr[2] = (byte)((uint)key.Value.TotalScreenWidth >> 8);
                tempArr[3] = (byte)key.Value.TotalScreenHeight;
                tempArr[4] = (byte)((uint)key.Value.TotalScreenHeight >> 8);

                PackageRequestWriteData requestDllElement = TGProtocolParser.SetSender_EnableSyncAndTotalData(_selectedPortName,
               key.Value.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, currentCompleteCmd, false, tempArr, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));

                _serverProxy.SendRequestWriteData(requestDllElement);
                temp++;
            }
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBoss.cs holds fuller
        private void SendVideoSyncDataCallBack_PingBoss(WriteConfigRes res)
        {
            if (res != WriteConfigRes.Success)
            {
                ReportShenceData("发送到屏体", false);
                CloseProcessForm();
                // Both outcomes close the progress form and show the result dialog, using the same
                // report label with a success or failure flag.
                using (var form = new FrmReloadSuccessTip(false))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }
            else
            {
                ReportShenceData("发送到屏体", true);
                CloseProcessForm();
                using (var form = new FrmReloadSuccessTip(true))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 发送网口主备状态
        /// </summary>
        /// <param name="portIndex"></param>
        private void SendMasterPortFlag_PingBoss(int portIndex)
        {
            PackageRequestWriteData requestWriteDataElement = TGProtocolParser.SetMasterOrSlave(_selectedPortName, (byte)0xFF, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
           "WriteMasterFlagComplete", false, portIndex, true, null, null, false, "MasterOrBackUpSateConfig");

            _serverProxy.SendRequestWriteData(requestWriteDataElement);
            // A short delay between successive per-port writes, so the commands are not sent back
            // to back.
            CustomTransform.Delay(10, 1);
        }
#endif
        #endregion

        /// <summary>
        /// 校验屏体的合法性
        /// </summary>
        /// <param name="screenList"></param>
        /// <param name="realDviRegionList"></param>
        /// <param name="screenScanBdRegionDict"></param>
        /// <returns></returns>
        private bool CheckScreenInfoValidate_PingBoss(List<ILEDDisplayInfo> screenList, List<SenderDVIRegionInfo> realDviRegionList, Dictionary<int, List<ScanBoardRegionInfo>> screenScanBdRegionDict, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            int ScannerCount = 0;

            #region 是否存在端口上接收卡个数超过1024的情况
            // Two limits apply to each port: no more than 1024 receiving cards on one port, and no
            // more than 20480 in total. The running total is only checked once a port above 1024
            // is found. The total counts only the ports visited so far.
            for (int filescreenIndex = 0; filescreenIndex < screenList.Count; filescreenIndex++)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[filescreenIndex].GetScreenPortAddrInfo(out screenPortInfoList);
                for (int portIndex = 0; portIndex < screenPortInfoList.Count; portIndex++)
                {
                    ScannerCount += screenPortInfoList[portIndex].LoadScannerCount;
                    if (screenPortInfoList[portIndex].LoadScannerCount > 1024)
                    {
                        string showInfo = string.Empty;
                        if (ScannerCount > 20480)
                        {
                            ErrorMessage = PingBossHelperExt.GetLanguageString("TotalScannerThan20480", _hsLangTable, "一个串口下能带载的总接收卡数不能大于20480！");
                            return false;
                        }
                        string tempStr = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                        ErrorMessage = ErrorMessage + tempStr + (filescreenIndex + 1) + ":";
                        showInfo = PingBossHelperExt.GetLanguageString("ExistLoadThan1024", _hsLangTable, "存在带载接收卡数大于1024的网口！");
                        ErrorMessage = ErrorMessage + showInfo;
                        if (_hwDeviceType != NSCardType.VirtualCard)
                        {
                            tempStr = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                            ErrorMessage = ErrorMessage + "(" + tempStr + ":" + (screenPortInfoList[portIndex].SenderIndex + 1) + ",";
                            tempStr = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                            ErrorMessage = ErrorMessage + tempStr + ":" + (screenPortInfoList[portIndex].PortIndex + 1) + ")";
                        }
                        return false;
                    }
                }
            }
            #endregion

            List<ScreenScanBdMapping> screenScanBdMapping = new List<ScreenScanBdMapping>();
            List<ScreenPortAddrInfo> allPortRegionInfo = new List<ScreenPortAddrInfo>();

            #region 检测屏幕的接收卡个数和映射区域中的接收卡个数是否一一对应
            foreach (int screenIndex in screenScanBdRegionDict.Keys)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[screenIndex].GetScreenPortAddrInfo(out screenPortInfoList);
                for (int i = 0; i < screenPortInfoList.Count; )
                {
                    ScreenPortAddrInfo findPort = allPortRegionInfo.Find(info =>
                        info.SenderIndex == screenPortInfoList[i].SenderIndex
                        && info.PortIndex == screenPortInfoList[i].PortIndex);
                    if (findPort != null)
                    {
                        // When several screens share a sender and port, their receiving-card
                        // counts are added together. The continuity check below relies on this
                        // combined total.
                        findPort.LoadScannerCount += screenPortInfoList[i].LoadScannerCount;
                    }
                    else
                    {
                        // A clone is stored so that summing loads across screens does not change
                        // the screen's own port info.
                        allPortRegionInfo.Add((ScreenPortAddrInfo)(screenPortInfoList[i]).Clone());
                    }

                    int tem = i;
                    i = tem +1;
                }

                for (int j = 0; j < screenScanBdRegionDict[screenIndex].Count; )
                {
                    ScanBoardRegionInfo temp = screenScanBdRegionDict[screenIndex][j];
                    // Within one screen, a sender, port and connect index must identify exactly
                    // one receiving card.
                    List<ScanBoardRegionInfo> boardRegionList = screenScanBdRegionDict[screenIndex].FindAll(
                        info => temp.SenderIndex == info.SenderIndex && temp.PortIndex == info.PortIndex && temp.ConnectIndex == info.ConnectIndex);
                    if (boardRegionList.Count > 1)
                    {
                        string showInfo = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                        ErrorMessage = showInfo;
                        showInfo = PingBossHelperExt.GetLanguageString("AddrRepetitive", _hsLangTable, "存在重复物理地址的接收卡!");
                        ErrorMessage = ErrorMessage + (screenIndex + 1) + showInfo + "(";
                        showInfo = PingBossHelperExt.GetLanguageString("RepetitiveAddr", _hsLangTable, "重复地址为：");
                        ErrorMessage = ErrorMessage + showInfo;
                        showInfo = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                        ErrorMessage = ErrorMessage + showInfo + ":" + (boardRegionList[0].SenderIndex + 1) + "，";
                        showInfo = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                        ErrorMessage = ErrorMessage + showInfo + ":" + (boardRegionList[0].PortIndex + 1) + "，";
                        showInfo = PingBossHelperExt.GetLanguageString("ScannerIndex", _hsLangTable, "接收卡序号");
                        ErrorMessage = ErrorMessage + showInfo + ":" + (boardRegionList[0].ConnectIndex + 1) + ")";

                        return false;
                    }
                    ScreenScanBdMapping tempMapping = new ScreenScanBdMapping();
                    tempMapping.ScanBdRegionInfo = temp;
                    tempMapping.ScreenIndex = screenIndex;
                    screenScanBdMapping.Add(tempMapping);

                    j++;
                }
            }

            #endregion
            for (int i = 0; i < screenScanBdMapping.Count; )
            {
                // The same address check is repeated across all screens. A receiving card claimed
                // by two screens is reported with every screen that uses it.
                List<ScreenScanBdMapping> boardMappingList = screenScanBdMapping.FindAll(
                    map => map.ScanBdRegionInfo.SenderIndex == screenScanBdMapping[i].ScanBdRegionInfo.SenderIndex &&
                    map.ScanBdRegionInfo.PortIndex == screenScanBdMapping[i].ScanBdRegionInfo.PortIndex &&
                    map.ScanBdRegionInfo.ConnectIndex == screenScanBdMapping[i].ScanBdRegionInfo.ConnectIndex);
                if (boardMappingList.Count > 1)
                {
                    string showInfo = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                    for (int j = 0; j < boardMappingList.Count; j++)
                    {
                        showInfo = showInfo + (boardMappingList[j].ScreenIndex + 1);
                        if (j < boardMappingList.Count - 1)
                        {
                            showInfo += "、";
                        }
                    }
                    ErrorMessage = showInfo;
                    showInfo = PingBossHelperExt.GetLanguageString("AddrRepetitive", _hsLangTable, "存在重复物理地址的接收卡!");
                    ErrorMessage = ErrorMessage + showInfo + "(";
                    showInfo = PingBossHelperExt.GetLanguageString("RepetitiveAddr", _hsLangTable, "重复地址为：");
                    ErrorMessage = ErrorMessage + showInfo;
                    if (_hwDeviceType != NSCardType.VirtualCard)
                    {
                        showInfo = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                        ErrorMessage = ErrorMessage + showInfo + ":" + (boardMappingList[0].ScanBdRegionInfo.SenderIndex + 1) + ",";
                        showInfo = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                        ErrorMessage = ErrorMessage + showInfo + ":" + (boardMappingList[0].ScanBdRegionInfo.PortIndex + 1) + ",";
                    }
                    showInfo = PingBossHelperExt.GetLanguageString("ScannerIndex", _hsLangTable, "接收卡序号");
                    ErrorMessage = ErrorMessage + showInfo + ":" + (boardMappingList[0].ScanBdRegionInfo.ConnectIndex + 1) + ")";

                    return false;
                }

                i++;
            }


            //判断是否存在接收卡序号不是从1开始的情况 以及序号是否连续
            foreach (ScreenPortAddrInfo info in allPortRegionInfo)
            {
                bool isStartFromOne = false;
                bool isContinuous = true;
                int noContinuousScannerIndex = 0;
                // On each sender and port, connect indices must cover every value from 0 to the
                // combined load minus 1. The first missing index is recorded and the search stops
                // there.
                for (int sacnnerIndex = info.LoadScannerCount, sIndex = 0; sIndex < sacnnerIndex; sIndex++)
                {
                    bool isExist = false;
                    for (int screenIndex = 0; screenIndex < screenList.Count; screenIndex++)
                    {
                        for (int scannerIndex = screenList[screenIndex].ScannerCount, j = 0; j < scannerIndex; j++)
                        {
                            ScanBoardRegionInfo temp = screenList[screenIndex][j];
                            if (temp.SenderIndex == info.SenderIndex &&
                                temp.PortIndex == info.PortIndex &&
                                temp.ConnectIndex == sIndex)
                            {
                                if (sIndex == 0)
                                {
                                    isStartFromOne = true;
                                }
                                isExist = true;
                                break;
                            }
                        }


                    }
                    // Finding any gap ends the scan, so only the first missing index is reported.
                    if (!isExist)
                    {
                        isContinuous = false;
                        noContinuousScannerIndex = sIndex;
                        break;
                    }
                }
                // If index 0 is missing, this error is reported first, even when the indices are
                // also not continuous.
                if (!isStartFromOne)
                {
                    string strScanner;
                    if (_hwDeviceType == NSCardType.VirtualCard)
                    {
                        strScanner = PingBossHelperExt.GetLanguageString("StartFormOneInVirtualSender", _hsLangTable, "接收卡序号必须从1开始！");
                    }
                    else
                    {
                        strScanner = PingBossHelperExt.GetLanguageString("StartFormOne", _hsLangTable, "发送卡每个网口下的接收卡序号必须从1开始！");
                    }
                    string strSenderIndex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                    string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                    ErrorMessage = strScanner;
                    if (_hwDeviceType != NSCardType.VirtualCard)
                    {
                        ErrorMessage = ErrorMessage + "(" + strSenderIndex + (info.SenderIndex + 1) + ",";
                        ErrorMessage = ErrorMessage + strPortIndex + (info.PortIndex + 1) + ")";
                    }
                    return false;
                }
                if (!isContinuous)
                {
                    string strScanner = PingBossHelperExt.GetLanguageString("MustBeContinuous", _hsLangTable, "接收卡的序号必须是连续的!");
                    ErrorMessage = ErrorMessage + strScanner + "(";
                    string strShow = PingBossHelperExt.GetLanguageString("NoExistScanner", _hsLangTable, "错误：接收卡不存在,序号为:");
                    string strSenderIndex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                    string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                    if (_hwDeviceType != NSCardType.VirtualCard)
                    {
                        ErrorMessage = ErrorMessage + strShow + (noContinuousScannerIndex + 1) + ",";
                        ErrorMessage = ErrorMessage + strSenderIndex + ":" + (info.SenderIndex + 1) + ",";
                        ErrorMessage = ErrorMessage + strPortIndex + ":" + (info.PortIndex + 1) + ")";
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + strShow + (noContinuousScannerIndex + 1) + ")";
                    }
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
