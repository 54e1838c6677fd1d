/*
 * Builds timing parameter tables for a receiving card, one entry per AutoAdjustRefreshRateType
 * value, and packs them into fixed-slot byte buffers. GetRateFromRateType turns each enum number
 * into a frame rate. The first builder copies the card's ConstData capability values, and outside
 * smart mode it first has CheckIsModeSupportFourth recompute them for that rate through the chip
 * plugin or chip script. The 2.5 builder works out AutoRateParameters numerically in
 * UpdateParamters by rescaling the factory clock, blanking and frame timing to the target rate.
 * The two GetAutoRefreshRateBytesSeq methods then write each list into a buffer, placing each
 * entry at the slot given by its enum number.
 */
using FourthGenProtocolLib;
using BRARARIO.ControllerMode;
using Common.Params;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.SendCard;
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace ScanBoardAccessor.Opration
{
    public class AutoAdjustRefreshRateOperate
    {
        /// <summary>
        /// Entries come out in enum order. In smart mode each entry copies the capability values as
        /// read and only AdjustRateType differs; otherwise each entry holds what
        /// CheckIsModeSupportFourth reads back after recomputing for that entry's rate.
        /// </summary>
        public static void SetVariousScanBoardObjectRefreshRateFourth(ReceiverCard scanBoardObject, bool isSmartMode, out List<AutoAdjustRefreshRateParameters> autoRateParamList)
        {
            autoRateParamList = new List<AutoAdjustRefreshRateParameters>();
            // ModuleInfos[0] is indexed directly, so the card must describe at least one module or
            // this throws before any entry is built.
            ModuleChipType chiptype = (ModuleChipType)scanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            ModuleScanType moduleScanType = scanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            foreach (AutoAdjustRefreshRateType enumvalue in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {
                int TotalUnitNum = (int)scanBoardObject.ConstData.CapabilityParam.TotalUnitCount;
                int TotalGclkUnitNumPerScan = (int)scanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan;
                int RefNumPerVs = (int)scanBoardObject.ConstData.CapabilityParam.RefNumPerVs;
                int GCLKRate = (int)scanBoardObject.ConstData.CapabilityParam.GclkUnitCycle;
                int M1TranCntNum = (int)scanBoardObject.ConstData.CapabilityParam.M1TranCount;
                int M2TranCntNum = (int)scanBoardObject.ConstData.CapabilityParam.M2TranCount;
                int LightTime = (int)scanBoardObject.ConstData.CapabilityParam.LightTime;
                int LightTimeNum2 = (int)scanBoardObject.ConstData.CapabilityParam.LightTimeRation;
                bool IsEnableTranCntNum = scanBoardObject.Scanboard02Info.TranEnCntValid;

                float rate = GetRateFromRateType(enumvalue);
                if (!isSmartMode)
                {
                    // 更改扫描板帧率
                    ReceiverCard tempScanBoardObject = scanBoardObject;
                    ThirdGenerationSendCardObject sendCardObject = new ThirdGenerationSendCardObject();
                    sendCardObject.FieldRate = rate;
                    // CheckIsModeSupportFourth returns true whenever it finishes, so outside smart
                    // mode every entry takes the recomputed values; an exception from the chip or
                    // script call propagates out of this method.
                    if (CheckIsModeSupportFourth(ref tempScanBoardObject, sendCardObject,
                         out int totalUnitNum, out int totalUnitGclkNum, out int refreshNumPerVS, out int gclkUnitCycle,
                         out int lightTimePerSunFiled, out int lightTimeNum2, out bool tranEnCntValid))
                    {
                        TotalUnitNum = totalUnitNum;
                        TotalGclkUnitNumPerScan = totalUnitGclkNum;
                        RefNumPerVs = refreshNumPerVS;
                        GCLKRate = gclkUnitCycle;
                        // The M1/M2 transfer counts are not out parameters, so they are read from
                        // the card after the recompute.
                        M1TranCntNum = (int)tempScanBoardObject.ConstData.CapabilityParam.M1TranCount;
                        M2TranCntNum = (int)tempScanBoardObject.ConstData.CapabilityParam.M2TranCount;
                        LightTime = lightTimePerSunFiled;
                        LightTimeNum2 = lightTimeNum2;
                        IsEnableTranCntNum = tranEnCntValid;
                    };
                };
                AutoAdjustRefreshRateParameters OneRateModelPackage = new AutoAdjustRefreshRateParameters();
                OneRateModelPackage.AdjustRateType = enumvalue;
                OneRateModelPackage.TotalUnitNum = TotalUnitNum;
                // TotalGclkUnitNumPerScan is stored as ushort and GCLKRate as byte, so only the
                // low 16 and 8 bits survive; a GCLK count of 70000 becomes 4464.
                OneRateModelPackage.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
                OneRateModelPackage.RefNumPerVs = RefNumPerVs;
                OneRateModelPackage.GCLKRate = (byte)GCLKRate;
                OneRateModelPackage.M1TranCntNum = M1TranCntNum;
                OneRateModelPackage.M2TranCntNum = M2TranCntNum;
                OneRateModelPackage.LightTime = LightTime;
                OneRateModelPackage.LightTimeNum2 = LightTimeNum2;
                OneRateModelPackage.IsEnableTranCntNum = IsEnableTranCntNum;
                autoRateParamList.Add(OneRateModelPackage);
            };
            return;
        }

        /// <summary>
        /// Each AdjustRateType value gets exactly one entry. An entry whose SyscycPerScan comes out
        /// negative is replaced by the Sixty computation, relabelled with the original type so it
        /// still lands in its own slot when serialized.
        /// </summary>
        public static void SetVariousScanBoardObjectRefreshRateFourth2dot5(ReceiverCard scanBoardObject, bool isSmartMode, out List<AutoRateParameters> autoRateParamList)
        {
            autoRateParamList = new List<AutoRateParameters>();
            AutoRateParameters autoRateParam = null;
            foreach (AutoAdjustRefreshRateType enumvalue in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {
                autoRateParam = new AutoRateParameters();
                UpdateParamters(enumvalue, out autoRateParam, scanBoardObject);
                if (autoRateParam.SyscycPerScan < 0)
                {
                    UpdateParamters(AutoAdjustRefreshRateType.Sixty, out autoRateParam, scanBoardObject);
                    autoRateParam.AdjustRateType = enumvalue;
                }
                autoRateParamList.Add(autoRateParam);
            }
            return;
        }


        /// <summary>
        /// 根据自动调整刷新率类型获取实际的刷新率值
        /// </summary>
        /// <param name="rateType"></param>
        /// <returns></returns>
        private static float GetRateFromRateType(AutoAdjustRefreshRateType rateType)
        {
            // The enum number is split in two: the remainder by 16 picks a base rate and the
            // quotient picks an offset. A value of 33 gives base index 1 (60) and offset group 2,
            // so 60 - 0.1 = 59.9. Base indexes 13 to 15 fall to 60, and quotients outside 1 to 7
            // leave the base unchanged.
            float rate = 60;
            int tempType = (int)rateType;
            switch (tempType % 16)
            {
                default:
                    rate = 60;
                    break;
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
            };

            switch (tempType / 16)
            {
                default:
                    break;
                case 1: rate = rate - 0.05f; break;
                case 2: rate = rate - 0.1f; break;
                case 3: rate = rate + 0.05f; break;
                case 4: rate = rate + 0.1f; break;
                case 5: rate = rate + 0.15f; break;
                case 6: rate = rate + 0.2f; break;
                case 7: rate = rate + 0.25f; break;
            };
            return rate;
        }

        /// <summary>
        /// Recomputes the card's capability for sendCardObject.FieldRate and copies the results
        /// out. The C# IUpdateCapability is used when the selected chip's plugin names
        /// UpdateCapabilityByCharp exactly (case-sensitive). Otherwise the chip script's
        /// updateParams is called with the rate, ConstData and the xBitEn flag. Every path that
        /// completes returns true.
        /// </summary>
        private static bool CheckIsModeSupportFourth(ref ReceiverCard tempScanBoardObject, ThirdGenerationSendCardObject sendCardObject,
             out int totalUnitNum, out int totalUnitGclkNum, out int refreshNumPerVS, out int gclkUnitCycle,
             out int lightTimePerSunFiled, out int lightTimeNum2, out bool tranEnCntValid)
        {
            totalUnitNum = 0;
            totalUnitGclkNum = 0;
            refreshNumPerVS = 0;
            gclkUnitCycle = 0;
            lightTimePerSunFiled = 0;
            lightTimeNum2 = 0;
            tranEnCntValid = false;
            int chipType = tempScanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            int realGCLKNum = 0;
            int totalUnit = 0;
            int totalGclkUnitNumPerScan = 0;

            #region 读取xBitEn标识
            var dataXBitEN = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)tempScanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getXBitData");
            // A script result that is not a JSON object gives null here, and the indexing below
            // then throws. byte.Parse throws unless xBitEn is a whole number from 0 to 255.
            var readFirmXbitData = JsonConvert.DeserializeObject(dataXBitEN.ToString()) as JObject;

            byte xBitEnum = byte.Parse(readFirmXbitData["xBitEn"].ToString());

            #endregion
            #region 切换重新对产品能力集进行赋值做的处理
            ChipCommon.Interfaces.IChipCommon chipCommon = null;
            ChipCommon.Interfaces.IUpdateCapability updateCapability = null;
            bool isNewUpdateCapability = false;
            // When ChipList has entries, SelectChipModelIndex must be in range. With a null or
            // empty list, the script path is taken.
            if (tempScanBoardObject.ChipList != null && tempScanBoardObject.ChipList.Count > 0)
            {
                chipCommon = tempScanBoardObject.ChipList[tempScanBoardObject.SelectChipModelIndex] as ChipCommon.Interfaces.IChipCommon;
                updateCapability = tempScanBoardObject.ChipList[tempScanBoardObject.SelectChipModelIndex] as ChipCommon.Interfaces.IUpdateCapability;
            }
            if (chipCommon != null)
            {
                isNewUpdateCapability = chipCommon.ChipPlugin.UpdateCapabilityFullName.Equals("ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp");
            }
            if (isNewUpdateCapability)
            {
                updateCapability.UpdateCapability<bool>(tempScanBoardObject, sendCardObject.FieldRate);
            } else {
                NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)chipType, "updateParams", new object[] { sendCardObject.FieldRate, tempScanBoardObject.ConstData, xBitEnum != 0 });
            }

            #endregion

            // The capability values are read only after the update call, so whatever it wrote into
            // CapabilityParam is what gets returned.
            realGCLKNum = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan - 3;
            totalUnit = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalUnitCount;
            totalGclkUnitNumPerScan = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan;
            lightTimePerSunFiled = (int)tempScanBoardObject.ConstData.CapabilityParam.LightTime;
            lightTimeNum2 = (int)tempScanBoardObject.ConstData.CapabilityParam.LightTimeRation;
            tranEnCntValid = tempScanBoardObject.Scanboard02Info.TranEnCntValid;

            ReceiverCard scanBoardObject = tempScanBoardObject;
            totalUnitNum = totalUnit;
            totalUnitGclkNum = totalGclkUnitNumPerScan;
            refreshNumPerVS = (int)tempScanBoardObject.ConstData.CapabilityParam.RefNumPerVs;
            gclkUnitCycle = (int)tempScanBoardObject.ConstData.CapabilityParam.GclkUnitCycle;
            return true;
        }

        /// <summary>
        /// Builds one buffer of AllParameterNumberLen slots of OneParameterLen bytes each, with
        /// multi-byte fields little-endian. Each entry goes to the slot numbered by its
        /// AdjustRateType. Slots with no entry stay zero, and a later entry with the same type
        /// overwrites an earlier one. OneParameterLen must be at least 14, and a type number at or
        /// beyond AllParameterNumberLen makes Array.Copy throw.
        /// </summary>
        public static byte[] GetAutoRefreshRateBytesSeq(List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            int sizeOfOneParam = AutoAdjustRefreshRateParameters.OneParameterLen;
            int allParamLen = AutoAdjustRefreshRateParameters.AllParameterNumberLen;
            byte[] allParamBytesSeq = new byte[sizeOfOneParam * allParamLen];
            foreach (AutoAdjustRefreshRateParameters rateParam in atuoRateParamList)
            {
                byte[] oneParamSeq = new byte[sizeOfOneParam];
                oneParamSeq[0] = (byte)rateParam.TotalUnitNum; oneParamSeq[1] = (byte)(rateParam.TotalUnitNum >> 8);
                oneParamSeq[2] = (byte)(rateParam.TotalGclkUnitNumPerScan); oneParamSeq[3] = (byte)(rateParam.TotalGclkUnitNumPerScan >> 8);
                // Byte 5 holds the high byte of RefNumPerVs shifted left by one, and bits pushed
                // past bit 7 are dropped: RefNumPerVs 0x0123 gives bytes 0x23 and 0x02.
                oneParamSeq[4] = (byte)(rateParam.RefNumPerVs); oneParamSeq[5] = (byte)(rateParam.RefNumPerVs >> 8); oneParamSeq[5] = (byte)(oneParamSeq[5] << 1);
                oneParamSeq[6] = rateParam.GCLKRate;

                // Byte 7 is 0x55 when transfer counting is enabled and 0 when not.
                if (rateParam.IsEnableTranCntNum)
                {
                    oneParamSeq[7] = 0x55;
                }
                else
                {
                    oneParamSeq[7] = 0;
                }
                oneParamSeq[8] = (byte)rateParam.M1TranCntNum;
                oneParamSeq[9] = (byte)rateParam.M2TranCntNum;
                oneParamSeq[10] = (byte)rateParam.LightTime; oneParamSeq[11] = (byte)(rateParam.LightTime >> 8);
                oneParamSeq[12] = (byte)rateParam.LightTimeNum2; oneParamSeq[13] = (byte)(rateParam.LightTimeNum2 >> 8);

                int offSetIndex = GetModeTypeIndex(rateParam.AdjustRateType);
                int startIndex = offSetIndex * sizeOfOneParam;
                Array.Copy(oneParamSeq, 0, allParamBytesSeq, startIndex, oneParamSeq.Length);

            }
            return allParamBytesSeq;
        }
        /// <summary>
        /// Uses the same slot-by-type placement in a 15-byte layout. Only TotalGclkUnitNumPerScan
        /// takes two bytes (little-endian); every other field keeps its low 8 bits. Any exception,
        /// such as a type number past the last slot, becomes a null return, so callers must check
        /// for null.
        /// </summary>
        public static byte[] GetAutoRefreshRateBytesSeq2dot5(List<AutoRateParameters> atuoRateParamList)
        {
            try
            {
                int sizeOfOneParam = AutoRateParameters.OneParameterLen;
                int allParamLen = AutoRateParameters.AllParameterNumberLen;
                byte[] allParamBytesSeq = new byte[sizeOfOneParam * allParamLen];
                foreach (AutoRateParameters rateParam in atuoRateParamList)
                {
                    byte[] oneParamSeq = new byte[sizeOfOneParam];
                    oneParamSeq[0] = (byte)rateParam.DclkUnitCycle;
                    oneParamSeq[1] = (byte)rateParam.DclkPhase;
                    oneParamSeq[2] = (byte)rateParam.DclkHigh;
                    oneParamSeq[3] = (byte)rateParam.GCLKRate;
                    oneParamSeq[4] = (byte)rateParam.RefNumPerVs;
                    oneParamSeq[5] = (byte)(rateParam.TotalGclkUnitNumPerScan);
                    oneParamSeq[6] = (byte)(rateParam.TotalGclkUnitNumPerScan >> 8);
                    oneParamSeq[7] = (byte)rateParam.BlankUnitTime;
                    oneParamSeq[8] = (byte)rateParam.RowChangePoint;
                    oneParamSeq[9] = (byte)rateParam.CtrlEndPoint;
                    // UpdateParamters caps SyscycPerScan at 255, so a non-negative value fits this
                    // byte.
                    oneParamSeq[10] = (byte)rateParam.SyscycPerScan;
                    oneParamSeq[11] = (byte)rateParam.M;
                    oneParamSeq[12] = (byte)rateParam.N;
                    oneParamSeq[13] = (byte)rateParam.DIV;
                    oneParamSeq[14] = (byte)rateParam.G;


                    int offSetIndex = GetModeTypeIndex(rateParam.AdjustRateType);
                    int startIndex = offSetIndex * sizeOfOneParam;
                    Array.Copy(oneParamSeq, 0, allParamBytesSeq, startIndex, oneParamSeq.Length);

                }
                return allParamBytesSeq;
            }
            catch
            {
                return null;
            }


        }
        /// <summary>
        /// 获取每个自动调整刷新率类型的索引-依据接口设计来确定
        /// 16*14  14个16字节的数据块
        /// </summary>
        /// <param name="rateType"></param>
        /// <returns></returns>
        private static int GetModeTypeIndex(AutoAdjustRefreshRateType rateType)
        {
            return (int)rateType;
        }
        /// <summary>
        /// Rescales the card's factory timing to one target rate. A shift clock and integer
        /// multiplier are chosen to land within 5% above v_ba, then M and N are searched to match
        /// that multiplier. Cycle-measured positions are converted to the new cycle, and the spare
        /// frame time is split into extra blanking and the SyscycPerScan delay.
        /// </summary>
        private static void UpdateParamters(AutoAdjustRefreshRateType mode, out AutoRateParameters parameters, ReceiverCard scanBdProperty)
        {
            float curRefreshRate = GetRateFromRateType(mode);
            AutoRateParameters modelPackage = new AutoRateParameters();
            modelPackage.AdjustRateType = mode;
            //1S = 1000毫秒，1毫秒 = 1000微秒，1微秒 = 1000纳秒
            float eachScanTime_ms = 1000.0f / curRefreshRate; //ms
            float vsFreMax_us = (float)Math.Round(1000.0f / scanBdProperty.ConstData.CabinetConstructionInfo.VsFreMax, 10);//us
            // Example: DclkUnitCycle 5, GclkFreqM 32, GclkFreqN 4 and GclkFreqDIV 1 give 125 / 10
            // * 32 / 4 = 100.
            float tmp2 = 125 / (Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle) * 2.0f) * scanBdProperty.ConstData.CapabilityParam.GclkFreqM
                            / (scanBdProperty.ConstData.CapabilityParam.GclkFreqN * scanBdProperty.ConstData.CapabilityParam.GclkFreqDIV);
            float dclkFre = tmp2;//Mhz
            float refreshRateCurValue = dclkFre;
            // 1000 / vsFreMax_us is VsFreMax again, so v_ba is dclkFre * rate / VsFreMax. With
            // dclkFre 100 and VsFreMax 60, rate 120 gives 200 and rate 30 gives 50.
            float v_ba = refreshRateCurValue * curRefreshRate / (1000.0f / vsFreMax_us);
            float resultRefreshRate = 0;
            int initDIV = 0;
            // 1000 / (125 / cycle) equals 8 * cycle, and these totals are later divided by 8 times
            // the new cycle. Blanking 10 at factory cycle 5 is 400, which becomes floor(400 / 32)
            // = 12 at new cycle 4.
            float myDCLK_ns = Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.BlankUintNumPerScan) * (1000 / (125 / Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle)));
            float myROWSHIFT = Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.RowChangePoint) * (1000 / (125 / Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle)));
            float myLAT = Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.CtrlEndPoint) * (1000 / (125 / Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle)));
            // The ?. makes the value nullable, so a null ModuleInfos makes this cast throw.
            int ModuleScanType = (int)scanBdProperty.ConstData.CabinetConstructionInfo.ModuleInfos?[0].ScanType;
            // The factory frame period, less 80, is divided by the per-frame shift work for this
            // scan type and shift unit count. Its reciprocal times 1000 is the lowest UIValue the
            // shift clock search accepts.
            float mySPDCLK_us = (vsFreMax_us * 1000000 - 80) / (((31 + scanBdProperty.ConstData.CapabilityParam.ShiftUnitCount + 8 + 1) +
                                                (ModuleScanType * 16 * (scanBdProperty.ConstData.CapabilityParam.ShiftUnitCount + 8 + 1) + (ModuleScanType * 2)) + 2));
            mySPDCLK_us = 1000 / mySPDCLK_us;

            // Candidates run from cycle 64 down to 5, so UIValue rises from about 0.98 to 12.5 and
            // the slowest acceptable shift clock is tried first.
            List<ShiftClockMapTable> shiftClockMapTables = new List<ShiftClockMapTable>();
            int minDIV = 5;
            int maxDIV = 64;
            for (int v = maxDIV; v >= minDIV; v--)
            {
                ShiftClockMapTable shiftClockMapTable = new ShiftClockMapTable();
                float UIValue = 125f / (v * 2);
                shiftClockMapTable.UIValue = UIValue;
                shiftClockMapTable.Value = (byte)v;
                shiftClockMapTables.Add(shiftClockMapTable);
            }
            bool result = false;
            foreach (ShiftClockMapTable shiftClockMapTable in shiftClockMapTables)
            {
                // Each candidate needs a multiplier, at most 8 below v_ba 60 and at most 63
                // otherwise, putting UIValue times it within [v_ba, 1.05 v_ba]. For v_ba 50,
                // cycles 64 to 11 fail even at 8, while cycle 10 (6.25) times 8 is exactly 50.
                // That gives DclkUnitCycle 10 and initDIV 8.
                if (shiftClockMapTable.UIValue < mySPDCLK_us)
                {
                    continue;
                }
                if (v_ba < 60)
                {
                    for (int v = 1; v <= 8; v++)
                    {
                        if (shiftClockMapTable.UIValue * v >= v_ba && shiftClockMapTable.UIValue * v <= v_ba * 1.05)
                        {
                            resultRefreshRate = shiftClockMapTable.UIValue;
                            initDIV = v;
                            result = true;
                            modelPackage.DclkUnitCycle = shiftClockMapTable.Value;
                            break;
                        }
                    }
                }
                else
                {
                    for (int v = 1; v <= 63; v++)
                    {
                        if (shiftClockMapTable.UIValue * v >= v_ba && shiftClockMapTable.UIValue * v <= v_ba * 1.05)
                        {
                            resultRefreshRate = shiftClockMapTable.UIValue;
                            initDIV = v;
                            result = true;
                            modelPackage.DclkUnitCycle = shiftClockMapTable.Value;
                            break;
                        }
                    }
                }
                if (result == true)
                {
                    break;
                }
            }
            // If nothing matched, resultRefreshRate and initDIV stay 0 and DclkUnitCycle keeps its
            // initial value. G is initDIV - 1 only in the low case, so the example above gives G =
            // 7.
            modelPackage.DIV = 3;
            if (v_ba < 60)
            {
                modelPackage.G = initDIV - 1;
            }
            else
            {
                modelPackage.G = 0;
            }

            //依据 DIV M N 寻找
            //找寻M/N
            result = false;
            // Smallest M first, the pair must divide exactly to initDIV and keep resultRefreshRate
            // / N within 0.5 to 2. For initDIV 8 and 6.25, 16/2 and 24/3 fail the range (3.125,
            // about 2.08), so M = 32, N = 4. With initDIV 0 no pair can match, and M and N keep
            // their initial values.
            for (int curM = 16; curM <= 127; curM++)
            {
                for (int curN = 2; curN <= 31; curN++)
                {
                    if (curM / curN == initDIV && curM % curN == 0)
                    {
                        if (resultRefreshRate / curN >= 0.5 && resultRefreshRate / curN <= 2)
                        {
                            modelPackage.M = curM;
                            modelPackage.N = curN;
                            result = true;
                            break;
                        }
                    }
                }
                if (result == true)
                {
                    break;
                }
            }

            //整个的参与像素点
            modelPackage.TotalGclkUnitNumPerScan = (int)Math.Floor(scanBdProperty.ConstData.CapabilityParam.TotalGclkUintCountPerScan * scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle * 1.0f / modelPackage.DclkUnitCycle * eachScanTime_ms / vsFreMax_us) - 3;

            // The TotalGclkUnitNumPerScan above scales the factory count by the cycle ratio and by
            // frame time over factory frame time, then subtracts 3. A count of 1000 at cycle 5
            // moved to cycle 10 at the factory rate gives 500 - 3 = 497.
            int blankUnitTime = (int)Math.Floor(myDCLK_ns / (modelPackage.DclkUnitCycle * 8));
            modelPackage.CtrlEndPoint = (int)Math.Floor(myLAT / (modelPackage.DclkUnitCycle * 8));
            modelPackage.RowChangePoint = (int)Math.Floor(myROWSHIFT / (modelPackage.DclkUnitCycle * 8));
            modelPackage.DclkPhase = (int)scanBdProperty.ConstData.CapabilityParam.DclkPhase;
            modelPackage.RefNumPerVs = (int)scanBdProperty.ConstData.CapabilityParam.RefNumPerVs;
            // Math.Round rounds halves to even, so cycle 5 at ratio 50 gives 2.5 and then 2, while
            // cycle 10 gives 5.
            modelPackage.DclkHigh = (int)Math.Round((modelPackage.DclkUnitCycle * Convert.ToSingle(scanBdProperty.ConstData.CapabilityParam.DclkHighRatio)) / 100.0f);
            modelPackage.GCLKRate = modelPackage.DclkUnitCycle;
            //刷新率与出厂刷新率一致时，直接取出厂参数
            if ((int)(1000 / vsFreMax_us) == curRefreshRate)
            {
                // The test above compares a truncated int with the float rate, so offset rates
                // such as 59.9 never take this branch. When it matches, the fields below revert to
                // factory values, and the VS delay is then computed with the restored cycle and
                // count.
                modelPackage.DclkHigh = (int)scanBdProperty.ConstData.CapabilityParam.DclkHigh;
                modelPackage.CtrlEndPoint = (int)scanBdProperty.ConstData.CapabilityParam.CtrlEndPoint;
                modelPackage.DclkUnitCycle = (int)scanBdProperty.ConstData.CapabilityParam.DclkUnitCycle;
                // GclkFreqDIV 1 gives DIV 3, and 2 gives DIV 2.
                modelPackage.DIV = (int)(3 - Math.Log(scanBdProperty.ConstData.CapabilityParam.GclkFreqDIV, 2));
                modelPackage.G = 0;
                modelPackage.GCLKRate = (int)scanBdProperty.ConstData.CapabilityParam.GclkUnitCycle;
                modelPackage.TotalGclkUnitNumPerScan = (int)scanBdProperty.ConstData.CapabilityParam.TotalGclkUintCountPerScan - 3;
                modelPackage.M = scanBdProperty.ConstData.CapabilityParam.GclkFreqM;
                modelPackage.N = scanBdProperty.ConstData.CapabilityParam.GclkFreqN;
                modelPackage.RefNumPerVs = (int)scanBdProperty.ConstData.CapabilityParam.RefNumPerVs;
                modelPackage.DclkPhase = (int)scanBdProperty.ConstData.CapabilityParam.DclkPhase;
                modelPackage.RowChangePoint = (int)scanBdProperty.ConstData.CapabilityParam.RowChangePoint;
            }
            #region 计算VS时延

            // The spare time is the frame period times 1000000, minus 6000 plus the shift,
            // blanking and GCLK work counted in units, all times 8 times the cycle.
            uint mySTBDAT = scanBdProperty.ConstData.CapabilityParam.RefNumPerVs;
            //VSDELAY 
            float reqTimeUsSum = eachScanTime_ms * 1000000 - (6000
                + (10 + ((scanBdProperty.ConstData.CapabilityParam.ShiftUnitCount + 9) * 3) + blankUnitTime + 1)
                + (modelPackage.TotalGclkUnitNumPerScan + 1 + blankUnitTime + 1) * mySTBDAT * ModuleScanType
                + (mySTBDAT * 2) + 2) * 8 * modelPackage.DclkUnitCycle;
            // DDP spreads the spare units, less 80000, evenly over scan type times RefNumPerVs row
            // refreshes as extra blanking, and the remainder over 16 becomes the delay. For
            // example, 1000 units with scan type 16 and RefNumPerVs 4 give DDP 15, remainder 40
            // and delay 2. A zero scan type or RefNumPerVs makes this integer division throw.
            int refCountInVs = (int)((reqTimeUsSum - 80000) / (8 * modelPackage.DclkUnitCycle));
            int DDP = (int)(refCountInVs / (ModuleScanType * mySTBDAT));

            modelPackage.BlankUnitTime = blankUnitTime + DDP;
            int delayRefCount = (int)(refCountInVs - DDP * ModuleScanType * mySTBDAT) / 16;

            // A frame too short for the work makes refCountInVs negative, which can leave this
            // negative and triggers the fallback in the 2.5 builder.
            if (delayRefCount < 255)
            {
                modelPackage.SyscycPerScan = delayRefCount;
            }
            else
            {
                modelPackage.SyscycPerScan = 255;
            }
            #endregion
            parameters = modelPackage;

        }
    }
    /// <summary>
    /// Pairs a cycle count from 5 to 64 (Value) with 125 / (2 * Value) (UIValue), which
    /// UpdateParamters compares against mySPDCLK_us and v_ba.
    /// </summary>
    public struct ShiftClockMapTable
    {
        public byte Value { get; set; }
        public float UIValue { get; set; }
    }
}
