using System.Collections.Generic;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using Novc.Platform.DAL.Player.Access;
using RSG;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using System.Threading;
using SyveTra.GigabitSystem.Assistant;
using LCT.DataManager;
using System;
using System.Linq;
using System.Text;
using LCT.Utils.Helpers;
using System.IO;
using LCT.Utils.Models;

namespace SyveTra.GigabitSystem.UI
{
    internal partial class CorrectionGlobal
    {
        #region Operation

        #region other

        /// <summary>
        /// 获取亮度因子，按实际亮度/100的系数返回
        /// </summary>
        internal static string GetGlobalBright(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo scanBoardRegionInfo, int addr)
        {
            string strBright = string.Empty;

            AutoResetEvent locker = new AutoResetEvent(false);

            // The 32-bit register address is split into two 16-bit words, so 0x0200049E becomes
            // high 0x0200 and low 0x049E.
            ushort wRegAddrHigh = (ushort)(addr >> 16);
            ushort wRegAddrLow = (ushort)addr;

            var readLen = 1;
            byte[] readData = null;

            PackageRequestReadData queryCmd = new PackageRequestReadData(selectedPortName, 254
                , scanBoardRegionInfo.SenderIndex, 1, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex,
                wRegAddrHigh, wRegAddrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetGlobalBright",
                readLen, null, (sender, readResult) =>
                {
                    readData = (readResult.Request as PackageRequestReadData).Data;
                    locker.Set();
                });

            // When the request cannot be sent no callback will run, so the event is set here to
            // keep WaitOne from blocking forever.
            if (!serverProxy.SendRequestReadData(queryCmd))
            {
                locker.Set();
            }

            // Blocks the calling thread with no timeout until the callback fires or the send
            // fails.
            locker.WaitOne();
            locker.Dispose();

            if (readData != null && readData.Length > 0)
            {
                // Only the first byte is used, returned as a decimal string, so 0x64 becomes
                // "100". An empty string means nothing was read.
                strBright = readData[0].ToString();
            }

            return strBright;
        }

        /// <summary>
        /// 获取Xbit开关状态
        /// </summary>
        internal static bool ReadXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            bool isOpen = false;

            var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            // Returns false when no alive receiving card is found; otherwise only that one card is
            // read.
            if (aliveScan != null)
            {
                isOpen = IsXbitEffectOpen(serverProxy, selectedPortName, aliveScan.Sender, aliveScan.Port, aliveScan.Scanner, 0);
            }
            return isOpen;
        }

        /// <summary>
        /// 批量发送扫描板数据命令
        /// </summary>
        /// <param name="proxy">通信代理</param>
        /// <param name="specifySendScannerDatas">需要发送数据的扫描板列表</param>
        internal static IPromise<List<bool>> SendAllScannerData(ILCTServerBaseProxy proxy, List<SpecifySendScannerData> specifySendScannerDatas)
        {
            Promise<List<bool>> rp = new Promise<List<bool>>();

            if ((specifySendScannerDatas == null) || (specifySendScannerDatas.Count == 0))
            {
                // Null or empty input resolves to a list holding a single false rather than an
                // empty list, so callers always see a failure entry.
                rp.Resolve(new List<bool> { false });
                return rp;
            }

            IPromise<bool>[] ipList = new IPromise<bool>[specifySendScannerDatas.Count];

            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                ipList[i] = CorrectionGlobal.SendOneScannerData(proxy, specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
            }

            Promise<bool>.All(ipList)
                .Then((rlist) =>
                {
                    rp.Resolve(rlist.ToList());
                })
                .Catch((ex) =>
                {
                    // A rejection from any send resolves the outer promise with null instead of
                    // rejecting it, so callers must check for null.
                    rp.Resolve(null);
                });

            return rp;
        }

