using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nova.Database;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using System.Threading;
using SyveTra.GigabitSystem.Log;
using System.IO;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using System.Runtime.InteropServices;
using RSG;
using SyveTra.GigabitSystem.Assistant;
using ScanBoardConfig;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 软硬件校正公共方法类
    /// </summary>
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 设置屏开黑或者关黑
        /// </summary>
        /// <param name="singleCoefUpload"></param>
        /// <param name="bKill"></param>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.XbitSwitch.cs holds fuller
        internal static bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload, bool bKill)
        {
            // 255 turns the blackout on and 0 turns it off.
            int onOff = bKill ? 255 : 0;

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortAddrInfoDic = new Dictionary<string, List<ScreenPortAddrInfo>>();
            // In Single mode every port of the one display goes to the upload's own comm port. In
            // Combined mode ports are grouped per comm-port key of the physical display.
            if (ScreenOperationMode == CorrectionProtocol.ScreenOperationMode.Single)
            {
                if (LEDDisplayInfo_Single != null)
                {
                    List<ScreenPortAddrInfo> ledPortInfo;
                    LEDDisplayInfo_Single.GetScreenPortAddrInfo(out ledPortInfo);
                    screenPortAddrInfoDic.Add(singleCoefUpload.CommPort, ledPortInfo);
                }
            }
            else if (ScreenOperationMode == CorrectionProtocol.ScreenOperationMode.Comb)
            {
                if (PhysicalDisplayInfo_Comb != null)
                {
                    foreach (var item in PhysicalDisplayInfo_Comb.LedInfoDic)
                    {
                        List<ScreenPortAddrInfo> ledPortInfo1 = new List<ScreenPortAddrInfo>();
                        foreach (ILEDDisplayInfo ledInfo in item.Value)
                        {
                            List<ScreenPortAddrInfo> ledPortInfo;
                            ledInfo.GetScreenPortAddrInfo(out ledPortInfo);
                            ledPortInfo1.AddRange(ledPortInfo);
                        }
                        // Several logical displays on the same comm port can share sender/port
                        // pairs. Distinct avoids sending the blackout command twice to the same
                        // port.
                        screenPortAddrInfoDic.Add(item.Key, ledPortInfo1.Distinct().ToList());
                    }
                }
            }
            if (screenPortAddrInfoDic != null && screenPortAddrInfoDic.Count > 0)
            {
                foreach (var item in screenPortAddrInfoDic)
                {
                    string selectedPortName = item.Key;
                    if (item.Value == null)
                    {
                        SystemLogCtrl.Info("item.Value  is NULL");
                        continue;
                    }
                    foreach (ScreenPortAddrInfo p in item.Value)
                    {
                        PackageRequestWriteData req = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetKillMode(
                                                                                            selectedPortName,
                                                                                            p.SenderIndex,
                                                                                            p.PortIndex,
                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                            "SetKillMode", false, onOff);
                        // Tags the request as a correction-area command for the protocol layer.
                        req.Reserved2 = (byte)Procotol.TGProtocol.ECorrectFunctionTag.LctArea;

                        singleCoefUpload.ServerProxy.SendRequestWriteData(req);
                    }
                }
            }
            // Returns true whether or not anything was sent, and whether or not any send
            // succeeded.
            return true;
        }
#endif

        /// <summary>
        /// 获取某个屏体下所有的扫描板
        /// 如果是常规屏，则获取所有扫描板位置 
        /// 如果是弯曲，分割，叠加屏，则获取所有的逻辑屏的对应的扫描板数量
        /// </summary>
        /// <returns></returns>
        internal static bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                // 没有找到逻辑屏不应该停止, 可能是由于配置软件没有创建逻辑屏
                return false;
            }
            else
            {
                ScanBoardRegionInfo scanBoardInfo = null;
                // The scan board list is walked as a cursor. An index of -1 marks the end, so an
                // empty display yields an empty list but still returns true.
                int index = screenInfo.GetFirstScanBoardInList(out scanBoardInfo);
                while (index != -1)
                {
                    scanLis.Add(scanBoardInfo);
                    index = screenInfo.GetNextScanBoardInList(index, out scanBoardInfo);
                }
                return true;
            }
        }

        /// <summary>
        /// 获取读取扫描板调理信息的长度
        /// </summary>
        /// <param name="scanBp"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.XbitSwitch.cs holds fuller
        internal static int GetReadScanBdInfoLength(ScanBoardProperty scanBp)
        {
            int readScanBdInfoLen = 256;
            if (scanBp != null && scanBp.FlashPTopology != null && scanBp.FlashPTopology.FlashPubTopology != null)
            {
                readScanBdInfoLen = scanBp.FlashPTopology.FlashPubTopology.FlashCols * scanBp.FlashPTopology.FlashPubTopology.FlashRows;
                // Example: 2 flash columns by 3 flash rows gives 6 * 256 = 1536 bytes to read.
                // With no topology available, the default of 256 covers a single chip.
                readScanBdInfoLen *= 256;    // 每个片子信息要求固定为256字节
            }
            return readScanBdInfoLen;
        }
