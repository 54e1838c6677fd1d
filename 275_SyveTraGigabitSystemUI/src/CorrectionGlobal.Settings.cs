using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using System.Threading;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Database;
using SyveTra.GigabitSystem.Log;
using SyveTra;
using System.Windows.Forms;
using Nova.Windows.Forms;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 全局变量
    /// </summary>
    partial class CorrectionGlobal
    {
        internal static bool IsResendCoefModuleClick { get; set; } = false;


        /// <summary>
        /// 文件路径
        /// </summary>
        internal static string FilePath { get; set; } = string.Empty;

        internal static string NcpFilePath { get; set; } = string.Empty;

        /// <summary>
        /// 文件格式
        /// </summary>
        internal static DataFileType DataFileType = DataFileType.Unknown;       // 当前系数文件格式

        /// <summary>
        /// 数据来源
        /// </summary>
        internal static DataSourcesType SourcesType { get; set; } = DataSourcesType.Database;
        /// <summary>
        /// 校正类型
        /// </summary>
        internal static CoefType2 CorrectionCoefType = CoefType2.UnKnown;   // 当前校正类型
        /// <summary>
        /// 屏幕操作方式
        /// </summary>
        internal static ScreenOperationMode ScreenOperationMode = (ScreenOperationMode)0xFF;// 当前屏幕操作方式
        /// <summary>
        /// 屏幕显示信息
        /// </summary>
        internal static PhysicalDisplayInfo PhysicalDisplayInfo = null;             // 单组物理屏信息
        internal static PhysicalDisplayInfo PhysicalDisplayInfo_Comb = null;        // 拼接物理屏信息
        internal static ILEDDisplayInfo LEDDisplayInfo_Single = null;               // 当前显示单组LED屏信息
        internal static ILEDDisplayInfo LEDDisplayInfo = null;                      // 当前显示LED屏信息

        /// <summary>
        /// 屏幕行列数
        /// </summary>               
        internal static int RowCount = 0, ColumnCount = 0;

        /// <summary>
        /// 数据库类型
        /// </summary>
        internal static AccessDatabaseType AccessDbType = 0;

        /// <summary>
        /// 箱体ID
        /// </summary>
        internal static string CabinetID = string.Empty;

        /// <summary>
        /// 当前屏幕数据缓存在数据库的Index号，默认初始为-1(未选择)
        /// </summary>
        internal static int CurrentScreenIndex = -1;
        /// <summary>
        /// 增益上传的层数，默认4层
        /// </summary>
        internal static int UploadLayer = 4;

        /// <summary>
        /// 亮暗线修正文件路径
        /// </summary>
        internal static string BrightDarkLineFixFilePath = string.Empty;


        /// <summary>
        /// 上传方式：串口和网口
        /// </summary>
        internal static UploadMode CoefUploadMode = UploadMode.SerialPort;

        /// <summary>
        /// 多层系数类型修正
        /// </summary>
        internal static MultiLayerCoefType LayerEnum = MultiLayerCoefType.Unknown;

        /// <summary>
        /// 金亮、金暗线类型
        /// </summary>
        internal static SelectAdjustCoefType SelectAdjustCoefType = SelectAdjustCoefType.Unknow;

        // 层修正类型下已选中的层级集
        internal static List<byte> SelectLayerIndeices = null;

        /// <summary>
        /// 选择层修正
        /// </summary>
        internal static SelectLayer SelectLayerEnum = SelectLayer._1Layer;

        //OnlinCorrect获取金验证码
        internal static bool IsGetSuccessCoef = false;

        /// <summary>
        /// 获取到对应的MV1RegValue
        /// </summary>
        internal static int[] MulitLayerNum = new int[1] { 0 };

        internal static bool isReadSaveSuccess = true;

        /// <summary>
        /// Created non-signalled. Each Set releases one waiting reader.
        /// </summary>
        internal static AutoResetEvent CommonCoefReadEvent = new AutoResetEvent(false);

        /// <summary>
        /// 是否扩展屏幕操作
        /// </summary>
        internal static bool IsUseExtendScreen = false;

        /// <summary>
        /// 实时亮度校正打开标记
        /// </summary>
        internal static bool IsOnlineCorrectionSwitch = false;
        internal static bool MultiLayerCorrectionIsSupport = false;

        /// <summary>
        /// 局部校正-开关
        /// </summary>
        internal static bool IsRegionalUpload = false;

        /// <summary>
        /// 支持三角区域校正
        /// </summary>
        internal static bool isCalcubThreeSign = false;

        //支持细分
        internal static bool isSupportSubpxielCorrection = false;

        /// <summary>
        /// 远景模式
        /// </summary>
        internal static bool isSupportVirtualScreen = false;

        /// <summary>
        /// 是否存在虚拟屏
        /// </summary>
        internal static bool isVirtualDotScreen = false;

        internal static bool isSupportCorrectionThree = false;

        internal static bool IsSupportHttpUpload = false;

        internal static bool IsCorrectionAdjust = false;

        internal static Dictionary<ScannerFunctionList, bool> FunctionListScanner = new Dictionary<ScannerFunctionList, bool>();

        internal static Dictionary<SenderFunctionList, bool> FunctionListSender = new Dictionary<SenderFunctionList, bool>();

        /// <summary>
        /// A shared instance, so every caller in this class uses the same object.
        /// </summary>
        private static SenderProperty _senderProp = new SenderProperty();
        private static readonly string STR_TAG_ISpecialRegister = "ISpecialRegister";


        /// <summary>
        /// 发送控制器开显示关闭
        /// </summary>
        /// <param name="screenPortInfos"></param>
        /// <param name="coefType"></param>
        /// <returns></returns>
        internal static bool SetCorrectionSwitch(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, byte[] data, CoefType coefType, bool ISlow)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            // Ports are switched in dictionary order, one board group at a time.
            for (int j = 0; j < screenPortInfos.Count; j++)
            {
                // ElementAt walks the dictionary on each call, so the key and the value list for
                // index j come from the same enumeration order.
                List<ScreenPortAddrInfo> screenPortAddrInfo = screenPortInfos.Values.ElementAt<List<ScreenPortAddrInfo>>(j);

                for (int m = 0; m < screenPortAddrInfo.Count; m++)
                {
                    // Only the CTYPE_5110, CTYPE_210 and CTYPE_ECC types are handled. Any other
                    // type returns false on the first port, so no write is made. The first port
                    // that fails stops the loop, and the ports already switched stay switched.
                    bool isOK = coefType == CoefType.DarkLine || coefType == CoefType.TworTime || coefType == CoefType.FullScreenLowLumBrightLine ? SetLowLumCorrectionSwitch(serverProxy, screenPortInfos.ElementAt<KeyValuePair<string, List<ScreenPortAddrInfo>>>(j).Key, screenPortAddrInfo[m], data, ISlow) : false;
                    if (!isOK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //发送亮度低灰校正
        internal static bool SetLowLumCorrectionSwitch(ILCTServerBaseProxy serverProxy, string comPort, ScreenPortAddrInfo screenPortAddrInfo, byte[] data, bool ISLow)
        {
            ScanBoardPosition readScanBdPos = new ScanBoardPosition()
            {
                SenderIndex = screenPortAddrInfo.SenderIndex,
                PortIndex = screenPortAddrInfo.PortIndex,
                ScanBdIndex = screenPortAddrInfo.MinConnectIndex,
            };
            bool isSuccOpen;
            //设置低灰总开关
            isSuccOpen = CommonSendCommand(serverProxy, comPort, screenPortAddrInfo.SenderIndex,
                                     screenPortAddrInfo.PortIndex,
                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x0200049E, "SetLowCorrectionStatus", data);

            // Each write is followed by a check that a scan board on this port is free again.
            // Without it the next command can reach a board that is still busy. Any failed send or
            // check stops the whole sequence and returns false.
            if (!isSuccOpen || !CheckRandomScannerIsFree(serverProxy, comPort, readScanBdPos))
            {
                return false;
            }
            // 扫描板校正
            isSuccOpen = CommonSendCommand(serverProxy, comPort, screenPortAddrInfo.SenderIndex,
                                     screenPortAddrInfo.PortIndex,
                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x010000C7, "SetLowCorrectionStatusMCU1", data);

            if (!isSuccOpen || !CheckRandomScannerIsFree(serverProxy, comPort, readScanBdPos))
            {
                return false;
            }

            // 采集板校正
            isSuccOpen = CommonSendCommand(serverProxy, comPort, screenPortAddrInfo.SenderIndex,
                                     screenPortAddrInfo.PortIndex,
                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x01000090, "SetLowCorrectionStatusMCU2", new byte[1] { 1 });

            if (!isSuccOpen || !CheckRandomScannerIsFree(serverProxy, comPort, readScanBdPos))
            {
                return false;
            }
            // The register is read back before it is written, so the bits other than the low-grey
            // flag are sent back unchanged. An empty or null reply aborts the switch before
            // anything is written.
            byte[] replyValue = CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, comPort, DeviceTypes.ReceiveCard, new ScanBoardPosition()
            {
                SenderIndex = screenPortAddrInfo.SenderIndex,
                PortIndex = 0,
                ScanBdIndex = 0
            }, 0x020001F9, "", 1);
            if (replyValue == null || replyValue.Length == 0)
            {
                return false;
            }
            // Sets only bit 1 of the first byte read back from the receive card and keeps the
            // other bits as read, so the write below changes the low-grey flag alone. The read
            // targets port 0, board 0 of the sender, while the write is broadcast on this port.
            replyValue[0] = ByteOperation.SetBitsValue(replyValue[0], 1, 1, (byte)(ISLow ? 1 : 0));
            // 低灰Back8
            isSuccOpen = CommonSendCommand(serverProxy, comPort, screenPortAddrInfo.SenderIndex,
                                     screenPortAddrInfo.PortIndex,
                                     SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x020001F9, "SetLowCorrectionStatusLowGray", replyValue);
            if (!isSuccOpen || !CheckRandomScannerIsFree(serverProxy, comPort, readScanBdPos))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 校正状态为0的命令中，最后一帧校正状态A帧发送命令和校正状态A发送命令切换时，要确子扫描板未跑飞
        /// </summary>
        /// <param name="screenPortInfos"></param>
        /// <param name="coefType"></param>
        /// <returns></returns>
        internal static bool SetCorrectionSolid(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos,
                                                     CoefType coefType, string selectedPortName)
        {
            if (screenPortInfos == null || screenPortInfos.Count == 0)
            {
                return false;
            }
            byte[] data = null;
            // A single solidify register address is used for every port.
            int scannerSetCorrectionlAddr = 0x010000A4;
            // The solidify byte is 1 for the low-grey capable coefficient types and 0 for all
            // others.
            if (coefType == CoefType.DarkLine || coefType == CoefType.TworTime || coefType == CoefType.FullScreenLowLumBrightLine)
            {
                data = new byte[1] { 0x01 };
            }
            else
            {
                // Left as all zero, so for other types the solidify command clears the state.
                data = new byte[1];
            }

            for (int j = 0; j < screenPortInfos.Count; j++)
            {
                List<ScreenPortAddrInfo> screenPortAddrInfo = screenPortInfos.Values.ElementAt<List<ScreenPortAddrInfo>>(j);
                int screenPortAddrInfoLength = screenPortAddrInfo.Count;
                for (int m = 0; m < screenPortAddrInfoLength; m++)
                {
                    bool isLastCommand = m == screenPortAddrInfoLength - 1;
                    // Only the very last port of the last sender is marked as the offline send.
                    // The wait after it covers the whole solidify operation.
                    bool isOfflineSend = isLastCommand && j == screenPortInfos.Count - 1;
                    bool isOK = SolidLowLumCorrection(serverProxy, screenPortInfos.ElementAt<KeyValuePair<string, List<ScreenPortAddrInfo>>>(j).Key,
                                        screenPortAddrInfo[m].SenderIndex, screenPortAddrInfo[m].PortIndex, isLastCommand, scannerSetCorrectionlAddr, data);
                    if (!isOK)
                    {
                        return false;
                    }
                    // After the final command the method waits up to 60000 on the board at
                    // MaxConnectIndex, polling every 500, and returns that result directly. An
                    // earlier port only gets its own send checked.
                    if (isOfflineSend) // 脱机发送判断扫描板需要取兄弟口上限扫描板
                    {
                        return CheckRandomScannerIsFree(serverProxy, selectedPortName, new ScanBoardPosition()
                        {
                            SenderIndex = screenPortAddrInfo[m].SenderIndex,
                            PortIndex = screenPortAddrInfo[m].PortIndex,
                            ScanBdIndex = screenPortAddrInfo[m].MaxConnectIndex
                        }, 60000, 500, 120);
                    }
                }
            }
            return true;
        }

        //固化亮度低灰校正开关
        internal static bool SolidLowLumCorrection(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
                                                   byte portIndex, bool isLast, int addr, byte[] data)
        {
            bool result = CommonSendCommand(serverProxy, commPort, senderIndex,
                                          portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, addr, !isLast ? "SolidLowLumCorrection" : "SolidLowLumCorrection_Complete", data);
            return result;
        }

        /// <summary>
        /// 读取扫描板亮度模式
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <returns></returns>
        internal static int GetBrightModel(ILCTServerBaseProxy serverProxy, ScanBoardPosition scanBoardPosition, string selectedPortName)
        {
            // Reads one byte from the low-correction mode register of the given board.
            byte[] replayData = GetBrightModel(serverProxy, selectedPortName, scanBoardPosition, true,
                                        (int)TGProtocol.AddressMapping.LowCorrectionModeAddr, 1);
            if (replayData == null || replayData.Length == 0)
            {
                return 0;
            }

            // 读取回来的亮度模式占高4位，_dot1~_dot4的顺序对应亮度模式0000,0001,0010,0100,1000
            return replayData[0] >> 4;
        }
        internal static byte[] GetBrightModel(ILCTServerBaseProxy serverProxy, string commPort, ScanBoardPosition scanBoardPosition,
                                               bool isLast, int addr, int replayDataLen)
        {
            var replayData = CommonReceiveCommand(serverProxy, commPort, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                                                  (ushort)scanBoardPosition.ScanBdIndex, addr, "GetBrightModel", replayDataLen);
            return replayData;
        }

        /// <summary>
        /// 读取GAMMA系数(未处理)
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <returns></returns>
        internal static bool GetGammaValue(ILCTServerBaseProxy serverProxy, ScanBoardPosition scanBoardPosition, string selectedPortName, int brightMode, out int gammaValue)
        {
            // 48 bytes are read from 0x02000000. Only bytes 37, 39 and 40 are used below.
            byte[] replayData = CommonReceiveCommand(serverProxy, selectedPortName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                                                  (ushort)scanBoardPosition.ScanBdIndex, 0x02000000, "GetRegValue", 48);

            // Set to 0 before the checks, so the out value is defined on failure.
            gammaValue = 0;
            if (replayData == null || replayData.Length == 0)
            {
                return false;
            }

            // GAMMA系数 = strRegValue * Math.Pow(2, (16 - BrtAbs)) * brightMode

            int strRegValue = (replayData[40] << 8) + replayData[39];
            int BrtAbs = replayData[37];
            // The result is truncated to int. When BrtAbs is above 16 the power is fractional, and
            // a brightMode of 0 gives 0 while still returning true.
            gammaValue = (int)(strRegValue * Math.Pow(2, (16 - BrtAbs)) * brightMode);

            return true;
        }

        /// <summary>
        /// 有对应分区校正系数 读取RegValue
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="brightMode"></param>
        /// <returns></returns>
        internal static byte GetBrightRegValue(ILCTServerBaseProxy serverProxy, ScanBoardPosition scanBoardPosition, string selectedPortName, int brightMode)
        {
            //读取扫描卡亮度控制寄存器
            byte[] replayData = GetBrightModel(serverProxy, selectedPortName, scanBoardPosition, true,
                                        (int)TGProtocol.AddressMapping.LowCorrectionModeAddr, 1);
            if (replayData == null || replayData.Length == 0)
            {
                return 0;
            }
            // A failed or empty read returns 0. Only the
            // low nibble is kept, and the high nibble is replaced with the new mode.
            replayData[0] &= 0x0f;

            // 设置低灰系数调整后的亮度模式
            byte brightModel;
            switch (brightMode)
            {
                case 1:
                    brightModel = 0x08;
                    break;
                case 2:
                    brightModel = 0x09;
                    break;
                case 4:
                    brightModel = 0x0A;
                    break;
                case 8:
                    brightModel = 0x0B;
                    break;
                // Any brightMode other than 1, 2, 4 or 8 falls back to 0x01.
                default:
                    brightModel = 0x01;
                    break;
            }

            // 设置低灰系数调整后的亮度模式
            replayData[0] |= (byte)(brightModel << 4);

            return replayData[0];
        }

        /// <summary>
        /// 下发亮度模式
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.SenderModes.cs holds fuller
        internal static bool SetBrightMode(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
                                                     ushort scanBdIndex, bool isLast, byte[] data)
        {
            bool result = CommonSendCommand(serverProxy, commPort, senderIndex,
                                      portIndex, scanBdIndex, (int)TGProtocol.AddressMapping.LowCorrectionModeAddr, !isLast ? "BrightMode" : "BrightMode_Complete", data);

            return result;
        }
#endif

        /// <summary>
        /// 下发扫描板_Red_Gamma
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool SetRedGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
                                                     ushort scanBdIndex, bool isLast, byte[] data)
        {
            bool result = CommonSendCommand(serverProxy, commPort, senderIndex,
                                      portIndex, scanBdIndex, (int)TGProtocol.AddressMapping.Scanner_GrayScaleRedAddr, !isLast ? "RedGamma" : "RedGamma_Complete", data);

            return result;
        }

        /// <summary>
        /// 下发扫描板_Green_Gamma
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool SetGreenGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
                                                     ushort scanBdIndex, bool isLast, byte[] data)
        {
            bool result = CommonSendCommand(serverProxy, commPort, senderIndex, portIndex,
                                            scanBdIndex, (int)TGProtocol.AddressMapping.Scanner_GrayScaleGreenAddr, !isLast ? "GreenGamma" : "GreenGamma_Complete", data);

            return result;
        }

        /// <summary>
        /// 下发扫描板_Blue_Gamma
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static bool SetBlueGamma(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
                                                     ushort scanBdIndex, bool isLast, byte[] data)
        {
            bool result = CommonSendCommand(serverProxy, commPort, senderIndex, portIndex,
                                            scanBdIndex, (int)TGProtocol.AddressMapping.Scanner_GrayScaleBlueAddr, !isLast ? "BlueGamma" : "BlueGamma_Complete", data);

            return result;
        }


        //设置屏切换图像
        internal static bool TBS5367Show(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
                                        ushort scanBdIndex, byte[] data)
        {
            ushort selectScanBdIndex = scanBdIndex;
            // A broadcast address is turned into board 0, so this command always goes to a single
            // board.
            if (scanBdIndex == SystemAddress.SCANBOARD_BROADCAST_ADDRESS)
            {
                selectScanBdIndex = 0;
            }

            return CommonSendCommand(serverProxy, commPort, senderIndex,
                                          portIndex, selectScanBdIndex, (int)TGProtocol.AddressMapping.CoefficientEraseShowLowLumResAddr, "TBS5367EraseShow", data);
        }

        /// <summary>
        /// 判断NCP是否存在且有效
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="isAvail">0-无效 1-有效</param>
        /// <returns></returns>
        internal static bool IsVaildNcp(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex, out long isAvail)
        {
            // Starts as invalid, so a failed read leaves isAvail at 0.
            isAvail = 0L;
            byte[] resultArray = CommonReceiveCommand(serverProxy, commPort,
                                                   senderIndex, portIndex, scanBdIndex, (int)TGProtocol.AddressMapping.NcpCabinetInfoAddr, "IsVaildNcp", 1);
            if (resultArray == null || resultArray.Length == 0)
            {
                return false;
            }
            // Only 0x5A marks the NCP as valid. Any other byte leaves isAvail at 0 and still
            // returns true, because the read itself succeeded.
            if (resultArray[0] == 0x5A)
            {
                isAvail = 1L;
            }
            return true;
        }

        /// <summary>
        /// 读取开关检测是否完成
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <returns></returns>
        internal static bool IsImagEngiDone(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
                                                 byte portIndex, ushort scanBdIndex, out byte[] data)
        {
            data = CommonReceiveCommand(serverProxy, commPort,
                     senderIndex, portIndex, scanBdIndex, 0x12000000, "IsImagEngiDone", 2);

            // Exactly 2 bytes are needed. A short or long reply counts as a failure.
            if (data == null || data.Length != 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 所有扫描板下所有开关状态
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanBdIndex"></param>
        /// <param name="imaEngSwitch"></param>
        /// <returns></returns>
        internal static bool ImagEngiSwitchState(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex,
                                              byte portIndex, ushort scanBdIndex, out ImaEngSwitch imaEngSwitch)
        {
            // Returned with default flags when the read fails.
            imaEngSwitch = new ImaEngSwitch();

            byte[] data = CommonReceiveCommand(serverProxy, commPort,
                        senderIndex, portIndex, scanBdIndex, (int)TGProtocol.AddressMapping.GrayCoefficientENAddr, "FineGraySwitch", 43);
            // 43 bytes are requested, but only the length is checked for being nonzero, so a
            // shorter reply throws when index 42 is read.
            if (data == null || data.Length == 0)
            {
                return false;
            }

            // 是否存在XbitSwitch开关
            imaEngSwitch.XbitSwitch = data[42] == 0x65;
            // 是否存在FineGraySwitch开关
            imaEngSwitch.FineGraySwitch = data[0] == 0x03;
            // 是否存在18bit开关
            imaEngSwitch.EighteenbitSwitch = data[42] == 0x05;

            return true;
        }

        #region

        internal static bool GetMrvId(ILCTServerBaseProxy serverProxy, string commPort,
                                      ScanBoardRegionInfo scanBoardRegionInfo, out byte[] data)
        {
            data = CommonReceiveCommand(serverProxy, commPort,
                                        scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex,
                                        scanBoardRegionInfo.ConnectIndex, (int)TGProtocol.AddressMapping.ScannerCabinetIDAddr, "GetMrvId",
                                        TGProtocol.AddressMapping.ScannerCabinetIDOccupancy);

            // On failure the position is logged as sender-port-connect, and data may be null.
            if (data == null || data.Length == 0)
            {
                SystemLogCtrl.Error(string.Format("获取箱体ID失败，位置:{0}-{1}-{2}",
                            scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex, scanBoardRegionInfo.ConnectIndex));

                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
