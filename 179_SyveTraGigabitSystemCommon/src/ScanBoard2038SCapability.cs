/*
 * Works out the timing parameters of a scan board for the chip types handled here and writes them
 * back into a ScanBoardProperty. The public UpdateParameters derives the shift unit count and sets
 * the static SUBDIFF. The private overload then computes, in this order, the units per sub field,
 * the light CDF total, the gclk units per scan, the light time and min OE values, and finally the
 * transfer count. Light time and min OE come from OEFileCreator for chips where IsDoubleLatChip is
 * true in DataGray mode, and otherwise from CDF records read from two files under
 * ConstValue.COMMONDATA_PATH. The results live in fields that the public method copies back into
 * the property after the calculation.
 */
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 2038S芯片卡能力类
    /// </summary>
    public class ScanBoard2038SCapability : ScanBoard9868Capability
    {
        /// <summary>
        /// Set only by GetMaxLoadedPixels, as the units per sub field minus 3.
        /// </summary>
        protected int _maxLoadedPixels = 0;
        /// <summary>
        /// Filled by GetMinOE from the matching CDF or gray level record and used as the numerator
        /// of the light time per sub field.
        /// </summary>
        protected int _maxSubFieldRatio = 0;
        /// <summary>
        /// Shift unit count, set by the public UpdateParameters before the calculation; it enters
        /// the non-loadable time only for the chip types named in that branch.
        /// </summary>
        protected int _shiftNumPerSubField = 0;
        /// <summary>
        /// Deserialized in GetMinOE as a list of CDFTotalList records, matched by gray level and
        /// part count.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME =
            ConstValue.COMMONDATA_PATH + @"cdfDataInfo.cdf";
        /// <summary>
        /// Read by GetCDFData, only for 10 or 11 gray bits with 24 parts per refresh.
        /// </summary>
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME =
            ConstValue.COMMONDATA_PATH + @"GrayLevelDataInfo.gl";

        //默认5us间隔
        public static float SUBDIFF = 0.2f;//2019-08-07根据文档修改

        public ScanBoard2038SCapability()
        {

        }
        private GrayRealizeType _grayRealize = GrayRealizeType.VideoGray;
        /// <summary>
        /// Runs two passes. The first turns the frame time left after transfers into a units count
        /// per sub field, using whatever _m1TranCntNum holds on entry. The second spends the time
        /// left after those units on transfers to get the new _m1TranCntNum. Returns false only
        /// when GetMinOE fails.
        /// </summary>
        private bool UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, float vsFreq, 
            int blankUnitNumPerScan, int partNumPerRef, int ctrlEndPoint, ChipType chipType, GrayRealizeType grayRealize )
        {
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;
            // For vsFreq 60 the period is about 16.667; a vsFreq of 0 gives float infinity.
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _grayRealize = grayRealize;
            // Fewer than 16 parts is raised to 16, and the raised value is the one stored and used
            // in every formula below.
            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }
            _partNumPerRef = partNumPerRef;
            // Stored before the double-latch clamp below, so _grayBits keeps a value above 15 even
            // when the OE lookups are given 15.
            _grayBits = grayBits;

            #region 2019/08/08 修改此处计算规则，兼容多种芯片

            float T_load = 1.0f;                //数据加载时间
            float T_u = 0.0f;                   //不可加载数据的时间
            float T_m = 1.0f;                   //加载一个units数据的时间

            // 计算数据加载时间（物理时间）		
            T_load = (125 * ((_fieldPeriod - SUBDIFF) * 1000) - ((_m1TranCntNum+1)*3 * scanCount * refreshNum * partNumPerRef + (_m1TranCntNum + 1) * refreshNum * partNumPerRef)) / dclkUnitCycle;
            // 计算不可加载数据的时间
            if (chipType == ChipType.Chip_SM16237 || chipType == ChipType.Chip_ICN2038S || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047)
            {
                // Continuing the example for ICN2038S with no shift or blank units: 8 + 1 + 16 =
                // 25.
                T_u = 8 + _shiftNumPerSubField + _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef + refreshNum + refreshNum * partNumPerRef;
            }
            else
            {
                T_u = _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef + refreshNum + refreshNum * partNumPerRef;
            }

            // 载入units
            T_m = 2 * scanCount * refreshNum * partNumPerRef + 1;
            // 总加载units个数
            _totalUnitNumOfPerSubField = (int)((T_load - T_u) / T_m);
            //总加载units个数，足够好
            _totalLightCdfResault = (_totalUnitNumOfPerSubField - 2) * dclkUnitCycle * 2 - 32; //总cdf=(总gclk units个数-2)*单个gclk的时钟数dclkUnitCycle*2 - 补偿32个cdf          
            //一个扫描有效(可用于区分gclk）开始到下一个扫描有效，flexible 发送的unit个数
            if (chipType == ChipType.Chip_ICN2038S || chipType == ChipType.Chip_FM6126 || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047)//非icn 2038应使用 _totalUnitNumOfPerSubField - 2;
            {
                // This chip list is not the one used for the non-loadable time: FM6126 is in this
                // one and SM16237 is not. In the example, ICN2038S gets 1010 - 5 = 1005.
                _totalGclkUnitNumPerScan = _totalUnitNumOfPerSubField - 5;//无数据时，下一行一个扫描有效
            }
            else
            {
                _totalGclkUnitNumPerScan = _totalUnitNumOfPerSubField - 2;
            }
            #endregion

            // These chips take light time and efficiency from OEFileCreator, always looked up as
            // Chip_SM16237DS whatever chipType is; every other chip goes through the CDF files in
            // GetMinOE.
            if (ChipInherentProperty.IsDoubleLatChip(chipType) && _grayRealize == GrayRealizeType.DataGray)
            {
                if (grayBits > 15)
                {
                    // Only the local copy is clamped, and only for the three lookups below.
                    grayBits = 15;
                }
                _lightTimePerSubField = GetLightTimeNum1(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                _lightTimeNum2 = GetLightTimeNum2(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                // This overload also sets _minOE as a side effect.
                _brightEfficiency = GetBrightEfficiency(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
            }
            else
            {
                if (!GetMinOE(chipType))
                {
                    // Returning here skips the transfer count pass, so _m1TranCntNum and
                    // _m2TranCntNum keep their previous values.
                    return false;
                }
            }
            T_load = 125 * ((_fieldPeriod - SUBDIFF) * 1000f); //数据加载时间
            T_u = ((2 * scanCount * refreshNum * partNumPerRef + 1) * _totalUnitNumOfPerSubField) + (_blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef) + (8 + _shiftNumPerSubField);//不可加载数据的时间
            // Example: T_u is 513 * 1010 + 8 = 518138 units, and 2077083 - 518138 * 4 = 4531
            // clocks remain. 4531 / 768 - 1 is about 4.9, which truncates to 4. The next call
            // reads this value in the first formula, so repeated calls with the same input can
            // give different unit counts.
            _m1TranCntNum = (int)((T_load - T_u * dclkUnitCycle) / (3 * scanCount * refreshNum * partNumPerRef) - 1);
            // Only an upper bound is applied here.
            if (_m1TranCntNum > 32)//2019-08-07按照文档来的
            {
                _m1TranCntNum = 32;
            }
            // Both transfer counts are always left equal.
            _m2TranCntNum = _m1TranCntNum;
            return true;
        }

        /// <summary>
        /// The shift unit count and SUBDIFF must be set before the private overload runs, since
        /// both enter its formulas. All result fields are copied back into scanBdProperty whether
        /// or not the calculation succeeded.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            scanBdProperty.IsEnableTranCntNum = false;
            LEDModuleProperty ledModuleProperty = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
              // Regular layouts derive the shift count from module and board size; irregular ones
              // take scanBdProperty.ShiftUnitNum as given.
              _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.MatrixScan)
                {
                    int serialColorNum = ledModuleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, so an odd count rounds down; for example, 7 becomes 3.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            //开启时需要与灰度档位有关联,且刷新率低的情况下，转场不能设为3,STM32最大为32
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                // The copies made after the calculation replace these values; what this branch
                // changes for the calculation itself is SUBDIFF.
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                SUBDIFF = 0.02f;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                SUBDIFF = 0.05f;
            }

            bool res = UpdateParameters(scanBdProperty.DclkUnitCycle,
                scanBdProperty.RefNumPerVs, (int)(scanBdProperty.StandardLedModuleProp.ScanType),
                scanBdProperty.GrayDepth, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, scanBdProperty.CtrlEndPoint,
                scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.GrayRealize);
            // The cast to ushort keeps only the low 16 bits of the count.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;
            scanBdProperty.BlankUnitNumPerScan = _blankUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.LightTime = _lightTimePerSubField;
            scanBdProperty.LightTimeNum2 = _lightTimeNum2;
            return res;
        }

        private int GetTotalGclkUnitNumPerScan()
        {
            float totalTime = (_fieldPeriod - SUBDIFF) * 1000f * 1000f;
            float unitNums = _partNumPerRef * _scanCount * 2 + 1;
            float gclkNum = (int)(totalTime / unitNums) / 8 * 8;
            return (int)gclkNum;
        }

        /// <summary>
        /// 亮度利用效率
        /// </summary>
        /// <param name="cdfData"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int cdfData)
        {
            double t1 = Math.Pow(2, _grayBits);
            float brightEfficiency = (float)((t1 - 1) * _minOE * _scanCount * _refreshNum / (_fieldPeriod * 1000f * 1000f));
            return brightEfficiency;
        }

        /// <summary>
        /// Splits the light CDF total between a high and a low part zone using OEFileCreator's gray
        /// depths, min OE values and part counts. It sums the weight of all codes in both zones and
        /// scales that by scan and refresh count over the field period.
        /// </summary>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minOE = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int minOE2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);
            int highPartNum = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int lowPartNum = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            // The product is divided by cdfSum in floating point before the multiply by 8. A
            // cdfSum of 0 gives an infinite result.
            float lowGrayCdfResault = (float)_totalLightCdfResault * minOE2 * lowPartNum / cdfSum * 8;
            // The high zone value is the low one scaled by the ratio of the two min OE values
            // times the high part count; a minOE2 of 0 gives an infinite or NaN float.
            float highGrayCdfResault = lowGrayCdfResault * minOE * highPartNum / minOE2;
            float cdfLoss = (float)(Math.Pow(2, grayDepth1) - 1) * highGrayCdfResault + (float)(Math.Pow(2, grayDepth2) - 1) * lowGrayCdfResault;
            float multi = _scanCount * _refreshNum;
            float totalPeriod = _fieldPeriod * 1000f * 1000f;
            float brightEfficiency = cdfLoss * multi / totalPeriod;
            // The smaller zone value, truncated, becomes _minOE.
            _minOE = (int)(Math.Min(highGrayCdfResault, lowGrayCdfResault));
            return brightEfficiency;
        }

        /// <summary>
        /// Integer arithmetic: the light CDF total times the GetTcdfMax1 value, divided by the CDF
        /// sum; a sum of 0 throws DivideByZeroException. Writes the field as well as returning it.
        /// </summary>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int maxCdf = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            _lightTimePerSubField = _totalLightCdfResault * maxCdf / cdfSum;
            return _lightTimePerSubField;
        }

        /// <summary>
        /// Same as GetLightTimeNum1 but with GetTcdfMax2, and it writes _lightTimeNum2.
        /// </summary>
        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int maxCdf = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            _lightTimeNum2 = _totalLightCdfResault * maxCdf / cdfSum;
            return _lightTimeNum2;
        }

        /// <summary>
        /// Handles only the listed chips; any other chip, a failed read or no matching record
        /// returns false. On success it sets _lightTimePerSubField, _minOE and _brightEfficiency
        /// from the matched CDF total and its max sub field ratio.
        /// </summary>
        private bool GetMinOE(ChipType chipType)
        {
            int cdfData = 0;
            if (chipType == ChipType.Chip_MY9868A || chipType == ChipType.Chip_MY9862A ||
              chipType == ChipType.Chip_ICN2038A || chipType == ChipType.Chip_ICN2038S ||
              chipType == ChipType.Chip_FM6126 || chipType == ChipType.Chip_ICND2046 || chipType == ChipType.Chip_ICND2047 ||
              chipType == ChipType.Chip_SUM2117 || (chipType == ChipType.Chip_SUM2017TD) || chipType == ChipType.Chip_FM6182)
            {
                System.Collections.Generic.IList<Nova.GrayLevelFileInfo.CDFTotalList> cdfsList = new System.Collections.Generic.List<CDFTotalList>();
                BinarySerialize<System.Collections.Generic.IList<Nova.GrayLevelFileInfo.CDFTotalList>> cdfSerialize =
                    new BinarySerialize<System.Collections.Generic.IList<Nova.GrayLevelFileInfo.CDFTotalList>>();
                // 10 or 11 bits with 24 parts come from the gray level file; every other
                // combination comes from the CDF file.
                if ((_grayBits == 10 || _grayBits == 11) && _partNumPerRef == 24)
                {
                    if (!GetCDFData(_grayBits, _partNumPerRef, out cdfData, out _maxSubFieldRatio))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!cdfSerialize.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfsList))
                    {
                        return false;
                    }
                    for (int i = 0; i < cdfsList.Count; i++)
                    {
                        CDFTotalList listItem = cdfsList[i];
                        // int.Parse throws FormatException on a non-numeric GrayLevel, and the
                        // first matching record wins.
                        if (int.Parse(listItem.GrayLevel) == _grayBits &&
                          listItem.RefreshRate == _partNumPerRef)
                        {
                            cdfData = listItem.CDFData;
                            _maxSubFieldRatio = listItem.MaxSubFieldRatio;
                            break;
                        }
                    }
                    // Also catches the case where no record matched, since cdfData starts at 0.
                    if (cdfData <= 0)
                    {
                        return false;
                    }
                }
                // Example: a total of 8032, ratio 500 and cdfData 4000 give 8032 * 500 / 4000 =
                // 1004, and a min OE of 8032 * 8 / 4000 = 16, each truncated by integer division.
                _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / cdfData;
                _minOE = _totalLightCdfResault * 8 / cdfData;
                if (_minOE < 1)
                {
                    // Floored at 1, so the efficiency below never uses a zero min OE.
                    _minOE = 1;
                }
                // Must follow the _minOE assignment, since the efficiency formula reads _minOE.
                _brightEfficiency = GetBrightEfficiency(cdfData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the first gray level record whose parsed GrayLevel and RefreshRate match, and
        /// uses only its first data row: the CDF total is DataC + DataD + DataF and the max ratio
        /// is DataC. Fails on a read error, no match or an empty row list.
        /// </summary>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            cdfData = 0;
            maxRatio = 0;
            IList<GrayLevelList> glb = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> binarySerialize =
                new BinarySerialize<IList<GrayLevelList>>();
            if (!binarySerialize.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref glb))
            {
                return false;
            }
            List<GrayLevelData> gld = null;
            for (int i = 0; i < glb.Count; i++)
            {
                XmlFileData xfd = glb[i].XmlFileDataValue;
                if (int.Parse(xfd.GrayLevel) == grayBit && xfd.RefreshRate == partNumPerRef)
                {
                    gld = glb[i].GrayLevelDataList;
                    break;
                }
            }
            if (gld == null || gld.Count == 0)
            {
                return false;
            }
            cdfData = gld[0].DataC + gld[0].DataD + gld[0].DataF;
            maxRatio = gld[0].DataC;
            return true;
        }

        /// <summary>
        /// 获取最大载入PIXEl
        /// </summary>
        protected virtual void GetMaxLoadedPixels()
        {
            // Units per sub field minus 3, from the value the last calculation left.
            _maxLoadedPixels = _totalUnitNumOfPerSubField - 3;
        }

    }
}