#endif


        /// <summary>
        /// 读取扫描板属性和调理信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="tempScanBoardInfo"></param>
        /// <returns></returns>
        internal static ScanBoardProperty ReadOneScanBoardData(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo tempScanBoardInfo)
        {
            ScanBoardProperty retScanBdProp = null;

            try
            {
                ScanBoardPosition position = new ScanBoardPosition();
                position.SenderIndex = tempScanBoardInfo.SenderIndex;
                position.ScanBdIndex = tempScanBoardInfo.ConnectIndex;
                position.PortIndex = tempScanBoardInfo.PortIndex;
                HWConfigAccessor.ScannerPropertyReader ScannerProp = new HWConfigAccessor.ScannerPropertyReader(serverProxy, selectedPortName);

                // The read is asynchronous. The event turns it into a blocking call, so this must
                // not run on a thread the callback itself needs.
                AutoResetEvent locker = new AutoResetEvent(false);

                ScannerProp.ReadScanBdInfo(position, (info) =>
                {
                    if (info.ScanBdProperty != null)
                    {
                        // The property is cloned so the returned object is not shared with the
                        // reader's callback data.
                        retScanBdProp = (ScanBoardProperty)info.ScanBdProperty.Clone();
                    }
                    locker.Set();
                });

                // WaitOne has no timeout. It returns only once the reader invokes the callback.
                locker.WaitOne();
                return retScanBdProp;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 读取扫描板模组拓扑信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="scanBp"></param>
        /// <returns></returns>
        internal static List<ModuleTopologyInfo> ReadOneScanBoardModuleTopologyInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex, ScanBoardProperty scanBp)
        {
            int readIndex;

            byte[] readRquest_data = null;

            int readScanBdInfoLen = GetReadScanBdInfoLength(scanBp);
            // A zero length means the topology reports zero flash columns or rows, so there is
            // nothing to read.
            if (readScanBdInfoLen == 0)
            {
                return null;
            }

            AutoResetEvent locker = new AutoResetEvent(false);
            PackageRequestReadData retPkgReq = TGProtocol.TGProtocolParser.ReadModuleConfigInfo(
                                    selectedPortName,
                                    senderIndex,
                                    portIndex,
                                    connectIndex,
                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, readScanBdInfoLen,
                                    "ReadModuleConfigInfo", null, (object sender, CompletePackageRequestEventArgs readResult) =>
                                    {
                                        // The reply is accepted only when its length matches what
                                        // the scan board property in UserToken implies. Otherwise
                                        // readRquest_data stays null and an empty list is
                                        // returned.
                                        if (GetReadScanBdInfoLength((ScanBoardProperty)readResult.Request.UserToken) == (readResult.Request as PackageRequestReadData).DataLength)
                                        {
                                            readRquest_data = (readResult.Request as PackageRequestReadData).Data;
                                        }
                                        locker.Set();
                                    });
            // The callback reads UserToken to recompute the expected length. It must therefore be
            // set before the request is sent.
            retPkgReq.UserToken = scanBp;
            // If the send is refused, no callback will ever fire. Releasing the event here keeps
            // WaitOne from blocking forever.
            if (!serverProxy.SendRequestReadData(retPkgReq))
            {
                locker.Set();
            }
            locker.WaitOne();

            List<ModuleTopologyInfo> retInfo = new List<ModuleTopologyInfo>();
            readIndex = 0;
            if (readRquest_data != null && scanBp != null && scanBp.FlashPTopology != null && scanBp.FlashPTopology.FlashTopologyAndMeaasges != null)
            {

                // Each entry in the flash topology list consumes one fixed 256-byte block of the
                // read buffer, in list order. The buffer length was checked against FlashCols *
                // FlashRows * 256, so this assumes the topology list has no more entries than that
                // product.
                for (int i = 0; i < scanBp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    ModuleTopologyInfo rs = new ModuleTopologyInfo();
                    rs.width = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelColsOfThisFlash;

                    rs.height = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelRowsOfThisFlash;

                    rs.x = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartXOfThisFlash;

                    rs.y = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartYOfThisFlash;
                    byte[] Resv_Data = new byte[256];
                    Array.Copy(readRquest_data, readIndex, Resv_Data, 0, Resv_Data.Length);
                    // Only the first 240 bytes of each 256-byte block hold the module name; the
                    // remaining 16 bytes are not parsed here.
                    byte[] moduleName = new byte[240];
                    Array.Copy(Resv_Data, moduleName, moduleName.Length);//模组名称信息，用于彩校模组命名
                    // Invalid UTF-8 bytes decode to U+FFFD, and unused bytes are zero. Both are
                    // trimmed from the ends only, so they stay in place inside the name.
                    rs.id = Encoding.UTF8.GetString(moduleName).Trim(new char[] { '\uFFFD' }).Trim(new char[] { '\0' });
                    retInfo.Add(rs);
                    readIndex += 256;
                }
            }
            return retInfo;
        }

        internal static string GetGlobalBright(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay, Int32 addr)
        {
            string bright = string.Empty;
            var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (aliveScan != null)
            {
                var locker = new AutoResetEvent(false);

                // Splits the 32-bit register address into 16-bit halves. For example, 0x0200049E
                // gives high 0x0200 and low 0x049E.
                ushort highAddr = (ushort)(addr >> 16);
                ushort lowAddr = (ushort)(addr & 0xFFFF);

                byte[] readRquest_data = null;
                PackageRequestReadData retPkgReq = new PackageRequestReadData(selectedPortName, 254, aliveScan.Sender, 1, aliveScan.Port, aliveScan.Scanner, highAddr, lowAddr, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetGlobalBright", 1, null, (object sender, CompletePackageRequestEventArgs readResult) =>
                {
                    readRquest_data = (readResult.Request as PackageRequestReadData).Data;
                    locker.Set();
                });

                // A refused send gets no callback, so the event is released here to avoid a
                // permanent wait.
                if (!serverProxy.SendRequestReadData(retPkgReq))
                {
                    locker.Set();
                }
                locker.WaitOne();
                if (readRquest_data != null && readRquest_data.Length > 0)
                {
                    // Brightness is the single byte read, returned as decimal text. An empty
                    // string means there was no live scan board or no data.
                    bright = readRquest_data[0].ToString();
                }
            }
            return bright;
        }

        /// <summary>
        /// 读取寄存器X镜像状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.SenderModes.cs holds fuller
        internal static bool ReadXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            bool isMirrorX = false;
            var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (aliveScan != null)
            {
                // Only the first live scan board is asked. Its state stands for the whole display.
                isMirrorX = IsXbitEffectOpen(serverProxy, selectedPortName, aliveScan.Sender, aliveScan.Port, aliveScan.Scanner, 0);
            }
            return isMirrorX;
        }

        /// <summary>
        /// 同步发送一批发送寄存器数据
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="specifySendScannerDatas"></param>
        /// <returns></returns>
        internal static IPromise<List<bool>> SendAllScannerData(ILCTServerBaseProxy proxy, List<SpecifySendScannerData> specifySendScannerDatas)
        {
            var promise = new Promise<List<bool>>();
            if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0)
            {
                // Empty input resolves with a one-element list holding false, not an empty list,
                // so callers see a failure.
                promise.Resolve(new List<bool> { false });
                return promise;
            }

            IPromise<bool>[] promises = new IPromise<bool>[specifySendScannerDatas.Count];
            for (int i = 0; i < specifySendScannerDatas.Count; i++)
            {
                // Each request targets one exact scanner address rather than a broadcast, so a
                // retry cannot reach other scan boards.
                promises[i] = SendOneScannerData(proxy, specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
            }

            //所有异步任务完成
            Promise<bool>.All(promises)
                .Then((rlist) =>
                {
                    promise.Resolve(rlist.ToList());
                })
                .Catch((ex) =>
                {
                    // If any send rejects, the result resolves to null rather than rejecting.
                    // Callers must check for null.
                    promise.Resolve(null);
                });
            return promise;
        }

        /// <summary>
        /// 同步发一个定点的发送寄存器数据
        /// </summary>
        /// <remarks>
        /// <para>为了避免重试的时候重发到多个扫描板</para>
        /// </remarks>
        /// <param name="proxy"></param>
        /// <param name="scannerAddr"></param>
        /// <param name="writeDataStruct"></param>
        /// <returns></returns>
        internal static IPromise<bool> SendOneScannerData(ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
        {
            var promise = new Promise<bool>();
            if (scannerAddr == null || writeDataStruct == null)
            {
                promise.Resolve(false);
                return promise;
            }

            PackageRequestWriteData request = new PackageRequestWriteData(scannerAddr.PortName, 254, scannerAddr.SenderIndex, 1, scannerAddr.PortIndex, scannerAddr.ScanIndex,
                writeDataStruct.RegisterHighAddr, writeDataStruct.RegisterLowAddr, 0, writeDataStruct.TimeOut, writeDataStruct.Tag,
                false, writeDataStruct.Data, writeDataStruct.Data.Length, null, (sender, e) =>
                {
                    // Resolves once, when the write completes, with the completion status of the
                    // request.
                    promise.Resolve(IsCompleteOK(e.Request));
                });

            //执行异步写数据动作
            if (!proxy.SendRequestWriteData(request))
            {
                // A refused send gets no callback, so the promise is resolved with false here.
                promise.Resolve(false);
            }
            return promise;
        }

        /// <summary>
        /// 发送全局模组数据读取指令
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="_selectedCommport"></param>
        /// <returns></returns>
        internal static void SendGetModuleTopologyInfoReadCmd(ILCTServerBaseProxy serverProxy, string _selectedCommport)
        {
            ushort len = 256;
            // An 11-byte operation descriptor. The last two bytes hold the read length in
            // little-endian order; 256 gives 0x00, 0x01.
            byte[] direction = new byte[11] {  
                0x00, 
                0x00, 
                0xFF, 
                0xFF, 
                0xFF, 
                0x00, 
                0x00, 
                0x20,  //0x20 扫描板에서 읽기 moduleconfiginfo
                0x00, 
                (byte)len,
                (byte)(len >> 8),
            }; 
            // Broadcast to all senders, ports and scan boards. Replies are not awaited here.
            PackageRequestWriteData data = TGProtocol.TGProtocolParser.ModuleOperCmd(_selectedCommport, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "ModuleOperCmd", false, direction);  // 模组操作指令
            serverProxy.SendRequestWriteData(data);
        }

        /// <summary>
        /// 设置校正模式开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="isOpen"></param>
        internal static void CorrectionTransactor_SetCorrectionModeSwitch(ILCTServerBaseProxy serverProxy, string commPort, bool isOpen)
        {
            PackageRequestWriteData req;

            // 发送设置校正模式开关命令
            req = TGProtocol.TGProtocolParser.SetSenderConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS, 
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForSender", isOpen, false);
            serverProxy.SendRequestWriteData(req);

            req = TGProtocol.TGProtocolParser.SetScanConrectionMode(commPort, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, 
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderCorrectionModeForScaner", isOpen, true);
            serverProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// 检查校正系数字典
        /// </summary>
        /// <param name="coefDic"></param>
        /// <returns></returns>
        internal static bool CheckoutCorrectionCoefDic(Dictionary<byte, List<BaseCoef>> coefDic)
        {
            if (coefDic == null || coefDic.Count == 0)
                return false;

            bool res = true;
            for (int i = 0; i < coefDic.Count; i++)
            {
                // Any empty or null coefficient set, or any coefficient with no values, fails the
                // whole dictionary.
                if (coefDic.ElementAt(i).Value == null || coefDic.ElementAt(i).Value.Count == 0)
                {
                    res = false;
                    break;
                }
                List<BaseCoef> baseCoefLis;
                baseCoefLis = coefDic.Values.ElementAt(i);
                if (baseCoefLis == null || baseCoefLis.Count == 0)
                {
                    res = false;
                    break;
                }
                foreach (var baseCoef in baseCoefLis)
                {
                    if (baseCoef.Coefs == null || baseCoef.Coefs.Count == 0)
                    {
                        res = false;
                        // This break leaves only the inner loop. The outer loop still continues,
                        // but res is already false.
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 控制卡是否支持Http上传模式
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledInfo"></param>
        /// <returns></returns>
        internal static bool GetIsSupportHttpUpload(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            if (ledInfo == null)
            {
                return false;
            }

            List<ScreenSenderAddrInfo> screenSenderIndexs;
            ledInfo.GetScreenSenderAddrInfo(out screenSenderIndexs);
            if (screenSenderIndexs == null || screenSenderIndexs.Count == 0)
            {
                return false;
            }

            // Only the first sender of the display is queried. One byte equal to 0xb9 means HTTP
            // upload is supported; any other reply means it is not.
            byte[] allBytes = CommonReceiveCommand_SenderNew(serverProxy, selectedPortName, screenSenderIndexs[0].SenderIndex, 0x132F0000, "GetIsSupportHttpUpload", 1);
            if (allBytes == null || allBytes.Length != 1)
            {
                return false;
            }
            if (allBytes[0] == 0xb9)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取一个键值
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <returns></returns>
        internal static string GetKey(string commPort, byte senderIndex, byte portIndex, UInt16 connectIndex)
        {
            // Example: port "COM3", sender 0, port 1, connect 5 gives "COM3-0-1-5".
            string key = string.Format("{0}-{1}-{2}-{3}", commPort.ToString(), senderIndex.ToString(), portIndex.ToString(), connectIndex.ToString());
            return key;
        }

        /// <summary>
        /// 读取区域校正文件头
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fs"></param>
        /// <param name="areaHeaderLen"></param>
        /// <returns></returns>
        internal static T GetAreaFileHeaderFromFile<T>(FileStream fs, int areaHeaderLen)
        {
            byte[] header = new byte[areaHeaderLen];
            // The header is always read from the start of the file, whatever the current position.
            fs.Seek(0, SeekOrigin.Begin);
            fs.Read(header, 0, areaHeaderLen);

            // areaHeaderLen is expected to match the size of T.
            return CommonHelper.BytesToStruct<T>(header);
        }

        /// <summary>
        /// 获取校正区域
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="pixelArea"></param>
        internal static void GetPixelArea(FileStream fs, out CorrectionProtocol.PixelArea2 pixelArea)
        {
            pixelArea = new CorrectionProtocol.PixelArea2();

            // Four little-endian 32-bit values are read in a fixed order: begin column, begin row,
            // end column, end row. The stream is left just after them.
            int[] x1 = new int[4];
            x1[0] = fs.ReadByte();
            x1[1] = fs.ReadByte();
            x1[2] = fs.ReadByte();
            x1[3] = fs.ReadByte();
            // Example: bytes 0x10, 0x02, 0x00, 0x00 give 0x0210, which is 528.
            Int64 BegPixelCol = (x1[3] << 24) + (x1[2] << 16) + (x1[1] << 8) + x1[0];

            x1[0] = fs.ReadByte();
            x1[1] = fs.ReadByte();
            x1[2] = fs.ReadByte();
            x1[3] = fs.ReadByte();
            Int64 BegPixelRow = (x1[3] << 24) + (x1[2] << 16) + (x1[1] << 8) + x1[0];

            x1[0] = fs.ReadByte();
            x1[1] = fs.ReadByte();
            x1[2] = fs.ReadByte();
            x1[3] = fs.ReadByte();
            Int64 EndPixelCol = (x1[3] << 24) + (x1[2] << 16) + (x1[1] << 8) + x1[0];

            x1[0] = fs.ReadByte();
            x1[1] = fs.ReadByte();
            x1[2] = fs.ReadByte();
            x1[3] = fs.ReadByte();
            Int64 EndPixelRow = (x1[3] << 24) + (x1[2] << 16) + (x1[1] << 8) + x1[0];

            pixelArea.BegPixelCol = (int)BegPixelCol;
            pixelArea.BegPixelRow = (int)BegPixelRow;
            pixelArea.EndPixelCol = (int)EndPixelCol;
            pixelArea.EndPixelRow = (int)EndPixelRow;
        }
#endif

        /// <summary>
        /// 获取扫描板信息
        /// </summary>
        internal static string GetScanBoardInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo aliveScan = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            ScanBoardPosition pos = new ScanBoardPosition();
            if (aliveScan != null)
            {
                pos.SenderIndex = aliveScan.Sender;
                pos.PortIndex = aliveScan.Port;
                pos.ScanBdIndex = aliveScan.Scanner;
            }
            else
            {
                ScanBoardRegionInfo scanner;
                // With no live scan board, the first listed board is used instead. This assumes
                // the display has at least one board.
                ledDisplay.GetFirstScanBoardInList(out scanner);
                pos.SenderIndex = scanner.SenderIndex;
                pos.PortIndex = scanner.PortIndex;
                pos.ScanBdIndex = scanner.ConnectIndex;
            }

            byte[] bytesRet = CommonReceiveCommand(serverProxy, selectedPortName, (byte)pos.SenderIndex, (byte)pos.PortIndex, (ushort)pos.ScanBdIndex, 0, "GetModuleID", 2);
            if (bytesRet == null || bytesRet.Length != 2)
                return string.Empty;

            // The module ID is two little-endian bytes.
            int moduleID = bytesRet[1] << 8 | bytesRet[0];

            bytesRet = CommonReceiveCommand(serverProxy, selectedPortName, (byte)pos.SenderIndex, (byte)pos.PortIndex, (ushort)pos.ScanBdIndex, 0x08000000, "GetScanBoardProgramVer", 256);
            if (bytesRet == null || bytesRet.Length != 256)
                return string.Empty;

            byte[] bver = new byte[4];
            // Bytes 4 to 7 of the 256-byte block hold the program version. Bytes 8 to 129 hold a
            // text remark that is used as a fallback name.
            Array.Copy(bytesRet, 4, bver, 0, 4);
            string strVer = GetVerInfo(BytesToInt(bver));
            string mark = System.Text.Encoding.UTF8.GetString(bytesRet, 8, 122).Trim(new char[] { '\0' });

            return GetScanBoardNameByModuleID(moduleID, mark) + "/" + strVer;
        }


#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.SenderModes.cs holds fuller
        private static int BytesToInt(byte[] bytesData)
        {
            int result = 0;
            for (int i = 0; i < 4; ++i)
            {
                // Little-endian: byte 0 is the least significant.
                result = result + (bytesData[i] << (8 * i));
            }
            return result;
        }

        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        private static string GetVerInfo(int ver)
        {
            string strVerInfo = "";
            byte[] bytVerInfo = new byte[4];
            int bShift = 0;
            for (int i = 0; i < 4; i++)
            {
                bytVerInfo[i] = (byte)(ver >> (bShift));
                bShift += 8;
                if (bytVerInfo[i] > 0xf)
                    strVerInfo += bytVerInfo[i].ToString("X2") + ".";
                else
                    strVerInfo += bytVerInfo[i].ToString("X1") + ".";
            }
            if (strVerInfo.Length > 0)
                strVerInfo = strVerInfo.Remove(strVerInfo.Length - 1);
            return strVerInfo;
        }
#endif

        /// <summary>
        /// 获取扫描板名称
        /// </summary>
        /// <param name="moduleID"></param>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        private static string GetScanBoardNameByModuleID(int moduleID, string strRemark)
        {
            List<ScanBordInfo> scanBdInfoLis;
            ConfiginfoFile.ReadScanBordInfoFromFile(ConfiginfoFile.ProgramDataPath + "ScanBordInfo.xml", out scanBdInfoLis);
            if (scanBdInfoLis == null || scanBdInfoLis.Count == 0)
            {
                // The name table is read from ScanBordInfo.xml on every call. When no module ID
                // matches, the name is taken from the remark.
                return GetScanBoardNameFromRemakInfo(strRemark);
            }
            foreach (ScanBordInfo scanBdInfo in scanBdInfoLis)
            {
                if (scanBdInfo.ModuleID == moduleID)
                {
                    return scanBdInfo.ScanBordName;
                }
            }
            return GetScanBoardNameFromRemakInfo(strRemark);
        }
        /// <summary>
        /// 获取扫描板名称
        /// </summary>
        /// <param name="remark"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.SenderModes.cs holds fuller
        private static string GetScanBoardNameFromRemakInfo(string remark)
        {
            string str = "";
            if (string.IsNullOrEmpty(remark))
                return "";
            var nIndex1 = remark.IndexOf(" ");
            var nIndex = remark.IndexOf("_");
            // The name is the text between the first space and the first underscore. For example,
            // "Ver A8s_x" gives "A8s". With no space the start is index 0, and with no underscore,
            // or one that comes before the space, the result is empty.
            if (nIndex > (nIndex1 + 1))
                str = remark.Substring((nIndex1 + 1), nIndex - nIndex1 - 1);
            return str;
        }
#endif

        /// <summary>
        /// 发送器加速指令
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPortInfos"></param>
        /// <param name="onOff"></param>
        internal static void SenderSpeedUpInstruct(ILCTServerBaseProxy serverProxy , string commPort , List<ScreenPortAddrInfo> screenPortInfos,  bool onOff)
        {
            // Acceleration is sent unless only the second-generation flag is supported without the
            // first.
            if (!CorrectionGlobal.IsSupportSender(SenderFunctionList.CorrectionSpeedUpSecond)
                || CorrectionGlobal.IsSupportSender(SenderFunctionList.CorrectionSpeedUp))
            {
                List<byte> senderIndexList = new List<byte>();
                for (int j = 0; j < screenPortInfos.Count; j++)
                {
                    // Each sender is set once, even when several of its ports are listed.
                    if (senderIndexList.Contains(screenPortInfos[j].SenderIndex))
                    {
                        continue;
                    }
                    else
                    {
                        CorrectionGlobal.SetSenderFlagEnableAccelerate(serverProxy, commPort, screenPortInfos[j].SenderIndex, onOff);
                    }
                    senderIndexList.Add(screenPortInfos[j].SenderIndex);
                }
                senderIndexList.Clear();
            }
            else
            {
                SystemLogCtrl.Info("开启发送卡校正加速失败：二代加速【" + CorrectionGlobal.IsSupportSender(SenderFunctionList.CorrectionSpeedUpSecond) + "】是否支持加速【" + CorrectionGlobal.IsSupportSender(SenderFunctionList.CorrectionSpeedUp) + "】");
            }
        }

        /// <summary>
        /// 读取校正状态
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="ledInfo"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.SenderModes.cs holds fuller
        internal static byte ReadCorrectionStateByteLow(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledInfo)
        {
            byte result = 0;
            try
            {
                var aliveScan = GetAliveScan(serverProxy, selectedPortName, ledInfo);
                if (aliveScan != null)
                {
                    // Reads one status byte from the first live scan board. The result stays 0 on
                    // failure.
                    byte[] bytesRet = CommonReceiveCommand(serverProxy, selectedPortName, aliveScan.Sender, aliveScan.Port, aliveScan.Scanner, 0x0200049E, "ReadCorrectionStateByteLow", 1);
                    if (bytesRet != null && bytesRet.Length == 1)
                    {
                        result = bytesRet[0];
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
            return result;
        }

        internal static void SenderSpeedUpFlag(ILCTServerBaseProxy serverProxy, string commPort, List<ScreenPortAddrInfo> screenPortInfos, bool onOff)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
                return;

            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                SetSoftwareAccelerateFlag(serverProxy, commPort, screenPortInfos[i].SenderIndex, screenPortInfos[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }

            // The short pause follows the per-port software flags and comes before the sender
            // acceleration command.
            Thread.Sleep(50);
            SenderSpeedUpInstruct(serverProxy, commPort, screenPortInfos, onOff);
        }
#endif
    }
}