        /// <summary>
        /// 发送扫描板数据命令
        /// </summary>
        /// <param name="proxy">通信代理</param>
        /// <param name="scannerAddr">扫描板地址</param>
        /// <param name="writeDataStruct">写入的数据</param>
        internal static IPromise<bool> SendOneScannerData(ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            Promise<bool> rp = new Promise<bool>();

            if ((scannerAddr == null) || (writeDataStruct == null))
            {
                rp.Resolve(false);
                return rp;
            }

            PackageRequestWriteData Cmd = new PackageRequestWriteData(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex,
                writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag, false, writeDataStruct.Data
                , writeDataStruct.Data.Length, null, (sender, e) =>
                {
                    rp.Resolve(IsCompleteOK(e.Request));
                });

            // If the request cannot be queued the callback never runs, so the promise is resolved
            // false here to keep it from staying pending.
            if (!proxy.SendRequestWriteData(Cmd))
            {
                rp.Resolve(false);
            }

            return rp;
        }

        /// <summary>
        /// 发送获取模组拓扑信息的读取命令
        /// </summary>
        internal static void SendGetModuleTopologyInfoReadCmd(ILCTServerBaseProxy serverProxy, string _selectedCommport)
        {
            ushort resetWord = 0x0100;

            byte[] wData = new byte[11];
            wData[0] = 0;
            wData[2] = 0xFF;
            wData[3] = 0xFF;
            wData[4] = 0xFF;
            wData[5] = 0;
            wData[6] = 0;
            wData[7] = 0x20;
            wData[8] = 0;
            // The reset word is stored low byte first, so bytes 9 and 10 become 0x00 and 0x01.
            // Byte 1 keeps its default of 0.
            wData[9] = (byte)(resetWord & 0xFF);
            wData[10] = (byte)((resetWord >> 8) & 0xFF);

            PackageRequestWriteData sendCmd = TGProtocol.ModuleOperCmd(_selectedCommport, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd", false, wData, null, null);

            // Broadcast to every sender, port and receiving card, and the send result is not
            // checked.
            serverProxy.SendRequestWriteData(sendCmd);
        }

        /// <summary>
        /// 设置配置大屏/大屏2.0校正模式
        /// </summary>
        internal static void CorrectionTransactor_SetCorrectionModeSwitch(ILCTServerBaseProxy serverProxy, string commPort, bool isOpen)
        {
            // Sender cards are switched first, then receiving cards. Both go out by broadcast and
            // neither result is checked.
            var packageRequestWriteData = TGProtocol.SetSenderConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen, false, null, null);
            serverProxy.SendRequestWriteData(packageRequestWriteData);

            packageRequestWriteData = TGProtocol.SetScanConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS
                , SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, false, null, null);
            serverProxy.SendRequestWriteData(packageRequestWriteData);

        }

        /// <summary>
        /// 校验系数集，需要保证所有系数不为空且至少有一个系数
        /// </summary>
        internal static bool CheckoutCorrectionCoefDic(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            // Returns true only when the dictionary is non-empty, every list is non-empty and
            // every coefficient has at least one entry in Coefs.
            if ((coefDic == null) || (coefDic.Count == 0))
            {
                return false;
            }

            bool bResult = true;

            for (int i = 0; i < coefDic.Count; i++)
            {
                if ((coefDic.ElementAt(i).Value == null) || (coefDic.ElementAt(i).Value.Count == 0))
                {
                    bResult = false;
                    break;
                }
                var coefList = coefDic.Values.ElementAt(i);
                if ((coefList == null) || (coefList.Count == 0))
                {
                    bResult = false;
                    break;
                }
                foreach (var coef in coefList)
                {
                    if ((coef.Coefs == null) || (coef.Coefs.Count == 0))
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 判断当前校正方式是否支持HTTP文件上传
        /// </summary>
        internal static bool GetIsSupportHttpUpload(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo) {

            if (ledInfo == null)
            {
                return false;
            }

            List<ScreenSenderAddrInfo> screenSenderAddrInfoList;
            ledInfo.GetScreenSenderAddrInfo(out screenSenderAddrInfoList);
            if ((screenSenderAddrInfoList == null) || (screenSenderAddrInfoList.Count == 0))
            {
                SystemLogCtrl.Info("屏体列表为空,screenSenderAddrInfoList is null");
                return false;
            }

            // Only the first sender of the screen is queried, and its answer is taken for the
            // whole screen.
            var replay = CommonReceiveCommand_SenderNew(serverProxy, selectedPortName, screenSenderAddrInfoList[0].SenderIndex
                                               , 0x132F0000, "GetIsSupportHttpUpload", 1);

            if ((replay == null) || (replay.Length != 1))
            {
                SystemLogCtrl.Error("标记位获取失败");
                // HttpType is static state shared by all callers, and a failed read resets it to
                // Unknown.
                HttpType = CorrectionHttpType.Unknown;
                return false;
            }

            SystemLogCtrl.Info(string.Format("标记位-{0}",replay[0]));
            return InitHttpType(replay[0]);
        }

        private static bool InitHttpType(byte data) {

            bool result = false;

            // Only 0xB9, 0xBA and 0xBB are recognised. Any other byte sets Unknown and returns
            // false.
            switch (data)
            {
                case 0xB9:
                    HttpType = CorrectionHttpType.H;
                    result = true;
                    break;
                case 0xBA:
                    HttpType = CorrectionHttpType.Tu;
                    result = true;
                    break;
                case 0xBB:
                    HttpType = CorrectionHttpType.TwoInOne;
                    result = true;
                    break;
                default:
                    HttpType = CorrectionHttpType.Unknown;
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 获取一个端口Key
        /// </summary>
        internal static string GetKey(string commPort,byte senderIndex,byte portIndex, ushort connectIndex)
        {
            // For example, "COM3", 0, 1, 2 gives "COM3-0-1-2". A null commPort throws, since
            // ToString is called on it.
            return string.Format("{0}-{1}-{2}-{3}", commPort.ToString(), senderIndex.ToString(), portIndex.ToString(), connectIndex.ToString());
        }

        /// <summary>
        /// 获取一个模组Key
        /// </summary>
        internal static string GetModuleKey(string commPort, byte senderIndex, byte portIndex, ushort connectIndex, string moduleId)
        {
            return string.Format("{0}-{1}-{2}-{3}-{4}", commPort.ToString(), senderIndex.ToString(), portIndex.ToString(), connectIndex.ToString(), moduleId);
        }

        /// <summary>
        /// 从文件获取PAA头部
        /// </summary>
        internal static T GetAreaFileHeaderFromFile<T>(FileStream fs, int areaHeaderLen)
        {
            byte[] buf = new byte[areaHeaderLen];
            // Always rewinds to the start, so the header is read whatever the current stream
            // position was.
            fs.Seek(0, SeekOrigin.Begin);
            fs.Read(buf, 0, areaHeaderLen);

            return Nova.Lct.Framework.Common.CommonHelper.BytesToStruct<T>(buf);
        }

        /// <summary>
        /// 获取PixelArea
        /// </summary>
        internal static void GetPixelArea(FileStream fs, out PixelArea2 pixelArea)
        {
            pixelArea = default(PixelArea2);

            // Reads 16 bytes from the current position as four little-endian 32-bit values: begin
            // column, begin row, end column, end row. Bytes 0x10 0x02 0x00 0x00 give 0x0210 = 528.
            int[] strInt = new int[4];
            strInt[0] = fs.ReadByte();
            strInt[1] = fs.ReadByte();
            strInt[2] = fs.ReadByte();
            strInt[3] = fs.ReadByte();
            long begPixelCol = strInt[3] << 24;
            begPixelCol += strInt[2] << 16;
            begPixelCol += strInt[1] << 8;
            begPixelCol += strInt[0];

            strInt[0] = fs.ReadByte();
            strInt[1] = fs.ReadByte();
            strInt[2] = fs.ReadByte();
            strInt[3] = fs.ReadByte();
            long begPixelRow = strInt[3] << 24;
            begPixelRow += strInt[2] << 16;
            begPixelRow += strInt[1] << 8;
            begPixelRow += strInt[0];

            strInt[0] = fs.ReadByte();
            strInt[1] = fs.ReadByte();
            strInt[2] = fs.ReadByte();
            strInt[3] = fs.ReadByte();
            long endPixelCol = strInt[3] << 24;
            endPixelCol += strInt[2] << 16;
            endPixelCol += strInt[1] << 8;
            endPixelCol += strInt[0];

            strInt[0] = fs.ReadByte();
            strInt[1] = fs.ReadByte();
            strInt[2] = fs.ReadByte();
            strInt[3] = fs.ReadByte();
            long endPixelRow = strInt[3] << 24;
            endPixelRow += strInt[2] << 16;
            endPixelRow += strInt[1] << 8;
            endPixelRow += strInt[0];

            pixelArea.BegPixelCol = (int)begPixelCol;
            pixelArea.BegPixelRow = (int)begPixelRow;
            pixelArea.EndPixelCol = (int)endPixelCol;
            pixelArea.EndPixelRow = (int)endPixelRow;
        }

        /// <summary>
        /// 获取扫描板信息
        /// </summary>
        internal static string GetScanBoardInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardPosition scanBoardPosition)
        {
            var wRData = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
    0, "GetModuleID", 2);
            // Each of the three reads must return exactly the requested length, otherwise an empty
            // string is returned.
            if (wRData == null || wRData.Length != 2) return string.Empty;

            // The module ID is little-endian, so bytes 0x34, 0x12 give 0x1234.
            int moduleID = ((wRData[1] << 8) | wRData[0]);

            wRData = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
         0x08000000, "GetScanBoardProgramVer", 256);
            if (wRData == null || wRData.Length != 256) return string.Empty;

            var wNVData = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
         0x02000509, "GetScanBoardHardwareID", 1);
            if (wNVData == null || wNVData.Length != 1) return string.Empty;

            var nvScanHardwareID = Nova.Lct.Framework.Common.CommonHelper.GetNVScanHardwareID(wNVData[0]);
            //读取软件版本号
            byte[] wScanSoftVer = new byte[sizeof(int)];
            // Bytes 4 to 7 of the 256-byte block hold the software version, and bytes 8 to 129
            // hold the board name padded with NUL characters.
            Array.Copy(wRData, 4, wScanSoftVer, 0, sizeof(int));
            string stWsftVer = GetVerInfo(BytesToInt(wScanSoftVer));

            string stBoardName = Encoding.UTF8.GetString(wRData, 8, 122).Trim('\0');
            return (GetScanBoardNameByModuleID(moduleID, stBoardName, nvScanHardwareID) + "/" + stWsftVer);
        }

        /// <summary>
        /// 从bytes到转换int
        /// </summary>
        private static int BytesToInt(byte[] bytesData)
        {
            int value = 0;
            for (int i = 0; i < sizeof(int); i++)
            {
                // Little-endian over the first four bytes, so the array must hold at least four. {
                // 0x01, 0x02, 0x03, 0x04 } gives 0x04030201.
                value += bytesData[i] << (8 * i);
            }
            return value;
        }

        /// <summary>
        /// 获取版本信息
        /// </summary>
        private static string GetVerInfo(int ver)
        {
            string strVer = "";
            byte[] straZiJie = new byte[sizeof(int)];
            int i = 0;

            for (int j = 0; j < sizeof(int); j++)
            {
                straZiJie[j] = (byte)(ver >> i);
                i += 8;
                if (straZiJie[j] > 15)
                {
                    strVer += straZiJie[j].ToString("X2") + ".";
                }
                else
                {
                    strVer += straZiJie[j].ToString("X1") + ".";
                }
            }
            if (strVer.Length > 0)
                strVer = strVer.Remove(strVer.Length - 1);
            return strVer;
        }


        private static string GetScanBoardNameByModuleID(int moduleID, string strRemark, int scanHardwareID)
        {
            List<ScanBoardConfig.ScanBordInfo> TemplistScanInfo;
            // The XML file is read on every call. If it yields no entries, the name is taken from
            // the remark text.
            ScanBoardConfig.ConfiginfoFile.ReadScanBordInfoFromFile(ScanBoardConfig.ConfiginfoFile.ProgramDataPath + "ScanBordInfo.xml", out TemplistScanInfo);
            if (TemplistScanInfo == null || TemplistScanInfo.Count == 0)
            {
                return GetScanBoardNameFromRemakInfo(strRemark);
            }

            foreach (ScanBoardConfig.ScanBordInfo info in TemplistScanInfo)
            {
                if (info.ModuleID == moduleID)
                {
                    // For these module IDs the hardware ID must also match, and a mismatch keeps
                    // the search going. Other IDs take the first entry with that module ID.
                    if (Nova.Lct.Framework.Common.CommonHelper.NVScanBordMouleID(moduleID))
                    {
                        if (info.HardWareID == scanHardwareID)
                        {
                            return info.ScanBordName;
                        }
                    }
                    else
                    {
                        return info.ScanBordName;
                    }
                }
            }
            return GetScanBoardNameFromRemakInfo(strRemark);
        }

        /// <summary>
        /// 从扫描板说明信息获取扫描板名称
        /// </summary>
        private static string GetScanBoardNameFromRemakInfo(string remark)
        {
            string strName = "";
            if (string.IsNullOrEmpty(remark))
            {
                return "";
            }

            // Takes the text between the first space and the first underscore, so "ABC DEF_1"
            // gives "DEF". With no space the text starts at index 0, so "DEF_1" also gives "DEF".
            // If the underscore is missing or not at least two places after the space, the result
            // is empty.
            int firstIndex = remark.IndexOf(" ");
            int lastIndex = remark.IndexOf("_");

            if (lastIndex > (firstIndex + 1))
            {
                strName = remark.Substring(firstIndex + 1, lastIndex - firstIndex - 1);
            }

            return strName;
        }

        /// <summary>
        /// 应用低灰系数
        /// </summary>
        public static void SenderLowApplication(ILCTServerBaseProxy serverProxy, string commPort, List<ScreenPortAddrInfo> screenPortInfos)
        {
            List<byte> senderList = new List<byte>();

            // Each sender is written once, even when several entries share its index.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (senderList.Contains(screenPortInfos[i].SenderIndex) == true)
                {
                    continue;
                }
                CommonSendCommand(serverProxy, commPort, screenPortInfos[i].SenderIndex, 255,
                    0xFFFF, 0x010000A4,
                    "BrightMode", new byte[] { 1 });

                senderList.Add(screenPortInfos[i].SenderIndex);
            }

            #region 获取DataManager层公用的得到link扫描板的方法

            // Looks up the first linked receiving card to poll. If none is found, the first
            // entry's sender and port with card 0 are used, which needs screenPortInfos to be
            // non-empty.
            global::LCT.DataManager.CommonDataManager.HardWareFirstLink hardWareFirstLink = new global::LCT.DataManager.CommonDataManager.HardWareFirstLink();
             ScanBoardPositionNew firstLink = default(ScanBoardPositionNew);
            var GetFirstLinkScanBdPos = hardWareFirstLink.GetFirstLinkScanBdPosNew(serverProxy, commPort, senderList, ref firstLink);
           
            if (GetFirstLinkScanBdPos == false)
            {
                firstLink = new ScanBoardPositionNew { SelectedPortName = commPort, SenderIndex = screenPortInfos[0].SenderIndex, PortIndex = screenPortInfos[0].PortIndex, ScanBdIndex = 0 };
                SystemLogCtrl.Error("CorrectionGlobal >> SenderLowApplication >> 应用低灰校正系数时，获取有效link失败，使用默认接收卡位置！");

            }
            #endregion
            // A failed poll is only logged, and the low-grey switch is still written below.
            if (global::LCT.DataManager.CommonDataManager.HardwarePoll.CheckScannerIsFree(serverProxy, firstLink, 60000, 500, 120) == false)
            {
                string com = string.Format("{0}-{1}-{2}-{3}", firstLink.SelectedPortName, firstLink.SenderIndex, firstLink.PortIndex, firstLink.ScanBdIndex);
                SystemLogCtrl.Error("CorrectionGlobal >> SenderLowApplication >> 应用低灰校正系数时，固化轮训失败！" + com);

            }
            Thread.Sleep(100);

            // The list is emptied so the second pass again writes each sender exactly once.
            senderList.Clear();
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                if (senderList.Contains(screenPortInfos[i].SenderIndex) == true)
                {
                    continue;
                }
                CommonSendCommand(serverProxy, commPort, screenPortInfos[i].SenderIndex, 255,
                                                    0xFFFF, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.LowlumCorrectionOnAddr,
                                                    "LowBrightSwitch", new byte[] { 0 });

                senderList.Add(screenPortInfos[i].SenderIndex);
            }

            senderList.Clear();
        }

        /// <summary>
        /// 设置发送卡校正加速
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardData.cs holds fuller
        internal static void SenderSpeedUpInstruct(ILCTServerBaseProxy serverProxy, string commPort, List<ScreenPortAddrInfo> screenPortInfos, bool onOff)
        {
            // Skipped only when second-generation speed-up is supported and the first generation
            // is not. Every other combination sets the flag on each sender once.
            if (!IsSupportSender(SenderFunctionList.CorrectionSpeedUpSecond) || IsSupportSender(SenderFunctionList.CorrectionSpeedUp))
            {
                List<byte> senderList = new List<byte>();
                for (int i = 0; i < screenPortInfos.Count; i++)
                {
                    if (senderList.Contains(screenPortInfos[i].SenderIndex) == true)
                    {
                        continue;
                    }
                    SetSenderFlagEnableAccelerate(serverProxy, commPort, screenPortInfos[i].SenderIndex, onOff);
                    senderList.Add(screenPortInfos[i].SenderIndex);
                }
                senderList.Clear();
            }else{
                SystemLogCtrl.Info("开启发送卡校正加速失败：二代加速【"+ IsSupportSender(SenderFunctionList.CorrectionSpeedUpSecond)+ "】是否支持加速【"+ IsSupportSender(SenderFunctionList.CorrectionSpeedUp)+"】");
            }
        }
