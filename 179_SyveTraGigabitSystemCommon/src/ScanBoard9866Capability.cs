/*
 * Sizes sub-field timing for a board driven by a set of chip types, and derives the minimum OE
 * from a serialized CDF table. The public UpdateParameters works out how many shift units one
 * sub-field needs from the module geometry, then hands the board's properties to a private
 * overload. That overload budgets the frame into units per sub-field and blank units, then calls
 * GetMinOE. GetMinOE reads the CDF file and sets the light time, minimum OE and brightness
 * efficiency. The public method writes the unit count, the CDF light total and the blank count
 * back onto the property object whether or not GetMinOE succeeded.
 */
using System;
using System.Collections.Generic;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.Common
{
    public class ScanBoard9866Capability : ScanBoard9868Capability
    {
        /// <summary>
        /// This comes from the matching CDF entry and scales the light time per sub-field.
        /// </summary>
        protected int _maxSubFieldRatio = 0;        //最大子场间隔
        protected int _shiftNumPerSubField = 0;     //每列LED一个子场需要的移位个数

        /// <summary>
        /// This is the serialized CDF list that GetMinOE looks up by gray depth and part count.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = string.Concat(ConstValue.COMMONDATA_PATH, "cdfDataInfo.cdf");
        /// <summary>
        /// SUBDIFF is declared in this class, so the reference in GetTotalGclkUnitNumPerScan
        /// resolves to this field. It is static, so changing it affects every instance.
        /// </summary>
        public static float SUBDIFF = 0.2f;

        #region 初始化

        public ScanBoard9866Capability()
        {
        }

        /// <summary>
        /// Budgets the frame and then computes the minimum OE. It returns false only when GetMinOE
        /// fails; by then the timing fields have already been set.
        /// </summary>
        private bool UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, float vsFreq,
            int blankUnitNumPerScan, int partNumPerRef, int ctrlEndPoint, ChipType chipType, int totalPointInTable)
        {
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _ctrlEndPoint = ctrlEndPoint;

            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;

            // The part count is raised to at least 16 both here and for every later formula.
            if (partNumPerRef < 16)
            {
                partNumPerRef = 16;
            }

            _partNumPerRef = partNumPerRef;
            _grayBits = grayBits;     // BUG修改:外部已经参与运算
            float minReqTime = 8 + 12 * _scanCount * partNumPerRef;
            // The budget is in 125-per-microsecond ticks, then divided by the unit cycle using
            // integer division. At 60 Hz, 16 scans, 16 parts and a unit cycle of 8: 125 × 16566.67
            // − 3080 truncates to 2067753, and dividing by 8 gives 258469.
            int reqTime = (int)(125f * ((_fieldPeriod - 0.1f) * 1000) - minReqTime) / _unitCycle;

            int needTime1 = 8 + totalPointInTable * 12;                        //同步时间
            double needTime2 = _scanCount * _refreshNum * partNumPerRef;

            // The unit count is solved first, using the blank count passed in. With 16 table
            // points (needTime1 = 200), needTime2 = 256 and 2 blanks: (258469 − 200 − 512) / 513 =
            // 502.
            _totalUnitNumOfPerSubField = (int)((reqTime - needTime1 - needTime2 * _blankUnitNumPerScan) / (2 * needTime2 + 1));
            // The blank count is then recomputed from that unit count so that it absorbs the
            // leftover time: (258469 − 200 − 513 × 502) / 256 = 2.
            _blankUnitNumPerScan = (int)((reqTime - needTime1 - (2 * needTime2 + 1) * _totalUnitNumOfPerSubField) / needTime2);

            // With 502 units and a unit cycle of 8 this gives 2 × 502 × 8 − 32 = 8000.
            _totalLightCdfResault = 2 * _totalUnitNumOfPerSubField * dclkUnitCycle - 32;
            _totalGclkUnitNumPerScan = _totalUnitNumOfPerSubField - 5;

            if (!GetMinOE(chipType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 更新数据控制板参数
        /// </summary>
        /// <param name="scanBdProperty">数据控制板属性</param>
        /// <param name="vsFreq">垂直频率</param>
        /// <returns>是否修改成功</returns>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            scanBdProperty.IsEnableTranCntNum = false;
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;
            // For a regular layout the shift count comes from the module geometry. It is
            // multiplied by the serial colour count for the 7883 drive type and halved when output
            // is symmetrical. For an irregular layout the count is taken as given.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(moduleProperty.ModulePixelCols
                    , moduleProperty.ModulePixelRows, moduleProperty.TotalPointInTable
                    , moduleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (moduleProperty.ScreenDriveType == ScreenDriveType.ENUM_7883)
                {
                    int serialColorNum = moduleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }                
                
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }

            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // This assignment changes the static value for all instances, and no statement in
                // this class sets it back.
                SUBDIFF = 0.05f;
            }
            _scanBdProperty = scanBdProperty;
            bool retValue = UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.RefNumPerVs,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, scanBdProperty.GrayDepth,
                vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                scanBdProperty.CtrlEndPoint, scanBdProperty.StandardLedModuleProp.DriverChipType,
                scanBdProperty.StandardLedModuleProp.TotalPointInTable);
            // The unit count per sub-field is stored as the board's GCLK total, truncated to
            // ushort.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalUnitNumOfPerSubField;
            scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;
            scanBdProperty.BlankUnitNumPerScan = _blankUnitNumPerScan;

            return retValue;
        }

        /// <summary>
        /// Converts the frame, less SUBDIFF, to nanoseconds and divides it by 2 × parts × scans +
        /// 1, then rounds down to a multiple of 8. At 16.667 ms, SUBDIFF 0.2 and 16 × 16: 16466667
        /// / 513 = 32098, which rounds down to 32096.
        /// </summary>
        private int GetTotalGclkUnitNumPerScan()
        {
            float subFieldTime = (float)((_fieldPeriod - SUBDIFF) * 1000000);           // ns为单位
            float subFieldDiv = _partNumPerRef * _scanCount * 2 + 1;
            float totalGclkValue = (int)(subFieldTime / subFieldDiv) / 8 * 8;

            return (int)totalGclkValue;
        }

        #endregion 初始化

        #region 最小OE计算

        /// <summary>
        /// 根据扫描板相应参数获取亮度效率
        /// </summary>
        /// <returns></returns>
        private float GetBrightEfficiency(int cdfData)
        {
            // This is the full scale of the gray depth, 2^bits − 1.
            double subFieldNumPerRef = Math.Pow(2, _grayBits);
            // Efficiency is the lit time for full scale divided by the frame in nanoseconds. For
            // 14 bits, a minimum OE of 16, 16 scans and 1 refresh: 16383 × 256 / 16666667 ≈ 0.25.
            float temp1 = (float)((subFieldNumPerRef - 1) * _minOE * _scanCount * _refreshNum / ((_fieldPeriod) * 1000000));

            return temp1;
        }

        private bool GetMinOE(ChipType chipType)
        {
            int cdfData = 0;
            // Any chip type outside this list fails before the file is read.
            if (chipType != ChipType.Chip_MY9868A
                && chipType != ChipType.Chip_MY9862A
                && chipType != ChipType.Chip_ICN2038A
                && chipType != ChipType.Chip_ICN2038S
                && chipType != ChipType.Chip_ICND2046
                && chipType != ChipType.Chip_FM6126
                && chipType != ChipType.Chip_FM6182
                && chipType != ChipType.Chip_MY9866
                && chipType != ChipType.Chip_SUM2117)
            {
                return false;
            }

            IList<CDFTotalList> colorTempCDFList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binSerializer = new BinarySerialize<IList<CDFTotalList>>();
            if (!binSerializer.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref colorTempCDFList))
            {
                return false;
            }

            for (int i = 0; i < colorTempCDFList.Count; i++)
            {
                CDFTotalList cdfInfo = colorTempCDFList[i];
                // The first entry whose gray level and RefreshRate both match is used. int.Parse
                // throws a FormatException if a GrayLevel is not numeric.
                if (int.Parse(cdfInfo.GrayLevel) == _grayBits && cdfInfo.RefreshRate == _partNumPerRef)
                {
                    cdfData = cdfInfo.CDFData;
                    _maxSubFieldRatio = cdfInfo.MaxSubFieldRatio;
                    break;
                }
            }

            // A missing match leaves cdfData at 0; returning here keeps the division below from
            // running.
            if (cdfData <= 0)
            {
                return false;
            }

            _lightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / cdfData;
            // This uses integer arithmetic: a light total of 8000 with cdfData 4000 gives 16. A
            // result below 1 is raised to 1.
            _minOE = (_totalLightCdfResault * 8) / cdfData;
            if (_minOE < 1)
            {
                _minOE = 1;
            }
            _brightEfficiency = GetBrightEfficiency(cdfData);

            return true;
        }

        #endregion 最小OE计算
    }
}
