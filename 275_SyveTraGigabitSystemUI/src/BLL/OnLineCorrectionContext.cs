using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Linq;
using LCT.DataManager;
using LCT.DataManager.TGDataManager;
using static LCT.DataManager.CommonDataManager;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread;
using Nova.Lct.Framework.Common;
using SyveTra.Message.Client;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SyveTra.GigabitSystem.UI.BLL;
using LCT.Utils.Models;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using TGDataManager = LCT.DataManager.TGDataManager;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI.BLL
{
    public partial class OnLineCorrectionContext
    {
        const int YXPINFOHEADERLEN = 5;
        //Sender打pattern的数据每包发送1024字节=1k
        const int MAXYXPPATTERNDATALEN = 1024;
        private readonly string SENDH_WSCREENPARAM_END = "WriteSender_HWScreenDisplayDataParam_END";
        private readonly string SENDH_WSCREENPARAM = "WriteSender_HWScreenDisplayDataParam";

        int _maxPollTimeSender;
        private readonly byte PACK_LOCKID = 255;
        private byte _labels = 0;

        string _saveCofeBasePath = "";
        string _httpPortForTu = "";
        string _httpPortForH = "";
        //上传系数成功后删除临时dat文件,true为是
        private readonly bool _isDeleteTemFile = true;

        HardWareFirstLink _hardWareFirstLink;
        AutoResetEvent _autoReset = new AutoResetEvent(false);

        public bool IsSpecialChip { get; set; }

        #region 打开用于在线校正的扫描板开关

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        public bool SetScannerSolid(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, int solidCommand)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 00)
            {
                return false;
            }
            // Only the low byte of solidCommand is sent.
            byte[] data = { (byte)solidCommand };
            ScanBoardPositionNew screenPortInfo = new ScanBoardPositionNew();
            ScanBoardPositionNew index = new ScanBoardPositionNew();
            bool isSendComp = false;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                screenPortInfo.SelectedPortName = screenPortInfos.ElementAt(i).Key;
                List<ScreenPortAddrInfo> topPortInfos = screenPortInfos.Values.ElementAt(i);
                int senderCount = topPortInfos.Count;
                for (int j = 0; j < senderCount; j++)
                {
                    screenPortInfo.SenderIndex = topPortInfos[j].SenderIndex;
                    screenPortInfo.PortIndex = topPortInfos[j].PortIndex;
                    // Broadcast to every scan board behind this sender port.
                    screenPortInfo.ScanBdIndex = (int)SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                    bool isComple = (j == senderCount - 1);
                    // True only for the last sender of the last port. The "_Complete" tag is also
                    // used for the last sender of each port.
                    isSendComp = isComple && (i == screenPortInfos.Count - 1);
                    var result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, screenPortInfo, AddressMappingScanner.Scanner_ParameterSolidFlashAddr,
                        isComple ? "SetScannerSolid_Complete" : "SetScannerSolid",
                        data,
                        SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                        SendTimeOutMulyiple.TIMEOUT_MULTIPLE_THREE);
                    if (!result)
                    {
                        return false;
                    }
                    if (isSendComp)
                    {
                        index = new ScanBoardPositionNew()
                        {
                            SelectedPortName = screenPortInfos.ElementAt(i).Key,
                            SenderIndex = topPortInfos[j].SenderIndex,
                            PortIndex = topPortInfos[j].PortIndex,
                            ScanBdIndex = topPortInfos[j].MaxConnectIndex,
                        };
                    }
                }
            }
            // After the final write, the scanner busy state is polled on the first link board
            // found. If none is found, the last sender's MaxConnectIndex position is used instead.
            if (isSendComp)
            {
                ScanBoardPositionNew linkScanBoardPosition;
                bool result = GetLinkScanBdPos(serverProxy, screenPortInfos, out linkScanBoardPosition);
                if (!result)
                {
                    linkScanBoardPosition = index;
                }
                return HardwarePoll.CheckScannerIsFree(serverProxy, linkScanBoardPosition, CorrectionConst.TIMEOUT300, CorrectionConst.INTERNAL5, CorrectionConst.EXCUTCOUNT6);
            }
            return true;
        }

        private bool GetLinkScanBdPos(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, out ScanBoardPositionNew linkScanBoardPosition)
        {
            linkScanBoardPosition = new ScanBoardPositionNew();
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> topPortInfos = screenPortInfos.Values.ElementAt(i);
                string commProt = screenPortInfos.ElementAt(i).Key;
                for (int j = 0; j < topPortInfos.Count; j++)
                {
                    // The query depends only on the port, so each further sender on a port just
                    // repeats it for that port.
                    bool isSuccess = _hardWareFirstLink.GetFirstLinkScanBdPos(serverProxy, commProt, out linkScanBoardPosition);
                    if (isSuccess)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
#endif

        #endregion

        #region 设置校正系数开关

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        public bool SetCorrectionSwitch(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, byte[] data,
            CoefType coefType, bool ISlow)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 00)
            {
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启自适应校正系数失败【获取屏体信息失败】");
                return false;
            }
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> topPortInfos = screenPortInfos.Values.ElementAt(i);
                string commProt = screenPortInfos.ElementAt(i).Key;
                int senderCount = topPortInfos.Count;
                for (int j = 0; j < senderCount; j++)
                {
                    bool result = SetSwitch(serverProxy, commProt, topPortInfos[j], coefType, data, ISlow);
                    if (!result)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool SetCorrectionSolid(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, CoefType coefType)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            byte[] data;
            int address;
            GetAddreAndData(coefType, out data, out address);
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> topPortInfos = screenPortInfos.Values.ElementAt(i);
                int senderCount = topPortInfos.Count;
                for (int j = 0; j < senderCount; j++)
                {
                    bool isComple = (j == senderCount - 1);
                    bool isSendComp = isComple && (i == screenPortInfos.Count - 1);
                    var sendPos = new ScanBoardPositionNew()
                    {
                        SelectedPortName = screenPortInfos.ElementAt(i).Key,
                        SenderIndex = topPortInfos[j].SenderIndex,
                        PortIndex = topPortInfos[j].PortIndex,
                        ScanBdIndex = (int)SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                    };
                    bool result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, sendPos, (uint)address,
                        isComple ? "SolidLowLumCorrection_Complete" : "SolidLowLumCorrection", data);
                    if (!result)
                    {
                        return false;
                    }
                    // Returns right after the final write, once the busy poll on the last sender's
                    // MaxConnectIndex board has run.
                    if (isSendComp)
                    {
                        var checkPos = new ScanBoardPositionNew()
                        {
                            SelectedPortName = screenPortInfos.ElementAt(i).Key,
                            SenderIndex = topPortInfos[j].SenderIndex,
                            PortIndex = topPortInfos[j].PortIndex,
                            ScanBdIndex = topPortInfos[j].MaxConnectIndex
                        };
                        return HardwarePoll.CheckScannerIsFree(serverProxy, checkPos, CorrectionConst.TIMEOUT300, CorrectionConst.INTERNAL5, CorrectionConst.EXCUTCOUNT6);
                    }
                }
            }
            return true;
        }
