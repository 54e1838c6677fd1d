/*
 * Derives per-refresh-rate timing parameters for a scan board, packs them into fixed-size byte
 * payloads, and builds a table of usable low-brightness gray configurations. Each auto-rate method
 * walks every AutoAdjustRefreshRateType value and turns it into a target frame rate with
 * GetRateFromRateType. It then computes one parameter record per value, either by testing
 * candidates with CheckIsModeSupport or by direct clock arithmetic in UpdateParamters. The
 * matching byte-sequence method writes each record at the slot given by the enum's integer value.
 * The low-brightness path clones the board for each gray realize and gray mode pair, keeps the
 * pairs whose loadable picture fits the board, and thins them by brightness efficiency. Every
 * method is static, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;

using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.HWConfigAccessorBase
{
    /// <summary>
    /// 自动刷新率类型
    /// </summary>
    [Serializable]
    public enum AutoAdjustRefreshRateType
    {
        /// <summary>
        /// Values come in blocks of 16. The value modulo 16 picks the base rate: 0 to 12 are used
        /// and 13 to 15 are not. The value divided by 16 picks the offset applied in
        /// GetRateFromRateType. The integer value is also the slot index in the byte payloads, so
        /// renumbering a member moves its data.
        /// </summary>
        R_50 = 0,
        R_60 = 1,
        R_75 = 2,
        R_120 = 3,
        R_48 = 4,
        R_30 = 5,
        R_85 = 6,
        R_100 = 7,
        R_24 = 8,
        R_72 = 9,
        R_25 = 10,
        R_240 = 11,
        R_144 = 12,

        /// <summary>
        /// Block 1 subtracts 0.05 from the base rate, e.g. R_60_N05 = 17 gives 60 - 0.05 = 59.95.
        /// </summary>
        R_50_N05 = 16,
        R_60_N05 = 17,
        R_75_N05 = 18,
        R_120_N05 = 19,
        R_48_N05 = 20,
        R_30_N05 = 21,
        R_85_N05 = 22,
        R_100_N05 = 23,
        R_24_N05 = 24,
        R_72_N05 = 25,
        R_25_N05 = 26,
        R_240_N05 = 27,
        R_144_N05 = 28,

        /// <summary>
        /// Block 2 subtracts 0.1, e.g. R_24_N10 = 40 gives 23.9.
        /// </summary>
        R_50_N10 = 32,
        R_60_N10 = 33,
        R_75_N10 = 34,
        R_120_N10 = 35,
        R_48_N10 = 36,
        R_30_N10 = 37,
        R_85_N10 = 38,
        R_100_N10 = 39,
        R_24_N10 = 40,
        R_72_N10 = 41,
        R_25_N10 = 42,
        R_240_N10 = 43,
        R_144_N10 = 44,

        /// <summary>
        /// Block 3 adds 0.05, and blocks 4 to 7 below add 0.1, 0.15, 0.2 and 0.25 in turn.
        /// </summary>
        R_50_P05 = 48,
        R_60_P05 = 49,
        R_75_P05 = 50,
        R_120_P05 = 51,
        R_48_P05 = 52,
        R_30_P05 = 53,
        R_85_P05 = 54,
        R_100_P05 = 55,
        R_24_P05 = 56,
        R_72_P05 = 57,
        R_25_P05 = 58,
        R_240_P05 = 59,
        R_144_P05 = 60,

        R_50_P10 = 64,
        R_60_P10 = 65,
        R_75_P10 = 66,
        R_120_P10 = 67,
        R_48_P10 = 68,
        R_30_P10 = 69,
        R_85_P10 = 70,
        R_100_P10 = 71,
        R_24_P10 = 72,
        R_72_P10 = 73,
        R_25_P10 = 74,
        R_240_P10 = 75,
        R_144_P10 = 76,

        R_50_P15 = 80,
        R_60_P15 = 81,
        R_75_P15 = 82,
        R_120_P15 = 83,
        R_48_P15 = 84,
        R_30_P15 = 85,
        R_85_P15 = 86,
        R_100_P15 = 87,
        R_24_P15 = 88,
        R_72_P15 = 89,
        R_25_P15 = 90,
        R_240_P15 = 91,
        R_144_P15 = 92,

        R_50_P20 = 96,
        R_60_P20 = 97,
        R_75_P20 = 98,
        R_120_P20 = 99,
        R_48_P20 = 100,
        R_30_P20 = 101,
        R_85_P20 = 102,
        R_100_P20 = 103,
        R_24_P20 = 104,
        R_72_P20 = 105,
        R_25_P20 = 106,
        R_240_P20 = 107,
        R_144_P20 = 108,

        /// <summary>
        /// R_144_P25 = 124 is the largest value, so it is the highest slot index either byte
        /// payload writes.
        /// </summary>
        R_50_P25 = 112,
        R_60_P25 = 113,
        R_75_P25 = 114,
        R_120_P25 = 115,
        R_48_P25 = 116,
        R_30_P25 = 117,
        R_85_P25 = 118,
        R_100_P25 = 119,
        R_24_P25 = 120,
        R_72_P25 = 121,
        R_25_P25 = 122,
        R_240_P25 = 123,
        R_144_P25 = 124,
    }

    /// <summary>
    /// 硬件参数计算类
    /// </summary>
    public class HWAccessorCalculator
    {
        /// <summary>
        /// 设置或更新各种已知和自调参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="isSmartMode"></param>
        /// <param name="atuoRateParamList"></param>
        public static void SetVariousScanBdRefreshRate(ScanBoardProperty scanBdProperty,
                                                       bool isSmartMode, 
                                                       out List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            // One record per enum member is always added, in ascending numeric order from
            // Enum.GetValues, whether or not any candidate setting fits.
            atuoRateParamList = new List<AutoAdjustRefreshRateParameters>();
            ChipType chipType = scanBdProperty.StandardLedModuleProp.DriverChipType;
            ScanType scanType = scanBdProperty.StandardLedModuleProp.ScanType;
            foreach (AutoAdjustRefreshRateType rateType in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {
                // Every record starts from the board's current values, and they are overwritten
                // only when a candidate is accepted below. So in smart mode, or when nothing is
                // accepted, the record repeats the board's settings under a different rate label.
                int TotalUnitNum = scanBdProperty.TotalUnitNum;
                int TotalGclkUnitNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan;
                int RefNumPerVs = scanBdProperty.RefNumPerVs;
                int GCLKRate = scanBdProperty.GCLKRate;
                int M1TranCntNum = scanBdProperty.M1TranCntNum;
                int M2TranCntNum = scanBdProperty.M2TranCntNum;
                int LightTime = scanBdProperty.LightTime;
                int LightTimeNum2 = scanBdProperty.LightTimeNum2;
                // E.g. R_75_P10 = 66 gives 66 % 16 = 2, which is 75, and 66 / 16 = 4, which adds
                // 0.1, so 75.1.
                float sendRate = GetRateFromRateType(rateType);
                if(false == isSmartMode)
                {
                    ChipInfoBase chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(chipType);

                    bool isCanAjustRefRate = false;
                    bool isCannotChangeCell = false;
                    if (null != chipInfo)
                    {
                        // The result of CanManualAdjustRefreshRate is stored in
                        // isCannotChangeCell, and when true it selects the descending RefNumPerVs
                        // search below.
                        isCannotChangeCell = chipInfo.CanManualAdjustRefreshRate(scanType);
                        // Only chips with ChipInfoBase data can set isCanAjustRefRate; for all
                        // other chips it stays false.
                        isCanAjustRefRate = scanBdProperty.IsSupportChipAutoRate;
                    }
                    else
                    {
                        // Without chip data, the same question is answered by ChipInherentProperty
                        // from chip type and scan type.
                        isCannotChangeCell = ChipInherentProperty.CanManualAdjustRefreshRate(chipType, scanType);
                    }

                    //支持自调参数的芯片:2302 2329  2329-2卡接收
                    if (isCanAjustRefRate)
                    {
                        ScanBoardProperty tempScanBoardProp = (ScanBoardProperty)scanBdProperty.Clone();
                        SenderProperty sendProp = new SenderProperty();
                        sendProp.FieldRate = sendRate;
                    }
                    else
                    {
                        if (isCannotChangeCell)
                        {
                            //不可调参数的芯片从当前刷新倍数开始自调所有参数
                            int refNumSetPerVs = scanBdProperty.RefNumPerVs;
                            // These four chip types skip the descending search and try a refresh
                            // count of 1 only.
                            if((chipType == ChipType.Chip_XM10480G) || (chipType == ChipType.Chip_XM11201G) ||
                                (chipType == ChipType.Chip_XM11202G) || (chipType == ChipType.Chip_XM11920G))
                            {
                                refNumSetPerVs = 1;
                            }

                            // Tries refresh counts from the starting value down to 1 and stops at
                            // the first that CheckIsModeSupport accepts; e.g. RefNumPerVs = 4
                            // tries 4, 3, 2, 1. If the starting value is 0 or less the body never
                            // runs and the board's values stay.
                            for (int tempRefNum = refNumSetPerVs; tempRefNum >= 1; tempRefNum--)
                            {
                                // A fresh clone is made per attempt because CheckIsModeSupport
                                // receives it by ref, so each attempt starts from the board's own
                                // settings rather than from the previous attempt's.
                                ScanBoardProperty tempScanBoardProp = (ScanBoardProperty)scanBdProperty.Clone();
                                tempScanBoardProp.RefNumPerVs = tempRefNum;
                                SenderProperty sendProp = new SenderProperty();
                                sendProp.FieldRate = sendRate;

                                int totalUnitNum = 0;
                                int totalUnitGclkNum = 0;
                                int refreshNumPerVS = 0;
                                int gclkUnitCycle = 0;
                                int lightTimePerSunFiled = 0;
                                int lightTimeNum2 = 0;
                                if (CheckIsModeSupport(ref tempScanBoardProp,
                                                        sendProp,
                                                        out totalUnitNum,
                                                        out totalUnitGclkNum,
                                                        out refreshNumPerVS,
                                                        out gclkUnitCycle,
                                                        out lightTimePerSunFiled,
                                                        out lightTimeNum2))
                                {
                                    TotalUnitNum = totalUnitNum;
                                    TotalGclkUnitNumPerScan = totalUnitGclkNum;
                                    RefNumPerVs = refreshNumPerVS;
                                    GCLKRate = gclkUnitCycle;
                                    M1TranCntNum = tempScanBoardProp.M1TranCntNum;
                                    M2TranCntNum = tempScanBoardProp.M2TranCntNum;
                                    LightTime = lightTimePerSunFiled;
                                    LightTimeNum2 = lightTimeNum2;
                                    break;
                                }
                                else
                                {
                                    //特殊处理IsIrRegular   当消行为奇数 且要调低行消比时    因CheckIsModeSupported扫描面积方面的缺陷会保错。进行特殊处理

                                    //消隐行改过可以+-3的 限定范围调整扫描行得到正确扫描面积刷新率
                                    if (tempScanBoardProp.IsIrRegular)
                                    {
                                        // An irregular board whose fit test failed is still
                                        // accepted when both the clone's TotalUnitNum and the
                                        // computed one are at least ShiftUnitNum + 3; e.g.
                                        // ShiftUnitNum 32 needs both to be at least 35. The
                                        // computed values are usable here because
                                        // CheckIsModeSupport fills its outputs before its final
                                        // size test.
                                        if ((tempScanBoardProp.TotalUnitNum - 3 >= tempScanBoardProp.ShiftUnitNum)
                                        && (totalUnitNum - 3 >= tempScanBoardProp.ShiftUnitNum))
                                        {
                                            TotalUnitNum = totalUnitNum;
                                            TotalGclkUnitNumPerScan = totalUnitGclkNum;
                                            RefNumPerVs = refreshNumPerVS;
                                            GCLKRate = gclkUnitCycle;
                                            M1TranCntNum = tempScanBoardProp.M1TranCntNum;
                                            M2TranCntNum = tempScanBoardProp.M2TranCntNum;
                                            LightTime = lightTimePerSunFiled;
                                            LightTimeNum2 = lightTimeNum2;
                                            break;
                                        }
                                    }
                                    
                                }
                            }
                        }
                        else
                        {
                            //自调TotalUnitNum， TotalGclkUnitNumPerScan参数
                            ScanBoardProperty tempScanBoardProp = (ScanBoardProperty)scanBdProperty.Clone();
                            SenderProperty sendProp = new SenderProperty();
                            sendProp.FieldRate = sendRate;
                            int totalUnitNum = 0;
                            int totalUnitGclkNum = 0;
                            int refreshNumPerVS = 0;
                            int gclkUnitCycle = 0;
                            int lightTimePerSunFiled = 0;
                            int lightTimeNum2 = 0;
                            // Single test at the board's current refresh count, with no search
                            // over other counts.
                            if (CheckIsModeSupport(ref tempScanBoardProp,
                                                    sendProp,
                                                    out totalUnitNum,
                                                    out totalUnitGclkNum,
                                                    out refreshNumPerVS,
                                                    out gclkUnitCycle,
                                                    out lightTimePerSunFiled,
                                                    out lightTimeNum2))
                            {
                                TotalUnitNum = totalUnitNum;
                                TotalGclkUnitNumPerScan = totalUnitGclkNum;
                                RefNumPerVs = refreshNumPerVS;
                                GCLKRate = gclkUnitCycle;
                                M1TranCntNum = tempScanBoardProp.M1TranCntNum;
                                M2TranCntNum = tempScanBoardProp.M2TranCntNum;
                                LightTime = lightTimePerSunFiled;
                                LightTimeNum2 = lightTimeNum2;
                            }

                            //特殊处理IsIrRegular   当消行为奇数 且要调低行消比时    因CheckIsModeSupported扫描面积方面的缺陷会保错。进行特殊处理
                          
                            //消隐行改过可以+-3的 限定范围调整扫描行得到正确扫描面积刷新率
                            if(tempScanBoardProp.IsIrRegular)
                            {
                                // This check runs whether or not the test above passed. For an
                                // irregular board that meets the +3 margin, the computed values
                                // replace the board's values even after a failed fit; after a
                                // success it writes the same values again.
                                if ((tempScanBoardProp.TotalUnitNum - 3 >= tempScanBoardProp.ShiftUnitNum)
                            && (totalUnitNum - 3 >= tempScanBoardProp.ShiftUnitNum) )
                                {
                                    TotalUnitNum = totalUnitNum;
                                    TotalGclkUnitNumPerScan = totalUnitGclkNum;
                                    RefNumPerVs = refreshNumPerVS;
                                    GCLKRate = gclkUnitCycle;
                                    M1TranCntNum = tempScanBoardProp.M1TranCntNum;
                                    M2TranCntNum = tempScanBoardProp.M2TranCntNum;
                                    LightTime = lightTimePerSunFiled;
                                    LightTimeNum2 = lightTimeNum2;
                                }
                            }
                        }
                    }
                }

                AutoAdjustRefreshRateParameters param = new AutoAdjustRefreshRateParameters();
                param.AdjustRateType = rateType;
                param.TotalUnitNum = TotalUnitNum;
                // The casts truncate: a TotalGclkUnitNumPerScan of 70000 becomes 4464, and a
                // GCLKRate of 300 becomes 44.
                param.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
                param.RefNumPerVs = RefNumPerVs;
                param.GCLKRate = (byte)GCLKRate;
                // IsEnableTranCntNum is always taken from the board, never from a candidate.
                param.IsEnableTranCntNum = scanBdProperty.IsEnableTranCntNum;
                param.M1TranCntNum = M1TranCntNum;
                param.M2TranCntNum = M2TranCntNum;
                param.LightTime = LightTime;
                param.LightTimeNum2 = LightTimeNum2;
                atuoRateParamList.Add(param);
            }
        }

        /// <summary>
        /// Builds one AutoRateParameters record per rate type through UpdateParamters, using the
        /// R_60 calculation as a fallback for rates that leave no spare cycles.
        /// </summary>
        public static void SetVariousScanBdRefreshRates(ScanBoardProperty scanBdProperty,
                                                   bool isSmartMode,
                                                  out List<AutoRateParameters> atuoRateParamList)
        {
            atuoRateParamList = new List<AutoRateParameters>();
            AutoRateParameters param = null;
            foreach (AutoAdjustRefreshRateType rateType in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {
                param = new AutoRateParameters();
                // UpdateParamters replaces param through its out argument, so the object created
                // just above is not used.
                UpdateParamters(rateType, out param, scanBdProperty);
                // A negative SyscycPerScan means the computed data and overhead do not fit the
                // target frame time. The record is then rebuilt from the R_60 calculation but
                // relabelled with the requested type, so it still lands in its own slot.
                if (param.SyscycPerScan < 0)
                {
                    UpdateParamters(AutoAdjustRefreshRateType.R_60, out param, scanBdProperty);
                    param.AdjustRateType = rateType;
                }
                 atuoRateParamList.Add(param);
            }
        }

        /// <summary>
        /// Fills the out values from a capability object and reports whether the maximum loadable
        /// picture covers the board's Width and Height.
        /// </summary>
        private static bool CheckIsModeSupport(ref ScanBoardProperty tempScanBdProp,
                                                   SenderProperty sendProp,
                                                   out int totalUnitNum,
                                                   out int totalUnitGclkNum,
                                                   out int refreshNumPerVS,
                                                   out int gclkUnitCycle,
                                                   out int lightTimePerSunFiled,
                                                   out int lightTimeNum2)
        {
            // Outputs are zeroed first so that every path, including a failed fit, returns defined
            // values.
            totalUnitNum = 0;
            totalUnitGclkNum = 0;
            refreshNumPerVS = 0;
            gclkUnitCycle = 0;
            lightTimePerSunFiled = 0;
            lightTimeNum2 = 0;
            ChipType chipType = tempScanBdProp.StandardLedModuleProp.DriverChipType;
            ChipInfoBase chipInfo = ChipDataMaker.GetChipInfo(chipType);
            int maxLoadPixels = 0;
            int totalUnitNumPerSubField = 0;
            int totalUnitGclkNumPerScan = 0;
            
            // Chips with ChipInfoBase data use its capability object, which is refreshed for this
            // board and field rate before being read. Other chips go through
            // ScanBoardCapabilityFactory, which receives the property by ref.
            if (null != chipInfo)
            {
                IScanBoardNewCapability scanBdCapacity = chipInfo.ScanBdCap;
                scanBdCapacity.UpdateParameters(tempScanBdProp, sendProp.FieldRate);
                maxLoadPixels = scanBdCapacity.MaxLoadedPixels;
                totalUnitNumPerSubField = scanBdCapacity.TotalUnitNumPerSubField;
                totalUnitGclkNumPerScan = scanBdCapacity.TotalGclkUnitNumPerScan;
                lightTimePerSunFiled = scanBdCapacity.LightTimePerSubField;
                lightTimeNum2 = scanBdCapacity.LightTimeNum2;
            }
            else
            {
                IScanBoardCapability scanBdCapacity = ScanBoardCapabilityFactory.GetScanBoardCapability(ref tempScanBdProp, sendProp);
                maxLoadPixels = scanBdCapacity.MaxLoadedPixels;
                totalUnitNumPerSubField = scanBdCapacity.TotalUnitNumPerSubField;
                totalUnitGclkNumPerScan = scanBdCapacity.TotalGclkUnitNumPerScan;
                lightTimePerSunFiled = scanBdCapacity.LightTimePerSubField;
                lightTimeNum2 = scanBdCapacity.LightTimeNum2;
            }

            // scanBoardProperty refers to tempScanBdProp after the capability call, so it reflects
            // any replacement made through the ref argument.
            ScanBoardProperty scanBoardProperty = tempScanBdProp;
            int maxLoadedWidth = 0;
            int maxLoadedHeight = 0;
            int maxLoadMode = 0;
            //根据驱动方式的不同，计算对应的具体的最大载入画面宽度MaxLoadedWidth和高度MaxLoadedHeight
            if (scanBoardProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ONEGHT_FOURBALCK_NORMAL)
            {
                //普通1648逻辑点数据大小计算
                CommonCaculator.CaculateMaxloadSize(maxLoadPixels,
                                                     scanBoardProperty,
                                                    MaxValue.MAX_SCANNER_AREA,
                                                    out maxLoadedWidth,
                                                    out maxLoadedHeight,
                                                    out maxLoadMode);
            }
            else if (scanBoardProperty.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL_DRIVER)
            {
                //串行驱动时，MaxLoadedWidth MaxLoadedHeight 的计算方式做特殊处理，因为扫描屏体MaxLoadedWidth至少为串行线*剩余管脚数
                //要不然计算的值偏小会造成跳线提示。
                int driverNum = scanBoardProperty.StandardLedModuleProp.SerialColorNum;
                // Serial drive divides the loadable pixels by SerialColorNum before sizing; e.g.
                // 60000 pixels over 3 lines gives 20000.
                CommonCaculator.CaculateMaxloadSize(maxLoadPixels / driverNum,
                                                    scanBoardProperty,
                                                    MaxValue.MAX_SCANNER_AREA,
                                                    out maxLoadedWidth,
                                                    out maxLoadedHeight,
                                                    out maxLoadMode);
            }

            // For any drive type other than these two, width and height stay 0, so the fit test
            // below fails for a board with positive size.
            totalUnitNum = totalUnitNumPerSubField;
            totalUnitGclkNum = totalUnitGclkNumPerScan;
            // Refresh count and GCLK rate are read back from the property after the capability
            // call, so they reflect any change made through the ref argument.
            refreshNumPerVS = tempScanBdProp.RefNumPerVs;
            gclkUnitCycle = tempScanBdProp.GCLKRate;

            // Both dimensions must fit, and equality counts as fitting.
            if ((maxLoadedWidth >= scanBoardProperty.Width) && (maxLoadedHeight >= scanBoardProperty.Height))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取自调参数字节序列
        /// </summary>
        /// <param name="atuoRateParamList"></param>
        /// <returns></returns>
        public static byte[] GetAutoRefreshRateBytesSeq(List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            byte[] payloadBuffer;
            byte[] temp;
            // Each record occupies oneParamLen bytes at index (enum value) * oneParamLen. Slots
            // with no record, such as values 13 to 15 of each block, stay zero because the buffer
            // is freshly allocated.
            int oneParamLen = AutoAdjustRefreshRateParameters.OneParameterLen;
            int totalLen = AutoAdjustRefreshRateParameters.AllParameterNumberLen * oneParamLen;
            payloadBuffer = new byte[totalLen];
            foreach (AutoAdjustRefreshRateParameters param in atuoRateParamList)
            {
                temp = new byte[oneParamLen];
                // 16-bit fields are little-endian, low byte first; e.g. TotalUnitNum 0x0123 writes
                // 0x23 then 0x01.
                temp[0] = (byte)param.TotalUnitNum;
                temp[1] = (byte)((param.TotalUnitNum >> 8));
                temp[2] = (byte)param.TotalGclkUnitNumPerScan;
                temp[3] = (byte)(param.TotalGclkUnitNumPerScan >> 8);
                temp[4] = (byte)param.RefNumPerVs;
                temp[5] = (byte)(param.RefNumPerVs >> 8);
                // The high byte of RefNumPerVs is shifted left one bit; e.g. RefNumPerVs 0x0180
                // gives byte 4 = 0x80 and byte 5 = 0x02.
                temp[5] = (byte)(temp[5] << 1);
                temp[6] = param.GCLKRate;
                if (param.IsEnableTranCntNum)
                {
                    // Byte 7 holds 0x55 when IsEnableTranCntNum is set, otherwise 0x00.
                    temp[7] = 0x55;
                }
                else
                {
                    temp[7] = 0x00;
                }
                // Transfer counts keep only their low byte, while both light times keep 16 bits.
                temp[8] = (byte)param.M1TranCntNum;
                temp[9] = (byte)param.M2TranCntNum;
                temp[10] = (byte)param.LightTime;
                temp[11] = (byte)(param.LightTime >> 8);
                temp[12] = (byte)param.LightTimeNum2;
                temp[13] = (byte)(param.LightTimeNum2 >> 8);

                int modeIndex = GetModeTypeIndex(param.AdjustRateType);
                int startIndex = modeIndex * (oneParamLen);
                // If the list holds two records with the same rate type, the later one overwrites
                // the earlier one's slot.
                Array.Copy(temp, 0, payloadBuffer, startIndex, temp.Length);
            }

            return payloadBuffer;
        }

        public static byte[] GetAutoRefreshRateBytesSeqs(List<AutoRateParameters> atuoRateParamList)
        {
            // Any exception while packing is logged, and null is returned instead of a buffer, so
            // callers must check for null.
            try
            {
                int oneParamLen = AutoRateParameters.OneParameterLen;
                int totalLen = AutoRateParameters.AllParameterNumberLen * oneParamLen;
                byte[] payloadBuffer = new byte[totalLen];
                foreach (AutoRateParameters param in atuoRateParamList)
                {
                    byte[] temp = new byte[oneParamLen];
                    // Every field except TotalGclkUnitNumPerScan keeps only its low byte;
                    // TotalGclkUnitNumPerScan is written little-endian in bytes 5 and 6.
                    temp[0] = (byte)param.DclkUnitCycle;
                    temp[1] = (byte)param.DclkPhase;
                    temp[2] = (byte)param.DclkHigh;
                    temp[3] = (byte)param.GCLKRate;
                    temp[4] = (byte)param.RefNumPerVs;
                    temp[5] = (byte)param.TotalGclkUnitNumPerScan;
                    temp[6] = (byte)(param.TotalGclkUnitNumPerScan >> 8);
                    temp[7] = (byte)param.BlankUnitTime;
                    temp[8] = (byte)param.RowChangePoint;
                    temp[9] = (byte)param.CtrlEndPoint;
                    // UpdateParamters caps SyscycPerScan at 255, so a non-negative value fits this
                    // byte unchanged.
                    temp[10] = (byte)param.SyscycPerScan;
                    temp[11] = (byte)param.M;
                    temp[12] = (byte)param.N;
                    temp[13] = (byte)param.DIV;
                    temp[14] = (byte)param.G;

                    int modeIndex = GetModeTypeIndex(param.AdjustRateType);
                    int startIndex = modeIndex * (oneParamLen);
                    Array.Copy(temp, 0, payloadBuffer, startIndex, temp.Length);
                }

                return payloadBuffer;
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Example: R_144_N10 = 44 gives 44 % 16 = 12, which is 144, and 44 / 16 = 2, which
        /// subtracts 0.1, so 143.9. R_50 = 0 stays 50.
        /// </summary>
        private static float GetRateFromRateType(AutoAdjustRefreshRateType rateType)
        {
            // The 60 default remains only for a remainder of 13 to 15, which no member uses.
            float rate = 60.0f;
            int typ = (int)rateType;
            switch (typ % 16)
            {
                case 0: rate = 50; break;
                case 1: rate = 60; break;
                case 2: rate = 75; break;
                case 3: rate = 120; break;
                case 4: rate = 48; break;
                case 5: rate = 30; break;
                case 6: rate = 85; break;
                case 7: rate = 100; break;
                case 8: rate = 24; break;
                case 9: rate = 72; break;
                case 10: rate = 25; break;
                case 11: rate = 240; break;
                case 12: rate = 144; break;
            }
            // Block 0 adds nothing. The offsets are float, so results such as 59.95 are
            // approximate.
            switch (typ / 16)
            {
                case 1: rate -= 0.05f; break;
                case 2: rate -= 0.1f; break;
                case 3: rate += 0.05f; break;
                case 4: rate += 0.1f; break;
                case 5: rate += 0.15f; break;
                case 6: rate += 0.2f; break;
                case 7: rate += 0.25f; break;
            }

            return rate;
        }

        /// <summary>
        /// The slot index is the raw enum value, so slots follow the enum's numbering, gaps
        /// included.
        /// </summary>
        private static int GetModeTypeIndex(AutoAdjustRefreshRateType rateType)
        {
            return (int)rateType;
        }

        /// <summary>
        /// 获取可用的低亮度表
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="sendProp"></param>
        public static LowBrightnessTable GetUseableLowBrightTable(ScanBoardProperty scanBdProperty,
                                                            SenderProperty sendProp)
        {
            LowBrightnessTable table = new LowBrightnessTable();
            table.LowBrightInfoList = new List<OneLowBrightnessInfo>();
            // Every GrayRealizeType except REALIZE_AUTO is paired with every GrayModeType except
            // MODE_AUTO and the value 255. Only modes that CustomTransform.IsSupportHGHRMode
            // allows for the board's GrayDepth are tried.
            foreach (GrayRealizeType grayRealize in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (grayRealize == GrayRealizeType.REALIZE_AUTO)
                {
                    continue;
                }
                foreach (GrayModeType grayMode in Enum.GetValues(typeof(GrayModeType)))
                {
                    if (grayMode == GrayModeType.MODE_AUTO ||
                        (GrayModeType)255 == grayMode)
                    {
                        continue;
                    }

                    if (!CustomTransform.IsSupportHGHRMode(scanBdProperty.GrayDepth, grayMode))
                    {
                        continue;
                    }

                    // Each pair works on its own clone, and the clone, not scanBdProperty, is what
                    // gets stored in a table entry.
                    ScanBoardProperty tempScanBoardProp = (ScanBoardProperty)scanBdProperty.Clone();
                    tempScanBoardProp.GrayMode = grayMode;
                    tempScanBoardProp.GrayRealize = grayRealize;

                    // The factory receives the clone by ref, so tempScanBoardProp is only read
                    // after this call.
                    IScanBoardCapability scanBdCapacity = ScanBoardCapabilityFactory.GetScanBoardCapability(ref tempScanBoardProp,
                                                                                                            sendProp);
                    int maxLoadedWidth = 0;
                    int maxLoadedHeight = 0;
                    int maxLoadMode = 0;
                    //根据驱动方式的不同，计算对应的具体的最大载入画面宽度MaxLoadedWidth和高度MaxLoadedHeight
                    if (tempScanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.ONEGHT_FOURBALCK_NORMAL)
                    {
                        //普通1648逻辑点数据大小计算
                        CommonCaculator.CaculateMaxloadSize(scanBdCapacity.MaxLoadedPixels,
                                                             tempScanBoardProp,
                                                             MaxValue.MAX_SCANNER_AREA,
                                                            out maxLoadedWidth,
                                                            out maxLoadedHeight,
                                                            out maxLoadMode);
                        // Regular boards recompute ShiftUnitNum and PointNumberPerDriver from the
                        // new gray settings after sizing; irregular boards keep their values.
                        if (!tempScanBoardProp.IsIrRegular)
                        {
                            tempScanBoardProp.ShiftUnitNum = tempScanBoardProp.PointNumberPerDriver = CustomTransform.ShiftUnitNumCalculate(tempScanBoardProp);
                        }

                    }
                    else if (tempScanBoardProp.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.SERIAL_DRIVER)
                    {
                        //串行驱动时，MaxLoadedWidth MaxLoadedHeight 的计算方式做特殊处理，因为扫描屏体MaxLoadedWidth至少为串行线*剩余管脚数
                        //要不然计算的值偏小会造成跳线提示。

                        int driverNum = tempScanBoardProp.StandardLedModuleProp.SerialColorNum;
                        CommonCaculator.CaculateMaxloadSize(scanBdCapacity.MaxLoadedPixels / driverNum,
                                                             tempScanBoardProp,
                                                             MaxValue.MAX_SCANNER_AREA,
                                                            out maxLoadedWidth,
                                                            out maxLoadedHeight,
                                                            out maxLoadMode);
                        if (!tempScanBoardProp.IsIrRegular)
                        {
                            // The first result is saved as LogicalShiftUnitNum, then ShiftUnitNum
                            // is calculated again with that value in place. ShiftUnitNumCalculate
                            // therefore runs twice, and the order of these three assignments
                            // matters.
                            tempScanBoardProp.ShiftUnitNum = tempScanBoardProp.PointNumberPerDriver = CustomTransform.ShiftUnitNumCalculate(tempScanBoardProp);
                            tempScanBoardProp.LogicalShiftUnitNum = tempScanBoardProp.ShiftUnitNum;
                            tempScanBoardProp.ShiftUnitNum = CustomTransform.ShiftUnitNumCalculate(tempScanBoardProp);
                        }

                    }

                    // The fit is judged against the caller's Width and Height, not the clone's.
                    if ((maxLoadedWidth >= scanBdProperty.Width) && (maxLoadedHeight >= scanBdProperty.Height))
                    {
                        OneLowBrightnessInfo info = new OneLowBrightnessInfo();
                        info.BrightnessEfficiency = scanBdCapacity.BrightEfficiency;
                        info.MaxLoadedHeight = maxLoadedHeight;
                        info.MaxLoadedWidth = maxLoadedWidth;
                        info.MinOE = scanBdCapacity.MinimumOE;
                        info.Name = "";
                        info.ScanBoardProp = tempScanBoardProp;
                        info.SenderProp = sendProp;
                        // TotalUnitNum becomes the capability's per-sub-field value, with 2 added
                        // for Chip_SCL8060.
                        info.ScanBoardProp.TotalUnitNum = scanBdCapacity.TotalUnitNumPerSubField;//最终写入的消隐行数设为最大
                        if (info.ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SCL8060)
                        {
                            info.ScanBoardProp.TotalUnitNum = scanBdCapacity.TotalUnitNumPerSubField + 2;
                        }
                        // The ushort cast truncates values above 65535.
                        info.ScanBoardProp.TotalGclkUnitNumPerScan = (ushort)scanBdCapacity.TotalGclkUnitNumPerScan;
                        int lightTimePerFiled = 0;
                        int subFieldPerRef = 0;
                        // Light time per sub-field and sub-fields per refresh come from the
                        // factory for the entry's updated property, and the sub-field count then
                        // drives ReSubFieldPart.
                        ScanBoardCapabilityFactory.GetLightTimePerSubField(scanBdCapacity,
                                                                           info.ScanBoardProp,
                                                                           out lightTimePerFiled,
                                                                           out subFieldPerRef);
                        //低亮度表相同亮度效率的，覆盖亮度时间参数
                        info.ScanBoardProp.LightTime = lightTimePerFiled;
                        ReSubFieldPart(subFieldPerRef, ref info);
                        table.LowBrightInfoList.Add(info);
                    }
                }
            }

            //去除效率相近的亮度效率模式
            RemoveSimilarBright(table.LowBrightInfoList, 0.1f);
            return table;
        }

        /// <summary>
        /// Rebuilds the entry's SubFieldPart from OEFileCreator.DivideSubFieldNumPerRef, using the
        /// given sub-field count and the entry's SubFields.
        /// </summary>
        private static void ReSubFieldPart(int subFieldNumPerRef,
                                           ref OneLowBrightnessInfo lowBrightInfo)
        {
            List<byte> tmpSubFieldPart;
            OEFileCreator.DivideSubFieldNumPerRef(subFieldNumPerRef,
                                                  lowBrightInfo.ScanBoardProp.SubFields,
                                                  out tmpSubFieldPart);
            // Clearing first makes positions past the new split read zero instead of keeping
            // values from the previous layout.
            Array.Clear(lowBrightInfo.ScanBoardProp.SubFieldPart,
                        0,
                        lowBrightInfo.ScanBoardProp.SubFieldPart.Length);

            int count = tmpSubFieldPart.Count;
            // At most MAX_SUBFIELDPART_COUNT parts are copied, and any further parts are dropped.
            count = Math.Min(count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < count; i++)
            {
                lowBrightInfo.ScanBoardProp.SubFieldPart[i] = tmpSubFieldPart[i];
            }
        }

        /// <summary>
        /// Sorts by efficiency from high to low, then removes any entry less than minDiff below the
        /// last kept one. E.g. with 1.0, 0.95, 0.88, 0.7 and 0.1: 0.95 is removed (0.05 below),
        /// 0.88 stays (0.12 below) and becomes the new reference, and 0.7 stays (0.18 below).
        /// </summary>
        private static void RemoveSimilarBright(List<OneLowBrightnessInfo> brightList, float minDiff)
        {
            // List.Sort is unstable, so among equal efficiencies the input order does not decide
            // which entry survives.
            brightList.Sort(BrightDesc);
            float max = 0;
            if (brightList.Count > 0)
            {
                max = brightList[0].BrightnessEfficiency;
                for (int i = 1; i < brightList.Count; i++)
                {
                    float diff = max - brightList[i].BrightnessEfficiency;
                    if (diff < minDiff)
                    {
                        // i is stepped back so that the element shifted into position i is checked
                        // next.
                        brightList.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        max = brightList[i].BrightnessEfficiency;
                    }
                }
            }
        }

        /// <summary>
        /// Reversed comparison: returning 1 when first is smaller sorts higher efficiencies first.
        /// </summary>
        private static int BrightDesc(OneLowBrightnessInfo first, OneLowBrightnessInfo second)
        {
            if (first.BrightnessEfficiency < second.BrightnessEfficiency)
            {
                return 1;
            }
            else if (first.BrightnessEfficiency > second.BrightnessEfficiency)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Computes one record for the target rate. It picks a DCLK cycle and multiplier that reach
        /// a scaled clock and searches for M and N. It then rescales blanking and control points to
        /// the new cycle and spreads the spare cycles over the scans.
        /// </summary>
        private static void UpdateParamters(AutoAdjustRefreshRateType mode,out AutoRateParameters parameters,ScanBoardProperty scanBdProperty)
        {
            //计算刷新率
            float rate = GetRateFromRateType(mode);
            var param = new AutoRateParameters();
            param.AdjustRateType = mode;
            // tclk is the frame period for the target rate, e.g. about 16.667 for 60.
            float tclk = 1000f / rate;
            // fclk combines the board's DCLK cycle with its GCLK multiplier, M over N times DIV.
            float fclk = 125f / (scanBdProperty.DclkUnitCycle * 2) * scanBdProperty.GclkFreqM / (scanBdProperty.GclkFreqN * scanBdProperty.GclkFreqDIV);

            float m1 = fclk;
            // source scales fclk by rate over 1000 / vsFreq, the same value compared with rate
            // further down to detect an unchanged rate; e.g. 1000 / vsFreq = 60 with rate 120
            // doubles fclk.
            float source = m1 * rate / (1000f / scanBdProperty.vsFreq);
            float m2 = 0;
            int n = 0;
            // 1000 / (125 / DclkUnitCycle) equals DclkUnitCycle * 8, so blank, rcp and ecp are
            // counts times 8 * old cycle, and dividing later by 8 * new cycle rescales them. E.g.
            // 10 blanking units at cycle 4 give 320, which at cycle 5 becomes floor(320 / 40) = 8.
            float blank = scanBdProperty.BlankUnitNumPerScan * (1000f / (125f / scanBdProperty.DclkUnitCycle));
            float rcp = scanBdProperty.RowChangePoint * (1000f / (125f / scanBdProperty.DclkUnitCycle));
            float ecp = scanBdProperty.CtrlEndPoint * (1000f / (125f / scanBdProperty.DclkUnitCycle));

            // The ScanType's integer value is used directly as a scan count in the formulas below.
            int scanNumFix = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            // After the inversion on the next line, shiftUnitNum_f is the lowest UIValue the clock
            // search accepts.
            float shiftUnitNum_f = (scanBdProperty.vsFreq * 1000000 - 80) / (31 + scanBdProperty.ShiftUnitNum + 8 + 1 + (scanNumFix * 16 * (scanBdProperty.ShiftUnitNum + 8 + 1) + scanNumFix * 2) + 2);
            shiftUnitNum_f = (1000f / shiftUnitNum_f);
            List<ShiftClockMapTable> dataMapTable = new List<ShiftClockMapTable>();
            // Candidates run from x = 64 down to 5, so UIValue = 125 / (2x) rises from about 0.977
            // to 12.5 and the search meets the smallest UIValue first.
            for (int x = 64; x >= 5; x--)
            {
                ShiftClockMapTable cmd = new ShiftClockMapTable();
                float uiValue = 125.0f / (x * 2);
                cmd.UIValue = uiValue;
                cmd.Value = (byte)x;
                dataMapTable.Add(cmd);
            }
            bool b = false;
            foreach (var data in dataMapTable)
            {
                if (data.UIValue < shiftUnitNum_f)//shiftClk不能小于所有时钟的最小值(或相位最大宽度)
                {
                    continue;
                }

                // Below 60 the multiplier i is limited to 1 to 8, otherwise to 1 to 63. A match
                // needs UIValue * i between source and 5% above it; the first UIValue with such an
                // i wins, and its x becomes DclkUnitCycle.
                if (source < 60)
                {
                    for (int i = 1; i <= 8; i++)
                    {
                        if (data.UIValue * i >= source && (data.UIValue * i <= source * 1.05))
                        {
                            m2 = data.UIValue;
                            n = i;
                            b = true;
                            param.DclkUnitCycle = data.Value;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 1; i <= 63; i++)
                    {
                        if (data.UIValue * i >= source && (data.UIValue * i <= source * 1.05))
                        {
                            m2 = data.UIValue;
                            n = i;
                            b = true;
                            param.DclkUnitCycle = data.Value;
                            break;
                        }
                    }
                }

                // Without any match, n and m2 stay 0 and DclkUnitCycle keeps its initial value.
                if (b)
                {
                    break;
                }
            }
            param.DIV = 3;
            if (source < 60)
            {
                // G stores the multiplier minus one, but only when source is below 60.
                param.G = n - 1;
            }
            else
            {
                param.G = 0;
            }

            bool c = false;
            // Finds the smallest M in 16 to 127 that has a divisor N in 2 to 31 with M = n * N
            // exactly and m2 / N between 0.5 and 2. E.g. with n = 4 and m2 = 12.5, M = 16, 20 and
            // 24 give 3.125, 2.5 and 2.08, so the result is M = 28, N = 7 (1.79). If nothing fits,
            // M and N are not set.
            for (int a = 0x10; a <= 0x7F; a++)
            {
                for (int b_ = 2; b_ <= 31; b_++)
                {
                    if ((a / b_ == n) && (a % b_ == 0))
                    {
                        if ((m2 / b_ >= 0.5) && (m2 / b_ <= 2.0))
                        {
                            param.M = a;
                            param.N = b_;
                            c = true;
                            break;
                        }
                    }
                }

                if (c)
                {
                    break;
                }
            }


            // The scan's GCLK count is rescaled by old cycle over new cycle and by tclk over
            // vsFreq, then reduced by 3; e.g. 1000 going from cycle 4 to cycle 5, with tclk equal
            // to vsFreq, gives 800 - 3 = 797.
            param.TotalGclkUnitNumPerScan = ((int)Math.Floor(scanBdProperty.TotalGclkUnitNumPerScan * scanBdProperty.DclkUnitCycle * 1.0f / param.DclkUnitCycle * tclk / scanBdProperty.vsFreq)) - 3;
            int blankingDataCount = (int)Math.Floor(blank / (param.DclkUnitCycle * 8));
            param.CtrlEndPoint = (int)Math.Floor(ecp / (param.DclkUnitCycle * 8));
            param.RowChangePoint = (int)Math.Floor(rcp / (param.DclkUnitCycle * 8));
            param.DclkPhase = scanBdProperty.DclkPhase;
            param.RefNumPerVs = scanBdProperty.RefNumPerVs;
            // DclkHigh is DclkHighRatio percent of the new cycle, rounded; e.g. cycle 5 at 50
            // gives 2.5, which Math.Round turns into 2 because it rounds halves to even.
            param.DclkHigh = (int)Math.Round((param.DclkUnitCycle * scanBdProperty.DclkHighRatio) / 100.0f);
            param.GCLKRate = param.DclkUnitCycle;

            // When the truncated 1000 / vsFreq equals the target rate, the board's own clock
            // settings replace the searched ones. Fractional rates such as 59.95 never match.
            if (((int)(1000f / scanBdProperty.vsFreq)) == rate)
            {
                param.DclkHigh = scanBdProperty.DclkHigh;
                param.CtrlEndPoint = scanBdProperty.CtrlEndPoint;
                param.DclkUnitCycle = scanBdProperty.DclkUnitCycle;

                // DIV is stored as 3 minus log2 of GclkFreqDIV: 1 gives 3, 2 gives 2, 4 gives 1
                // and 8 gives 0.
                param.DIV = (int)(3 - Math.Log(scanBdProperty.GclkFreqDIV, 2));
                param.G = 0;
                param.GCLKRate = scanBdProperty.GCLKRate;
                param.TotalGclkUnitNumPerScan = scanBdProperty.TotalGclkUnitNumPerScan - 3;
                param.M = scanBdProperty.GclkFreqM;
                param.N = scanBdProperty.GclkFreqN;
                param.RefNumPerVs = scanBdProperty.RefNumPerVs;
                param.DclkPhase = scanBdProperty.DclkPhase;
                param.RowChangePoint = scanBdProperty.RowChangePoint;
            }

            var refresh = scanBdProperty.RefNumPerVs;
            float tpf = tclk * 1000000f;
            // tpf is the frame period times 1000000. tpfDiff subtracts the shift, GCLK and
            // blanking data for every scan and refresh plus fixed terms, with each unit costing 8
            // * DclkUnitCycle.
            float tpfDiff = tpf - ((6000 + (10 + ((scanBdProperty.ShiftUnitNum + 9) * 3 + blankingDataCount + 1) + (param.TotalGclkUnitNumPerScan + 1 + blankingDataCount + 1) * refresh * scanNumFix + refresh * 2 + 2)) * 8 * param.DclkUnitCycle);

            // syscyc is the time left after a further 80000 margin, counted in 8 * DclkUnitCycle
            // units. When it is negative, SyscycPerScan can become negative, which sends the
            // caller to its R_60 fallback.
            int syscyc = (int)((tpfDiff - 80000) / (8 * param.DclkUnitCycle));

            // keyframe shares the spare cycles evenly over scanNumFix * refresh scans and adds
            // them to blanking. E.g. syscyc 1000 with 16 scans and 4 refreshes gives 15 per scan,
            // a remainder of 40, and a SyscycPerScan of 40 / 16 = 2.
            int keyframe = syscyc / (scanNumFix * refresh);

            param.BlankUnitTime = blankingDataCount + keyframe;

            int lasthalfframe = (syscyc - keyframe * scanNumFix * refresh) / 16;
            // Capped at 255 so the value fits the single payload byte it is written to.
            if (lasthalfframe >= 255)
            {
                param.SyscycPerScan = 255;
            }
            else
            {
                param.SyscycPerScan = lasthalfframe;
            }

            parameters = param;
        }
    }
}
