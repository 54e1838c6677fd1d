/*
 * Reads hardware capability flags from sending cards and scan cards and turns them into
 * dictionaries keyed by function enums. Sender reads check the server through the adapter, then
 * send a wait-mode receive command, then decode bits of bytes 4 to 6 into one static dictionary
 * that each call resets and refills. Scan card reads first look for a live card through the
 * polling accessor, blocking for up to 20 seconds, and otherwise use the display's first listed
 * scan board. The reply bytes are then decoded into a new dictionary that is cached per display.
 * The IsSenderFunctionSupport overloads wrap the sender read and turn any exception into false.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using System.Threading;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    public class FunctionListAccessor
    {
        /// <summary>
        /// Static lazily created dictionary. GetSenderFunctionList returns this same instance
        /// rather than a copy, so every caller holds the same object, and each new read overwrites
        /// the values an earlier caller already received.
        /// </summary>
        private static readonly Lazy<Dictionary<SenderFunctionListEnum, bool>> SenderFunctionList = new Lazy<Dictionary<SenderFunctionListEnum, bool>>();
        /// <summary>
        /// Per-display cache of scan card flags. It is not readonly because GetScanFunction
        /// replaces the whole Lazy when the display is already cached, which also drops the entries
        /// of every other display.
        /// </summary>
        private static Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>> FunctionInfoDic =
            new Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>>();

        /// <summary>
        /// Asks the first sending card of the display whether it reports the given function. Any
        /// exception is logged and gives false, including an empty sender list or a failed read.
        /// </summary>
        public static bool IsSenderFunctionSupport(SenderFunctionListEnum senderFunctionListEnum, string comPort,
            ILEDDisplayInfo ledDisplay)
        {
            try
            {
                List<ScreenSenderAddrInfo> screenSenderList;
                // An empty or null list makes the [0] access below throw, and the catch block
                // turns that into false.
                ledDisplay.GetScreenSenderAddrInfo(out screenSenderList);
                GetSenderFunctionInfoRes getSenderFunInfoResult;
                var senderFunctionInfoList = FunctionListAccessor.GetSenderFunctionList(SoftwareSystemType.LctClient,
                                           MarsServiceCommunicationWindowsMessageAdapter.Instance(), comPort, screenSenderList[0].SenderIndex, out getSenderFunInfoResult);
                // Null covers a failed server check, a short reply and the null path at the end of
                // GetSenderFunctionList. Otherwise the indexer cannot miss, because that method
                // adds every enum value before returning.
                return (senderFunctionInfoList != null) && senderFunctionInfoList[senderFunctionListEnum];
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same query as the overload above, but the caller supplies the sender index directly, so
        /// no display lookup is needed.
        /// </summary>
        public static bool IsSenderFunctionSupport(SenderFunctionListEnum senderFunctionListEnum, string comPort,
            byte senderIndex)
        {
            try
            {
                GetSenderFunctionInfoRes getSenderFunInfoResult;
                var senderFunctionInfoList = FunctionListAccessor.GetSenderFunctionList(SoftwareSystemType.LctClient,
                                           MarsServiceCommunicationWindowsMessageAdapter.Instance(), comPort, senderIndex, out getSenderFunInfoResult);
                return (senderFunctionInfoList != null) && senderFunctionInfoList[senderFunctionListEnum];
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the shared flag dictionary, or null. The out value reports VerifyServerFailed
        /// when the server check fails and Failed when the reply is missing or too short.
        /// </summary>
        public static Dictionary<SenderFunctionListEnum, bool> GetSenderFunctionList(SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string comPort, byte senderIndex, out GetSenderFunctionInfoRes getSenderFunctionInfoRes)
        {
            getSenderFunctionInfoRes = GetSenderFunctionInfoRes.Success;

            // The server is checked before any command is sent, so a failed check never reaches
            // the hardware.
            if (!serverProxy.VerifyServer(systemType))
            {
                getSenderFunctionInfoRes = GetSenderFunctionInfoRes.VerifyServerFailed;
                return null; 
            }

            // Reads the sender's function block. Port 0 and scan index ushort.MinValue (0) are
            // passed because the sending card itself is the target, not a card behind it.
            var data = ApplicationService.Instance().CommonReceiveCommand(systemType, DataType.Wait,
                                                                       comPort, DeviceTypes.Sender, senderIndex, 0, ushort.MinValue,
                                                                       (int)AddressMapping.SenderFunctionAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                       "GetSenderFunctionList", AddressMapping.SenderFunctionOccupancy, string.Empty,
                                                                       0);
            // Replies under 64 bytes are rejected as a whole, so a partial reply never leaves the
            // dictionary half decoded.
            if (data == null || data.Length < 64)
            {
                getSenderFunctionInfoRes = GetSenderFunctionInfoRes.Failed;
                return null;
            }

            if (SenderFunctionList != null && SenderFunctionList.Value != null)
            {
                // Every enum value is first forced to false. This clears flags left over from an
                // earlier read and ensures every key exists, even for functions this method never
                // decodes.
                foreach (var item in Enum.GetValues(typeof(SenderFunctionListEnum)))
                {
                    var temp = (SenderFunctionListEnum)item;
                    // The first call adds the keys, and later calls only overwrite them, so the
                    // key set stays stable.
                    if (SenderFunctionList.Value.ContainsKey(temp))
                    {
                        SenderFunctionList.Value[temp] = false;
                    }
                    else
                    {
                        SenderFunctionList.Value.Add(temp, false);
                    }
                }

                // 接收卡条码读卡
                SenderFunctionList.Value[SenderFunctionListEnum.CardLabelRead] = IsSupportForSenderFunction(data[4], 3);
                // 接收卡局部调校
                SenderFunctionList.Value[SenderFunctionListEnum.ReceivingCardPartCalib] = IsSupportForSenderFunction(data[4], 4);
                // 智能升降压
                SenderFunctionList.Value[SenderFunctionListEnum.SmartVoltageUorDown] = IsSupportForSenderFunction(data[4], 5);
                // 单红上拉提升
                SenderFunctionList.Value[SenderFunctionListEnum.SingleRedPullUp60HZ] = IsSupportForSenderFunction(data[4], 6);

                // 接收卡黑点校正
                SenderFunctionList.Value[SenderFunctionListEnum.ReceivingCardBlackSpot] = IsSupportForSenderFunction(data[5], 4);
                // 叠加保存在接收卡
                SenderFunctionList.Value[SenderFunctionListEnum.SuperpositionInReceivingCard] = IsSupportForSenderFunction(data[5], 5);

                // 初始化亮度数据
                SenderFunctionList.Value[SenderFunctionListEnum.InitBrightness] = IsSupportForSenderFunction(data[6], 0);
                // 显示模式控制
                SenderFunctionList.Value[SenderFunctionListEnum.DisplayModeControl] = IsSupportForSenderFunction(data[6], 1);
                // 逐点校正
                SenderFunctionList.Value[SenderFunctionListEnum.EveryDotAdjustment] = IsSupportForSenderFunction(data[6], 2);

                // At this point nine flags have been set from byte 4 bits 3 to 6, byte 5 bits 4
                // and 5, and byte 6 bits 0 to 2. All other keys keep the false set in the loop.
                return SenderFunctionList.Value;
            }

            return null;
        }

        /// <summary>
        /// Tests one bit of a byte, counting from the least significant bit. Example: data 0x58 is
        /// binary 0101 1000. Index 3 shifts this to 0x0B, and 0x0B &amp; 1 = 1, so the result is
        /// true. Index 5 shifts it to 0x02, and 0x02 &amp; 1 = 0, so the result is false.
        /// </summary>
        private static bool IsSupportForSenderFunction(byte data, byte functionIndex)
        {
            // Indexes above 7 give false instead of shifting past the byte.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }

            return (((data >> functionIndex) & 0x01) == 1) ? true : false;
        }

        /// <summary>
        /// Returns the scan card flags for a display and stores them in FunctionInfoDic under that
        /// display. It uses the card found by polling, or the display's first scan board, and
        /// returns null only when neither exists.
        /// </summary>
        public static Dictionary<ScannerFunctionListEnum, bool> GetScanFunction(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName,
            ILEDDisplayInfo ledDisplay)
        {
            // A display that is already cached causes the whole cache to be discarded. Otherwise
            // the Add calls below would throw on the duplicate key. Cached data for other displays
            // is lost along with it.
            if (FunctionInfoDic.Value != null && FunctionInfoDic.Value.Count != 0 && FunctionInfoDic.Value.ContainsKey(ledDisplay))
            {
                FunctionInfoDic = new Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>>();
            }

            // This can block the calling thread for up to 20 seconds while polling runs.
            var linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                // The polled Sender, Port and Scanner values become the sender, port and scan
                // board indexes. A null result from the read is stored as the value and returned
                // as it is.
                FunctionInfoDic.Value.Add(ledDisplay,
                                          GetSannerFunctionList(serverProxy, selectedPortName,
                                                                                             linkInfo.Sender,
                                                                                             linkInfo.Port, linkInfo.Scanner));
                return FunctionInfoDic.Value[ledDisplay];
            }
            // No card answered, or the wait timed out, so this falls back to the first scan board
            // the display lists; its ConnectIndex is used as the scan board index. A display with
            // no board gives null.
            ScanBoardRegionInfo connectInfoTemp;
            ledDisplay.GetFirstScanBoardInList(out connectInfoTemp);
            if (connectInfoTemp == null)
            {
                // Nothing is added to the cache on this path, so the next call polls again.
                return null;
            }
            // ConnectIndex is used as the scan board index here, as the comment above describes.
            FunctionInfoDic.Value.Add(ledDisplay,
                                      GetSannerFunctionList(serverProxy, selectedPortName, connectInfoTemp.SenderIndex,
                                                                                         connectInfoTemp.PortIndex,
                                                                                         connectInfoTemp.ConnectIndex));
            return FunctionInfoDic.Value[ledDisplay];
        }

        /// <summary>
        /// Decodes the scan card function block into a new dictionary, or returns null for a null
        /// or empty reply. Unlike the shared sender dictionary, every call builds a fresh instance.
        /// </summary>
        public static Dictionary<ScannerFunctionListEnum, bool> GetSannerFunctionList(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex)
        {
            // Reads address 0x02000220 from the scan board at the given sender, port and board
            // position, with the scan card function occupancy from AddressMapping.
            var data = CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.Scanner, new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scanBdIndex }, 0x02000220, "GetSannerFunctionList", AddressMapping.ScanCardFunctionOccupancy);
               
            Dictionary<ScannerFunctionListEnum, bool> temp = null;
            // Only emptiness is checked. The indexes below go up to 18, so the reply must hold at
            // least 19 bytes, or the indexing throws and the exception reaches the caller.
            if (data != null && data.Length != 0)
            {
                temp = new Dictionary<ScannerFunctionListEnum, bool>();

                // Each byte is tested against masks 0x01 to 0x80 for bits 0 to 7. Example: data[2]
                // = 0x21 sets SupportTempAndHumidity through bit 0 and SupportSaveData through bit
                // 5, and leaves the other six byte 2 flags false.
                temp.Add(ScannerFunctionListEnum.SupportTempAndHumidity, (data[2] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.SupportFan, (data[2] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.SupportLightSensorA, (data[2] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.SupportLightSensorB, (data[2] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.SupportExtTemperatureProbe, (data[2] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.SupportSaveData, (data[2] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.ScanCardFanIsBlockedAlarm, (data[2] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.LineSegmentDimming20H, (data[2] & 0x80) != 0);//bit7 线段调光

                temp.Add(ScannerFunctionListEnum.GammaCalibrationEffective, (data[3] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.LowGrayCorrectionEffective, (data[3] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.GrayOrderSetting, (data[3] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.ScanningChineControl, (data[3] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.CamStateReport, (data[3] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.HumanBodySensingEnabledControl, (data[3] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.StaticCorrection3pt, (data[3] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.PointCorrection3x3, (data[3] & 0x80) != 0);
                // Pack takes bit 0 of byte 4 even though it sits with the byte 3 group. Byte 4
                // continues with bit 1 below.
                temp.Add(ScannerFunctionListEnum.Pack, (data[4] & 0x01) != 0);

                temp.Add(ScannerFunctionListEnum.DotCorrection9x9, (data[4] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.FourGrayScaleEffective, (data[4] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportExternSensorState, (data[4] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.OpenColMaskCompensationWork, (data[4] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.OpenColMaskCompensationUpdate, (data[4] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.ConstantCurrent, (data[4] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.Reservedbit7, (data[4] & 0x80) != 0);//bit7 保留

                temp.Add(ScannerFunctionListEnum.OpenColumnCompensationBalanceWork, (data[5] & 0x01) != 0);//bit0
                temp.Add(ScannerFunctionListEnum.CameraFixedRowMode, (data[5] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportGreenCheckBoardCorrect, (data[5] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.KeepLedOffSection, (data[5] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportMultipleEditGamma, (data[5] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.IsScanBoardMeasureSupportSsolidColor, (data[5] & 0x20) != 0);    
                temp.Add(ScannerFunctionListEnum.DarkLineCorrectionCovering, (data[5] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.BlueScreenAllColumnsAddedBack, (data[5] & 0x80) != 0);//bit7


                // Byte 6 is fully used, bits 0 to 7, and byte 7 only in bits 0 to 2.
                temp.Add(ScannerFunctionListEnum.CurveCorrectionFunction, (data[6] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.XTen27BitBrightness, (data[6] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.ChipChannelMaxCount2437, (data[6] & 0x04) != 0);

                temp.Add(ScannerFunctionListEnum.ChipChannelMaxCount32, (data[6] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.CurrentModeMinCurrent, (data[6] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.MultifuncIc, (data[6] & 0x20) != 0);

                temp.Add(ScannerFunctionListEnum.PDA54, (data[6] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.Pda5408, (data[6] & 0x80) != 0);//BIT7

                temp.Add(ScannerFunctionListEnum.Pda5464S, (data[7] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.NotSupport, (data[7] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.CorrectCover, (data[7] & 0x04) != 0);
                // From here the flags come from scattered bytes, 8, 9, 12, 15, 17 and 18, and only
                // the bits named are read from each. Each key is still added once, so Add never
                // meets a duplicate.
                temp.Add(ScannerFunctionListEnum.SupportJ420_4824S, (data[12] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.SupportN170, (data[12] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.ReadStatus, (data[15] & 0x02) != 0);
                // Bit 0 of byte 15 is added after bit 1. The order of Add has no effect on the
                // lookups.
                temp.Add(ScannerFunctionListEnum.UseSetScreenParametersFlag, (data[15] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportReadUnevenBrightnessEffectParamsFromSmallController, (data[17] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportVPReceiveCard, (data[17] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.SupportWriteHotpixelAndAchievedGrayChecksumVerify, (data[15] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.SupportExtSensorCmd, (data[8] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.SupportSoftwareGammaAcquire, (data[9] & 0x80) != 0);
                temp.Add(ScannerFunctionListEnum.SupportScanBoardUseGroup78, (data[18] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.SupportScanBoardGetConfigVersion, (data[18] & 0x08) != 0);
            }
            // Null means no reply or an empty reply. Otherwise every key listed above is present.
            return temp;
        }

        /// <summary>
        /// Reads the same scan card address through ApplicationService in wait mode with the sender
        /// timeout, rather than through the server proxy. It decodes only bytes 2 to 7 plus one bit
        /// of byte 12.
        /// </summary>
        internal static Dictionary<ScannerFunctionListEnum, bool> GetSannerFunctionList2(SoftwareSystemType systemType, string commPort,
            byte senderIndex, byte portIndex, ushort scanBdIndex, List<ILEDDisplayInfo> ledDisplay)
        {
            // Sender, port and scan board indexes are passed as separate arguments here instead of
            // a ScanBoardPosition.
            var data = ApplicationService.Instance().CommonReceiveCommand(systemType, DataType.Wait, commPort,
                DeviceTypes.Scanner, senderIndex, portIndex, scanBdIndex, 0x02000220,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetSannerFunctionList", 8, string.Empty, 0);
  

            Dictionary<ScannerFunctionListEnum, bool> temp = null;
            // Null or empty replies give null; data[12] is read only when the reply holds it.
            if (data != null && data.Length != 0)
            {
                temp = new Dictionary<ScannerFunctionListEnum, bool>();

                // The flags from byte 2 through byte 7 use the same bit layout as
                // GetSannerFunctionList, so the reply must hold at least 8 bytes for these reads.
                temp.Add(ScannerFunctionListEnum.SupportTempAndHumidity, (data[2] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.SupportFan, (data[2] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.SupportLightSensorA, (data[2] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.SupportLightSensorB, (data[2] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.SupportExtTemperatureProbe, (data[2] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.SupportSaveData, (data[2] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.ScanCardFanIsBlockedAlarm, (data[2] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.LineSegmentDimming20H, (data[2] & 0x80) != 0);//bit7 线段调光

                temp.Add(ScannerFunctionListEnum.GammaCalibrationEffective, (data[3] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.LowGrayCorrectionEffective, (data[3] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.GrayOrderSetting, (data[3] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.ScanningChineControl, (data[3] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.CamStateReport, (data[3] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.HumanBodySensingEnabledControl, (data[3] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.StaticCorrection3pt, (data[3] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.PointCorrection3x3, (data[3] & 0x80) != 0);
                temp.Add(ScannerFunctionListEnum.Pack, (data[4] & 0x01) != 0);

                temp.Add(ScannerFunctionListEnum.DotCorrection9x9, (data[4] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.FourGrayScaleEffective, (data[4] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportExternSensorState, (data[4] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.OpenColMaskCompensationWork, (data[4] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.OpenColMaskCompensationUpdate, (data[4] & 0x20) != 0);
                temp.Add(ScannerFunctionListEnum.ConstantCurrent, (data[4] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.Reservedbit7, (data[4] & 0x80) != 0);//bit7 保留

                temp.Add(ScannerFunctionListEnum.OpenColumnCompensationBalanceWork, (data[5] & 0x01) != 0);//bit0
                temp.Add(ScannerFunctionListEnum.CameraFixedRowMode, (data[5] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportGreenCheckBoardCorrect, (data[5] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.KeepLedOffSection, (data[5] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.IsSupportMultipleEditGamma, (data[5] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.IsScanBoardMeasureSupportSsolidColor, (data[5] & 0x20) != 0);    //bit5
                temp.Add(ScannerFunctionListEnum.DarkLineCorrectionCovering, (data[5] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.BlueScreenAllColumnsAddedBack, (data[5] & 0x80) != 0);//bit7


                temp.Add(ScannerFunctionListEnum.CurveCorrectionFunction, (data[6] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.XTen27BitBrightness, (data[6] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.ChipChannelMaxCount2437, (data[6] & 0x04) != 0);

                temp.Add(ScannerFunctionListEnum.ChipChannelMaxCount32, (data[6] & 0x08) != 0);
                temp.Add(ScannerFunctionListEnum.CurrentModeMinCurrent, (data[6] & 0x10) != 0);
                temp.Add(ScannerFunctionListEnum.MultifuncIc, (data[6] & 0x20) != 0);

                temp.Add(ScannerFunctionListEnum.PDA54, (data[6] & 0x40) != 0);
                temp.Add(ScannerFunctionListEnum.Pda5408, (data[6] & 0x80) != 0);//BIT7

                temp.Add(ScannerFunctionListEnum.Pda5464S, (data[7] & 0x01) != 0);
                temp.Add(ScannerFunctionListEnum.NotSupport, (data[7] & 0x02) != 0);
                temp.Add(ScannerFunctionListEnum.CorrectCover, (data[7] & 0x04) != 0);
                temp.Add(ScannerFunctionListEnum.SupportJ420_4824S, data.Length > 12 && (data[12] & 0x04) != 0);

            }
            // Callers receive fewer keys than from GetSannerFunctionList. Looking up, for example,
            // SupportN170 with the indexer on this result would throw.
            return temp;
        }


        /// <summary>
        /// Runs the asynchronous first-alive-scan poll and waits on the calling thread for its
        /// outcome. It returns the found card, or null when the arguments are missing, the promise
        /// is rejected, or the wait runs out.
        /// </summary>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy,  string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Set by the success callback, and by the error callback when the promise is rejected.
            AutoResetEvent locker = new AutoResetEvent(false);
            // The accessor is created before the arguments are checked, and it is not used on the
            // early return.
            var pollAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            // A missing port name or display is logged and gives null without starting a poll.
            if (string.IsNullOrEmpty(selectedPortName) || null == ledDisplay)
            {

                SystemLogCtrl.Info(string.Format("#devuser >> FormMain >> GetScanFunction >> param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }
            // A callback that runs before WaitOne is still seen, because the AutoResetEvent stays
            // signaled until one waiter consumes it.
            pollAccessor.GetFirstAliveScan(selectedPortName, ledDisplay)
                .Then(ren =>
                {
                    linkInfo = ren;
                    locker.Set();
                })
                .Catch((Exception ex) =>
                {
                    SystemLogCtrl.Error("#devuser >> FormMain >> GetScanFunction >> " + ex.Message);
                    locker.Set();
                });
            // The wait lasts 20 × 1000 = 20000 ms. A timeout is only logged, and linkInfo is
            // returned as it stands, normally null.
            if (!locker.WaitOne(20 * 1000, false))
            {

                SystemLogCtrl.Info("#devuser >> FormMain >> GetScanFunction >> locker.WaitOne == false");
            }

            // Whatever the success callback has stored by now is returned. A callback that comes
            // after the timeout does not change this result.
            return linkInfo;
        }

    }

}