#endif

        private bool SetSwitch(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo screenPortAddrInfo, CoefType coefType, byte[] data,
            bool ISlow)
        {
            // The link board is looked up before the type is checked, so unsupported types still
            // cost that query.
            ScanBoardPositionNew linkScanBoard = GetlinkScanBoard(serverProxy, comPort, screenPortAddrInfo);
            switch (coefType)
            {
                case CoefType.DarkLine:
                case CoefType.TworTime:
                case CoefType.FullScreenLowLumBrightLine:
                    {
                        return SetLowLumCorrectionSwitch(serverProxy, comPort, screenPortAddrInfo, data, ISlow, linkScanBoard);
                    }
                case CoefType.SelfAdaption:
                    {
                        return SetSelfAdaptionCorrectionSwitch(serverProxy, comPort, screenPortAddrInfo, ISlow, linkScanBoard);
                    }
                default:
                    {
                        SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启校正系数失败【不支持此系数类型】");
                        return false;
                    }
            }
        }

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        private ScanBoardPositionNew GetlinkScanBoard(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo screenPortAddrInfo)
        {
            ScanBoardPositionNew linkScanBoard;
            bool isSuccess = _hardWareFirstLink.GetFirstLinkScanBdPos(serverProxy, comPort, out linkScanBoard);
            if (!isSuccess)
            {
                // Fallback when no link board answers: scan board 0 on the same sender and port.
                linkScanBoard = new ScanBoardPositionNew()
                {
                    SelectedPortName = comPort,
                    SenderIndex = screenPortAddrInfo.SenderIndex,
                    PortIndex = screenPortAddrInfo.PortIndex,
                    ScanBdIndex = 0
                };
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启校正系数，获取有效link失败，使用默认接收卡位置！");
            }
            return linkScanBoard;
        }

        private bool SetSelfAdaptionCorrectionSwitch(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo senderList, bool ISLow,
            ScanBoardPositionNew linkScanBoardPosition)
        {
            byte[] states = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoardPosition, 0x02000051, "ReadCorrectionState", 1);
            if (states == null || states.Length != 1)
            {
                SystemLogCtrl.Error("CorrectionGlobal >> SetSelfAdaptionCorrectionSwitch >> 开启自适应校正系数失败【获取开关状态失败】");
                return false;
            }
            // Read-modify-write of the state byte: only bit 0x40 follows ISLow and every other bit
            // is written back as read. The read comes from the link board, but the write is
            // broadcast to every scan board on the port. For example, state 0x05 becomes 0x45 when
            // low is on, and 0x45 becomes 0x05 when it is off.
            byte datas = ISLow ? (byte)(states[0] | 0x40) : (byte)(states[0] & ~0x40);
            return
                TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy,
                    new ScanBoardPositionNew()
                    {
                        SelectedPortName = comPort,
                        SenderIndex = senderList.SenderIndex,
                        PortIndex = senderList.PortIndex,
                        ScanBdIndex = (int)SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                    }, 0x02000051, "SetCorrectionState", new[] { datas });
        }

        private bool SetLowLumCorrectionSwitch(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo senderList, byte[] data, bool ISLow,
            ScanBoardPositionNew linkScanBoardPosition)
        {
            var SendBDPos = new ScanBoardPositionNew()
            {
                SelectedPortName = comPort,
                SenderIndex = senderList.SenderIndex,
                PortIndex = senderList.PortIndex,
                ScanBdIndex = (int)SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // The three writes run in this order and the first failure stops the rest. The first
            // two carry the caller's data and the third always writes 1.
            bool result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, SendBDPos, 0x0200049E, "SetLowCorrectionStatus", data);
            if (!result)
            {
                return false;
            }
            result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, SendBDPos, 0x010000C7, "SetLowCorrectionStatusMCU1", data);
            if (!result)
            {
                return false;
            }
            result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, SendBDPos, 0x01000090, "SetLowCorrectionStatusMCU2", new byte[] { 1 });
            if (!result)
            {
                return false;
            }
            // The 0x020001F9 byte is read back so that only the low-gray field changes when it is
            // rewritten. If the read fails, the step is skipped, and the write result is not
            // checked, so neither case changes the return value.
            byte[] data1F9 = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoardPosition, 0x020001F9, "Get1f9", 1);
            if (data1F9 != null && data1F9.Length == 1)
            {
                data1F9[0] = ByteOperation.SetBitsValue(data1F9[0], 1, 1, ISLow ? (byte)1 : (byte)0);
                TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, SendBDPos, 0x020001F9, "SetLowCorrectionStatusLowGray", data1F9);
            }
            return true;
        }
