/*
 * Reads feature-support flags from LED control hardware, both sender cards and scan boards, and
 * decodes single bits of the returned bytes into dictionaries keyed by feature enums. Sender flags
 * go into one static dictionary that GetSenderFunctionList refills on each successful read. The
 * sender-index overload of IsSenderFunctionSupport answers from that dictionary once it holds the
 * requested key, and queries the hardware otherwise. Scanner flags are stored per display in a
 * second static dictionary, which GetScanFunction fills after finding a board through GetAliveScan
 * or through the display's first listed board. The two scanner decoders share one bit layout and
 * differ only in the transport they call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.SI.MarsServiceCommunication;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.HWConfigAccessor.PD.Interface.MarsServiceCommunication;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// Every member is static, so both caches are process-wide and shared by all callers. No
    /// locking is done around them.
    /// </summary>
    public class FunctionListAccessor
    {
        /// <summary>
        /// 获取发送卡功能支持列表
        /// </summary>
        private static readonly Lazy<Dictionary<SenderFunctionListEnum, bool>> SenderFunctionList = new Lazy<Dictionary<SenderFunctionListEnum, bool>>();

        /// <summary>
        /// 断电保存启用弹窗判断
        /// </summary>
        /// <param name="senderFunctionListEnum"></param>
        /// <param name="comPort"></param>
        /// <param name="ledDisplay"></param>
        /// <returns></returns>
        public static bool IsSenderFunctionSupport(SenderFunctionListEnum senderFunctionListEnum, string comPort, ILEDDisplayInfo ledDisplay)
        {
            // Unlike the sender-index overload, this one never checks the cache first. Every call
            // sends a read to the hardware and, on success, refreshes the shared dictionary.
            try
            {
                // The out call below assigns this list. Its first entry alone decides which sender
                // card is asked.
                List<ScreenSenderAddrInfo> screenSenderAddrInfo = null;

                ledDisplay.GetScreenSenderAddrInfo(out screenSenderAddrInfo);

                //先从服务器获取是或否支持断电保存
                GetSenderFunctionInfoRes getSenderFunctionInfoRes;
                // If the display reports a null or empty list, indexing entry 0 throws, and the
                // catch below turns that into false.
                var sendFunction = GetSenderFunctionList(
                Nova.Lct.Framework.Common.SoftwareSystemType.COMMUNICATION_LAYER_LCT,
                MarsServiceCommunicationWindowsMessageAdapter.Instance(),
                comPort,
                screenSenderAddrInfo[0].SenderIndex,
                out getSenderFunctionInfoRes);
                // A null dictionary means the server check or the read failed. The indexer cannot
                // miss a key after a successful read, because GetSenderFunctionList adds every
                // enum value before decoding.
                if (sendFunction != null && sendFunction[senderFunctionListEnum])
                {
                    return true;
                }
                // The read succeeded but this feature's bit is clear, or the feature has no bit
                // mapped and keeps its reset value of false.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception from the display lookup or the hardware call is logged here rather
                // than passed on.
                Log.LogException(ex);
                // An error is reported the same way as an unsupported feature, so callers cannot
                // tell the two apart.
                return false;
            }
        }

        /// <summary>
        /// 断电保存启用弹窗判断
        /// </summary>
        /// <param name="senderFunctionListEnum"></param>
        /// <param name="comPort"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        public static bool IsSenderFunctionSupport(SenderFunctionListEnum senderFunctionListEnum, string comPort, byte senderIndex)
        {
            // The cached value is used once GetSenderFunctionList has filled the cache. Until
            // then, the hardware is queried in the branch below.
            if (SenderFunctionList != null && SenderFunctionList.Value != null && SenderFunctionList.Value.ContainsKey(senderFunctionListEnum))
            {
                // The cached entries carry no port or sender index. This returns whatever the last
                // successful read stored, whichever sender that read came from.
                return SenderFunctionList.Value[senderFunctionListEnum];
            }
            else
            {
                // This branch is reached only while the cache lacks the key. A successful read
                // adds every enum value, so in practice this means the cache has not been filled
                // yet.
                try
                {
                    GetSenderFunctionInfoRes getSenderFunctionInfoRes;
                    // On failure GetSenderFunctionList returns null, and indexing null throws
                    // NullReferenceException, which the catch turns into false. The cache then
                    // stays empty, so the next call queries the hardware again.
                    return GetSenderFunctionList(
                        Nova.Lct.Framework.Common.SoftwareSystemType.COMMUNICATION_LAYER_LCT,
                        MarsServiceCommunicationWindowsMessageAdapter.Instance(),
                        comPort,
                        senderIndex,
                        out getSenderFunctionInfoRes)[senderFunctionListEnum];
                }
                catch (Exception ex)
                {
                    // Exceptions raised inside the hardware call are also logged here and not
                    // passed on.
                    Log.LogException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// GetSenderFunctionList
        /// </summary>
        /// <param name="systemType"></param>
        /// <param name="serverProxy"></param>
        /// <param name="comPort"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        public static Dictionary<Common.SenderFunctionListEnum, bool> GetSenderFunctionList(Nova.Lct.Framework.Common.SoftwareSystemType systemType, IMarsServiceCommunicationAdapter serverProxy, string comPort, byte senderIndex, out Nova.Lct.Framework.Common.GetSenderFunctionInfoRes getSenderFunctionInfoRes)
        {
            // The out parameter must be assigned before any return, as C# requires. Only the two
            // failure branches below replace this value.
            getSenderFunctionInfoRes = GetSenderFunctionInfoRes.Exception;
            //失败，连不上Server         
            if (!serverProxy.VerifyServer(systemType))
            {
                // No hardware read is attempted when the server check fails, and the shared cache
                // keeps its earlier contents.
                getSenderFunctionInfoRes = GetSenderFunctionInfoRes.DisConect;
                return null;
            }

            byte[] result = null;
            // The call asks the sender card at senderIndex for raw bytes, using the address and
            // occupancy constants from AddressMapping, and gives up after the sender command
            // timeout. A null result is handled just below.
            result = PD.ApplicationService.Instance().CommonReceiveCommand(systemType,
                                                        DataType.CTL,
                                                        comPort,
                                                        SyveTra.GigabitSystem.Common.DeviceTypes.SENDER,
                                                        senderIndex,
                                                        (byte)0x00,//无用，填固定值;
                                                        ushort.MinValue,
                                                        (int)AddressMapping.SenderFunctionAddr,
                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                        "GetSenderFunctionList",
                                                        AddressMapping.SenderFunctionOccupancy,
                                                        string.Empty,
                                                        (int)0);
            // Replies shorter than 64 bytes are marked Faile before any decoding, which also
            // covers the result[4] reads further down. The cache is not touched on this path.
            if (result == null || result.Length < 64)
            {
                getSenderFunctionInfoRes = GetSenderFunctionInfoRes.Faile;
                return null;
            }

            //转换功能列表数据
            if (SenderFunctionList != null && SenderFunctionList.Value != null)
            {
                // Every enum value is first reset to false, or added when missing. Members with no
                // bit mapped below then read as unsupported, and the indexers in
                // IsSenderFunctionSupport never miss a key.
                foreach (var keyValue in Enum.GetValues(typeof(SenderFunctionListEnum)))
                {
                    if (SenderFunctionList.Value.ContainsKey((SenderFunctionListEnum)keyValue))
                    {
                        // Overwriting rather than clearing keeps the same dictionary instance that
                        // earlier callers may hold.
                        SenderFunctionList.Value[(SenderFunctionListEnum)keyValue] = false;
                    }
                    else
                    {
                        SenderFunctionList.Value.Add((SenderFunctionListEnum)keyValue, false);
                    }
                }

                //断电保存
                SenderFunctionList.Value[SenderFunctionListEnum.PowerDown] = IsSupportForSenderFunction(result[4], 3);
                //智能省电
                SenderFunctionList.Value[SenderFunctionListEnum.PowerSave] = IsSupportForSenderFunction(result[4], 4);
                //亮度恢复
                SenderFunctionList.Value[SenderFunctionListEnum.BrightnessRecover] = IsSupportForSenderFunction(result[4], 5);
                //莫尔纹校正
                SenderFunctionList.Value[SenderFunctionListEnum.MareCorrection] = IsSupportForSenderFunction(result[4], 6);

                // Bits 3 to 6 of byte 4 set the four decoded flags. For example, result[4] = 0x18
                // (binary 00011000) gives PowerDown true, PowerSave true, BrightnessRecover false
                // and MareCorrection false. The shared dictionary itself is returned, not a copy.
                return SenderFunctionList.Value;
            }
            else return null;
        }

        /// <summary>
        /// Tests one bit of data, counting from the least significant bit as index 0.
        /// </summary>
        private static bool IsSupportForSenderFunction(byte data, byte functionIndex)
        {
            // Indexes above 7 fall outside a byte and give false. The test for below 0 never holds
            // for a byte.
            if (functionIndex < 0 || functionIndex > 7)
            {
                return false;
            }

            // Example: data = 0x28 (binary 00101000). Index 5 gives 0x28 >> 5 = 0x01, and 0x01 &
            // 0x1 = 1, so true. Index 4 gives 0x02 & 0x1 = 0, so false.
            return ((data >> functionIndex) & 0x1) == 0x1;
        }

        /// <summary>
        /// 获取扫描板功能支持列表
        /// </summary>
        private static Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>> FunctionInfoDic = new Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>>();
        /// <summary>
        /// //根据接收卡版本号限制相关功能使能
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        public static Dictionary<ScannerFunctionListEnum, bool> GetScanFunction(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // If this display already has an entry, the whole dictionary is replaced, which drops
            // the entries of every other display as well. Without the replacement, the Add calls
            // below would throw ArgumentException on the duplicate key.
            if (FunctionInfoDic.Value != null && FunctionInfoDic.Value.Count != 0 && FunctionInfoDic.Value.ContainsKey(ledDisplay))
            {
                FunctionInfoDic = new Lazy<Dictionary<ILEDDisplayInfo, Dictionary<ScannerFunctionListEnum, bool>>>();
            }

            // The stored entries are never used to skip the hardware. Each call finds a board
            // again and queries it.
            PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo linkInfo = GetAliveScan(serverProxy, selectedPortName, ledDisplay);
            if (linkInfo != null)
            {
                // The decoded dictionary is stored and returned for this display. It can be null
                // when the board sent back nothing.
                FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, linkInfo.Sender, linkInfo.Port, linkInfo.Scanner));
                return FunctionInfoDic.Value[ledDisplay];
            }
            else
            {
                // When no receiving card answered, the first scan board in the display's list is
                // used instead. If the display has no board, null is returned.
                ScanBoardRegionInfo scanBoardInfo = null;
                // The out call gives the first scan board in the display's list, or null when the
                // list has none.
                ledDisplay.GetFirstScanBoardInList(out scanBoardInfo);
                if (scanBoardInfo == null)
                {
                    return null;
                }
                // The first board's SenderIndex, PortIndex and ConnectIndex take the places of the
                // live board's Sender, Port and Scanner.
                FunctionInfoDic.Value.Add(ledDisplay, GetSannerFunctionList(serverProxy, selectedPortName, scanBoardInfo.SenderIndex, scanBoardInfo.PortIndex, scanBoardInfo.ConnectIndex));
                return FunctionInfoDic.Value[ledDisplay];
            }
        }

        /// <summary>
        /// Queries one scan board, addressed by sender, output port and board index, through
        /// CommonMarsTransportOperate, then unpacks its capability bits. A null or empty reply
        /// gives null rather than an empty dictionary.
        /// </summary>
        internal static Dictionary<ScannerFunctionListEnum, bool> GetSannerFunctionList(
            ILCTServerBaseProxy serverProxy,
            string commPort,
            byte senderIndex,
            byte portIndex,
            ushort scanBdIndex)
        {
            // The request uses the scan-control device type, a fixed register address and the
            // count 13, the same count GetSannerFunctionList2 sends.
            var result = CommonMarsTransportOperate.CommonReceiveCommand(
                                                        serverProxy,
                                                        commPort,
                                                        Common.DeviceTypes.SCANCONTROL,
                                                        new ScanBoardPosition
                                                        {
                                                            SenderIndex = senderIndex,
                                                            PortIndex = portIndex,
                                                            ScanBdIndex = scanBdIndex
                                                        },
                                                        0x02000220,
                                                        "GetSannerFunctionList",
                                                        13);
            Dictionary<ScannerFunctionListEnum, bool> dicScannerFunctionListEnum = null;
            // Only null or empty replies are rejected here. Decoding reads indexes 2 to 7 and 12,
            // so it needs at least 13 bytes, and a shorter reply throws IndexOutOfRangeException
            // to the caller.
            if (result != null && result.Length != 0)
            {
                // A new dictionary is built on every call, so callers own the result and nothing
                // here keeps a reference to it.
                dicScannerFunctionListEnum = new Dictionary<ScannerFunctionListEnum, bool>();

                // Bytes 2 to 6 each carry eight flags, in order from bit 0 (mask 0x01) to bit 7
                // (mask 0x80). For example, result[2] = 0x05 sets IsPureBlackFunction and
                // IsSupportPalletSmoothFunction true and the other six flags from that byte false.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsPureBlackFunction, (result[2] & 0x01) != 0);//纯黑象素自动关灭功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsPalletFunction, (result[2] & 0x02) != 0);//是否支持local 透明颜色
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportPalletSmoothFunction, (result[2] & 0x04) != 0);//local 透明颜色 的单点恢复功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportNewCurrGainFunction, (result[2] & 0x08) != 0);//是否新电流增益调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportExternalPreGain, (result[2] & 0x10) != 0);//扫描芯片是否支持外部Pre驱动能力调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportDynamicFlowerRecoverFunction, (result[2] & 0x20) != 0);//是否支持动态花点
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModelDefineFunction, (result[2] & 0x40) != 0);//是否支持自定义模式
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAgingLedPointsFunction, (result[2] & 0x80) != 0);//是否支持烧机模式

                // Byte 3 uses the same order. For example, 0x82 sets IsSupportCurrentSelfAdaption
                // and IsSupportAttenuation true.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAdvancedSerialEnable, (result[3] & 0x01) != 0);//是否支持高级向量
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportCurrentSelfAdaption, (result[3] & 0x02) != 0);//是否支持电流自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanDataSelfAdaption, (result[3] & 0x04) != 0);//是否支持输出数据自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMultiScreenSyncRgbAdj, (result[3] & 0x08) != 0);//是否支持多屏同步显示(多屏一致性调节)
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMultiLayerCorrection, (result[3] & 0x10) != 0);//是否支持多层修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportFirstRowElectricityRecovery, (result[3] & 0x20) != 0);//是否支持首行电流恢复
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportResidenceTime, (result[3] & 0x40) != 0);//是否支持停留时间
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAttenuation, (result[3] & 0x80) != 0);//是否支持衰减

                // Byte 4 of the scanner reply is decoded here. It is unrelated to byte 4 of the
                // sender reply.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportOutPutPolarity, (result[4] & 0x01) != 0);//是否支持输出极性
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBorderCorrection, (result[4] & 0x02) != 0);//是否支持边界修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanDataDirection, (result[4] & 0x04) != 0);//是否支持编码反接
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBaseCurrent, (result[4] & 0x08) != 0);//是否支持基流
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportDynamicAdjust, (result[4] & 0x10) != 0);//动态调节消影功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanBlockEffect, (result[4] & 0x20) != 0);//是否支持去偏色模块的单点修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLowBrightWhiteBalance, (result[4] & 0x40) != 0);//是否支持低亮白平衡功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsScanChangeColorFunction, (result[4] & 0x80) != 0);//是否支持一屏多色

                // Byte 5 follows the same bit order as the bytes before it.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportFilterLightVariation, (result[5] & 0x01) != 0);//亮度滤点使能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportI2CRgb, (result[5] & 0x02) != 0);//是否是I2C的RGB
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportGrayByRow, (result[5] & 0x04) != 0);//是否支持按行灰度(行伽马)
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanFrequencyDiv, (result[5] & 0x08) != 0);//是否支持节点数倍频
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMixSerial, (result[5] & 0x10) != 0);//是否支持混级扫描芯片
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsScanSupportFirstElectricity, (result[5] & 0x20) != 0);//是否支持首起五行高级向量,包括亮度调节能力    
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.Is18MBCSupportBandWidthSelfAdaption, (result[5] & 0x40) != 0);//是否支持18MBC芯片宽带自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBrightDarkLine, (result[5] & 0x80) != 0);//是否支持亮暗线功能

                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportRowByRowsubfield, (result[6] & 0x01) != 0);//是否支持逐行子场
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportGhostContral, (result[6] & 0x02) != 0);//是否支持鬼影抑制
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLineElectricityRecovery, (result[6] & 0x04) != 0);//是否支持扫描板行恢复
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportEvenAndSeamlessAssignGrayScale, (result[6] & 0x08) != 0);//是否支持平均分配灰阶
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLowElectricVarience, (result[6] & 0x10) != 0);//是否支持返电动画
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.SupportModeSeamlessLowBrightness, (result[6] & 0x20) != 0);//是否支持亮度无缝过渡
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModeVividEffect, (result[6] & 0x40) != 0);//是否支持靓丽模式
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModeOptiEffectForAsic, (result[6] & 0x80) != 0);//是否支持更佳效果模式ASIC调节
                // Byte 7 holds only three flags, in bits 0 to 2. Bytes 0, 1 and 8 to 11 are not
                // decoded.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.MultiLevelGammaAdjust, (result[7] & 0x01) != 0);//多级伽马调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.BlankTiming, (result[7] & 0x02) != 0);//消隐时间调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.SupportVoltageCtrlRefreshCompensation, (result[7] & 0x04) != 0);//是否支持电压控制刷新补偿
                // IsSupportExtendedFunction comes from bit 2 (mask 0x04) of byte 12, the highest
                // index read.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportExtendedFunction, (result[12] & 0x04) != 0);
            }
            // Null here means the transport returned no bytes at all.
            return dicScannerFunctionListEnum;
        }

        /// <summary>
        /// Uses the same decoding as GetSannerFunctionList, but sends the request through
        /// PD.ApplicationService with an explicit system type, DataType.CTL and the sender command
        /// timeout.
        /// </summary>
        internal static Dictionary<ScannerFunctionListEnum, bool> GetSannerFunctionList2(
            Nova.Lct.Framework.Common.SoftwareSystemType systemType,
            string commPort,
            byte senderIndex,
            byte portIndex,
            ushort scanBdIndex,
            List<ILEDDisplayInfo> ledDisplay)
        {
            byte[] result = null;
            // Unlike the sender read, this call passes the real port and scan board indexes, so it
            // reaches one specific board.
            result = PD.ApplicationService.Instance().CommonReceiveCommand(
                systemType,
                Nova.Lct.Framework.Common.DataType.CTL,
                commPort,
                SyveTra.GigabitSystem.Common.DeviceTypes.SCANCONTROL,
                senderIndex,
                portIndex,
                scanBdIndex,
                0x02000220,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "GetSannerFunctionList",
                13,
                string.Empty,
                (int)0);

            Dictionary<ScannerFunctionListEnum, bool> dicScannerFunctionListEnum = null;
            // The same rule applies as in the other decoder: only null or empty replies are
            // rejected, and a reply shorter than 13 bytes throws during decoding.
            if (result != null && result.Length != 0)
            {
                dicScannerFunctionListEnum = new Dictionary<ScannerFunctionListEnum, bool>();

                // The two decoders use the same layout line for line, so a change to one bit
                // mapping needs the same change in both.
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsPureBlackFunction, (result[2] & 0x01) != 0);//纯黑象素自动关灭功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsPalletFunction, (result[2] & 0x02) != 0);//是否支持local 透明颜色
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportPalletSmoothFunction, (result[2] & 0x04) != 0);//local 透明颜色 的单点恢复功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportNewCurrGainFunction, (result[2] & 0x08) != 0);//是否新电流增益调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportExternalPreGain, (result[2] & 0x10) != 0);//扫描芯片是否支持外部Pre驱动能力调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportDynamicFlowerRecoverFunction, (result[2] & 0x20) != 0);//是否支持动态花点
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModelDefineFunction, (result[2] & 0x40) != 0);//是否支持自定义模式
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAgingLedPointsFunction, (result[2] & 0x80) != 0);//是否支持烧机模式

                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAdvancedSerialEnable, (result[3] & 0x01) != 0);//是否支持高级向量
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportCurrentSelfAdaption, (result[3] & 0x02) != 0);//是否支持电流自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanDataSelfAdaption, (result[3] & 0x04) != 0);//是否支持输出数据自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMultiScreenSyncRgbAdj, (result[3] & 0x08) != 0);//是否支持多屏同步显示(多屏一致性调节)
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMultiLayerCorrection, (result[3] & 0x10) != 0);//是否支持多层修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportFirstRowElectricityRecovery, (result[3] & 0x20) != 0);//是否支持首行电流恢复
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportResidenceTime, (result[3] & 0x40) != 0);//是否支持停留时间
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportAttenuation, (result[3] & 0x80) != 0);//是否支持衰减

                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportOutPutPolarity, (result[4] & 0x01) != 0);//是否支持输出极性
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBorderCorrection, (result[4] & 0x02) != 0);//是否支持边界修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanDataDirection, (result[4] & 0x04) != 0);//是否支持编码反接
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBaseCurrent, (result[4] & 0x08) != 0);//是否支持基流
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportDynamicAdjust, (result[4] & 0x10) != 0);//动态调节消影功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanBlockEffect, (result[4] & 0x20) != 0);//是否支持去偏色模块的单点修正
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLowBrightWhiteBalance, (result[4] & 0x40) != 0);//是否支持低亮白平衡功能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsScanChangeColorFunction, (result[4] & 0x80) != 0);//是否支持一屏多色

                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportFilterLightVariation, (result[5] & 0x01) != 0);//亮度滤点使能
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportI2CRgb, (result[5] & 0x02) != 0);//是否是I2C的RGB
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportGrayByRow, (result[5] & 0x04) != 0);//是否支持按行灰度(行伽马)
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportScanFrequencyDiv, (result[5] & 0x08) != 0);//是否支持节点数倍频
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportMixSerial, (result[5] & 0x10) != 0);//是否支持混级扫描芯片
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsScanSupportFirstElectricity, (result[5] & 0x20) != 0);//是否支持首起五行高级向量,包括亮度调节能力    
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.Is18MBCSupportBandWidthSelfAdaption, (result[5] & 0x40) != 0);//是否支持18MBC芯片宽带自适应
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportBrightDarkLine, (result[5] & 0x80) != 0);//是否支持亮暗线功能

                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportRowByRowsubfield, (result[6] & 0x01) != 0);//是否支持逐行子场
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportGhostContral, (result[6] & 0x02) != 0);//是否支持鬼影抑制
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLineElectricityRecovery, (result[6] & 0x04) != 0);//是否支持扫描板行恢复
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportEvenAndSeamlessAssignGrayScale, (result[6] & 0x08) != 0);//是否支持平均分配灰阶
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportLowElectricVarience, (result[6] & 0x10) != 0);//是否支持返电动画
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.SupportModeSeamlessLowBrightness, (result[6] & 0x20) != 0);//是否支持亮度无缝过渡
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModeVividEffect, (result[6] & 0x40) != 0);//是否支持靓丽模式
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportModeOptiEffectForAsic, (result[6] & 0x80) != 0);//是否支持更佳效果模式ASIC调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.MultiLevelGammaAdjust, (result[7] & 0x01) != 0);//多级伽马调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.BlankTiming, (result[7] & 0x02) != 0);//消隐时间调节
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.SupportVoltageCtrlRefreshCompensation, (result[7] & 0x04) != 0);//是否支持电压控制刷新补偿
                dicScannerFunctionListEnum.Add(ScannerFunctionListEnum.IsSupportExtendedFunction, (result[12] & 0x04) != 0);
            }
            // Null here means the read gave no bytes. Otherwise the dictionary is freshly built
            // and owned by the caller.
            return dicScannerFunctionListEnum;
        }

        /// <summary>
        /// Turns the asynchronous GetFirstAliveScan into a blocking call. The callback stores the
        /// result and signals an event, and the calling thread waits on that event.
        /// </summary>
        private static PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy,
                                                                            string selectedPortName,
                                                                            ILEDDisplayInfo ledDisplay)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            PollingScannerRegisterAccessor _pollingScannerRegisterAccessor = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;
            // An empty port name or a null display logs an error and returns null without any
            // query. GetScanFunction treats this the same as no board answering.
            if (String.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                Log.LogError($"#jdoe >> FormMain >> GetScanFunction >> param is null,_selectedPortName：{selectedPortName}");
                return null;
            }

            // Then runs the lambda once the scan completes. The lambda writes the captured local
            // and releases the waiting thread.
            _pollingScannerRegisterAccessor.GetFirstAliveScan(selectedPortName, ledDisplay).Then(ren =>
            {
                // A null ren leaves linkInfo null, which the caller handles through its
                // first-board fallback.
                linkInfo = ren;
                locker.Set();
            });
            // The wait is capped at 20000 ms, that is 20 seconds. On timeout only an error is
            // logged, and linkInfo is returned as it stands, so a callback that arrives later does
            // not change the value already returned.
            if (!locker.WaitOne(20000, false))
            {
                Log.LogError($"#jdoe >> FormMain >> GetScanFunction >> locker.WaitOne == false");
            }

            // Null here covers invalid arguments, a timeout, or a null result from the scan.
            return linkInfo;
        }
    }
}
