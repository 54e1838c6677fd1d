namespace SyveTra.GigabitSystem.UI
{
    using Nova.Correct.QuickViewCorrect;
    using Nova.IO.Port;
    using SyveTra.CorrectionProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.UI.CoefUploadNew;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.ProtocolEnum;
    using SyveTra.GigabitSystem.DataClass;
    using Nova.Lct.Framework.Common;
    using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;
    internal partial class CorrectionGlobal
    {
        /// <summary>
        /// 设置亮度增强开关
        /// </summary>
        /// <param name="isopen"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        internal static bool SetEffectSwitch(ILCTServerBaseProxy serverProxy, int type, bool isopen, string selectedPortName, ILEDDisplayInfo ledInfo, LastGammaBright lastInfoList)
        {
            bool bRe = false;
            AutoResetEvent waitEvent = new AutoResetEvent(false);
            CompletePackageRequestEventHandler completeHandler = (sender, e) =>
            {
                // Success needs all three at once: PackResult NA, CommResult OK and AckCode
                // NoError. Any other combination leaves bRe false.
                bRe = e.Request.PackResult == PackageResults.ok&&e.Request.CommResult==CommResults.OK&&e.Request.AckCode==AckCodes.OK;
                waitEvent.Set();
            };

            if (type == 0)
            {
                PackageRequestWriteData writeTask = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGrayCoefficientEN(selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", (byte)(isopen ? 0x03 : 0x00), false, null, completeHandler);
                serverProxy.SendRequestWriteData(writeTask);
            }

            else if (type == 1)
            {
                PackageRequestWriteData writeTask = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetColorAdjustMatrixAndEnableNew(selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, isopen, null, completeHandler);
                serverProxy.SendRequestWriteData(writeTask);
            }
            else if (type == 2)
            {
                // Types 2, 4 and 5 send nothing and report success. Any type outside 0 to 5
                // reports failure.
                return true;
            }
            else if (type == 3)
            {
                bRe = XbitSwitchStatue(serverProxy, lastInfoList, selectedPortName, isopen,ledInfo);
                if (!bRe)
                    return false;
            }
            else if (type == 4)
            {
                  return true;

            }
            else if (type == 5)
            {
               return true;
            }
            else
            {
                return false;
            }
            // Type 3 never hands completeHandler to a request, so waitEvent would never be set on
            // that path; waiting there would always cost the full 2 s and return false.
            if (type != 3)
            {
                // A reply that arrives after the 2000 ms wait is ignored: the method has already
                // returned false, even if the handler later sets bRe.
                if (waitEvent.WaitOne(2000, false) == false)
                {
                    return false;
                }
                return bRe;
            }
            else
                return bRe;
        }

        private static bool XbitSwitchStatue(ILCTServerBaseProxy serverProxy, LastGammaBright lastInfoList, string commPort, bool isopen,ILEDDisplayInfo ledInfo)
        {
            // Gamma values outside 10 to 40 are replaced with 28 in the caller's lastInfoList
            // itself, so the corrected value stays after this call.
            if (lastInfoList.ScanBdProp.GammaValue > 40 || lastInfoList.ScanBdProp.GammaValue < 10)
            {
                lastInfoList.ScanBdProp.GammaValue = 28;
            }

            // The order is: build the table, switch the mode, pause, set the gray depth, then
            // write the tables. The table is built first so that the mode flag set just above is
            // already in ScanBdProp when GenerateGammaTable reads it.
            if (isopen)
            {
                    lastInfoList.ScanBdProp.Enable22BitModel = true;
                int[] gammaArray=null;
                GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaArray,lastInfoList.ScanBdProp);
                byte[] gammaTable = GetGammaTable(gammaArray);
                byte[] extendGammaTable = GetExtendGammaTable(gammaArray);
                SetXbitSwitchStatue(serverProxy, commPort, isopen);
                CustomTransform.Delay(200, 10);
                // Opening writes GammaDepth as the gray bit; closing writes GrayDepth instead.
                SetGrayBit(serverProxy, commPort, lastInfoList.ScanBdProp.GammaDepth);
                Set18bitGamma(serverProxy, commPort, gammaTable, extendGammaTable, true, lastInfoList.ScanBdProp.GammaValue);
                return true;
            }
            else
            {
                // Both wide modes are cleared before the table is built, so the closed state gets
                // a table generated with neither flag set.
                lastInfoList.ScanBdProp.Enable22BitModel = false;
                lastInfoList.ScanBdProp.Enable18BitModel = false;
                int[] gammaArray=null;
                GammaCoreProcess.GammaDealCore.GenerateGammaTable(out gammaArray,lastInfoList.ScanBdProp);
                byte[] gammaTable = GetGammaTable(gammaArray);
                SetXbitSwitchStatue(serverProxy, commPort, isopen);
                CustomTransform.Delay(200, 10);
                SetGrayBit(serverProxy, commPort, lastInfoList.ScanBdProp.GrayDepth);
                SetNormalGamma(serverProxy, commPort, gammaTable, lastInfoList.ScanBdProp.GammaValue);
                // Send results on this path are only logged or discarded, so the method returns
                // true whenever no exception escapes.
                return true;
            }
        }


        internal static bool CheckRandomScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition, int timeout = 60000)
        {
            // Returns true only for an OK reply. The default wait is 60000 ms.
            return CheckScannerIsFree(serverProxy, commPort, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, timeout, 100, 500).ReplyPackageResult == ReplyPackageResult.Success;
        }

        /// <summary>
        /// Writes one gamma byte, then the same table to red, green and blue at addresses 0x200
        /// apart. Each failed write is logged and the remaining writes are still sent.
        /// </summary>
        private static void SetNormalGamma(ILCTServerBaseProxy serverProxy, string commPort, byte[] gammaTable, byte gammaValue)
        {
            var setGammaParameters = new Lazy<List<SetGammaParameter>>();

            var setUniformGamma = new SetGammaParameter();
            setUniformGamma.addr = 0x00000000 | 0x02000000;
            setUniformGamma.strTag = "FixedValue_SetGammaEvent";
            setUniformGamma.data = new byte[] { gammaValue };
            setGammaParameters.Value.Add(setUniformGamma);

            var gammaRed = new SetGammaParameter();
            gammaRed.addr = 0x04000000 | 0x01000000;
            gammaRed.strTag = "Red_SetGammaEvent";
            gammaRed.data = gammaTable;
            setGammaParameters.Value.Add(gammaRed);

            var gammaGreen = new SetGammaParameter();
            gammaGreen.addr = 0x04000200 | 0x01000000;
            gammaGreen.strTag = "Green_SetGammaEvent";
            gammaGreen.data = gammaTable;
            setGammaParameters.Value.Add(gammaGreen);

            var gammaBlue = new SetGammaParameter();
            gammaBlue.addr = 0x04000400 | 0x01000000;
            gammaBlue.strTag = "Blue_SetGammaEvent";
            gammaBlue.data = gammaTable;
            setGammaParameters.Value.Add(gammaBlue);

            if (setGammaParameters.Value.Count > 0)
            {
                foreach (SetGammaParameter temp in setGammaParameters.Value)
                {
                    bool res = CommonSendCommand(serverProxy, commPort,
                                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                 SystemAddress.PORT_BROADCAST_ADDRESS,
                                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                 temp.addr, temp.strTag, temp.data);
                    if (!res)
                        SystemLogCtrl.Error("SetNormalGamma fail");
                }
            }
        }
        private static void Set18bitGamma(ILCTServerBaseProxy serverProxy, string commPort, byte[] gammaTable, byte[] extendGammaTable, bool IsSupport18BitGamma, byte gammaValue)
        {
            var setGammaParameters = new Lazy<List<SetGammaParameter>>();

            var setUniformGamma = new SetGammaParameter();
            setUniformGamma.addr = 0x00000000 | 0x02000000;
            setUniformGamma.strTag = "FixedValue_SetGammaEvent";
            setUniformGamma.data = new byte[] { gammaValue };
            setGammaParameters.Value.Add(setUniformGamma);

            var gammaRed = new SetGammaParameter();
            gammaRed.addr = 0x2A000000 | 0x02000000;
            gammaRed.strTag = "Red_SetGammaEvent";
            gammaRed.data = gammaTable;
            setGammaParameters.Value.Add(gammaRed);

            var gammaGreen = new SetGammaParameter();
            gammaGreen.addr = 0x2A000200 | 0x02000000;
            gammaGreen.strTag = "Green_SetGammaEvent";
            gammaGreen.data = gammaTable;
            setGammaParameters.Value.Add(gammaGreen);

            var gammaBlue = new SetGammaParameter();
            gammaBlue.addr = 0x2A000400 | 0x02000000;
            gammaBlue.strTag = "Blue_SetGammaEvent";
            gammaBlue.data = gammaTable;
            setGammaParameters.Value.Add(gammaBlue);

            // The extended tables follow the base tables in the same 0x200 steps, starting from
            // 0x800. The only caller passes true.
            if (IsSupport18BitGamma)
            {
                var extendGammaRed = new SetGammaParameter();
                extendGammaRed.addr = 0x2A000800 | 0x02000000;
                extendGammaRed.strTag = "RedExtend_SetGammaEvent";
                extendGammaRed.data = extendGammaTable;
                setGammaParameters.Value.Add(extendGammaRed);

                var extendGammaGreen = new SetGammaParameter();
                extendGammaGreen.addr = 0x2A000A00 | 0x02000000;
                extendGammaGreen.strTag = "GreenExtend_SetGammaEvent";
                extendGammaGreen.data = extendGammaTable;
                setGammaParameters.Value.Add(extendGammaGreen);

                var extendGammaBlue = new SetGammaParameter();
                extendGammaBlue.addr = 0x2A000C00 | 0x02000000;
                extendGammaBlue.strTag = "BlueExtend_SetGammaEvent";
                extendGammaBlue.data = extendGammaTable;
                setGammaParameters.Value.Add(extendGammaBlue);
            }
            if (setGammaParameters.Value.Count > 0)
            {
                foreach (SetGammaParameter temp in setGammaParameters.Value)
                {
                    bool res = CommonSendCommand(serverProxy, commPort,
                                                 SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                 SystemAddress.PORT_BROADCAST_ADDRESS,
                                                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                 temp.addr, temp.strTag, temp.data);
                    if (!res)
                        SystemLogCtrl.Error("Set18bitGamma fail");
                }
            }

        }
        private static bool SetGrayBit(ILCTServerBaseProxy serverProxy, string commPort, byte data)
        {
            return CommonSendCommand(serverProxy, commPort,
                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                  0x00000025 | 0x02000000, "SetGrayBit18", new byte[] { data });
           
        }
        private static void SetXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string commPort, bool isopen)
        {
            // 0x65 opens and 0x64 closes. The send result is not checked.
            byte data = (byte)(isopen ? 0x65 : 0x64);
            CommonSendCommand(serverProxy, commPort,
                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                           SystemAddress.PORT_BROADCAST_ADDRESS,
                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           0x000000A7 | 0x01000000, "SetXbitSwitchStatue", new byte[] { data });

        }
        /// <summary>
        /// Keeps the low 16 bits of each entry, two bytes per entry, low byte first. Example:
        /// 0x00012345 gives 0x45, 0x23. GetExtendGammaTable gives the high half (0x01, 0x00), so
        /// the two tables together carry the full 32-bit value.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.GammaTables.cs holds fuller
        public static byte[] GetGammaTable(int[] gammaArray)
        {
            byte[] resultArray = new byte[gammaArray.Length * 2];
            int index = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                resultArray[index++] = (byte)(gammaArray[i]);
                resultArray[index++] = (byte)(gammaArray[i] >> 8);
            }
            return resultArray;
        }

        /// <summary>
        /// Counterpart of GetGammaTable for bits 16 to 31. The output is always twice the input
        /// length.
        /// </summary>
        public static byte[] GetExtendGammaTable(int[] gammaArray)
        {
            byte[] resultArray = new byte[gammaArray.Length * 2];
            int index = 0;
            for (int i = 0; i < gammaArray.Length; i++)
            {
                resultArray[index++] = (byte)(gammaArray[i] >> 16);
                resultArray[index++] = (byte)(gammaArray[i] >> 24);
            }
            return resultArray;
        }


        internal static bool IsPortOccupedFun(int port)
        {
            bool res = false;
            try
            {
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                // Only active TCP listeners are checked; UDP ports and outgoing connections are
                // not. On an exception the port is reported free.
                IPEndPoint[] ipepArray = properties.GetActiveTcpListeners();
                foreach (IPEndPoint iep in ipepArray)
                {
                    if (iep.Port == port)
                    {
                        res = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
            return res;

        }
#endif


        /// <summary>
        /// 从文件头保存的位置读取该区域的系数文件头
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal static T GetAreaFileHeaderFromFile<T>(string filePath, int areaHeaderLen)
        {
            byte[] headerByte = new byte[areaHeaderLen];

            #region 读取区域系数文件头

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                fs.Seek(0, SeekOrigin.Begin);
                // A file shorter than areaHeaderLen leaves the rest of the buffer zero before it
                // is turned into T.
                fs.Read(headerByte, 0, areaHeaderLen);
            }

            #endregion 读取区域系数文件头

            return CommonHelper.BytesToStruct<T>(headerByte);
        }

        /// <summary>
        /// 从文件中读取的系数字节读取行还原2美男
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <param name="headerLen">头偏移</param>
        /// <param name="startOffset">文件起始偏移</param>
        /// <param name="width">要读取的列数</param>
        /// <param name="tempArrayLen">该系数区域要读取的系数个数</param>
        /// <param name="coefArray">还原为系数的二维数组</param>
        /// <param name="index">待读取的行数</param>
        private static void ReadAux(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // This is the byte offset of row index, where each row is width pixels of pixelCoefLen
            // bytes. Example: header 16, startOffset 0, width 100, pixelCoefLen 18, index 2 gives
            // 16 + 3600 = 3616.
            long offset = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(offset, SeekOrigin.Begin);
            // Each pass of the loop below consumes two bytes, so this buffer yields tempArrayLen *
            // pixelCoefLen / 2 values. pixelCoefLen must be even, or the second read runs past the
            // end. All callers here pass 18, 8 or a multiple of 4.
            byte[] totalGetCoefByte = new byte[tempArrayLen * pixelCoefLen];
            // A single Read near the end of the file can return fewer bytes. The unfilled tail
            // stays zero and is still turned into zero coefficients.
            fs.Read(totalGetCoefByte, 0, totalGetCoefByte.Length);

            for (int m = 0; m < totalGetCoefByte.Length; m++)
            {
                byte byte_0;
                byte byte_1;
                // The flag only swaps which byte of each pair goes to BuildUInt16 first. The
                // multi-layer reader passes true and the point-to-point reader passes false.
                if (!isUshortReverse)
                {
                    byte_1 = totalGetCoefByte[m];
                    m++;
                    byte_0 = totalGetCoefByte[m];
                }
                else
                {
                    byte_0 = totalGetCoefByte[m];
                    m++;
                    byte_1 = totalGetCoefByte[m];
                }
                ushort temp = CommonHelper.BuildUInt16(byte_1, byte_0);

                coefByteList.Value.Add(temp);
            }
        }
        /// <summary>
        /// 获取多层文件的层数
        /// </summary>
        /// <param name="coefDataFileHeader"></param>
        /// <returns></returns>
        internal static int GetMultiLayerCorrectionLayerCount(uint[] grayScaleList)
        {
            int layer = 0;
            for (int i = 0; i < grayScaleList.Length; i++)
            {
                // Zero entries are skipped wherever they sit, so the count is not the index of the
                // last layer. An empty list gives 0.
                if (grayScaleList[i] != 0)
                {
                    layer++;
                }
            }
            return layer;
        }

        internal static void ReadAuxWrapper(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            ReadAux(fs, headerLen, startOffset, width, tempArrayLen, ref coefByteList, pixelCoefLen, isUshortReverse, index);
        }

        /// <summary>
        /// 将系数文件中的某区域的系数还原为二进制交错的ushort类型的数组
        /// 只支持根据多层系数文件头里的分层信息解析多层系数文件，以及将所有层的系数混在一个[]数组返回
        /// 多层系数分层文件暂定后缀.info_ml
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="startX">区域起始列</param>
        /// <param name="startY">区域起始行</param>
        /// <param name="width">区域总列数</param>
        /// <param name="height">区域总行数</param>
        /// <param name="coefArray">输出系数二维数组</param>
        /// <returns>操作成功或失败</returns>
        internal static int ReadMultiLayerAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            coefArray = null;
            //系数数据字节数组
            Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    var message= FileOperateResult.FileIsNotExist;
                    // Results are hash codes of FileOperateResult members, so callers must compare
                    // them with the same member's GetHashCode().
                    return message.GetHashCode();
                }
                //从文件中获取系数文件头
                MultiLayerAreaCoefFileHeader coefDataFileHeader = GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(filePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));
                // Only non-zero gray-scale entries count as layers. With no layers the pixel size
                // is 0, nothing is read, and Success comes back with an empty array.
                int layer = GetMultiLayerCorrectionLayerCount(coefDataFileHeader.GrayScaleList);
                // Byte offset of (startX, startY) within the file's pixel area, with each pixel
                // holding layer * 4 bytes. Example: area columns 0 to 99, rows starting at 0,
                // three layers (12 bytes), startX 10, startY 5: (100 * 5 + 10) * 12 = 6120.
                long tempOffset = ((coefDataFileHeader.PixelArea.EndPixelCol - coefDataFileHeader.PixelArea.BegPixelCol + 1)
                                   * (startY - coefDataFileHeader.PixelArea.BegPixelRow) + (startX - coefDataFileHeader.PixelArea.BegPixelCol))
                                   * (layer * 32 / 8);
                #region 读取区域系数
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    // A request as wide as the stored area is contiguous, so it is read in one
                    // pass. Otherwise each of the height rows is read separately, using the stored
                    // width as the stride.
                    if (width == (coefDataFileHeader.PixelArea.EndPixelCol - coefDataFileHeader.PixelArea.BegPixelCol + 1))
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), (int)tempOffset, width, width * height, ref coefByteList, layer * 32 / 8, true, 0);
                    else
                    {
                        for (int i = 0; i < height; i++)
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), (int)tempOffset, (coefDataFileHeader.PixelArea.EndPixelCol - coefDataFileHeader.PixelArea.BegPixelCol + 1), width, ref coefByteList, layer * 32 / 8, true, i);
                    }
                }

                #endregion
                coefArray = coefByteList.Value.ToArray();
                var succeceResult = FileOperateResult.Success;
                return succeceResult.GetHashCode();
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
                var result = FileOperateResult.RaiseAnException;
                return result.GetHashCode(); ;
            }
        }

        /// <summary>
        /// 读取二次修正开关的状态，return ture代表效果开启
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="value"></param>
        /// <param name="effectGradeOpeDescription"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.GammaTables.cs holds fuller
        internal static bool IsXbitEffectOpen(ILCTServerBaseProxy serverProxy, string commPort,
                                          byte senderIndex, byte portIndex, ushort scanBdIndex, byte bitIndex)
        {
            try
            {
                byte[] sureResult = CommonReceiveCommand(serverProxy, commPort,
                                           senderIndex, portIndex, scanBdIndex,
                                            0x0000019C | 0x02000000, "IsXbitEffectOpen", 1);
                byte result = sureResult[0];
                if (bitIndex == 0)
                {
                    // Only bit 0 can be queried; any other bitIndex reports closed. A read that
                    // throws also reports closed.
                    return ((result & 0x01) == 0x01);
                }
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }
#endif

    

        /// <summary>
        /// 通用系数文件参数获取
        /// 写全像素系数，并排序和切割
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        internal static int ReadPointToPointCoefFromFile_Common(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
           // Common and LowLum both use 18 bytes per pixel; BlueWhite uses 8.
           return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 18);      
        }
   
        /// <summary>
        /// 1850低灰系数文件参数获取
        /// 写全像素系数，并排序和切割
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
       internal static int ReadPointToPointCoefFromFile_LowLum(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
        {
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 18);
        
        }
     
       /// <summary>
       /// 蓝白游戏写全像素系数，并排序和切割
       /// </summary>
       /// <param name="filePath"></param>
       /// <param name="startX"></param>
       /// <param name="startY"></param>
       /// <param name="width"></param>
       /// <param name="height"></param>
       /// <param name="coefArray"></param>
       internal static int ReadPointToPointCoefFromFile_BlueWhite(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray)
       {
           return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 8); 
        }

        /// <summary>
        /// 写全像素系数，并排序和切割
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        internal static int ReadPointToPointCoefFromFile(string filePath, long startX, long startY, long width, long height, out ushort[] coefArray, int coefSize)
        {
            coefArray = null;
            //系数数据字节数组
           Lazy<List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath))
                {
                    var result = FileOperateResult.FileIsNotExist;
                    return result.GetHashCode();
                }
               
                #region 读取系数 
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                   

                    // The caller's requested origin is kept here because startX and startY are
                    // overwritten below with the area origin stored in the file.
                    long startX_ = startX;
                    long startY_ = startY;

                  // The file starts with four 32-bit little-endian values: start X, start Y, end X
                  // and end Y of the stored area. Example: the bytes 0x10, 0x00, 0x00, 0x00 give
                  // 16.
                  int[] block = new int[4];
                    block[0] = fs.ReadByte();
                    block[1] = fs.ReadByte();
                    block[2] = fs.ReadByte();
                    block[3] = fs.ReadByte();
                    startX = block[3] << 24;
                    startX += block[2] << 16;
                    startX += block[1] << 8;
                    startX += block[0];

                    block[0] = fs.ReadByte();
                    block[1] = fs.ReadByte();
                    block[2] = fs.ReadByte();
                    block[3] = fs.ReadByte();
                    startY = block[3] << 24;
                    startY += block[2] << 16;
                    startY += block[1] << 8;
                    startY += block[0];

                    block[0] = fs.ReadByte();
                    block[1] = fs.ReadByte();
                    block[2] = fs.ReadByte();
                    block[3] = fs.ReadByte();
                    long currEndX = block[3] << 24;
                    currEndX += block[2] << 16;
                    currEndX += block[1] << 8;
                    currEndX += block[0];


                    block[0] = fs.ReadByte();
                    block[1] = fs.ReadByte();
                    block[2] = fs.ReadByte();
                    block[3] = fs.ReadByte();
                    long currEndY = block[3] << 24;
                    currEndY += block[2] << 16;
                    currEndY += block[1] << 8;
                    currEndY += block[0];

                    // Example: stored columns 0 to 199, file startY 0, requested startX 20 and
                    // startY 3, 18-byte pixels: (200 * 3 + 20) * 18 = 11160 bytes past the header.
                    int tempOffset = (int)(((currEndX - startX + 1) * (startY_ - startY) + (startX_ - startX)) * coefSize);
                    // Coefficient data begins after the size of AreaCoefFileHeader, not after the
                    // 16 bytes just read.
                    if (width == (currEndX - startX + 1))//本次系数总宽度
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), tempOffset, width, width * height, ref coefByteList, coefSize, false, 0);
                    else
                    {
                        for (int i = 0; i < height; i++)
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), tempOffset, (currEndX - startX + 1), width,ref coefByteList, coefSize, false, i);
                    }
                }

                #endregion
               coefArray = coefByteList.Value.ToArray();
                var succeceResult = FileOperateResult.Success;
                return succeceResult.GetHashCode();
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
                var result = FileOperateResult.RaiseAnException;
                return result.GetHashCode(); ;
            }
        }



        /// <summary>
        /// 开灯
        /// </summary>
        /// <returns></returns>
        internal static bool SetKillScreenDisplay(BaseSingleCoefUpload singleCoefUpload, bool bKill)
        {
            // 0xFF is sent to blank the screens and 0x00 to light them again.
            int killMode = bKill ? 0xFF : 0x00;

            Dictionary<string, List<ScreenPortAddrInfo>> portInfo = new Dictionary<string, List<ScreenPortAddrInfo>>();//commPort  senderindex   portindex
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
              
                if (LEDDisplayInfo_Single != null)
                {
                    List<ScreenPortAddrInfo> tempPortInfo = null;
                    LEDDisplayInfo_Single.GetScreenPortAddrInfo(out tempPortInfo);
                    // In single mode, every port is filed under the upload's own comm port.
                    portInfo.Add(singleCoefUpload.CommPort,tempPortInfo);
                }
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                if (PhysicalDisplayInfo_Comb != null)
                {
                    foreach(KeyValuePair<string,List<ILEDDisplayInfo>> item in PhysicalDisplayInfo_Comb.LedInfoDic)
                    {
                        List<ScreenPortAddrInfo> tempInfolist=new List<ScreenPortAddrInfo>();
                        foreach(ILEDDisplayInfo lEDDisplayInfo in item.Value)
                        {
                            List<ScreenPortAddrInfo> tempPortInfo = null;
                            lEDDisplayInfo.GetScreenPortAddrInfo(out tempPortInfo);
                            tempInfolist.AddRange(tempPortInfo);
                        }
                        // Ports of all screens on one comm port are merged, and Distinct drops
                        // repeats as ScreenPortAddrInfo's equality defines them. A screen that
                        // returns a null port list makes AddRange throw.
                        portInfo.Add(item.Key, tempInfolist.Distinct().ToList());
                    }
                  
                }
            }

            if (portInfo != null && portInfo.Count > 0)
            {
                foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> item in portInfo)
                {
                    string commport = item.Key;
                    if (item.Value == null)
                    {
                        SystemLogCtrl.Info("item.Value  is NULL");
                        continue;
                    }

                    foreach (ScreenPortAddrInfo temp in item.Value)
                    {
                        // One command goes to each sender and port, broadcast to every scan board
                        // on it. No completion handler is passed and nothing is awaited, so the
                        // method returns true whatever the hardware answers.
                        PackageRequestWriteData writeTask = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetKillMode(commport, temp.SenderIndex, temp.PortIndex,
                                                                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                                            "SetKillMode", false,
                                                                                                                            killMode, null, null);
                        writeTask.Reserved2 = 9;
                        singleCoefUpload.ServerProxy.SendRequestWriteData(writeTask);
                    }
                }
            }
            // Also returns true when the mode is neither Single nor Combine and nothing was sent.
            return true;
        }

        /// <summary>
        /// 获取某个屏中所有的接受卡的信息
        /// </summary>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardData.cs holds fuller
        internal static bool GetOneScreenScanners(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            // scanLis is never null, and the method returns false only when screenInfo is null.
            // The walk ends when the index -1 comes back.
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }
            ScanBoardRegionInfo oneScreenTempScanInfo = null;
            int tempint = screenInfo.GetFirstScanBoardInList(out oneScreenTempScanInfo);
            while (tempint != -1)
            {
                scanLis.Add(oneScreenTempScanInfo);
                tempint = screenInfo.GetNextScanBoardInList(tempint, out oneScreenTempScanInfo);
            }
            return true;
        }