#endif

        private static void GetAddreAndData(CoefType coefType, out byte[] data, out int address)
        {
            // 0x010000A4 is kept for the low-lum types and for any type not listed. Solid and
            // NewLineCoefficientSolidFlash share 0x01000004 but send different bytes.
            address = 0x010000A4;
            switch (coefType)
            {
                case CoefType.TworTime:
                case CoefType.DarkLine:
                case CoefType.FullScreenLowLumBrightLine:
                    {
                        data = new byte[] { 1 };
                        break;
                    }
                case CoefType.Solid:
                    {
                        address = 0x01000004;
                        data = new byte[1];
                        break;
                    }
                case CoefType.Newlinecoefficient:
                    {
                        address = 0x010000B0;
                        data = new byte[1];
                        break;
                    }
                case CoefType.NewLineCoefficientSolidFlash:
                    {
                        address = 0x01000004;
                        data = new byte[] { 0xa2 };
                        break;
                    }
                case CoefType.SelfAdaption:
                    {
                        address = 0x010000B0;
                        data = new byte[] { 1 };
                        break;
                    }
                default:
                    {
                        data = new byte[1];
                        break;
                    }
            }
        }
        #endregion

        #region 设置像素点差异校正相关

        /// <summary>
        /// An enum value not listed falls through to 0, the same as Close.
        /// </summary>
        private static byte GetSwitchByte(ThresholdSwitchType switchType)
        {
            byte data = 0;
            switch (switchType)
            {
                case ThresholdSwitchType.Close:
                    {
                        data = 0;
                        break;
                    }
                case ThresholdSwitchType.Down:
                    {
                        data = 1;
                        break;
                    }
                case ThresholdSwitchType.Up:
                    {
                        data = 2;
                        break;
                    }
                case ThresholdSwitchType.All:
                    {
                        data = 3;
                        break;
                    }
            }
            return data;
        }

        private bool CheckUpThreshold(int threshold)
        {
            // Returns true when the value is out of range. The valid range is 0 to 262143, which
            // is 2^18 - 1, the largest 18-bit value.
            return threshold < 0 || threshold > 262143;
        }

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        public bool SetThreshold(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos,
            ThresholdSwitchType switchType, int upThreshold, int downThreshold, ScanBoardPositionNew linkScanBoard)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 00)
            {
                return false;
            }
            if (CheckUpThreshold(upThreshold) || CheckUpThreshold(downThreshold))
            {
                SystemLogCtrl.Error(string.Format("OnLineCorrectionContext >> SetThreshold >> 上下阈值超出范围【{0}】【{1}】", upThreshold, downThreshold));
                return false;
            }
            // The switch byte is read from one link board only. Its other bits, as read there, are
            // then broadcast to every port.
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoard, AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, "RedThresholdSwitch", AddressMappingScanner.Scanner_Dynamic_ColorMode_length);
            if (data == null || data.Length != AddressMappingScanner.Scanner_Dynamic_ColorMode_length)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 获取开关失败！");
                return false;
            }
            // Switch codes 0 to 3 (see GetSwitchByte) are written into one field of the byte read
            // back; the rest of the byte is kept.
            var switchData = new[] { ByteOperation.SetBitsValue(data[0], 5, 4, GetSwitchByte(switchType)) };

            List<byte> thresholdList = new List<byte>();
            // The payload is the down threshold first, then the up threshold, both at the
            // white-threshold address.
            thresholdList.AddRange(CommonHelper.UintToBytes((uint)downThreshold));
            thresholdList.AddRange(CommonHelper.UintToBytes((uint)upThreshold));

            // One position object is reused for every send; only the port name, sender and port
            // index change per loop.
            var sendIndex = new ScanBoardPositionNew { ScanBdIndex = (int)SystemAddress.SCANBOARD_BROADCAST_ADDRESS };
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> topPortInfos = screenPortInfos.Values.ElementAt(i);
                sendIndex.SelectedPortName = screenPortInfos.ElementAt(i).Key;
                for (int j = 0; j < topPortInfos.Count; j++)
                {
                    sendIndex.SenderIndex = topPortInfos[j].SenderIndex;
                    sendIndex.PortIndex = topPortInfos[j].PortIndex;
                    bool result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, sendIndex, AddressMappingScanner.Scanner_Dynamic_ColorModeAddr, "SetThresholdSwitch", switchData);
                    if (!result)
                    {
                        SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 下发白色阈值开关失败！");
                        return false;
                    }
                    result = TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, sendIndex, AddressMappingScanner.Scanner_CorrectionWhiteThresholdValueAddr, "SetThreshold", thresholdList.ToArray());
                    if (!result)
                    {
                        SystemLogCtrl.Error("OnLineCorrectionContext >> SetThreshold >> 下发白色阈值失败！");
                        return false;
                    }
                }
            }
            return true;
        }
#endif
        #endregion

        #region YXP

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        public bool DataStringSplit(string data, out string[] strArray)
        {
            strArray = null;
            try
            {
                // A null string throws here; strArray stays null and false is returned.
                strArray = data.Split('/');
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> DataStringSplit >> " + ex.ToString());
                return false;
            }
        }
#endif

        public bool DisplayInfoSendYXP(ScreenOperationMode screenOperationMode, HWDisplayParameterTemp hWDisplayParameter, ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            bool retBol = HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(screenOperationMode, hWDisplayParameter, out List<SenderHWScreenParam> lst);
            if (retBol)
            {
                return SendHWScreenParam(lst, serverProxy, screenPortInfos);
            }
            return false;

        }

#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        public bool GetYXPDotScreenInfo(string filePath, out List<DotScreenYiXingPingInfo> dotScreenYiXingPingInfos)
        {
            dotScreenYiXingPingInfos = new List<DotScreenYiXingPingInfo>();
            // File.Open sits outside the try, so a missing or locked file throws to the caller
            // instead of returning false.
            using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    fileStream.Seek(0, SeekOrigin.Begin);
                    byte[] infoHeader = new byte[YXPINFOHEADERLEN];
                    fileStream.Read(infoHeader, 0, infoHeader.Length);
                    int dataLen;
                    byte patternNum;
                    bool isHeadValid = GetHeadInfo(infoHeader, out dataLen, out patternNum);
                    SystemLogCtrl.Error(CommonHelper.ByteArrayToStringNew(infoHeader));
                    if (!isHeadValid)
                    {
                        return false;
                    }
                    // The header's length field counts the whole file, header included, so the
                    // pattern records are that length minus the 5 header bytes. A length below 5
                    // makes this allocation throw, which the catch turns into false.
                    byte[] patternData = new byte[dataLen - YXPINFOHEADERLEN];
                    fileStream.Read(patternData, 0, patternData.Length);
                    SystemLogCtrl.Error("DataLen:" + dataLen.ToString() + ",PatternNum:" + patternNum.ToString());
                    SystemLogCtrl.Error(CommonHelper.ByteArrayToStringNew(patternData));

                    int offset = 0;
                    // Each record is a 24-byte little-endian header followed by its pattern bytes.
                    // The header holds gray scale (2), brightness (1), x, y, width and height (4
                    // each), colour (1) and pattern length (4). A record with 100 pattern bytes
                    // therefore moves the offset by 124.
                    for (int k = 0; k < patternNum; k++)
                    {
                        DotScreenYiXingPingInfo info = new DotScreenYiXingPingInfo();
                        info.GrayScale = patternData[offset] | patternData[offset + 1] << 8;
                        info.Brightness = patternData[offset + 2];
                        int x = patternData[offset + 3] | patternData[offset + 4] << 8 | patternData[offset + 5] << 16 | patternData[offset + 6] << 24;
                        int y = patternData[offset + 7] | patternData[offset + 8] << 8 | patternData[offset + 9] << 16 | patternData[offset + 10] << 24;
                        int width = patternData[offset + 11] | patternData[offset + 12] << 8 | patternData[offset + 13] << 16 | patternData[offset + 14] << 24;
                        int height = patternData[offset + 15] | patternData[offset + 16] << 8 | patternData[offset + 17] << 16 | patternData[offset + 18] << 24;
                        info.SelectArea = new Rectangle(x, y, width, height);
                        info.Color = patternData[offset + 19];
                        int patternLen = patternData[offset + 20] | patternData[offset + 21] << 8 | patternData[offset + 22] << 16 | patternData[offset + 23] << 24;
                        offset += 24;
                        info.Data = new byte[patternLen];
                        // A pattern length running past the bytes read makes Array.Copy throw; the
                        // catch then returns false, and the list keeps the records parsed so far.
                        Array.Copy(patternData, offset, info.Data, 0, patternLen);
                        offset += patternLen;
                        dotScreenYiXingPingInfos.Add(info);
                        SystemLogCtrl.Error("Pattern  " + k.ToString() + ":GrayScale:" + info.GrayScale.ToString() + ",Brightness:" + info.Brightness.ToString() + ",Color:" + info.Color.ToString() + ",PatternLen:" + patternLen.ToString());
                        SystemLogCtrl.Error("Pattern  " + k.ToString() + " SelectArea : X-" + x.ToString() + " Y-" + y.ToString() + " W-" + width.ToString() + " H-" + height.ToString());
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                    return false;
                }
            }
        }

        public LowModel GetLowGrayCorrectionMode(ChipType chipType, ILCTServerBaseProxy serverProxy, ScanBoardPositionNew linkScanBoard)
        {
            // Cleared on every call, so it only reflects the chip type of the most recent call.
            IsSpecialChip = false;
            if (chipType == ChipType.Chip_SCL8080 || chipType == ChipType.Chip_SCL8081 || chipType == ChipType.Chip_XM11202G
                || chipType == ChipType.Chip_300 || chipType == ChipType.Chip_291 || chipType == ChipType.Chip_384
                || chipType == ChipType.Chip_XM10480G || chipType == ChipType.Chip_394 || chipType == ChipType.Chip_395)
            {
                return LowModel.ChipMode;
            }
            if (chipType == ChipType.Chip_TBS5367)
            {
                return LowModel.TBSMode;
            }
            // This 512-byte read is only made for chips not matched above. A short or failed read
            // gives Unknown.
            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(serverProxy, linkScanBoard, 0x06000200, "", 512);
            if (data == null || data.Length != 512)
            {
                SystemLogCtrl.Error("OnLineCorrectionContext >> 获取软件空间参数失败！");
                return LowModel.Unknown;
            }
            // These fixed values at offsets 0 and 477 are the only path that sets IsSpecialChip.
            if (data[0] == 90 && data[477] == 133)
            {
                IsSpecialChip = true;
                return LowModel.ChipMode;
            }
            return LowModel.Unknown;
        }
