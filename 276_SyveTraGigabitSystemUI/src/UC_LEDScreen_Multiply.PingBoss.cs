using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        private void SendToScanBd_PingBoss()
        {
            // Sending runs on a thread-pool thread, and the progress form is shown after the work
            // is queued. Every failure path closes it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(SendScreenIfoCallBack_PingBoss));
            string strSending = PingBossHelperExt.GetLanguageString("SendingScreenInfo", _hsLangTable, "正在发送屏体信息，请稍后...");
            ShowProcessForm(strSending, false);
            // The save flag is set as soon as the send is queued, before its outcome is known.
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveScreenInfo = true;
            }
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBossSend.cs holds fuller
        private void SendScreenIfoCallBack_PingBoss(object state)
        {
            if (!SendScreenInfoToHW_PingBoss(true,true))
            {
                CloseProcessForm();
                string strSendScreenInfoToHWError = PingBossHelperExt.GetLanguageString("SenderScreenInfoFault", _hsLangTable,
                                                    "发送屏体信息失败！");
                ShowCustomMessage(ParentForm, strSendScreenInfoToHWError, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private bool SendScreenInfoToHW_PingBoss(bool isShowRes, bool isSendInfo)
        {
            //1.检查同步信息
            var isSupprtSyncs = new Dictionary<byte, SyncVideoData>();
            // Cleared so that SetSendVideoSyncData_PingBoss starts from empty. Entries left over
            // from an earlier send would otherwise be written again by SendVideoSyncData_PingBoss.
            this._syncVideoData.Clear();
            List<SenderDVIRegionInfo> screenSenderDviRegionInfos;

            if (CustomTransform.IsSupportSync(this._hwDeviceType))
            {
                SetSendVideoSyncData_PingBoss(this._oldDisplayList);

                if (this._syncVideoData != null && this._syncVideoData.Count > 0)
                {
                    // Only senders flagged IsSync are collected. Later, only these senders get
                    // their screen region replaced.
                    foreach (var key in this._syncVideoData.Keys)
                    {
                        if (this._syncVideoData[key].IsSync)
                        {
                            isSupprtSyncs[key] = this._syncVideoData[key];
                        }

                    }
                }

            }

            //2.检查设置的发送卡是否合法

            List<SenderDVIRegionInfo> realSenderDviRegionInfos;
            List<SenderPortRegionInfo> senderPortRegionInfos;
            List<ScanBoardRegionInfo> screenScanBdRegionInfos;
            _ledDisplayCaculator.GetSenderAllRegionInfo(this._oldDisplayList, out screenSenderDviRegionInfos, out realSenderDviRegionInfos, out senderPortRegionInfos, out screenScanBdRegionInfos);
            string errorRes;
            if (screenScanBdRegionInfos == null || screenScanBdRegionInfos.Count == 0)
            {
                errorRes = PingBossHelperExt.GetLanguageString("AtLeastOneSBInfo", _hsLangTable, "至少需要填写一张接收卡的信息！");
                ShowCustomMessage(ParentForm, errorRes, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            if (isSendInfo)
            {
                for (int i = 0; i < screenScanBdRegionInfos.Count; i++)
                {
                    // Sender indices are zero-based and must be below EquipTypeCount. For example,
                    // with a count of 2, SenderIndex 2 is rejected and shown as sender 3. If the
                    // selected port has no equipment entry, the first receiving card checked
                    // triggers the error.
                    if (!_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) ||
                        screenScanBdRegionInfos[i].SenderIndex > _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount - 1)
                    {
                        errorRes = PingBossHelperExt.GetLanguageString("SenderNotExist", _hsLangTable, "发送卡没有连接或发送卡故障：发送卡序号为 ");
                        errorRes += (screenScanBdRegionInfos[i].SenderIndex + 1);
                        ShowCustomMessage(ParentForm, errorRes, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return false;
                    }
                }
            }


            if (!CheckScreenInfoValidate_PingBoss(this._oldDisplayList, realSenderDviRegionInfos, this._ledDisplayCaculator.LastScreenScanBdRegion, out errorRes))
            {
                ShowCustomMessage(ParentForm, errorRes, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            if (isSendInfo)
            {
                // With no region inside the current display, the user may still choose to
                // continue. Answering anything other than Yes aborts before any hardware write.
                if (realSenderDviRegionInfos == null || realSenderDviRegionInfos.Count == 0)
                {
                    errorRes = PingBossHelperExt.GetLanguageString("OutOfAange", _hsLangTable, "发送卡的映射区域不在当前显示屏的范围，请确认是否继续发送？");
                    errorRes += "\r\n";
                    string error = PingBossHelperExt.GetLanguageString("CurrentGraphicInfo", _hsLangTable, "当前显示器分辨率为：");
                    error = "(" + error;
                    error += _graphicsDviInf.GraphicsWidth + "px × " + _graphicsDviInf.GraphicsHeight + "px)";
                    errorRes += error;
                    if (ShowCustomMessage(ParentForm, errorRes, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                    else
                    {
                        screenSenderDviRegionInfos = realSenderDviRegionInfos;
                    }
                }
                else if (isSupprtSyncs != null && isSupprtSyncs.Count > 0)
                {
                    List<SenderDVIRegionInfo> tempScreenRegion1;
                    List<SenderDVIRegionInfo> tempScreenRegion2;
                    _ledDisplayCaculator.GetSenderAllRegionInfo(this._oldDisplayList, out tempScreenRegion1,out tempScreenRegion2);
                    foreach (var sender in isSupprtSyncs.Keys)
                    {
                        // Only senders already present in screenSenderDviRegionInfos are replaced.
                        // Senders not in that list are skipped.
                        var temp = tempScreenRegion1.Find(a => a.SenderIndex == isSupprtSyncs[sender].senderIndex);
                        var tempIndex = screenSenderDviRegionInfos.FindIndex(a => a.SenderIndex == isSupprtSyncs[sender].senderIndex);
                        if (tempIndex >= 0)
                        {
                            screenSenderDviRegionInfos[tempIndex] = temp;
                        }

                    }

                    realSenderDviRegionInfos = screenSenderDviRegionInfos;
                }
            }


            // The byte cast limits the port number to 0–255 before it is widened to int.
            // UpdatePortCount then adjusts the count according to LoadSelect when sender
            // properties exist.
            int senderPortCount = (byte)CustomTransform.GetPortNumber(_hwDeviceType);
            if (SenderProp != null)
            {
                senderPortCount = CustomTransform.UpdatePortCount(senderPortCount, this._hwDeviceType, SenderProp.LoadSelect);
            }
            if (isSendInfo)
            {
                // All ports get the PingBoss master flag before any port gets SendMasterPortFlag,
                // so the two passes are never interleaved.
                for (int i = 0; i < senderPortCount; i++)
                {
                    SendMasterPortFlag_PingBoss(i);
                }
            }
            if (isSendInfo)
            {
                for (int i = 0; i < senderPortCount; i++)
                {
                    SendMasterPortFlag(i, true);
                }

                // IsSend3D1600Height is true only for the up-down 3D video source.
                ScreenCofigAccessor cofigManager = new ScreenCofigAccessor(_serverProxy, _senderProp, _graphicsDviInf, _selectedPortName,
                                                                           SendScreenInfoCallBack_PingBoss)
                                                       {IsSend3D1600Height = (_videotype3D1600 == VideoSourceType.UpDownType)};
                cofigManager.SendScreenInfoToHW(this._oldDisplayList, this._senderReduInfoList, this._isFreeRouting);
            }
            // True only means the send has started. Hardware failures arrive later through
            // SendScreenInfoCallBack_PingBoss, not through this return value.
            return true;
        }

        /// <summary>
        /// Completion chain on success: enclosing size, then redundancy, then sync data, then the
        /// reload prompt. Any failure ends with the failure report and closes the progress form.
        /// </summary>
        private void SendScreenInfoCallBack_PingBoss(WriteConfigRes res)
        {
            if (res != WriteConfigRes.Success)
            {
                ReportShenceData("发送到屏体", false);
                CloseProcessForm();
                string strSendScreenInfoToHWError = PingBossHelperExt.GetLanguageString("SendScreenInfoError", _hsLangTable,
                                                    "发送屏体信息到硬件失败！");
                ShowCustomMessage(ParentForm, strSendScreenInfoToHWError, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            ReportShenceData("发送到屏体", true);
            var temp = this._ledDisplayList;
            // Swap before clearing: after the swap, temp still points at the list that was
            // previously _ledDisplayList, so Clear empties that old list while the layout just
            // sent is kept as _ledDisplayList. Clearing before the swap would wipe the sent
            // layout.
            this._ledDisplayList = this._oldDisplayList;
            this._oldDisplayList = temp;
            this._oldDisplayList.Clear();
            _isSentScreenInfo = true;

            SetScreenALLWidth_PingBoss();
            SetReduInfos_PingBoss();
        }

        /// <summary>
        /// For each sender, this keeps the largest right edge (X + width) and bottom edge (Y +
        /// height) over all displays that use it. For example, displays at X = 100 with width 512
        /// and at X = 0 with width 640 give ScreenX = 640. Sums above 65535 wrap around in the
        /// UInt16 cast.
        /// </summary>
        private void SetScreenALLWidth_PingBoss()
        {
            List<ScreenMaxInfo> screenMaxInfos = new List<ScreenMaxInfo>();

            foreach (ILEDDisplayInfo display in _ledDisplayList)
            {
                // Display types other than the two handled below keep a position of 0, 0. A
                // negative complex-screen position wraps around when cast to ushort.
                UInt16 x = 0;
                UInt16 y = 0;
                if (display is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo displayInfo = display as StandardLEDDisplayInfo;
                    x = displayInfo.X;
                    y = displayInfo.Y;
                }
                else if (display is ComplexLEDDisplayInfo)
                {
                    Point p = (display as ComplexLEDDisplayInfo).GetScreenPosition();
                    x = (ushort)p.X;
                    y = (ushort)p.Y;
                }
                Size modelSize = display.GetScreenSize();
                List<ScreenSenderAddrInfo> senderInfos = new List<ScreenSenderAddrInfo>();
                display.GetScreenSenderAddrInfo(out senderInfos);
                if (senderInfos != null && senderInfos.Count > 0)
                {
                    // Grouping means each sender counts once per display, however many address
                    // entries the display has for it.
                    var keyss = from a in senderInfos
                                group a by a.SenderIndex;
                    foreach (var s in keyss)
                    {
                        byte senderindex = s.Key;
                        ScreenMaxInfo info = screenMaxInfos.Find((c) => { return c.Senderindex == senderindex; });
                        if (info == null)
                        {
                            info = new ScreenMaxInfo { ScreenX = (UInt16)(modelSize.Width + x), ScreenY = (UInt16)(modelSize.Height + y), Senderindex = senderindex };
                            screenMaxInfos.Add(info);
                        }
                        else
                        {
                            if (info.ScreenX < (UInt16)(modelSize.Width + x))
                            {
                                info.ScreenX = (UInt16)(modelSize.Width + x);
                            }
                            if (info.ScreenY < (UInt16)(modelSize.Height + y))
                            {
                                info.ScreenY = (UInt16)(modelSize.Height + y);
                            }
                        }
                    }
                }
            }
            foreach (ScreenMaxInfo info in screenMaxInfos)
            {
                // One enclosing-size write per sender. No completion handler is passed, so
                // redundancy setup starts without waiting for these writes.
                PackageRequestWriteData data = TGProtocolParser.SetSenderVideoEnclosingMode(_selectedPortName, info.Senderindex, "SetSenderVideoEnclosingMode", info.ScreenX, info.ScreenY, null, null);
                _serverProxy.SendRequestWriteData(data);
            }
        }
#endif

        private void SetReduInfos_PingBoss()
        {
            // NPP700 devices and an empty redundancy list skip the redundancy write and continue
            // as if it had succeeded.
            if (this._hwDeviceType != NSCardType.NPP700 &&
                        _senderReduInfoList != null &&
                        _senderReduInfoList.Count > 0)
            {
                ReduCofigAccessor accessor = new ReduCofigAccessor(_serverProxy, _selectedPortName, false, false);
                accessor.SendReduInfo(_senderReduInfoList, SendReduInfoCompletedCallBack_PingBoss);
            }
            else
            {
                SendReduInfoCompletedCallBack_PingBoss(WriteConfigRes.Success);
            }
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBossSend.cs holds fuller
        private void SendReduInfoCompletedCallBack_PingBoss(WriteConfigRes res)
        {
            if (res != WriteConfigRes.Success)
            {
                // A redundancy failure skips the sync step and goes straight to the final failure
                // report.
                SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.CommunicateError);
                return;
            }
            if (CustomTransform.IsSupportSync(this._hwDeviceType))
            {
                SendVideoSyncData_PingBoss();
            }
            else
            { SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.Success); }

        }

        /// <summary>
        /// When there is sync data, this method never calls SendVideoSyncDataCallBack_PingBoss
        /// itself. The final dialog then depends on what CompleteRequestDealing does with the
        /// completed requests.
        /// </summary>
        private void SendVideoSyncData_PingBoss()
        {
            if (_syncVideoData == null || _syncVideoData.Count == 0)
            {
                SendVideoSyncDataCallBack_PingBoss(WriteConfigRes.Success);
                return;
            }
            string messgae = "SendVideoSyncData";
            int count = 0;
            foreach (var key in this._syncVideoData.Keys)
            {
                // Only the last write carries the name "SendVideoSyncData_Complete"; all earlier
                // writes use "SendVideoSyncData". The suffix is appended just once because count
                // reaches Count - 1 only on the final key.
                if (count == _syncVideoData.Count - 1)
                {
                    messgae = messgae + "_Complete";
                }
                byte[] syncData = new byte[5];
                if (((SyncVideoData)_syncVideoData[key]).IsSync)
                {
                    syncData[0] = 0x01;
                }
                else
                {
                    syncData[0] = 0x00;
                }
                // Width and height are each sent as two bytes, low byte first. For example, a
                // width of 1920 (0x0780) gives syncData[1] = 0x80 and syncData[2] = 0x07. Any bits
                // above 16 are dropped.
                syncData[1] = (byte)((SyncVideoData)_syncVideoData[key]).TotalScreenWidth;
                syncData[2] = (byte)(((SyncVideoData)_syncVideoData[key]).TotalScreenWidth >> 8);
                syncData[3] = (byte)(((SyncVideoData)_syncVideoData[key]).TotalScreenHeight);
                syncData[4] = (byte)(((SyncVideoData)_syncVideoData[key]).TotalScreenHeight >> 8);
                PackageRequestWriteData data = TGProtocolParser.SetSender_EnableSyncAndTotalData(_selectedPortName, ((SyncVideoData)_syncVideoData[key]).senderIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, messgae, false, syncData, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestWriteData(data);
                count++;
            }
        }
#endif

        /// <summary>
        /// Final step of the chain. On success, choosing OK in the reload dialog calls
        /// SaveToHW2_PingBoss. On failure, the same dialog is shown without that option being acted
        /// on.
        /// </summary>
        private void SendVideoSyncDataCallBack_PingBoss(WriteConfigRes res)
        {
            if (res != WriteConfigRes.Success)
            {
                ReportShenceData("发送到屏体", false);
                CloseProcessForm();
                using (FrmReloadSuccessTip mylabel = new FrmReloadSuccessTip(false))
                {
                    mylabel.StartPosition = FormStartPosition.CenterParent;
                    mylabel.ShowDialog();
                }
            }
            else
            {
                ReportShenceData("发送到屏体", true);
                CloseProcessForm();
                using (FrmReloadSuccessTip mylabel = new FrmReloadSuccessTip(true))
                {
                    mylabel.StartPosition = FormStartPosition.CenterParent;
                    mylabel.ShowDialog();
                    if (mylabel.DialogResult == DialogResult.OK)
                    {
                        SaveToHW2_PingBoss();
                    }
                }
            }
        }

        private void SendMasterPortFlag_PingBoss(int portIndex)
        {
            // The sender index is passed as 255 rather than a specific sender.
            PackageRequestWriteData writeMasterFlag = TGProtocolParser.SetMasterOrSlave(_selectedPortName,
                                                                                            255,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            "WriteMasterFlagComplete",
                                                                                            false,
                                                                                            portIndex,
                                                                                            true,
                                                                                            null,
                                                                                            null,
                                                                                            false,
                                                                                            "MasterOrBackUpSateConfig");
            _serverProxy.SendRequestWriteData(writeMasterFlag);
            // Pause after each master-flag write, before the next port's write is queued.
            CustomTransform.Delay(10, 1);
        }

        /// <summary>
        /// Checks are run in this order, and the first failure returns with its message: port load
        /// over 1024 (or total over 20480), duplicate address within a screen, duplicate address
        /// across screens, then numbering that starts from 1 and has no gaps.
        /// </summary>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.PingBossSend.cs holds fuller
        private bool CheckScreenInfoValidate_PingBoss(List<ILEDDisplayInfo> screenList,
            List<SenderDVIRegionInfo> realDviRegionList, Dictionary<int, List<ScanBoardRegionInfo>> screenScanBdRegionDict, out string ErrorMessage)
        {
            ErrorMessage = string.Empty;
            int totalScannerCount = 0;

            for (int j = 0; j < screenList.Count; j++)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[j].GetScreenPortAddrInfo(out screenPortInfoList);
                for (int i = 0; i < screenPortInfoList.Count; i++)
                {
                    // The running total covers all screens. The 20480 limit is only tested once a
                    // single port exceeds 1024, and then only against the total counted up to that
                    // port.
                    totalScannerCount += screenPortInfoList[i].LoadScannerCount;
                    if (screenPortInfoList[i].LoadScannerCount > 1024)
                    {
                        string res = "";
                        if (totalScannerCount>20480)
                        {
                            ErrorMessage = PingBossHelperExt.GetLanguageString("TotalScannerThan20480", _hsLangTable, "一个串口下能带载的总接收卡数不能大于20480！");
                            return false;
                        }
                        string strScreenNum = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                        ErrorMessage += strScreenNum + (j + 1) + ":";
                        res = PingBossHelperExt.GetLanguageString("ExistLoadThan1024", _hsLangTable, "存在带载接收卡数大于1024的网口！");
                        ErrorMessage += res;
                        // NPP700 messages leave out the sender and port numbers. All numbers shown
                        // to the user are one-based.
                        if (this._hwDeviceType != NSCardType.NPP700)
                        {
                            string strSenderindex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                            ErrorMessage += "(" + strSenderindex + ":" + (screenPortInfoList[i].SenderIndex + 1) + ",";
                            string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                            ErrorMessage += strPortIndex + ":" + (screenPortInfoList[i].PortIndex + 1) + ")";
                        }
                        return false;
                    }
                }
            }
            List<ScreenScanBdMapping> screenScanBdMapping = new List<ScreenScanBdMapping>();	// 映射区域	

            List<ScreenPortAddrInfo> screenScanPortIndex = new List<ScreenPortAddrInfo>();		// 每个屏幕占的端口数量 

            string langStr;
            // Only screens that have an entry in the dictionary are checked here. Each key is used
            // as an index into screenList.
            foreach (int screenIndex in screenScanBdRegionDict.Keys)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[screenIndex].GetScreenPortAddrInfo(out screenPortInfoList);

                //01实际带载
                for (int i = 0; i < screenPortInfoList.Count; i++)
                {
                    // Ports with the same sender and port index are merged across screens by
                    // adding their loads. The first occurrence is cloned so that adding later
                    // loads does not change that screen's own port info.
                    ScreenPortAddrInfo screenPortInfo = screenScanPortIndex.Find((info) =>
                    {
                        return info.SenderIndex == screenPortInfoList[i].SenderIndex && info.PortIndex == screenPortInfoList[i].PortIndex;
                    });
                    if (screenPortInfo != null)
                        screenPortInfo.LoadScannerCount += screenPortInfoList[i].LoadScannerCount;
                    else
                    {
                        screenScanPortIndex.Add((ScreenPortAddrInfo)screenPortInfoList[i].Clone());
                    }

                }

                #region 2重复地址接收卡
                for (int i = 0; i < screenScanBdRegionDict[screenIndex].Count; i++)
                {
                    ScanBoardRegionInfo temp = screenScanBdRegionDict[screenIndex][i];
                    // A receiving card is a duplicate when another card on the same screen has the
                    // same sender, port and connect index. Only cards that pass this check are
                    // added to the cross-screen mapping list.
                    List<ScanBoardRegionInfo> result = screenScanBdRegionDict[screenIndex].FindAll((info) =>
                    {
                        return temp.SenderIndex == info.SenderIndex && temp.PortIndex == info.PortIndex &&
                               temp.ConnectIndex == info.ConnectIndex;
                    });
                    if (result.Count > 1)
                    {
                        langStr = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                        ErrorMessage = langStr;
                        langStr = PingBossHelperExt.GetLanguageString("AddrRepetitive", _hsLangTable, "存在重复物理地址的接收卡!");
                        ErrorMessage += (screenIndex + 1) + langStr + "(";
                        langStr = PingBossHelperExt.GetLanguageString("RepetitiveAddr", _hsLangTable, "重复地址为：");
                        ErrorMessage += langStr;
                        string strSenderindex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                        ErrorMessage += strSenderindex + ":" + (result[0].SenderIndex + 1) + "，";
                        string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                        ErrorMessage += strPortIndex + ":" + (result[0].PortIndex + 1) + "，";
                        string strConnectIndex = PingBossHelperExt.GetLanguageString("ScannerIndex", _hsLangTable, "接收卡序号");
                        ErrorMessage += strConnectIndex + ":" + (result[0].ConnectIndex + 1) + ")";
                        return false;
                    }
                    ScreenScanBdMapping mapping = new ScreenScanBdMapping();
                    mapping.ScanBdRegionInfo = temp;
                    mapping.ScreenIndex = screenIndex;
                    screenScanBdMapping.Add(mapping);
                }
                #endregion
            }

            #region  03重复映射地址

            // Duplicates inside one screen were already rejected above. A match here therefore
            // means the same sender, port and connect index is used on more than one screen. Each
            // match includes the entry itself, so the test is Count > 1.
            for (int i = 0; i < screenScanBdMapping.Count; i++)
            {
                List<ScreenScanBdMapping> FindResult = screenScanBdMapping.FindAll(map => map.ScanBdRegionInfo.SenderIndex == screenScanBdMapping[i].ScanBdRegionInfo.SenderIndex
                     && map.ScanBdRegionInfo.PortIndex == screenScanBdMapping[i].ScanBdRegionInfo.PortIndex && map.ScanBdRegionInfo.ConnectIndex == screenScanBdMapping[i].ScanBdRegionInfo.ConnectIndex);
                if (FindResult.Count > 1)
                {
                    langStr = PingBossHelperExt.GetLanguageString("Screen", _hsLangTable, "屏");
                    for (int j = 0; j < FindResult.Count; j++)
                    {
                        langStr += (FindResult[j].ScreenIndex + 1);
                        if (j < FindResult.Count - 1)
                        {
                            langStr += "、";
                        }
                    }
                    ErrorMessage = langStr;
                    langStr = PingBossHelperExt.GetLanguageString("AddrRepetitive", _hsLangTable, "存在重复物理地址的接收卡!");
                    ErrorMessage += langStr + "(";
                    langStr = PingBossHelperExt.GetLanguageString("RepetitiveAddr", _hsLangTable, "重复地址为：");
                    ErrorMessage += langStr;
                    if (this._hwDeviceType != NSCardType.NPP700)
                    {
                        string strSenderindex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                        ErrorMessage += strSenderindex + ":" + (FindResult[0].ScanBdRegionInfo.SenderIndex + 1) + ",";
                        string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                        ErrorMessage += strPortIndex + ":" + (FindResult[0].ScanBdRegionInfo.PortIndex + 1) + ",";
                    }
                    string strConnectIndex = PingBossHelperExt.GetLanguageString("ScannerIndex", _hsLangTable, "接收卡序号");
                    ErrorMessage += strConnectIndex + ":" + (FindResult[0].ScanBdRegionInfo.ConnectIndex + 1) + ")";
                    return false;
                }
            }

            #endregion

            #region 04 其他（主要验证：端口号从 1 开始，并且连续）
            //该网口下没有任何接收卡

            for (int i = 0; i < screenScanPortIndex.Count; i++)
            {
                bool hasScanner = false;
                bool isContinuous = true;
                int discontinuedPos = 0;
                for (int j = 0; j < screenScanPortIndex[i].LoadScannerCount; j++)
                {
                    bool IsExist = false;
                    for (int k = 0; k < screenList.Count; k++)
                    {
                        for (int m = 0; m < screenList[k].ScannerCount; m++)
                        {
                            // Existence is searched across every screen's cards, not just the
                            // screens in the dictionary.
                            ScanBoardRegionInfo tempItem = screenList[k][m];
                            if (tempItem.SenderIndex == screenScanPortIndex[i].SenderIndex && tempItem.PortIndex == screenScanPortIndex[i].PortIndex && tempItem.ConnectIndex == j)
                            {
                                if (j == 0)
                                    hasScanner = true;
                                IsExist = true;
                                break;
                            }
                        }
                    }
                    if (!IsExist)
                    {
                        isContinuous = false;
                        discontinuedPos = j;
                        break;
                    }
                }
                // If index 0 is missing, the loop above also clears isContinuous. This check runs
                // first, so the start-from-one message wins over the continuity message.
                if (!hasScanner)
                {
                    if (this._hwDeviceType == NSCardType.NPP700)
                    {
                        langStr = PingBossHelperExt.GetLanguageString("StartFormOneInVirtualSender", _hsLangTable, "接收卡序号必须从1开始！");
                    }
                    else
                    {
                        langStr = PingBossHelperExt.GetLanguageString("StartFormOne", _hsLangTable, "发送卡每个网口下的接收卡序号必须从1开始！");
                    }
                    string strSenderindex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                    string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                    ErrorMessage = langStr;
                    if (this._hwDeviceType != NSCardType.NPP700)
                    {
                        ErrorMessage += "(" + strSenderindex + (screenScanPortIndex[i].SenderIndex + 1) + "," + strPortIndex + (screenScanPortIndex[i].PortIndex + 1) + ")";
                    }
                    return false;
                }
                if (!isContinuous)
                {
                    langStr = PingBossHelperExt.GetLanguageString("MustBeContinuous", _hsLangTable, "接收卡的序号必须是连续的!");
                    ErrorMessage += langStr + "(";
                    langStr = PingBossHelperExt.GetLanguageString("NoExistScanner", _hsLangTable, "错误：接收卡不存在,序号为:");
                    string strSenderindex = PingBossHelperExt.GetLanguageString("SenderIndex", _hsLangTable, "发送卡序号");
                    string strPortIndex = PingBossHelperExt.GetLanguageString("NetPortIndex", _hsLangTable, "网口序号");
                    if (this._hwDeviceType != NSCardType.NPP700)
                    {
                        ErrorMessage += langStr + (discontinuedPos + 1) + ",";
                        ErrorMessage += strSenderindex + ":" + (screenScanPortIndex[i].SenderIndex + 1) + "," + strPortIndex + ":" + (screenScanPortIndex[i].PortIndex + 1) + ")";
                    }
                    else
                    {
                        ErrorMessage += langStr + (discontinuedPos + 1) + ")";
                    }

                    return false;
                }

            }
            #endregion
            return true;
        }
#endif


    }
}
