/*
 * Builds per-refresh-rate timing parameter records for a receiver card and packs them into a byte
 * table. SetVariousScanBoardObjectRefreshRateFourth walks every value of AutoAdjustRefreshRateType
 * and maps each to a frame rate with GetRateFromRateType. Outside smart mode it also passes that
 * rate to the chip script engine through ChipManager and reads the card's capability values back
 * after that call. GetAutoRefreshRateBytesSeq then serializes such a list into fixed-size slots
 * indexed by each record's enum value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.SendCard;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public class HWAccessorCalculator
    {
        /// <summary>
        /// Produces one record per enum value, in enum order, in a list created fresh here. In
        /// smart mode every record copies the card's current capability values, and records differ
        /// only in AdjustRateType.
        /// </summary>
        public static void SetVariousScanBoardObjectRefreshRateFourth(ReceiverCard scanBoardObject, bool isSmartMode, out List<AutoAdjustRefreshRateParameters> autoRateParamList)
        {
            autoRateParamList = new List<AutoAdjustRefreshRateParameters>();

            ModuleChipType chipType = (ModuleChipType)scanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            ModuleScanType scanType = scanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;

            foreach (AutoAdjustRefreshRateType rateType in Enum.GetValues(typeof(AutoAdjustRefreshRateType)))
            {
                // These values are read again on every pass rather than once. In non-smart mode
                // the support check's outputs replace them.
                int totalUnitNum = (int)scanBoardObject.ConstData.CapabilityParam.TotalUnitCount;
                int totalGcklUnitNum = (int)scanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan;
                int refreshNumPerVs = (int)scanBoardObject.ConstData.CapabilityParam.RefNumPerVs;
                int gclkDuration = (int)scanBoardObject.ConstData.CapabilityParam.GclkUnitCycle;
                int m1TranCnt = (int)scanBoardObject.ConstData.CapabilityParam.M1TranCount;
                int m2TranCnt = (int)scanBoardObject.ConstData.CapabilityParam.M2TranCount;
                int lightTime = (int)scanBoardObject.ConstData.CapabilityParam.LightTime;
                int lightRate = (int)scanBoardObject.ConstData.CapabilityParam.LightTimeRation;

                // Example: an enum value of 19 gives base code 3 (120) and offset code 1 (-0.05),
                // so the rate is 119.95.
                float rateFromType = GetRateFromRateType(rateType);


                if (!isSmartMode)
                {
                    ReceiverCard tempScanBoardObject = scanBoardObject;
                    // The fresh send card object only carries the field rate into the script call;
                    // no other field of it is set here.
                    ThirdGenerationSendCardObject sendCardObject = new ThirdGenerationSendCardObject();
                    sendCardObject.FieldRate = rateFromType;

                    int tempValue1 = 0;
                    int tempValue2 = 0;
                    int tempValue3 = 0;
                    int tempValue4 = 0;
                    int tempValue5 = 0;
                    int tempValue6 = 0;
                    bool isModeSupport = CheckIsModeSupportFourth(ref tempScanBoardObject, sendCardObject, out tempValue1, out tempValue2, out tempValue3, out tempValue4, out tempValue5, out tempValue6);
                    if (isModeSupport)
                    {
                        totalUnitNum = tempValue1;
                        totalGcklUnitNum = tempValue2;
                        refreshNumPerVs = tempValue3;
                        gclkDuration = tempValue4;
                        // The M1 and M2 counts have no out parameter, so they are read from the
                        // card object after the call.
                        m1TranCnt = (int)tempScanBoardObject.ConstData.CapabilityParam.M1TranCount;
                        m2TranCnt = (int)tempScanBoardObject.ConstData.CapabilityParam.M2TranCount;
                        lightTime = tempValue5;
                        lightRate = tempValue6;
                    }
                }


                AutoAdjustRefreshRateParameters autoRateParam = new AutoAdjustRefreshRateParameters();
                autoRateParam.AdjustRateType = rateType;
                autoRateParam.TotalUnitNum = totalUnitNum;
                // These are narrowing casts: the per-scan GCLK count keeps its low 16 bits and the
                // GCLK cycle keeps its low 8 bits, so larger values wrap without error.
                autoRateParam.TotalGclkUnitNumPerScan = (UInt16)totalGcklUnitNum;
                autoRateParam.RefNumPerVs = refreshNumPerVs;
                autoRateParam.GCLKRate = (byte)gclkDuration;
                autoRateParam.M1TranCntNum = m1TranCnt;
                autoRateParam.M2TranCntNum = m2TranCnt;
                autoRateParam.LightTime = lightTime;
                autoRateParam.LightTimeNum2 = lightRate;

                autoRateParamList.Add(autoRateParam);
            }

        }

        /// <summary>
        /// Sends the chosen field rate to the chip script and returns the capability values read
        /// afterwards. It first fetches X-bit data from the script and parses its "xBitEn" field.
        /// It passes any nonzero value as true to "updateParams", together with the field rate and
        /// the card's ConstData. The outputs are read from ConstData only after that call. The
        /// method returns true on every path, so the caller always takes these values.
        /// </summary>
        private static bool CheckIsModeSupportFourth(ref ReceiverCard tempScanBoardObject, ThirdGenerationSendCardObject sendCardObject, out int totalUnitNum, out int totalUnitGclkNum, out int refreshNumPerVS, out int gclkUnitCycle, out int lightTimePerSunFiled, out int lightTimeNum2)
        {
            totalUnitNum = 0;
            totalUnitGclkNum = 0;
            refreshNumPerVS = 0;
            gclkUnitCycle = 0;
            lightTimePerSunFiled = 0;
            lightTimeNum2 = 0;

            int lightGaoDuanSpeF = tempScanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;

            int totalUnitsCount = 0;
            int totalGclkUnitCount = 0;
            int lightTimePerSunFiledTemp = 0;

            //设置Ｘ位相关值
            var tempObj = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)tempScanBoardObject.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getXBitData",null);
            // If the script result is not a JSON object, or lacks "xBitEn", the next line throws.
            // The parse also throws when the text is not an integer in byte range.
            var xBitObj = JsonConvert.DeserializeObject(tempObj.ToString()) as JObject;
            Byte xBitEn = Byte.Parse(((JValue)xBitObj["xBitEn"]).ToString());
            NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)lightGaoDuanSpeF, "updateParams", sendCardObject.FieldRate, tempScanBoardObject.ConstData, (xBitEn != 0));


            totalGclkUnitCount = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan - 3;

            totalUnitsCount = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalUnitCount;
            totalGclkUnitCount = (int)tempScanBoardObject.ConstData.CapabilityParam.TotalGclkUintCountPerScan;
            lightTimePerSunFiledTemp = (int)tempScanBoardObject.ConstData.CapabilityParam.LightTime;
            lightTimeNum2 = (int)tempScanBoardObject.ConstData.CapabilityParam.LightTimeRation;

            ReceiverCard tempScanBoardObject0 = tempScanBoardObject;

            totalUnitNum = totalUnitsCount;
            totalUnitGclkNum = totalGclkUnitCount;
            refreshNumPerVS = (int)tempScanBoardObject.ConstData.CapabilityParam.RefNumPerVs;
            gclkUnitCycle = (int)tempScanBoardObject.ConstData.CapabilityParam.GclkUnitCycle;
            lightTimePerSunFiled = lightTimePerSunFiledTemp;

            return true;
        }

        /// <summary>
        /// Lays out one block of OneParameterLen bytes per rate type, in a buffer of
        /// AllParameterNumberLen blocks. Blocks with no matching record stay zero, and a later
        /// record with the same type overwrites an earlier one. Multi-byte fields are
        /// little-endian. Each record's enum value must be below AllParameterNumberLen, or the copy
        /// throws.
        /// </summary>
        public static byte[] GetAutoRefreshRateBytesSeq(List<AutoAdjustRefreshRateParameters> atuoRateParamList)
        {
            int parameterNum = AutoAdjustRefreshRateParameters.OneParameterLen;
            int rateCount = AutoAdjustRefreshRateParameters.AllParameterNumberLen;
            byte[] rateBytesSeq = new byte[parameterNum * rateCount];

            foreach (AutoAdjustRefreshRateParameters moduleParam in atuoRateParamList)
            {
                byte[] singleParaBytes = new byte[parameterNum];
                // Example: a TotalUnitNum of 0x1234 is written as 0x34 then 0x12. Bits above 16
                // are dropped.
                singleParaBytes[0] = (byte)(moduleParam.TotalUnitNum);
                singleParaBytes[1] = (byte)(moduleParam.TotalUnitNum >> 8);
                singleParaBytes[2] = (byte)(moduleParam.TotalGclkUnitNumPerScan);
                singleParaBytes[3] = (byte)(moduleParam.TotalGclkUnitNumPerScan >> 8);
                // Example: a RefNumPerVs of 0x0305 gives byte 4 = 0x05, and byte 5 = 0x03 shifted
                // to 0x06. The shift drops the high byte's top bit and leaves bit 0 clear.
                singleParaBytes[4] = (byte)(moduleParam.RefNumPerVs);
                singleParaBytes[5] = (byte)(moduleParam.RefNumPerVs >> 8);
                singleParaBytes[5] <<= 1;

                singleParaBytes[6] = moduleParam.GCLKRate;
                // Byte 7 is a flag: 0x55 when transfer counts are enabled and zero otherwise.
                // Bytes 8 and 9 hold the M1 and M2 counts either way, keeping only their low byte.
                if (moduleParam.IsEnableTranCntNum)
                {
                    singleParaBytes[7] = 0x55;
                }
                else
                {
                    singleParaBytes[7] = 0x00;
                }
                singleParaBytes[8] = (byte)(moduleParam.M1TranCntNum);
                singleParaBytes[9] = (byte)(moduleParam.M2TranCntNum);
                singleParaBytes[10] = (byte)(moduleParam.LightTime);
                singleParaBytes[11] = (byte)(moduleParam.LightTime >> 8);
                singleParaBytes[12] = (byte)(moduleParam.LightTimeNum2);
                singleParaBytes[13] = (byte)(moduleParam.LightTimeNum2 >> 8);


                int typeIndex = GetModeTypeIndex(moduleParam.AdjustRateType);
                // Example: a type value of 2 places the block at offset 2 × OneParameterLen.
                int destIndex = typeIndex * parameterNum;

                Array.Copy(singleParaBytes, 0, rateBytesSeq, destIndex, singleParaBytes.Length);

            }

            return rateBytesSeq;
        }



        /// <summary>
        /// Splits the enum value in two. Its remainder by 16 picks a base rate and its quotient by
        /// 16 picks a small offset. Base codes 13 to 15 keep the 60 default, and offset code 0 or
        /// codes above 7 add nothing. Example: 75 gives remainder 11 (240) and quotient 4 (+0.1),
        /// so about 240.1.
        /// </summary>
        private static float GetRateFromRateType(AutoAdjustRefreshRateType rateType)
        {
            float rate = 60.0f;
            int itype = (int)rateType;
            switch (itype % 16)
            {
                case 0:
                    rate = 50.0f;
                    break;
                case 1:
                    rate = 60.0f;
                    break;
                case 2:
                    rate = 75.0f;
                    break;
                case 3:
                    rate = 120.0f;
                    break;
                case 4:
                    rate = 48.0f;
                    break;
                case 5:
                    rate = 30.0f;
                    break;
                case 6:
                    rate = 85.0f;
                    break;
                case 7:
                    rate = 100.0f;
                    break;
                case 8:
                    rate = 24.0f;
                    break;
                case 9:
                    rate = 72.0f;
                    break;
                case 10:
                    rate = 25.0f;
                    break;
                case 11:
                    rate = 240.0f;
                    break;
                case 12:
                    rate = 144.0f;
                    break;
                default:
                    break;
            }

            switch (itype / 16)
            {
                case 1:
                    rate -= 0.05f;
                    break;
                case 2:
                    rate -= 0.1f;
                    break;
                case 3:
                    rate += 0.05f;
                    break;
                case 4:
                    rate += 0.1f;
                    break;
                case 5:
                    rate += 0.15f;
                    break;
                case 6:
                    rate += 0.2f;
                    break;
                case 7:
                    rate += 0.25f;
                    break;
                default:
                    break;
            }
            return rate;
        }

        /// <summary>
        /// Uses the enum's integer value directly as the slot number, so the enum values must match
        /// the slot order in the byte table.
        /// </summary>
        private static int GetModeTypeIndex(AutoAdjustRefreshRateType rateType)
        {
            return (int)rateType;
        }
    }
}
