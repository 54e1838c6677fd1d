using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Net;
using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.DataClass;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.ChipDataClass;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正中全局使用的业务函数类
    /// </summary>
    internal partial class CorrectionGlobal
    {
        #region 获取连接的LedModule信息

        /// <summary>
        /// 获取连接的LedModule信息
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="lastInfoList"></param>
        /// <returns></returns>
        static bool GetConnectAddr(ILCTServerBaseProxy serverProxy, string commPort, ILEDDisplayInfo ledInfo, ref LastGammaBright lastInfoList)
        {
            bool result = true;
            try
            {
                ScanBoardRegionInfo scanBloomInfo = null;
                // Register reads go only to the first scan board in the list. Its values are taken
                // as representative of the whole screen.
                ledInfo.GetFirstScanBoardInList(out scanBloomInfo);
                // Chips exposing the special register group take priority over the chip-type
                // checks below. The MBI5850 only adjusts the read length here.
                ISpecialGroupRegistor chipPropey = lastInfoList.ScanBdProp.ChipPropey as ISpecialGroupRegistor;
                if (chipPropey != null)
                {
                    int specialDataLen = chipPropey.SpecialDataLen;
                    if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5850)
                    {
                        // The MBI5850 special register block length depends on the IC count: 48
                        // fixed bytes, 4 per IC, plus 4. Example: 16 ICs gives 48 + 64 + 4 = 116
                        // bytes.
                        specialDataLen = 48 + lastInfoList.ScanBdProp.ICNumber * 4 + 4;
                    }
                    uint addr = chipPropey.SpecialRegisterAddr;
                    byte[] listColor = CommonReceiveCommand(serverProxy, commPort, scanBloomInfo.SenderIndex, scanBloomInfo.PortIndex, scanBloomInfo.ConnectIndex, (int)addr, STR_TAG_ISpecialRegister, specialDataLen);
                    ParserSpecialGroupRegistor(lastInfoList.ScanBdProp, listColor);

                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    //读取
                    byte[] colors = CommonReceiveCommand(serverProxy, commPort, scanBloomInfo.SenderIndex, scanBloomInfo.PortIndex, scanBloomInfo.ConnectIndex, 0x1B000000, "Read2200RegValue", 130);
                    ((Chip2200ExtendProperty)lastInfoList.ScanBdProp.ChipPropey).RegisterList = colors;
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    byte[] listColor = CommonReceiveCommand(serverProxy, commPort, scanBloomInfo.SenderIndex, scanBloomInfo.PortIndex, scanBloomInfo.ConnectIndex, 0x1B000000, "Read5359RegValue", 54);

                    ChipMBI5359RegistorConfig config = new ChipMBI5359RegistorConfig(lastInfoList.ScanBdProp.ChipPropey as Chip5359RGBExtendProperty, lastInfoList.ScanBdProp);
                    config.FromBytes(listColor);

                    // Copies the parsed values back into the shared scan board property, so
                    // lastInfoList reflects the 5359 registers just read.
                    config.ScanBdPrpperty.CopyTo(lastInfoList.ScanBdProp);
                    config.ExtendProperty.CopyTo(lastInfoList.ScanBdProp.ChipPropey);
                }
                else if (lastInfoList.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808)
                {
                    byte[] listColor = null; int packageError = 0;
                    // The GW6808 registers are read through the MutiChipRamB protocol rather than
                    // the common receive command, and parsed separately.
                    PackageRequestReadData request = ReadScanner_MutiChipRamB(serverProxy, commPort, scanBloomInfo.SenderIndex, scanBloomInfo.PortIndex, scanBloomInfo.ConnectIndex, Convert.ToInt32("F000000", 16), "Read6808RegValue", 32);
                    TGProtocolParser.ParseScanner_MutiChipRamB(request, out listColor, out packageError);
                    // GetGW6808Config indexes data[0..31]. A reply shorter than 32 bytes throws
                    // here and the method returns false.
                    GetGW6808Config(listColor, lastInfoList.ScanBdProp);
                }

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 接收卡获取寄存器的MutiChipRamB读取命令
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="addr"></param>
        /// <param name="strTag"></param>
        /// <param name="replayDataLen"></param>
        /// <returns></returns>
        internal static PackageRequestReadData ReadScanner_MutiChipRamB(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, int replayDataLen)
        {
            // Blocks the caller until the reply callback fires. If the request cannot be sent, the
            // event is set directly so WaitOne does not hang. There is no timeout on WaitOne
            // itself; the request timeout is relied on to trigger the callback.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The 32-bit address is split into high and low 16-bit halves. Example: 0x0F000000
            // gives high 0x0F00 and low 0x0000.
            ushort addrHight = (ushort)(addr >> 16);
            ushort addrLow = (ushort)(addr & 0xffff);

            PackageRequestReadData request = new PackageRequestReadData(commPort, 254, senderIndex, 1, portIndex, scanBdIndex, addrHight, addrLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, replayDataLen, null, (sender, readResult) =>
            {
                locker.Set();
            });
            if (!serverProxy.SendRequestReadData(request))
            {
                locker.Set();
            }
            locker.WaitOne();
            locker.Dispose();
            return request;
        }

        /// <summary>
        /// 获取校正系数中获取6808的内部参数
        /// </summary>
        /// <param name="data"></param>
        private static void GetGW6808Config(byte[] data, ScanBoardProperty _scanBdProperty)
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey is ChipGW6808ExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue1 = data[0];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue2 = data[1];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue3 = data[2];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue4 = data[3];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue5 = data[4];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue6 = data[5];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue7 = data[6];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue8 = data[7];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue9 = data[8];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue10 = data[9];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue11 = data[10];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue12 = data[11];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue13 = data[12];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue14 = data[13];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue15 = data[14];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue16 = data[15];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue17 = data[16];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue18 = data[17];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue19 = data[18];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue20 = data[19];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue21 = data[20];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue22 = data[21];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue23 = data[22];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue24 = data[23];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue25 = data[24];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue26 = data[25];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue27 = data[26];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue28 = data[27];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue29 = data[28];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue30 = data[29];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue31 = data[30];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigValue32 = data[31];
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray = data;
            }
        }

        /// <summary>
        /// 解析接收卡的特殊寄存器组
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="data"></param>
        private static void ParserSpecialGroupRegistor(ScanBoardProperty scanBdProperty, byte[] data)
        {
            if (scanBdProperty == null
                || scanBdProperty.ChipPropey == null
                || data == null || data.Length == 0)
                return;
            if (scanBdProperty.ChipPropey as ISpecialGroupRegistor != null)
            {
                ((ISpecialGroupRegistor)scanBdProperty.ChipPropey).FromSpecialGroupBytes(data);
            }
        }
        #endregion
        #region 接收卡的查询

        /// <summary>
        /// 检测第一个接收卡是否空闲:若不空闲，则提示正在进行其它操作
        /// </summary>
        public static bool CheckFristScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardRegionInfo scanBoardRegionInfo)
        {
            // Polls with timeout 60000, interval 100 and count 500. The argument meanings follow
            // CheckScannerIsFree's parameters.
            ResultData scannerLockCmd = CheckScannerIsFree(serverProxy, commPort, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex, 60000, 100, 500);
            if (scannerLockCmd.ReplyPackageResult != ReplyPackageResult.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检测随机的扫描板是否空闲:若不空闲，则提示正在进行其它操作
        /// </summary>
        /// <returns></returns>
        internal static bool CheckRandomScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition)
        {
            ResultData scannerLockCmd = CheckScannerIsFree(serverProxy, commPort, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, 60000, 100, 500);
            if (scannerLockCmd.ReplyPackageResult != ReplyPackageResult.Success)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测随机的扫描板是否空闲:若不空闲，则提示正在进行其它操作
        /// </summary>
        /// <returns></returns>
        internal static bool CheckRandomScannerIsFree(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition, int timeout, int Internal, int excutCount)
        {
            bool isFree = CheckScannerIsFree(serverProxy, commPort, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, timeout, Internal, excutCount).ReplyPackageResult == ReplyPackageResult.Success;
            if (isFree==true)
            {
                // Waits 500 ms after a successful free check before the caller sends anything.
                Thread.Sleep(500);
            }
            else
            { 
                SystemLogCtrl.Error(String.Format("CorrectionGlobal >>  CheckRandomScannerIsFree>> 轮询接收卡失败：({0}-{1}-{2}-{3}-{4})！", commPort, scanBoardPosition.SenderIndex.ToString(), scanBoardPosition.PortIndex.ToString(), scanBoardPosition.ScanBdIndex.ToString(), timeout.ToString()));
            }
            return isFree;
        }

        #endregion

        #region Gamma发送开关



        /// <summary>
        /// 发送Gamma
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPort"></param>
        /// <param name="gammaTable"></param>
        /// <param name="extendGammaTable"></param>
        /// <param name="IsSupport18BitGamma"></param>
        /// <returns></returns>
        private static bool SetGamma(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, byte[] gammaTable, byte[] extendGammaTable, bool IsSupport18BitGamma)
        {
            bool result = false;

            // The fixed value goes first, then the red, green and blue 8-bit tables, each 0x200
            // bytes apart. The extended tables follow only for 18-bit gamma.
            Lazy<List<SetGammaParameter>> paramList = new Lazy<List<SetGammaParameter>>();
            SetGammaParameter parameter1 = new SetGammaParameter()
            {
                addr = 0x02000000,
                strTag = "FixedValue_SetGammaEvent",
                data = new byte[] { 0x1C }
            };
            paramList.Value.Add(parameter1);

            SetGammaParameter parameter2 = new SetGammaParameter()
            {
                addr = 0x2A000000,
                strTag = "Red_SetGammaEvent",
                data = gammaTable
            };
            paramList.Value.Add(parameter2);

            SetGammaParameter parameter3 = new SetGammaParameter()
            {
                addr = 0x2A000200,
                strTag = "Green_SetGammaEvent",
                data = gammaTable
            };
            paramList.Value.Add(parameter3);

            SetGammaParameter parameter4 = new SetGammaParameter()
            {
                addr = 0x2A000400,
                strTag = "Blue_SetGammaEvent",
                data = gammaTable
            };
            paramList.Value.Add(parameter4);

            if (IsSupport18BitGamma)
            {
                SetGammaParameter parameter5 = new SetGammaParameter()
                {
                    addr = 0x2A000800,
                    strTag = "RedExtend_SetGammaEvent",
                    data = extendGammaTable
                };
                paramList.Value.Add(parameter5);

                SetGammaParameter parameter6 = new SetGammaParameter()
                {
                    addr = 0x2A000A00,
                    strTag = "GreenExtend_SetGammaEvent",
                    data = extendGammaTable
                };
                paramList.Value.Add(parameter6);

                SetGammaParameter parameter7 = new SetGammaParameter()
                {
                    addr = 0x2A000C00,
                    strTag = "BlueExtend_SetGammaEvent",
                    data = extendGammaTable
                };
                paramList.Value.Add(parameter7);
            }

            if (paramList.Value.Count > 0)
            {
                // Stops at the first failed send, so later tables are not written. The result
                // reflects the last send attempted.
                foreach (SetGammaParameter item in paramList.Value)
                {
                    result = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, item.addr, item.strTag, item.data);
                    if (!result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 发送灰度拉伸
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPort"></param>
        /// <returns></returns>
        static bool SetGrayBit(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort)
        {
            // Each switch write sleeps 200 ms first, spacing out consecutive broadcast commands to
            // all cards.
            Thread.Sleep(200);
            bool result = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x02000025, "SetGrayBit18", new byte[] { 0x12 });
            return result;
        }

        /// <summary>
        /// 发送1d9开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPort"></param>
        /// <returns></returns>
        static bool SetScannerxBit1d9(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, byte data)
        {
            Thread.Sleep(200);
            bool result = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x020001D9, "SetScannerxBit1d9", new byte[] { data });
            return result;
        }

        /// <summary>
        /// 设置bit开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPort"></param>
        /// <param name="isopen"></param>
        /// <returns></returns>
        static bool SetXbitSwitchStatue(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, bool isopen)
        {
            Thread.Sleep(200);
            // 0x65 turns the xbit switch on and 0x64 turns it off.
            bool result = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x010000A7, "SetXbitSwitchStatue", new byte[] { (byte)(isopen ? 0x65 : 0x64) });
            return result;
        }

        #endregion

        #region Gamma数据整理

        /// <summary>
        /// 8BitGamma
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public static byte[] GetGammaTable(Int32[] gammaArray)
        {
            // Packs each entry into two bytes, low byte first, using bits 0-15. Example: 0x1234
            // becomes 34 12.
            byte[] gammaTable = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaTable[i] = (byte)(gammaArray[j]);
                i++;
                gammaTable[i] = (byte)(gammaArray[j] >> 8);
            }
            return gammaTable;
        }

        /// <summary>
        /// 18BitGamma
        /// </summary>
        /// <param name="gammaArray"></param>
        /// <returns></returns>
        public static byte[] GetExtendGammaTable(Int32[] gammaArray)
        {
            // Packs bits 16-31 of each entry, low byte first, as the extended half of an 18-bit
            // gamma. Example: 0x00030000 becomes 03 00.
            byte[] gammaTable = new byte[gammaArray.Length * 2];
            for (int i = 0, j = 0; j < gammaArray.Length; i++, j++)
            {
                gammaTable[i] = (byte)(gammaArray[j] >> 16);
                i++;
                gammaTable[i] = (byte)(gammaArray[j] >> 24);
            }
            return gammaTable;
        }

        #endregion

        #region 发送18Bit开关

        /// <summary>
        /// 发送18Bit开关
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="screenPort"></param>
        /// <param name="isopen"></param>
        /// <returns></returns>
        static bool SetEighteenBitSwitch(ILCTServerBaseProxy serverProxy, string commPort, ScreenSenderAddrInfo screenPort, bool isopen)
        {
            bool result = false;

            // A closed switch sends nothing and reports success.
            if (!isopen) return true;

            bool bitResult = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (int)AddressMapping.Scanner18BitEnableAddr, "EighteenBitSwitch", new byte[] { 0x05 });
            if (bitResult)
            {
                // After 18-bit mode is enabled, a store command is sent so the parameters persist.
                // Its result becomes the method's result.
                Thread.Sleep(200);
                result = result = CommonSendCommand(serverProxy, commPort, screenPort.SenderIndex, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (int)AddressMapping.ParameterStore2SpiFlashAddr, "Solid", new byte[] { 1 });
            }

            return result;
        }

        #endregion

        #region 端口是否占用

        /// <summary>
        /// 端口是否占用
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns></returns>
        internal static bool IsPortOccupedFun(int port)
        {
            bool result = false;
            try
            {
                IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();//获得全局对象
                // Only active TCP listeners are checked. UDP ports and outgoing connections are
                // not considered.
                IPEndPoint[] ipsEndPoints = ipGlobalProperties.GetActiveTcpListeners();//获得当前活动的tcp监听

                //如果端口被占用 返回 true;
                foreach (IPEndPoint endPoint in ipsEndPoints)
                {
                    if (endPoint.Port == port)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // If the query fails, the port is reported as not occupied.
                SystemLogCtrl.Error(ex.Message);
            }

            return result;
        }

        #endregion

        #region 文件格式的修改

        /// <summary>
        /// 从系数文件中获取文件头
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <param name="areaHeaderLen"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.XbitSwitch.cs holds fuller
        internal static T GetAreaFileHeaderFromFile<T>(string filePath, int areaHeaderLen)
        {
            byte[] bTemp = new byte[areaHeaderLen];

            using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                fs.Seek(0, System.IO.SeekOrigin.Begin);
                // A file shorter than areaHeaderLen leaves the rest of the buffer zero before
                // conversion.
                fs.Read(bTemp, 0, areaHeaderLen);
            }
            return bTemp.BytesToStruct<T>();
        }

        /// <summary>
        /// 从文件中读取待取值数组
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <param name="width">宽度</param>
        private static void ReadAux(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<System.Collections.Generic.List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            // Row `index` starts at header + startOffset + index*width*pixelCoefLen. Here `width`
            // must be the file's row width, not the request width, or later rows drift. Example:
            // header 64, startOffset 2460, width 100, 12 bytes per pixel, index 1 gives 64 + 2460
            // + 1200 = 3724.
            long addr = headerLen + startOffset + index * width * pixelCoefLen;
            fs.Seek(addr, SeekOrigin.Begin);
            byte[] bTemp = new byte[tempArrayLen * pixelCoefLen];
            // The value Read returns is ignored. Near end of file the tail of bTemp stays zero and
            // is still converted into coefficients.
            fs.Read((byte[])bTemp, 0, bTemp.Length);
            // Takes bytes two at a time, so pixelCoefLen is expected to be even. An odd total
            // length would index past the end of bTemp on the ++i step.
            for (int i = 0; i < bTemp.Length; i++)
            {
                byte lByte, hByte;


                // isUshortReverse=false reads big-endian pairs (high byte first), as the
                // point-to-point files use. true reads little-endian, as the multi-layer files
                // use.
                if (!isUshortReverse)
                {
                    hByte = bTemp[i];
                    lByte = bTemp[++i];
                }
                else
                {
                    lByte = bTemp[i];
                    hByte = bTemp[++i];
                }
                ushort u16 = hByte.BuildUInt16(lByte);
                coefByteList.Value.Add(u16);
            }
        }

        /// <summary>
        /// 获取多层校正的有效层数
        /// </summary>
        /// <returns></returns>
        internal static int GetMultiLayerCorrectionLayerCount(uint[] grayScaleList)
        {
            int result = 0;
            for (int i = 0; i < grayScaleList.Length; i++)
            {
                // Zero entries are unused layers and are not counted.
                if (grayScaleList[i] != 0)
                {
                    result++;
                }
            }
            return result;
        }
        /// <summary>
        /// ReadAux函数的包装函数
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="headerLen"></param>
        /// <param name="startOffset"></param>
        /// <param name="width"></param>
        /// <param name="tempArrayLen"></param>
        /// <param name="coefByteList"></param>
        /// <param name="pixelCoefLen"></param>
        /// <param name="isUshortReverse"></param>
        /// <param name="index"></param>
        internal static void ReadAuxWrapper(FileStream fs, int headerLen, int startOffset, long width, long tempArrayLen, ref Lazy<System.Collections.Generic.List<ushort>> coefByteList, int pixelCoefLen, bool isUshortReverse, int index = 0)
        {
            ReadAux(fs, headerLen, startOffset, width, tempArrayLen, ref coefByteList, pixelCoefLen, isUshortReverse, index);
        }

        /// <summary>
        /// 读取多层校正系数区域文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="coefArray"></param>
        /// <returns></returns>
        internal static int ReadMultiLayerAreaCoefFromFile(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray)
        {
            coefArray = null;
            Lazy<System.Collections.Generic.List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                // Result codes are returned as the enum's hash code, which for an enum is its
                // underlying integer value.
                if (!File.Exists(filePath)) return FileOperateResult.FileIsNotExist.GetHashCode();
                //读取文件头，从文件中计算一下需要取出多少数据
                MultiLayerAreaCoefFileHeader areaFileHeader = GetAreaFileHeaderFromFile<MultiLayerAreaCoefFileHeader>(filePath, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)));

                {
                    // Only layers with a non-zero gray scale count toward the bytes stored per
                    // pixel.
                    int correctionLayerCount = GetMultiLayerCorrectionLayerCount(areaFileHeader.GrayScaleList);

                    // Byte offset of (startX, startY) inside the area's coefficient block, in
                    // row-major order. The row length is the file's column count, and each pixel
                    // takes layerCount*4 bytes (32 bits per layer). Example: area columns 0..99, 3
                    // non-zero layers (12 bytes per pixel), start (5, 2) gives (100*2 + 5)*12 =
                    // 2460.
                    int startOffset = (int)(((areaFileHeader.PixelArea.EndPixelCol - areaFileHeader.PixelArea.BegPixelCol + 1) * (startY - areaFileHeader.PixelArea.BegPixelRow) + (startX - areaFileHeader.PixelArea.BegPixelCol)) * (correctionLayerCount * 32 / 8));
                    using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                    {
                        // When the requested width equals the file's row width, the rectangle is
                        // one contiguous run and is read in a single pass. Otherwise each row is
                        // read separately, with the file row width as stride.
                        if (width == (areaFileHeader.PixelArea.EndPixelCol - areaFileHeader.PixelArea.BegPixelCol + 1))
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset, width, width * height, ref coefByteList, correctionLayerCount * 32 / 8, true);
                        else
                        {
                            //测试发现矩形范围内的数据每次操作 必须是跟文件中像素宽度和起始位置是一致的  比如 n * length(width) ± startOffset
                            for (int i = 0; i < height; i++)
                                ReadAuxWrapper(fs, Marshal.SizeOf(typeof(MultiLayerAreaCoefFileHeader)), startOffset, (int)(areaFileHeader.PixelArea.EndPixelCol - areaFileHeader.PixelArea.BegPixelCol + 1), width, ref coefByteList, correctionLayerCount * 32 / 8, true, i);
                        }
                    }
                }
                coefArray = coefByteList.Value.ToArray();
                return FileOperateResult.Success.GetHashCode();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }
