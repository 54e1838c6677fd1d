/*
 * Solves the per-subfield timing of a scan board from its settings and the refresh rate. The
 * public UpdateParameters works out the shift-unit count and sets the shared static SUBDIFF from
 * the blank-line-clearing flag. It then runs the private solver and copies its results back into
 * the ScanBoardProperty. The solver sizes a subfield in DCLK units and then gets the minimum OE
 * and lighting times. For double-latch chips in GRType5 these come from OEFileCreator tables;
 * otherwise they come from a CDF or gray-level data file. Last, it re-solves the blanking transfer
 * count. That count feeds the first formula of the next call, so results depend on the previous
 * call.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 当前类为扫描板能力类，实现IScanboardCapability接口，目前用于4颗芯片小数据芯片方案
    /// </summary>
    public class ScanBoard9868ACapability : ScanBoard9868Capability
    {
        /// <summary>
        /// Path of the CDF table read by GetMinOE. It hides the base class field of the same name,
        /// which points to a different file.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME =
        ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        /// <summary>
        /// Gray-level data file, read by GetCDFData only for 10 or 11 gray bits at 24 parts per
        /// refresh.
        /// </summary>
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME =
        ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";
        /// <summary>
        /// Milliseconds held back from the field period before it is turned into clock counts. It
        /// is public and static, so every instance shares it. UpdateParameters sets it to 0.02 or
        /// 0.05 before each solve. Because it hides the base SUBDIFF, inherited code such as
        /// GetPatrNumPerRef keeps reading the base value.
        /// </summary>
        public static float SUBDIFF = 0.2f;

        /// <summary>
        /// With GRType5 on a double-latch chip, the lighting times come from OEFileCreator instead
        /// of a data file.
        /// </summary>
        private GrayRealizeType _grayRealize = GrayRealizeType.GRType1;

        /// <summary>
        /// Set only by GetMaxLoadedPixels.
        /// </summary>
        protected int _maxLoadedPixels = 0;

        /// <summary>
        /// 最大的消隐比
        /// </summary>
        protected int _maxSubFieldRatio = 0;

        /// <summary>
        /// 换行消隐时间（单位：像素数）
        /// </summary>
        protected int _shiftNumPerSubField = 0;

        public ScanBoard9868ACapability()
            : base()
        {
        }

        /// <summary>
        /// Solves in two passes. First it finds the DCLK units per subfield using the current
        /// _m1TranCntNum, then it finds a new _m1TranCntNum from the time left over. It returns
        /// false only when GetMinOE fails, and fields assigned before that point keep their new
        /// values.
        /// </summary>
        private bool UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount
            , int grayBits, float vsFreq, int blankUnitNumPerScan, int partNumPerRef
            , int ctrlEndPoint, ChipType chipType, GrayRealizeType grayRealize)
        {
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;
            // 1000 / vsFreq, so 60 gives 16.667; a zero vsFreq gives float infinity rather than an
            // exception.
            _fieldPeriod = (1000 / vsFreq);
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _grayRealize = grayRealize;
            // Parts per refresh below 16 are raised to 16, and the raised value is used in every
            // formula below.
            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }

            _partNumPerRef = partNumPerRef;
            _grayBits = grayBits;
            // f is the field time in counts of 125 per microsecond (the REFERENCE_CLOCK of the
            // base class), less the cost of the previous _m1TranCntNum, expressed in DCLK units. g
            // is the fixed overhead in units, and h is the cost of one unit per subfield.
            float f = 1;
            float g = 0;
            float h = 1;

            /*
             * 所有芯片TcdfMax1+TcdfMax2<60以后，由于像素时钟是1/30，所以正扫时一定存在1us的空闲时间
             */
            f = (float)((125.0 * ((_fieldPeriod - SUBDIFF) * 1000) - ((_m1TranCntNum + 1) * 3 * scanCount * refreshNum * partNumPerRef
                + (_m1TranCntNum + 1) * refreshNum * partNumPerRef)) / dclkUnitCycle);
            // SM16237 and ICN2038S also add 8 plus the shift-unit count to the overhead; the
            // second pass repeats the same split.
            if (chipType == ChipType.Chip_SM16237 || chipType == ChipType.Chip_ICN2038S)
            {
                g = 8 + _shiftNumPerSubField + _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef
                + refreshNum + refreshNum * partNumPerRef;
            }
            else
            {
                g = _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef
                 + refreshNum + refreshNum * partNumPerRef;
            }

            h = (2 * scanCount * refreshNum * partNumPerRef + 1); //对于32扫，除了DATA阶段，其他3个阶段，都需要等DCLK信号，所以要2倍点数+1
            // Example at 60 Hz with SUBDIFF 0.05, 32 scan, refreshNum 1, 16 parts, DCLK unit 2, no
            // blanking and _m1TranCntNum 3: f = (2,077,083 - 6,208) / 2 = 1,035,437.5, g = 17 and
            // h = 1025. That gives 1010 units, a CDF total of 2 * 1010 * 2 - 32 = 4008, and 1008
            // GCLK units per scan.
            _totalUnitNumOfPerSubField = (int)((f - g) / h);
            _totalLightCdfResault = (2 * _totalUnitNumOfPerSubField * dclkUnitCycle - 32);
            _totalGclkUnitNumPerScan = (_totalUnitNumOfPerSubField - 2);

            // Double-latch chips in GRType5 always query the tables with the SM16237DS chip type.
            // GetBrightEfficiency here also sets _minOE as a side effect.
            if (ChipInherentProperty.IsDoubleLatChip(chipType) && _grayRealize == GrayRealizeType.GRType5)
            {
                //小27双锁方式1码流亮度点发自定义值，避免了查包含特例值的cdf表
                _lightTimePerSubField = GetLightTimeNum1(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                _lightTimeNum2 = GetLightTimeNum2(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                _brightEfficiency = GetBrightEfficiency(grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
            }
            else
            {
                // An unsupported chip or a missing or unmatched table ends the solve here, leaving
                // _m1TranCntNum unchanged.
                if (!GetMinOE(chipType))
                {
                    return false;
                }
            }

            // Second pass: the full field time in clock counts, from which the subfield units
            // solved above are removed to leave room for blanking transfers.
            f = (float)(125.0 * ((_fieldPeriod - SUBDIFF) * 1000));


            if (chipType == ChipType.Chip_SM16237 || chipType == ChipType.Chip_ICN2038S)
            {
                g = (2 * scanCount * refreshNum * partNumPerRef + 1) * _totalUnitNumOfPerSubField
               + _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef
               + (8 + _shiftNumPerSubField) + refreshNum + refreshNum * partNumPerRef;
            }
            else
            {
                g = (2 * scanCount * refreshNum * partNumPerRef + 1) * _totalUnitNumOfPerSubField
             + _blankUnitNumPerScan * refreshNum * scanCount * partNumPerRef
             + refreshNum + refreshNum * partNumPerRef;
            }

            h = (refreshNum * partNumPerRef * dclkUnitCycle + refreshNum * dclkUnitCycle);

            // Continuing the example: (2,077,083 - 1,035,267 * 2 - 34) / 1536 - 1 = 3.24, so
            // _m1TranCntNum stays 3. Values above 32 are capped, and M2 copies M1.
            _m1TranCntNum = (int)((f - g * dclkUnitCycle - h) / (3 * scanCount * refreshNum * partNumPerRef) - 1);
            if (_m1TranCntNum > 32)
            {
                _m1TranCntNum = 32;
            }
            _m2TranCntNum = _m1TranCntNum;
            return true;
        }

        /// <summary>
        /// Returns the solver's result, but writes the result fields into scanBdProperty even when
        /// the solve fails.
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            //是否使能消隐行
            scanBdProperty.IsEnableTranCntNum = false;

            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;

            // Regular screens derive shift units from the module and screen sizes; irregular ones
            // take ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                /*
                 * 计算平滑调整的公共的EFuseBank数据的过程放到此函数内部执行
                 * 另外屏体宽高、扫描行数已经是统一经底层转化为屏体物理宽高的了
                 */
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(
                    ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable, ledModuleProp.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);

                //232芯片，由于每次发送的点数 * 6 * 源数据通道数等于单扫描组别的点数
                //所以输出2个组别的点数作为用于计算的基数点数
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DST_232)
                {
                    int serialColorNum = ledModuleProp.SerialColorNum;
                    // For example, 3 serial colours turn 40 shift units into 120.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                //对称的输出模式下
                //平滑调整要把双组合并成单组再进行平滑查表
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer division, so an odd count rounds down: 41 becomes 20.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // The transfer counts written in both branches come from the previous solve; they are
            // replaced after the solve below.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                // The smaller SUBDIFF with blank-line clearing leaves more of the field to the
                // solve than the 0.05 used otherwise.
                SUBDIFF = 0.02f;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                SUBDIFF = 0.05f;
            }
            bool state = UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.RefNumPerVs,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, scanBdProperty.GrayDepth,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, scanBdProperty.CtrlEndPoint,
                scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.GrayRealize);
            scanBdProperty.BlankUnitNumPerScan = _blankUnitNumPerScan;
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUnitNumPerScan;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;

            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            scanBdProperty.LightTime = _lightTimePerSubField;

            scanBdProperty.LightTimeNum2 = _lightTimeNum2;
            return state;
        }

        /// <summary>
        /// 根据消隐时间计算GclkNumPerScan
        /// </summary>
        /// <returns></returns>
        private int GetTotalGclkUnitNumPerScan()
        {
            float subConstValue = SUBDIFF;//ulitWaitTimeMilli
            float dTime1 = (System.Convert.ToSingle(((_fieldPeriod - subConstValue) * 1000000.0f)));
            float dTime2 = (System.Convert.ToSingle(_partNumPerRef * _scanCount * 2 + 1));
            float nGray = ((int)(dTime1 / dTime2)) / 8 * 8;

            return (int)nGray; //此处取8的倍数
        }

        /// <summary>
        /// (2^grayBits - 1) * _minOE * scan lines * refreshes, over the field period scaled by
        /// 10^6; with 10 gray bits the first factor is 1023.
        /// </summary>
        private float GetBrightEfficiency(int cdfData)
        {
            double dMaxSubFieldRatio = System.Math.Pow(2, _grayBits);
            //计算亮度效率
            float result1 = Convert.ToSingle(((dMaxSubFieldRatio - 1) * _minOE * _scanCount * _refreshNum) / (_fieldPeriod * 1000000));
            return result1;
        }

        /// <summary>
        /// Splits the gray depth into a high and a low zone through OEFileCreator and derives each
        /// zone's unit lighting time from _totalLightCdfResault. It returns the lit fraction of the
        /// field and stores the smaller of the two times in _minOE.
        /// </summary>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);

            int cdfMax1 = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int cdfMax2 = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);

            int cdfMaxMin1 = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int cdfMaxMin2 = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);

            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);

            // Product divided by cdfSum in floating point before the scaling by 8.
            // A cdfSum of zero gives an infinite result.
            float lightTimePerSubField2 = (float)_totalLightCdfResault * cdfMax2 * cdfMaxMin2 / cdfSum * 8;

            //计算论文中的Tzero
            float lightTimePerSubField1 = lightTimePerSubField2 * cdfMax1 * cdfMaxMin1 / cdfMax2;

            // Longest lit time per scan: each zone's step count (2^bits - 1) times its unit time,
            // summed. Multiplied by scans and refreshes and divided by the field time, this gives
            // the efficiency.
            float maxSubFieldRatio = (float)(System.Math.Pow(2, grayDepth1) - 1) * lightTimePerSubField1
                + (float)(System.Math.Pow(2, grayDepth2) - 1) * lightTimePerSubField2;
            float dMaxLoop = _scanCount * _refreshNum;

            float fieldP = _fieldPeriod * 1000000;

            //计算亮度效率
            float result1 = maxSubFieldRatio * dMaxLoop / fieldP;

            _minOE = (int)System.Math.Min(lightTimePerSubField1, lightTimePerSubField2);
            return result1;
        }

        /// <summary>
        /// 当刷新率为416时，对32扫描检测正扫中第一个最大消隐比使用的时间
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int cdfMax1 = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            _lightTimePerSubField = _totalLightCdfResault * cdfMax1 / cdfSum;

            return _lightTimePerSubField;
        }

        /// <summary>
        /// 当刷新率为416时，对32扫描检测正扫中第二个最大消隐比使用的时间
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int cdfMax2 = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            _lightTimeNum2 = _totalLightCdfResault * cdfMax2 / cdfSum;

            return _lightTimeNum2;
        }

        /// <summary>
        /// Only the listed chips are accepted. For 10 or 11 gray bits at 24 parts the CDF sum comes
        /// from the gray-level file; otherwise it comes from the first CDF table entry matching
        /// gray bits and parts. int.Parse throws on a GrayLevel that is not a number.
        /// </summary>
        private bool GetMinOE(ChipType chipType)
        {
            int cdfData = 0;

            //根据查表方式获取最小时间
            if (!(chipType == ChipType.Chip_MY9868A || chipType == ChipType.Chip_MY9862A
                || chipType == ChipType.Chip_ICN2038A || chipType == ChipType.Chip_ICN2038S || chipType == ChipType.Chip_ICND2046
                || chipType == ChipType.Chip_FM6126 || chipType == ChipType.Chip_FM6182 || chipType == ChipType.Chip_SUM2117
                 || chipType == ChipType.Chip_SUM2017TD || chipType == ChipType.Chip_SM16207S
                || chipType == ChipType.Chip_SM16227
                || chipType == ChipType.Chip_SM16237))
            {
                return false;
            }

            IList<CDFTotalList> listCDFTotal = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> loadMbiCDFTotalList =
                new BinarySerialize<IList<CDFTotalList>>();

            if ((_grayBits == 10 || _grayBits == 11) && _partNumPerRef == 24)
            {
                if (!GetCDFData(_grayBits, _partNumPerRef, out cdfData, out _maxSubFieldRatio))
                {
                    return false;
                }
            }
            else
            {
                if (!loadMbiCDFTotalList.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME
                   , ref listCDFTotal))
                {
                    return false;
                }

                for (int i = 0; i < listCDFTotal.Count; i++)
                {
                    CDFTotalList cdfTotalItem = listCDFTotal[i];
                    if (int.Parse(cdfTotalItem.GrayLevel) == _grayBits &&
                        cdfTotalItem.RefreshRate == _partNumPerRef)
                    {
                        cdfData = cdfTotalItem.CDFData;
                        _maxSubFieldRatio = cdfTotalItem.MaxSubFieldRatio;
                        break;
                    }
                }

                // No matching entry leaves cdfData at 0, which fails here before any division.
                if (cdfData <= 0)
                {
                    return false;
                }
            }
            // Integer math: with a total of 4008, cdfData 1000 and a ratio of 300, the lighting
            // time is 1202 and _minOE is 32.
            _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / cdfData;
            _minOE = ((8 * _totalLightCdfResault) / cdfData); //需与消隐行总数对应，此处按直接减去消隐行，计算每8点对应的发光时间


            // A result below 1 is raised to 1, so small totals do not give a zero OE.
            if (_minOE < 1)
            {
                _minOE = 1;
            }

            _brightEfficiency = GetBrightEfficiency(cdfData);
            return true;
        }

        /// <summary>
        /// Takes the first gray-level entry for the gray bits and parts. It sums DataC, DataD and
        /// DataF of that entry's first data row, with DataC alone as the maximum ratio. Returns
        /// false, with both outputs 0, when the file cannot be read, nothing matches, or the first
        /// match has no rows.
        /// </summary>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            cdfData = 0;
            maxRatio = 0;
            IList<GrayLevelList> listGrayLevel = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> loadGrayLevelList =
                new BinarySerialize<IList<GrayLevelList>>();
            if (!loadGrayLevelList.DeSerialize(
                COLORTEMP_GRAYLEVEINFO_FILENAME, ref listGrayLevel))
            {
                return false;
            }

            List<GrayLevelData> listGrayLevelData = null;
            for (int i = 0; i < listGrayLevel.Count; i++)
            {
                XmlFileData xmlFileData = listGrayLevel[i].XmlFileDataValue;
                if (int.Parse(xmlFileData.GrayLevel) == grayBit &&
                    xmlFileData.RefreshRate == partNumPerRef)
                {
                    listGrayLevelData = listGrayLevel[i].GrayLevelDataList;
                    break;
                }
            }

            if (listGrayLevelData == null || listGrayLevelData.Count == 0)
            {
                return false;
            }

            cdfData = listGrayLevelData[0].DataC + listGrayLevelData[0].DataD + listGrayLevelData[0].DataF;
            maxRatio = listGrayLevelData[0].DataC;
            return true;
        }

        /// <summary>
        /// Uses _totalUnitNumOfPerSubField as it stands, so before any solve the result is -3.
        /// </summary>
        protected virtual void GetMaxLoadedPixels()
        {
            _maxLoadedPixels = (_totalUnitNumOfPerSubField - 3);
        }
    }
}