#endif

        /// <summary>
        /// 读取低灰分段状态
        /// </summary>
        internal static byte ReadCorrectionStateByteLow(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            // Returns 0 when no alive card is found, the reply is not one byte, or an exception is
            // thrown. This cannot be told apart from a real register value of 0.
            byte wData = 0;

            try
            {
                var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (aliveScan != null)
                {
                    var wRData = CommonReceiveCommand(serverProxy, selectedPortName, aliveScan.Sender, aliveScan.Port, aliveScan.Scanner,
                        0x0200049E, "ReadCorrectionStateByteLow", 1);

                    if ((wRData != null) && (wRData.Length == 1))
                    {
                        wData = wRData[0];
                    }
                }
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(err.Message);
            }

            return wData;
        }

        /// <summary>
        /// 读取多批文件开关
        /// </summary>
        internal static bool ReadMultiBatchSwitch(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            try
            {
                var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (aliveScan == null)
                {
                    return false;
                }

                var wRData = CommonReceiveCommand(serverProxy, selectedPortName, aliveScan.Sender, aliveScan.Port, aliveScan.Scanner,
                        0x020004F5, "ReadMultiBatchSwitch", 1);

                if ((wRData != null) && (wRData.Length == 1))
                {
                    // The switch counts as on only for 85 (0x55), the same value
                    // WriteMultiBatchSwitchForCurrentScreen writes. Any other value reads as off.
                    return wRData[0] == 85;
                }
            }
            catch (Exception err)
            {
                SystemLogCtrl.Error(err.Message);
            }
            return false;
        }


        /// <summary>
        /// 针对全屏设置多批开关，只发给当前显示屏
        /// </summary>
        internal static bool WriteMultiBatchSwitchForCurrentScreen(ILCTServerBaseProxy serverProxy, ScreenOperationMode screenOperationMode, List<ILEDDisplayInfo> ledDisplayInfoList, List<PhysicalDisplayInfo> phyDisplayInfoList, int curScreenIndex, string selectedPortName, bool isOn)
        {
            Dictionary<string, List<ScreenPortAddrInfo>> portToScanInfo;
            if (GetSendCurrentSceenPartAddrInfo(screenOperationMode, ledDisplayInfoList, phyDisplayInfoList, curScreenIndex, 
                                                selectedPortName, out portToScanInfo) == false)
            {
                return false;
            }

            if ((portToScanInfo == null) || (portToScanInfo.Count == 0))
            {
                return false;
            }

            byte[] data = new byte[]{isOn ? (byte)85 : (byte)0};
            for (int i = 0; i < portToScanInfo.Count; i++)
            {
                string commPort = portToScanInfo.ElementAt(i).Key;
                List<ScreenPortAddrInfo> screenPortAddrInfos = portToScanInfo.ElementAt(i).Value;
                // A port with a null list is skipped rather than failing the whole call.
                if (screenPortAddrInfos == null)
                {
                    continue;
                }

                for (int j = 0; j < screenPortAddrInfos.Count; j++)
                {
                    var firstLink = new ScanBoardPositionNew { SelectedPortName = commPort, SenderIndex = screenPortAddrInfos[j].SenderIndex, PortIndex = screenPortAddrInfos[j].PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS };
                    // Broadcast to all receiving cards on the sender port. The first failure
                    // returns false at once, and writes already made stay applied.
                    if (global::LCT.DataManager.TGDataManager.MarsDataSend.SendCommandByScanner(serverProxy, firstLink, 0x020004F5u, "SetMultiBatchSwitch", data) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// 开启校正加速进入模式
        /// </summary>
        internal static void SenderSpeedUpFlag(ILCTServerBaseProxy serverProxy, string commPort, List<ScreenPortAddrInfo> screenPortInfos, bool onOff)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return;
            }

            // Entries are not deduplicated, so the same sender and port can be flagged more than
            // once. A 50 ms pause follows before sender speed-up is set.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                SetSoftwareAccelerateFlag(serverProxy, commPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }

            System.Threading.Thread.Sleep(50);

            SenderSpeedUpInstruct(serverProxy, commPort, screenPortInfos, onOff);
        }

        /// <summary>
        /// 获取扫描板低灰校正等亮度模式
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.Settings.cs holds fuller
        internal static int GetBrightModel(ILCTServerBaseProxy serverProxy,  ScanBoardPosition scanBoardPosition, string selectedPortName)
        {
            byte[] data = GetBrightModel(serverProxy, selectedPortName, scanBoardPosition, true, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.LowCorrectionModeAddr, 1);

            if (data == null || data.Length == 0)
            {
                return 0;
            }
            // The mode sits in the upper nibble, so a register value of 0x9A yields 9. A missing
            // reply yields 0, which is not among the values GetBrightRegValue produces.
            return data[0] >> 4;
        }

        /// <summary>
        /// 获取扫描板低灰校正亮度模式
        /// </summary>
        internal static byte[] GetBrightModel(ILCTServerBaseProxy serverProxy, string commPort,ScanBoardPosition scanBoardPosition,bool isLast,int addr, int replayDataLen)
        {
            return CommonReceiveCommand(serverProxy, commPort, (byte)scanBoardPosition.SenderIndex,
                (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
                addr, "GetBrightModel", replayDataLen);
        }


        internal static bool GetGammaValue(ILCTServerBaseProxy serverProxy,  ScanBoardPosition scanBoardPosition, string selectedPortName, int brightMode,out int gammaValue)
        {
            var wRData = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex,
                                               0x02000000, "GetRegValue", 48);

            gammaValue = 0;
            if (wRData == null || wRData.Length == 0)
            {
                return false;
            }
            // Byte 40 is shifted right once before it becomes the high byte, so its lowest bit is
            // dropped. For example, byte 40 = 0x05 and byte 39 = 0x20 give (0x02 << 8) + 0x20 =
            // 544.
            int bright = (wRData[40] >> 1 << 8) + wRData[39];
            int brightBit = wRData[37];
            // The raw value is scaled by 2^(16 - brightBit) and by the low-grey mode. With bright
            // 544, brightBit 12 and brightMode 2, the result is 544 * 16 * 2 = 17408.
            gammaValue = (int)(bright * Math.Pow(2, 16 - brightBit) * brightMode);

            return true;
        }

        /// <summary>
        /// 根据低灰模式读取扫描板亮度寄存器
        /// </summary>
        internal static byte GetBrightRegValue(ILCTServerBaseProxy serverProxy, ScanBoardPosition scanBoardPosition, string selectedPortName, int brightMode)
        {
            byte[] resultBuffer = GetBrightModel(serverProxy, selectedPortName, scanBoardPosition, true,
                (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.LowCorrectionModeAddr, 1);
            resultBuffer[0] &= 0x0F;

            byte brightValue;
            // Modes 1, 2, 4 and 8 map to nibble values 8 to 11, and any other mode falls back to
            // 1. GetBrightModel reads this nibble back with data[0] >> 4.
            switch (brightMode)
            {
                case 1:
                    brightValue = 8;
                    break;
                case 2:
                    brightValue = 9;
                    break;
                case 4:
                    brightValue = 10;
                    break;
                case 8:
                    brightValue = 11;
                    break;
                default:
                    brightValue = 1;
                    break;
            }

            // Only the upper nibble is replaced, and the lower nibble read from the card is kept.
            // A current value of 0x93 with brightMode 4 returns 0xA3. The value is only returned
            // here, not written.
            resultBuffer[0] |= (byte)(brightValue << 4);
            return (resultBuffer[0]);
        }
#endif

        /// <summary>
        /// 下载低灰校正等亮度模式
        /// </summary>
        internal static bool SetBrightMode(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
            byte portIndex, ushort scanBdIndex, bool isLast, byte[] data)
        {
            // When isLast is true the tag gets the "_Complete" suffix. The three colour writes
            // below follow the same rule.
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.LowCorrectionModeAddr,
                        isLast == false ? "BrightMode" : "BrightMode_Complete", data);
        }

        /// <summary>
        /// 下载红色寄存器
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.Settings.cs holds fuller
        internal static bool SetRedGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            ushort scanBdIndex, bool isLast, byte[] data)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_GrayScaleRedAddr, isLast == false ? "RedGamma" : "RedGamma_Complete", data);
        }
        /// <summary>
        /// 下载绿色寄存器
        /// </summary>
        internal static bool SetGreenGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            ushort scanBdIndex, bool isLast, byte[] data)
        {

            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_GrayScaleGreenAddr, isLast == false ? "GreenGamma" : "GreenGamma_Complete", data);
        }
        /// <summary>
        /// 下载蓝色寄存器
        /// </summary>
        internal static bool SetBlueGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            ushort scanBdIndex, bool isLast, byte[] data)
        {
            return CommonSendCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex,
                (int)Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_GrayScaleBlueAddr, isLast == false ? "BlueGamma" : "BlueGamma_Complete", data);
        }
#endif

        #endregion        
        #endregion
    }
}