#endif

        /// <summary>
        /// 获取到某个屏中所有可用的接收卡的信息
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <param name="scanLis"></param>
        /// <returns></returns>
        internal static bool GetOneScreenScannersNew(ILEDDisplayInfo screenInfo, out List<ScanBoardRegionInfo> scanLis)
        {
            scanLis = new List<ScanBoardRegionInfo>();
            if (screenInfo == null)
            {
                return false;
            }
            List<ScanBoardRegionInfo> freeRoutInfo;
            // The free-route list is discarded. Only the second list is returned, replacing the
            // empty one created above.
            screenInfo.GeFreeRoutScanBoardInfos(out freeRoutInfo, out scanLis);
            return true;
        }


        internal static int GetReadScanBdInfoLength(ScanBoardProperty scanBp)
        {
            // Each flash module takes 256 bytes. Example: 2 columns by 4 rows gives 8 * 256 =
            // 2048. Without topology data the length of one module, 256, is used. Zero columns or
            // zero rows yield 0.
            int lenth = 0x0100;
            if (scanBp != null && scanBp.FlashPTopology != null && scanBp.FlashPTopology.FlashPubTopology != null)
            {
                lenth = scanBp.FlashPTopology.FlashPubTopology.FlashCols * scanBp.FlashPTopology.FlashPubTopology.FlashRows;
                lenth *= 0x100;
            }

            return lenth;
        }

        /// <summary>
        /// 读取单个接收卡的信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="tempScanBoardInfo"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.ScanBoardData.cs holds fuller
        internal static ScanBoardProperty ReadOneScanBoardData(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardRegionInfo tempScanBoardInfo)
        {
            ScanBoardProperty scanBoardProperty = null;
            try
            {
                ScanBoardPosition temp_scanBoardPosition = new ScanBoardPosition();
                temp_scanBoardPosition.SenderIndex = tempScanBoardInfo.SenderIndex;
                temp_scanBoardPosition.ScanBdIndex = tempScanBoardInfo.ConnectIndex;
                temp_scanBoardPosition.PortIndex = tempScanBoardInfo.PortIndex;
                ScannerPropertyReader scannerRead = new ScannerPropertyReader(serverProxy, selectedPortName);
                AutoResetEvent locker = new AutoResetEvent(false);

                scannerRead.ReadScanBdInfo(temp_scanBoardPosition, delegate(CompletedReadScanBdPropInfo info)
                {
                    if (info.ScanBdProperty != null)
                    {
                        scanBoardProperty = (ScanBoardProperty)info.ScanBdProperty.Clone();
                    }
                    locker.Set();
                });
                // Waits without a time limit, so this returns only after the read callback has
                // run.
                locker.WaitOne();
                return scanBoardProperty;
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 读取单个接收卡的模组信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="tempScanBoardInfo"></param>
        /// <returns></returns>
        internal static List<ModuleTopologyInfo> ReadOneScanBoardModuleTopologyInfo(ILCTServerBaseProxy serverProxy,
            string selectedPortName, byte senderIndex, byte portIndex, ushort connectIndex, ScanBoardProperty scanBp)
        {
            int len = GetReadScanBdInfoLength(scanBp);
            // Zero means the topology reports no modules, and this is signalled with null; a
            // failed read instead returns an empty list.
            if (len == 0)
            {
                //数据异常
                return null;
            }
            AutoResetEvent locker = new AutoResetEvent(false);
            byte[] readRquest_data = null;

            PackageRequestReadData prrd = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadModuleConfigInfo(
                selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, len, "ReadModuleConfigInfo", null, (sender, readResult) =>
                {
                    // Data is kept only when its length equals the length computed from the token.
                    // Anything else leaves readRquest_data null and the result empty.
                    if (GetReadScanBdInfoLength((ScanBoardProperty)readResult.Request.UserToken) == (readResult.Request as PackageRequestReadData).DataLength)
                    {
                        readRquest_data = (readResult.Request as PackageRequestReadData).Data;
                    }
                    locker.Set();
                });
            // The token must be set before sending, because the callback reads it to check the
            // length.
            prrd.UserToken = scanBp;
            bool beginRes = serverProxy.SendRequestReadData(prrd);
            // If the request cannot be started, no callback comes, so the event is set here to
            // keep WaitOne from blocking forever.
            if (!beginRes)
            {
                locker.Set();
            }
            locker.WaitOne();
            List<ModuleTopologyInfo> tempModuleContainer = new List<ModuleTopologyInfo>();
            int tempIndex = 0;

            if (readRquest_data != null)
            {
                // There is one 256-byte record per module, in topology order. The module count
                // must not exceed columns times rows, or Array.Copy runs past the data.
                for (int i = 0; i < scanBp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    ModuleTopologyInfo moduleInfo = new ModuleTopologyInfo();
                    moduleInfo.width = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelColsOfThisFlash;
                    moduleInfo.height = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].PixelRowsOfThisFlash;
                    moduleInfo.x = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartXOfThisFlash;
                    moduleInfo.y = scanBp.FlashPTopology.FlashTopologyAndMeaasges[i].StartYOfThisFlash;

                    byte[] tempModuleInfo = new byte[256];
                    Array.Copy(readRquest_data, tempIndex, tempModuleInfo, 0, tempModuleInfo.Length);

                    byte[] tempModule = new byte[240];
                    Array.Copy(tempModuleInfo, tempModule, tempModule.Length);

                    // The id is the first 240 bytes of the record decoded as UTF-8. Replacement
                    // characters are trimmed from the ends first, then NULs.
                    moduleInfo.id = Encoding.UTF8.GetString(tempModule).Trim('\uFFFD').Trim('\0');

                    tempModuleContainer.Add(moduleInfo);
                    tempIndex += 256;
                }
            }
            return tempModuleContainer;
        }
#endif
    }
}