#endif

        public bool IsSupportPatternScreen(Dictionary<string, List<byte>> commSenders, ILCTServerBaseProxy serverProxy)
        {
            // An empty dictionary returns true. Any sender that times out or lacks the flag makes
            // the whole result false.
            foreach (string commPort in commSenders.Keys)
            {
                foreach (byte senderIndex in commSenders[commPort])
                {
                    byte[] data = CorrectionGlobal.CommonReceiveCommand_Sender(serverProxy, commPort, senderIndex, 0x02020020, "IsSupportPatternFlag", 64);
                    if (data == null || data.Length != 64)
                    {
                        SystemLogCtrl.Error(string.Format("【是否支持Pattern打屏】失败，【{0}】【{1}】【硬件超时】", commPort, senderIndex));
                        return false;
                    }
                    // Bit 1 of byte 7 of the 64-byte block is the pattern-screen support flag.
                    if (!IsSupport(data[7], 1))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool GetHeadInfo(byte[] infoHeader, out int len, out byte patternNum)
        {
            len = 0;
            patternNum = 0;
            if (infoHeader.Length != YXPINFOHEADERLEN)
            {
                return false;
            }
            // Little-endian. For example, the header bytes 35 00 00 00 02 give a length of 53 and
            // 2 patterns.
            len = infoHeader[0] | infoHeader[1] << 8 | infoHeader[2] << 16 | infoHeader[3] << 24;
            patternNum = infoHeader[4];
            return true;
        }

        internal bool SendHWScreenParam(object state, ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            SystemLogCtrl.Info("SendHWScreenParam");

            List<SenderHWScreenParam> data = state as List<SenderHWScreenParam>;
            // The HTTP path returns the upload result. The other path only queues packages and
            // does not wait for them, so it always returns true.
            if (CorrectionGlobal.IsSupportHttpUpload)
            {
                SystemLogCtrl.Info($"SendHWScreenParam >> http");
                SetHWBlackScreenPatternSynchronize(serverProxy, screenPortInfos);
                return this.HTTP(serverProxy, data);
            }
            else
            {
                SystemLogCtrl.Info($"SendHWScreenParam >> 非http");
                SetHWBlackScreenPattern(serverProxy, screenPortInfos);
                this.NotHTTP(serverProxy, data);
                return true;
            }
        }

        private void SetHWBlackScreenPatternSynchronize(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            SystemLogCtrl.Info("SetHWBlackScreenPattern");
            // Black-screen packet: 256 bytes starting A8 01, sent once per port with sender index
            // 0xFF.
            var PackageData = new byte[256];
            PackageData[0] = 0xA8;
            PackageData[1] = 0x01;
            var screenPortInfo = new ScanBoardPositionNew();
            screenPortInfo.PortIndex = 0;
            screenPortInfo.ScanBdIndex = 0;
            screenPortInfo.SenderIndex = 0xFF;
            foreach (var commPort in screenPortInfos.Keys)
            {
                SystemLogCtrl.Info($"SetHWBlackScreenPattern screenPortInfos.Keys count:{screenPortInfos.Keys.Count} commPort:{commPort}");
                screenPortInfo.SelectedPortName = commPort;
                TGDataManager.MarsDataSend.SendCommandBySender(serverProxy, screenPortInfo, 0x02A00000, "Pattern_HWBlackScreenDisplayInfo", PackageData);
            }
            SystemLogCtrl.Info("Exit SetHWBlackScreenPattern");
        }
        /// <summary>
        /// Per-sender overload used after a successful upload. It writes the single byte 0xA8 to
        /// 0x02A0001C for each sender listed.
        /// </summary>
        private void SetHWBlackScreenPatternSynchronize(ILCTServerBaseProxy serverProxy, string commPort, List<byte> sendIndexs)
        {
            var PackageData = new byte[] { 0xA8 };
            var screenPortInfo = new ScanBoardPositionNew();
            screenPortInfo.PortIndex = 0;
            screenPortInfo.ScanBdIndex = 0;
            screenPortInfo.SelectedPortName = commPort;
            foreach (var index in sendIndexs)
            {
                screenPortInfo.SenderIndex = index;
                TGDataManager.MarsDataSend.SendCommandBySender(serverProxy, screenPortInfo, 0x02A0001C, "Pattern_HWScreenDisplayDataParam", PackageData);
            }
            SystemLogCtrl.Info("Exit SetHWBlackScreenPattern");
        }
        internal void SetHWBlackScreenPattern(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            SystemLogCtrl.Info("SetHWBlackScreenPattern");
            var PackageData = new byte[256];
            PackageData[0] = 0xA8;
            PackageData[1] = 0x01;
            int cnt = 1;
            foreach (var commPort in screenPortInfos.Keys)
            {
                SystemLogCtrl.Info(string.Format("SetHWBlackScreenPattern screenPortInfos.Keys count:{0} index:{1}", screenPortInfos.Keys.Count, cnt));
                // Sender index 255 and lock id 255 here match the values used by the synchronous
                // HTTP variant.
                var package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayInfoYXP(
                     commPort, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                     "Pattern_HWBlackScreenDisplayInfo", false, PackageData);
                package.Reserved2 = PACK_LOCKID;
                serverProxy.SendRequestWriteData(package);
                cnt++;
            }
            SystemLogCtrl.Info("Exit SetHWBlackScreenPattern");

        }

        private bool HTTP(ILCTServerBaseProxy serverProxy, List<SenderHWScreenParam> senderHWScreenParamList)
        {
            if (senderHWScreenParamList == null)
            {
                SystemLogCtrl.Error("HTTP >> senderHWScreenParamList is null");
                return false;
            }

            if (senderHWScreenParamList.Count == 0)
            {
                SystemLogCtrl.Info("HTTP >> 没有可处理的SenderHWScreenParam");
                return true;
            }

            //系数改为一个通讯口一条系数
            var commGroups = senderHWScreenParamList.GroupBy(p => p?.ComPort);
            foreach (var group in commGroups)
            {
                var commPort = group.Key;

                if (string.IsNullOrEmpty(commPort))
                {
                    SystemLogCtrl.Warn($"HTTP >> 通讯口信息为空");
                    return false;
                }
                SystemLogCtrl.Info("HTTP >>ProcessHttpPatternByCommPort》》开始处理 CommPort:" + commPort);
                if (!ProcessHttpPatternByCommPort(serverProxy, commPort, group.ToList()))
                {
                    SystemLogCtrl.Warn($"HTTP >> ProcessHttpPatternByCommPort Error!  --" + commPort);
                    return false;
                }
                SystemLogCtrl.Info("HTTP >>ProcessHttpPatternByCommPort》》处理完成！ CommPort:" + commPort);
            }

            return true;
        }
        private bool ProcessHttpPatternByCommPort(ILCTServerBaseProxy serverProxy,string commPort, List<SenderHWScreenParam> paramList)
        {
            // The set keeps each sender index once even when it appears in several items.
            var commSenders = new HashSet<byte>();

            var agreementDataList = new List<byte[]>();

            var screenPortInfo = new ScanBoardPositionNew { PortIndex = 0, ScanBdIndex = 0, SelectedPortName = commPort };
            foreach (var senderHWScreenParam in paramList)
            {
                // Only dot-correction items are sent; other pattern types are skipped.
                if (senderHWScreenParam == null || senderHWScreenParam.PatternType != DisplayPatternType.DotCorrectionPattern)
                {
                    continue;
                }
                commSenders.Add(senderHWScreenParam.senderIndex);
                screenPortInfo.SenderIndex = senderHWScreenParam.senderIndex;
                // The display parameters and the 168 (0xA8) enable byte go out per sender before
                // its pattern data is packed for the upload.
                TGDataManager.MarsDataSend.SendCommandBySender(serverProxy, screenPortInfo, 0x02A00000, this.SENDH_WSCREENPARAM, senderHWScreenParam.DotScreenYXPParamData);
                TGDataManager.MarsDataSend.SendCommandBySender(serverProxy, screenPortInfo, 0x02A0001B, "WriteSender_HWScreenDisplayParamEnable", new byte[] { 168 });
                List<byte[]> agreementDataForOneSender;
                this.SendOtherYXPParamsHttp(senderHWScreenParam, out agreementDataForOneSender);
                if (agreementDataForOneSender != null && agreementDataForOneSender.Count > 0)
                {
                    agreementDataList.AddRange(agreementDataForOneSender);
                }
            }

            if (commSenders.Count == 0)
            {
                SystemLogCtrl.Info($"HTTP >> 通讯口[{commPort}]无可发送的数据");
                return true;
            }
            var sendIndexs = commSenders.ToList();

            // Speed-up and pattern-receive status are turned on before the file is built and
            // uploaded. The finally block always turns speed-up off again.
            this.SetSenderSpeedUpInstruct(sendIndexs, true, serverProxy, commPort);
            this.SetSenderPatternStatus(sendIndexs, true, serverProxy, commPort);

            SystemLogCtrl.Info("HTTP >> 开始保存文件，CommPort:" + commPort);
            string filePath;
            // This failure returns before the try, so the pattern status and speed-up are turned off here.
            if (!this.TryCreateHttpPayloadFile(agreementDataList, out filePath))
            {
                SystemLogCtrl.Error("HTTP >> 保存文件失败");
                this.SetSenderPatternStatus(sendIndexs, false, serverProxy, commPort);
                this.SetSenderSpeedUpInstruct(sendIndexs, false, serverProxy, commPort);
                return false;
            }

            bool successBuilt = false;
            try
            {
                SystemLogCtrl.Info("HTTP >> 开始发送文件，CommPort:" + commPort);
                if (!this.HttpRequest(commPort, filePath))
                {
                    SystemLogCtrl.Error("HTTP >> 发送文件失败");
                    return false;
                }
                SystemLogCtrl.Info("HTTP >> 发送文件完成，CommPort:" + commPort);

                //文件发送成功后，查询系数是否接收完成
                this.CloseSenderCoefStatus(sendIndexs, serverProxy,commPort);
                SystemLogCtrl.Info("HTTP >> 文件接收完成！");

                // Polls 200 ms apart. Status 3 means done, 1 or 16 means still busy, and any other
                // value or a failed read is a failure.
                if (!this.CoefficientProcessingStatus(_maxPollTimeSender, 200, sendIndexs, serverProxy, commPort))
                {
                    SystemLogCtrl.Error("HTTP >> 轮训发送卡忙碌，打屏失败");
                    return false;
                }

                SystemLogCtrl.Info("HTTP >> 轮训发送卡成功，CommPort:" + commPort);

                // The black-screen packet is sent per sender only after processing has finished.
                this.SetHWBlackScreenPatternSynchronize(serverProxy,commPort, sendIndexs);
                successBuilt = true;

                return true;
            }
            finally
            {
                if (!successBuilt)
                {
                    this.SetSenderPatternStatus(sendIndexs, false, serverProxy, commPort);
                }
                this.SetSenderSpeedUpInstruct(sendIndexs, false, serverProxy, commPort);
            }
        }
#if ONLINECORRECTIONCONTEXT_COPY // repeats members that OnLineCorrectionContext.CorrectionSwitches.cs holds fuller
        private void SendOtherYXPParams(SenderHWScreenParam senderHWScreenParam, int tagIndex, int sendCount, ILCTServerBaseProxy serverProxy)
        {

            PackageRequestWriteData package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayParamEnable(
                senderHWScreenParam.ComPort, senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "WriteSender_HWScreenDisplayParamEnable", false, new byte[] { 168 }, null, new CompletePackageRequestEventHandler(CompleteSetScreenResult));
            serverProxy.SendRequestWriteData(package);

            SystemLogCtrl.Info("开始打印pattern数据!");
            foreach (var dotScreenYXPData in senderHWScreenParam.DotScreenYXPData)
            {
                if (dotScreenYXPData.Value.Length > OnLineCorrectionContext.MAXYXPPATTERNDATALEN)
                {
                    // Same 1024-byte chunking as the HTTP path. Only the single-packet case and
                    // the final DataParam package carry the completion handler.
                    int cnt = dotScreenYXPData.Value.Length / OnLineCorrectionContext.MAXYXPPATTERNDATALEN;
                    bool mod = false;
                    if (dotScreenYXPData.Value.Length % OnLineCorrectionContext.MAXYXPPATTERNDATALEN != 0)
                    {
                        cnt += 1;
                        mod = true;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        byte[] tempBuf;
                        if (mod && i == cnt - 1)
                        {
                            tempBuf = new byte[dotScreenYXPData.Value.Length % OnLineCorrectionContext.MAXYXPPATTERNDATALEN];
                        }
                        else
                        {
                            tempBuf = new byte[OnLineCorrectionContext.MAXYXPPATTERNDATALEN];
                        }
                        Array.Copy(dotScreenYXPData.Value, i * OnLineCorrectionContext.MAXYXPPATTERNDATALEN, tempBuf, 0, tempBuf.Length);
                        package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayYXPDataValue(
                            senderHWScreenParam.ComPort, senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "WriteSender_HWScreenDisplayYXPDataValueCount:" + i.ToString(), false, tempBuf, dotScreenYXPData.Key, null, null);
                        serverProxy.SendRequestWriteData(package);
                    }

                }
                else
                {
                    SystemLogCtrl.Debug("此包数据不够1024字节!");
                    package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayYXPDataValue(
                            senderHWScreenParam.ComPort, senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "WriteSender_HWScreenDisplayYXPDataValue", false, dotScreenYXPData.Value, dotScreenYXPData.Key, null, new CompletePackageRequestEventHandler(CompleteSetScreenResult));
                    serverProxy.SendRequestWriteData(package);
                }
            }
            SystemLogCtrl.Info("Pattern数据发完了!");
            // The END tag goes only on the closing DataParam package of the last list item.
            // CompleteSetScreenResult signals _autoReset when that package completes.
            string tag = (tagIndex == sendCount) ? this.SENDH_WSCREENPARAM_END : this.SENDH_WSCREENPARAM;

            package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayDataParam(
                senderHWScreenParam.ComPort, senderHWScreenParam.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         tag, false, new byte[] { 168 }, null,
                                                         new CompletePackageRequestEventHandler(CompleteSetScreenResult));
            if (!serverProxy.SendRequestWriteData(package))
            {
                SystemLogCtrl.Error("HWScreenDisplayDataParam Send Data Fail!");
            }
            SystemLogCtrl.Info("异形屏打屏结束!");

        }
        void CompleteSetScreenResult(object sender, CompletePackageRequestEventArgs e)
        {
            string tag = e.Request.Tag;

            if (tag == this.SENDH_WSCREENPARAM_END)
            {
                _autoReset.Set();
            }
        }
#endif
        /// <summary>
        /// 生成全屏打屏图片，用于验证字模去的是否正确
        /// </summary>
        /// <param name="dotScreenYiXingPingInfos"></param>
        public void GenerateFullScreenPatternImage(List<DotScreenYiXingPingInfo> dotScreenYiXingPingInfos)
        {
            // Nothing is written for a null or empty list.
            if (dotScreenYiXingPingInfos == null || dotScreenYiXingPingInfos.Count == 0)
                return;

            // 获取基础路径，保存到 CorrectionHelper 子目录
            string basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SyveTra 2012\Config\LogInfo");
            string helperPath = Path.Combine(basePath, "CorrectionHelper");
            string patternSaveBasePath = Path.Combine(helperPath, "BeofreSendPattern");

            // 创建必要的目录
            if (!Directory.Exists(helperPath))
                Directory.CreateDirectory(helperPath);
            if (!Directory.Exists(patternSaveBasePath))
                Directory.CreateDirectory(patternSaveBasePath);

            // 清理旧文件夹
            HardwareScreen.CleanOldPatternFolders(patternSaveBasePath);
            // 使用日期时间作为文件夹名，确保唯一性
            string dateTimeFolder = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string fullScreenSaveDir = Path.Combine(patternSaveBasePath, dateTimeFolder);
            Directory.CreateDirectory(fullScreenSaveDir);

            // Bounding box of all select areas. For example, areas (10,20,100,50) and
            // (200,20,50,50) give minX 10, maxX 250, a width of 240 and a height of 50.
            int minX = dotScreenYiXingPingInfos.Min(d => d.SelectArea.X);
            int minY = dotScreenYiXingPingInfos.Min(d => d.SelectArea.Y);
            int maxX = dotScreenYiXingPingInfos.Max(d => d.SelectArea.X + d.SelectArea.Width);
            int maxY = dotScreenYiXingPingInfos.Max(d => d.SelectArea.Y + d.SelectArea.Height);

            int fullWidth = maxX - minX;
            int fullHeight = maxY - minY;

            if (fullWidth <= 0 || fullHeight <= 0)
            {
                SystemLogCtrl.Error("全屏尺寸无效，无法生成图片");
                return;
            }

            using (Bitmap fullScreenBitmap = new Bitmap(fullWidth, fullHeight))
            {
                using (Graphics g = Graphics.FromImage(fullScreenBitmap))
                {
                    g.Clear(Color.FromArgb(64, 64, 64)); // 默认背景色

                    foreach (var yxpInfo in dotScreenYiXingPingInfos)
                    {
                        Rectangle selectArea = yxpInfo.SelectArea;
                        // Shifts each area so the bounding box starts at 0,0 in the bitmap.
                        Rectangle screenRect = new Rectangle(selectArea.X - minX, selectArea.Y - minY, selectArea.Width, selectArea.Height);

                        byte[] rgbData = HardwareScreen.GetRGBBrightness(yxpInfo.Color, yxpInfo.GrayScale);
                        Color patternColor = GetColorFromRGBData(rgbData);
                        List<byte> bitData = HardwareScreen.ConvertToBitList(yxpInfo.Data);
                        byte[] bitArray = bitData.ToArray();

                        DrawPatternBits(fullScreenBitmap, screenRect, selectArea, bitArray, patternColor, fullWidth, fullHeight);

                        using (Pen borderPen = new Pen(Color.Green, 2))
                        {
                            g.DrawRectangle(borderPen, screenRect);
                        }
                    }
                }

                string fileName = $"FullScreen_Pattern.png";
                string filePath = Path.Combine(fullScreenSaveDir, fileName);
                fullScreenBitmap.Save(filePath, ImageFormat.Png);
                SystemLogCtrl.Info($"全屏打屏图片已生成: {filePath}");
            }
        }

        private static void DrawPatternBits(Bitmap bitmap, Rectangle screenRect, Rectangle selectArea, byte[] bitData, Color patternColor, int fullWidth, int fullHeight)
        {
            Color backgroundColor = Color.FromArgb(64, 64, 64);
            // Bits are taken row by row, one entry per pixel. Drawing stops when the bits run out,
            // and the index still advances for clipped pixels so later rows stay aligned.
            for (int i = 0, y = 0; y < selectArea.Height && i < bitData.Length; y++)
            {
                for (int x = 0; x < selectArea.Width && i < bitData.Length; x++)
                {
                    int screenX = screenRect.X + x;
                    int screenY = screenRect.Y + y;
                    if (screenX >= 0 && screenX < fullWidth && screenY >= 0 && screenY < fullHeight)
                    {
                        byte bit = bitData[i];
                        Color pixelColor = (bit == 1) ? patternColor : backgroundColor;
                        bitmap.SetPixel(screenX, screenY, pixelColor);
                    }
                    i++;
                }
            }
        }

        private Color GetColorFromRGBData(byte[] rgbData)
        {
            // Fewer than 6 bytes gives white.
            if (rgbData == null || rgbData.Length < 6)
                return Color.White;

            // Each channel is a 16-bit little-endian value. Channels are scaled so the largest
            // becomes 255; for example, r=1023, g=512, b=0 gives 255, 127, 0.
            int r = rgbData[0] | (rgbData[1] << 8);
            int g = rgbData[2] | (rgbData[3] << 8);
            int b = rgbData[4] | (rgbData[5] << 8);

            int maxValue = Math.Max(Math.Max(r, g), b);
            int red, green, blue;

            if (maxValue <= 255)
            {
                red = r; green = g; blue = b;
            }
            else
            {
                red = (int)((r * 255.0) / maxValue);
                green = (int)((g * 255.0) / maxValue);
                blue = (int)((b * 255.0) / maxValue);
            }

            return Color.FromArgb(red, green, blue);
        }

        private bool TryCreateHttpPayloadFile(List<byte[]> dataSegments, out string filePath)
        {
            filePath = string.Empty;
            // Null or empty segments are skipped. If no bytes remain, no file is created.
            if (dataSegments == null || dataSegments.Count == 0)
            {
                SystemLogCtrl.Error("HTTP >> 无可保存的pattern数据");
                return false;
            }

            var totalLength = 0;
            foreach (var segment in dataSegments)
            {
                if (segment != null)
                {
                    totalLength += segment.Length;
                }
            }

            if (totalLength == 0)
            {
                SystemLogCtrl.Error("HTTP >> Pattern数据长度为0");
                return false;
            }

            var payload = new List<byte>(totalLength);
            foreach (var segment in dataSegments)
            {
                if (segment == null || segment.Length == 0)
                {
                    continue;
                }
                payload.AddRange(segment);
            }

            return this.SaveFile(payload, out filePath);
        }

        private void TryDeleteTempFile(string filePath, bool forceDelete = false)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            // forceDelete removes the file even when _isDeleteTemFile is false.
            if (!_isDeleteTemFile && !forceDelete)
            {
                return;
            }

            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("HTTP >> 删除临时文件失败：" + ex.ToString());
            }
        }

        private void CloseSenderCoefStatus(List<byte> senderList,ILCTServerBaseProxy serverProxy,string commPort)
        {
            //轮询300次，每次间隔200ms
            this.CoefficientProcessingStatus2(300, 200, senderList, serverProxy, commPort);
            //关闭接收状态，让模式回外置pattern模式
            this.SetSenderPatternStatus(senderList, false, serverProxy, commPort);
        }

        private bool CoefficientProcessingStatus(int maxCount, int oneTime, List<Byte> senderIndexs,ILCTServerBaseProxy serverProxy,string commPort)
        {
            byte[] temp = null;
            for (int i = 0; i < maxCount; ++i)
            {
                // Only the first sender in the list is polled, so the list must not be empty.
                temp = CorrectionGlobal.CommonReceiveCommand_Sender(serverProxy,commPort, senderIndexs[0], 0x132F0030, "GetCoefStatus", 1);
                if (temp != null && temp.Length != 0)
                {
                    SystemLogCtrl.Info($"系数是否处理完成，第{i}次系数处理状态回读结果{temp[0]}");
                    if (temp[0] == 1 || temp[0] == 16)//返回忙碌
                    {
                        Thread.Sleep(oneTime);
                    }
                    else if (temp[0] == 3)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    SystemLogCtrl.Info($"系数是否处理完成，第{i}次系数处理状态回读失败");
                    return false;
                }
            }
            return false;

        }
        private void CoefficientProcessingStatus2(int maxCount, int oneTime, List<Byte> senderIndexs, ILCTServerBaseProxy serverProxy, string commPort)
        {
            for (int i = 0; i < maxCount; ++i)
            {
                var temp = CorrectionGlobal.CommonReceiveCommand_Sender(serverProxy, commPort, senderIndexs[0], 0x132F0030, "GetCoefStatus", 1);
                if (temp != null && temp.Length != 0)
                {
                    SystemLogCtrl.Info($"文件是否全部接收完成，第{i}次系数处理状态回读结果{temp[0]}");
                    // Status 16 means the file was fully received. A failed read also ends the
                    // wait, and nothing is reported to the caller. The caller passes 300 polls 200
                    // ms apart, so the wait is at most about 60 s.
                    if (temp[0] == 16)
                    {
                        return;
                    }
                    else
                    {
                        Thread.Sleep(oneTime);
                    }
                }
                else
                {
                    SystemLogCtrl.Info($"文件是否全部接收完成，第{i}次系数处理状态回读失败");
                    return;
                }
            }
        }

        private bool HttpRequest(string commPort, string filePath)
        {
            bool result = false;
            if (string.IsNullOrEmpty(commPort))
            {
                SystemLogCtrl.Error("HttpRequest >> 通讯口为空");
                return result;
            }
            // The port must have the form "host:suffix" with a colon that is neither first nor
            // last. For example, "host:1" gives host "host" and suffix "1".
            int separatorIndex = commPort.IndexOf(':');
            if (separatorIndex <= 0 || separatorIndex >= commPort.Length - 1)
            {
                SystemLogCtrl.Error($"HttpRequest >> 通讯口格式错误: [{commPort}]");
                return result;
            }
            string measuringIp = commPort.Substring(0, separatorIndex);
            string port;
            string respritory;
            if (CorrectionGlobal.HttpType == CorrectionHttpType.Tu)
            {
                port = this._httpPortForTu;
                respritory = "terminal/tools/v1/file/upload";
                result = HttpRequestHelper.HttpRequestByFileForTu(measuringIp, port, respritory, filePath);
            }
            else
            {
                port = this._httpPortForH;
                var parts = commPort.Split(':');
                if (parts.Length < 2)
                {
                    SystemLogCtrl.Error($"{nameof(ThreadHttpRequest)} >> {nameof(HttpRequest)} >> 通讯口拼接错误[{commPort}] ");
                    return false;
                }
                // The upload path for this type is taken from the text after the first colon.
                respritory = ThreadHttpRequest.GetRepertoryH(parts[1]);
                result = HttpRequestHelper.HttpRequestByFile(measuringIp, port, respritory, filePath);
            }

            // 上传成功后，尝试删除临时文件
            if (result && (_isDeleteTemFile && File.Exists(filePath)))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Warn("HTTP >> 删除临时文件失败（已成功上传）: " + ex.ToString());
                }
            }

            return result;
        }

        private bool SaveFile(List<byte> agreementList, out string filePath)
        {
            filePath = string.Empty;
            if (agreementList == null || agreementList.Count == 0)
            {
                return false;
            }

            try
            {
                var agreementData = agreementList.ToArray();
                // One folder per day. "hh" is the 12-hour clock, and FileMode.Create overwrites
                // any file that already has the same name.
                filePath = string.Format("{0}\\{1}\\CorrectionPattern{2}", this._saveCofeBasePath, DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("hhmmssffff"));
                string directoryName = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    fileStream.Write(agreementData, 0, agreementData.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"SaveFile 失败, path={filePath}, count={agreementList?.Count}: {ex.ToString()}");
                // A partly written file is removed whatever _isDeleteTemFile says.
                TryDeleteTempFile(filePath, forceDelete: true);
                filePath = string.Empty;
                return false;
            }
        }

        private void NotHTTP(ILCTServerBaseProxy serverProxy, List<SenderHWScreenParam> senderHWScreenParamList)
        {
            int cnt = 1;
            // The count includes items of every pattern type, so END is tagged only when the last
            // list item is a dot-correction pattern.
            int sendCount = senderHWScreenParamList.Count;

            SystemLogCtrl.Info($"Total send count {sendCount}");

            string tag = string.Empty;
            foreach (SenderHWScreenParam item in senderHWScreenParamList)
            {
                byte[] PackageData = null;
                tag = (cnt == sendCount) ? this.SENDH_WSCREENPARAM_END : this.SENDH_WSCREENPARAM;
                SystemLogCtrl.Info("SendHWScreenParam 1");
                if (item.PatternType == CorrectionProtocol.DisplayPatternType.DotCorrectionPattern)
                {
                    PackageData = item.DotScreenYXPParamData;
                    // The info package never carries the END tag, whatever its position in the
                    // list.
                    tag = this.SENDH_WSCREENPARAM;
                    PackageRequestWriteData package = TGProtocol.TGProtocolParser.WriteSender_HWScreenDisplayInfoYXP(
                            item.ComPort, item.senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            tag, false, PackageData);
                    package.Reserved2 = PACK_LOCKID;
                    serverProxy.SendRequestWriteData(package);
                    SendOtherYXPParams(item, cnt, sendCount, serverProxy);
                }

                cnt++;
            }
        }

        private void SetSenderSpeedUpInstruct(List<Byte> senderList,bool isStart,ILCTServerBaseProxy serverProxy,string commPort)
        {
            // Speed-up on is 1 and off is 0.
            var value = isStart ? new byte[] { 1 } : new byte[1];
            for (int i = 0; i < senderList?.Count; ++i)
            {
                CorrectionGlobal.CommonSendCommand(serverProxy,commPort, DeviceTypes.Sender, senderList[i], 0, 0, 0x020001E9, "SetSenderPatternStatus", value);
            }
        }
        private void SetSenderPatternStatus(List<Byte> senderList,bool isStart, ILCTServerBaseProxy serverProxy, string commPort)
        {
            // Pattern-receive status on is 1 and off is 2.
            var value = isStart ? new byte[] { 1 } : new byte[] { 2 };//0x02关闭
            for (int i = 0; i < senderList?.Count; ++i)
            {
                CorrectionGlobal.CommonSendCommand(serverProxy, commPort, DeviceTypes.Sender, senderList[i], 0, 0, 0x132F0010, "SetSenderPatternStatus", value);
            }
        }

        private void SendOtherYXPParamsHttp(SenderHWScreenParam senderHWScreenParam, out List<byte[]> agreementDataList)
        {
            SystemLogCtrl.Info("开始打印pattern数据!");
            agreementDataList = new List<byte[]>();

            // Keeps the label below 0xFF before any packets are built.
            if (_labels == 0xff)
            {
                _labels = 0x00;
            }

            foreach (var dotScreenYXPData in senderHWScreenParam.DotScreenYXPData)
            {
                // Data of exactly 1024 bytes or less goes as one packet.
                if (dotScreenYXPData.Value.Length <= OnLineCorrectionContext.MAXYXPPATTERNDATALEN)
                {
                    SystemLogCtrl.Error("此包数据不够1024字节!");
                    bool success = TGProtocol.TGProtocolParser.BuildHttpAgreementData(
                        _labels,
                        senderHWScreenParam.senderIndex,
                        0x00,
                        dotScreenYXPData.Key,
                        dotScreenYXPData.Value,
                        out byte[] singleData);
                    // A packet that fails to build is logged and left out; the remaining chunks
                    // are still added.
                    if (success)
                    {
                        agreementDataList.Add(singleData);
                    }
                    else
                    {
                        SystemLogCtrl.Error($"数据组装错误!");
                    }
                }
                else
                {
                    // Splits into 1024-byte chunks with a shorter last chunk. For example, 2500
                    // bytes become 1024, 1024 and 452, while 2048 bytes become two full chunks.
                    int cnt = dotScreenYXPData.Value.Length / OnLineCorrectionContext.MAXYXPPATTERNDATALEN;
                    bool mod = false;
                    if (dotScreenYXPData.Value.Length % OnLineCorrectionContext.MAXYXPPATTERNDATALEN != 0)
                    {
                        cnt += 1;
                        mod = true;
                    }
                    for (int i = 0; i < cnt; i++)
                    {
                        byte[] tempBuf;
                        if (mod && i == cnt - 1)
                        {
                            tempBuf = new byte[dotScreenYXPData.Value.Length % OnLineCorrectionContext.MAXYXPPATTERNDATALEN];
                        }
                        else
                        {
                            tempBuf = new byte[OnLineCorrectionContext.MAXYXPPATTERNDATALEN];
                        }
                        Array.Copy(dotScreenYXPData.Value, i * OnLineCorrectionContext.MAXYXPPATTERNDATALEN, tempBuf, 0, tempBuf.Length);
                        bool success = TGProtocol.TGProtocolParser.BuildHttpAgreementData(
                            _labels,
                            senderHWScreenParam.senderIndex,
                            0x00,
                            dotScreenYXPData.Key,
                            tempBuf,
                            out byte[] singleData);
                        if (success)
                        {
                            agreementDataList.Add(singleData);
                        }
                        else
                        {
                            SystemLogCtrl.Error($"数据组装错误!");
                        }
                    }
                }
            }
            SystemLogCtrl.Error("Pattern数据发完了!");
            return;
        }

        private bool IsSupport(byte data, byte functionIndex)
        {
            // functionIndex is a byte, so only the upper bound can reject it. For example, data
            // 0x02 with index 1 gives true.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }
            return ((data >> functionIndex) & 1) == 1;
        }
        #endregion
    }
}