#endif

        /// <summary>
        /// 判断文件里面的xbit开关有没有打开。
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="bitIndex">0</param>
        /// <returns></returns>
        internal static bool IsXbitEffectOpen(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, byte bitIndex)
        {
            bool result = false;
            try
            {
                byte[] data = CommonReceiveCommand(serverProxy, commPort, senderIndex, portIndex, scanBdIndex, 0x0200019C, "IsXbitEffectOpen", 1);
                // Only bit 0 is examined, and only for bitIndex 0. Any other index, or a failed
                // read, yields false.
                byte bit = data[00];
                //bit1
                if (bitIndex == 00)
                {
                    result = (bit & 0x01) == 0x01;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region 逐点校正相关
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.XbitSwitch.cs holds fuller
        internal static int ReadPointToPointCoefFromFile_Common(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray)
        {
            // The common and low-luminance files both use 18-byte pixels. Blue-white files use 8.
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 0x12);
        }

        internal static int ReadPointToPointCoefFromFile_LowLum(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray)
        {
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 0x12);
        }

        internal static int ReadPointToPointCoefFromFile_BlueWhite(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray)
        {
            return ReadPointToPointCoefFromFile(filePath, startX, startY, width, height, out coefArray, 0x08);
        }

        internal static int ReadPointToPointCoefFromFile(string filePath, long startX, long startY, long width, long height, out UInt16[] coefArray, int coefSize)
        {
            coefArray = null;
            Lazy<System.Collections.Generic.List<ushort>> coefByteList = new Lazy<List<ushort>>();
            try
            {
                if (!File.Exists(filePath)) return FileOperateResult.FileIsNotExist.GetHashCode();

                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    long requestStartX, requestStartY, requestEndX, requestEndY, fileStartX, fileStartY, fileEndX, fileEndY;

                    requestStartX = startX;
                    requestStartY = startY;
                    requestEndX = startX + width - 1;
                    requestEndY = startY + height - 1;

                    // The first 16 bytes hold four little-endian 32-bit values: start X, start Y,
                    // end X, end Y of the pixel area the file covers. ReadByte returns -1 at end
                    // of file, which would corrupt these values.
                    int[] tempBytes = { fs.ReadByte(), fs.ReadByte(), fs.ReadByte(), fs.ReadByte() };
                    fileStartX = (((tempBytes[3]) << 24) + ((tempBytes[2]) << 16) + (tempBytes[1] << 8) + (tempBytes[0]));
                    tempBytes = new int[4] { fs.ReadByte(), fs.ReadByte(), fs.ReadByte(), fs.ReadByte() };
                    fileStartY = (((tempBytes[3]) << 24) + ((tempBytes[2]) << 16) + (tempBytes[1] << 8) + (tempBytes[0]));
                    tempBytes = new int[4] { fs.ReadByte(), fs.ReadByte(), fs.ReadByte(), fs.ReadByte() };
                    fileEndX = (((tempBytes[3]) << 24) + ((tempBytes[2]) << 16) + (tempBytes[1] << 8) + (tempBytes[0]));
                    tempBytes = new int[4] { fs.ReadByte(), fs.ReadByte(), fs.ReadByte(), fs.ReadByte() };
                    fileEndY = (((tempBytes[3]) << 24) + ((tempBytes[2]) << 16) + (tempBytes[1] << 8) + (tempBytes[0]));

                    // Row-major byte offset of the request's top-left pixel, measured from the end
                    // of the header. Example: file columns 10..109 (width 100), request (12, 3)
                    // with file start row 0 and coefSize 0x12 (18) gives (100*3 + 2)*18 = 5436.
                    int offset = (int)((fileEndX - fileStartX + 1) * (requestStartY - fileStartY) + (requestStartX - fileStartX)) * coefSize;
                    // Same choice as the multi-layer reader: one contiguous read for full-width
                    // requests, otherwise one read per row using the file's row width as stride.
                    if (width == (fileEndX - fileStartX + 1))
                        ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), offset, width, width * height, ref coefByteList, coefSize, false);
                    else
                    {
                        //测试发现矩形范围内的数据每次操作 必须是跟文件中像素宽度和起始位置是一致的  比如 n * length(width) ± startOffset
                        for (int i = 0; i < height; i++)
                            ReadAuxWrapper(fs, Marshal.SizeOf(typeof(AreaCoefFileHeader)), offset, fileEndX - fileStartX + 1, width, ref coefByteList, coefSize, false, i);
                    }
                }
                coefArray = coefByteList.Value.ToArray();
                return FileOperateResult.Success.GetHashCode();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return FileOperateResult.RaiseAnException.GetHashCode();
            }
        }
#endif
        #endregion
    }
}
