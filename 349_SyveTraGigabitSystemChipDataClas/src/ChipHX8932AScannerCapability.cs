/*
 * Derives this chip's scan-board timing from one board's settings and a frame rate, then writes
 * the results back onto that board object. The public UpdateParameters fixes the shift-unit count
 * and a frame-time margin, resets the success flag, and hands over to CaculateAllParameters. That
 * method turns the frame time into clocks per subfield, a light time and transfer counts.
 * Depending on the gray realization mode, minimum OE and brightness efficiency come either from
 * binary table files in the common data folder or from OEFileCreator tables. All results live in
 * instance fields, so the properties read 0 until UpdateParameters has run, and each call
 * overwrites the last.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.GrayLevelFileInfo;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 指定芯片扫描参数计算
    /// </summary>
    public class ChipHX8932AScannerCapability : ChipInterface.IScanBoardNewCapability
    {
        /// <summary>
        /// Binary file of CDFTotalList entries, searched by gray depth and part count in GetMinOE
        /// for every case except the two 24-part ones.
        /// </summary>
        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        /// <summary>
        /// Binary file of GrayLevelList entries, read by GetCDFData only for gray depth 10 or 11
        /// with 24 parts per refresh.
        /// </summary>
        private static readonly string COLORTEMP_GRAYLEVEINFO_FILENAME = ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl";
        protected List<OETableItem> _itemList = new List<OETableItem>();
        protected List<OEDiscriptionItem> OEDiscriptionItemList = null; 

        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        /// <summary>
        /// Time margin in milliseconds taken off the field period before it becomes clock units.
        /// UpdateParameters replaces this start value with 0.02 or 0.05 before it calls the
        /// calculation.
        /// </summary>
        private float SUBDIFF = 0.2f;
        protected int _maxLoadedPixels = 0;
        protected int _maxSubFieldRatio = 0;
        protected int _shiftNumPerSubField = 0;
        protected int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0.0f;

        protected int _gclkNumPerRef = 0;

        protected int _refNumPerVs = 0;

        protected ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// 单个时钟周期长度
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Three units fewer than the subfield length, so 50 units gives 47. Reads 0 − 3 before
            // UpdateParameters has run.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return true; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            // On the table path GetMinOE sets this, never below 1. On the insert-subfield path the
            // three-argument GetBrightEfficiency sets it to the smaller of its two zone values.
            get { return _minOE; }
        }

        /// <summary>
        /// 每一个扫描组的时钟数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每一个VS周期的扫描组数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 扫描周期时钟数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan;   }
        }

        /// <summary>
        /// 消隐关键时间相关值
        /// </summary>
        public int TotalLightCdfResault
        {
            // Returns a constant 0. The computed value reaches callers through the board's
            // TotalLightCdfResault, which UpdateParameters writes.
            get { return 0; }
        }

        /// <summary>
        /// 消隐关键时间相关值
        /// </summary>
        public int LightTimeNum2
        {
            // Also a constant 0. UpdateParameters writes _lightTimeNum2 onto the board instead.
            get { return 0; }
        }
		
		/// <summary>
        /// 消隐时段
        /// </summary>
        public int LightTimePerSubField { get; set; }

        /// <summary>
        /// 根据理论值和扫描板信息更新参数
        /// </summary>
        /// <param name="scanBdProp">扫描板信息</param>
        /// <param name="vsFreq">前场频率</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Keeps a reference to the caller's board object. Every result below is written into
            // it, so the caller sees the changes without copying anything back.
            _scanBdProperty = scanBdProp;
            _scanBdProperty.IsEnableTranCntNum = false;
            LEDModuleProperty ledModuleProperty = _scanBdProperty.StandardLedModuleProp;

            // Regular modules derive the shift-unit count from the module and board geometry.
            // Irregular ones keep the value already stored on the board.
            if (!_scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                    ledModuleProperty.ModulePixelRows,
                    ledModuleProperty.TotalPointInTable,
                    ledModuleProperty.DataDirectType,
                    _scanBdProperty.Width, _scanBdProperty.Height);

                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.Type_SerialRed)
                {
                    int serialColorNum = ledModuleProperty.SerialColorNum;
                    // Serial-red modules shift each color in turn, so 3 colors and 64 units give
                    // 192.
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Symmetrical output halves the count with integer division, so 101 becomes
                    // 50.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }

            // These transfer-count writes are provisional. CaculateAllParameters resets both
            // counts to 3 and may recompute them, and the write-back after the calculation
            // replaces these values. Only SUBDIFF carries into the calculation: 0.02 with clearing
            // enabled, otherwise 0.05.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _scanBdProperty.IsEnableTranCntNum = true;
                _scanBdProperty.M1TranCntNum = _m1TranCntNum;
                _scanBdProperty.M2TranCntNum = _m2TranCntNum;
                SUBDIFF = 0.02f;
            }
            else
            {
                _scanBdProperty.IsEnableTranCntNum = false;
                _scanBdProperty.M1TranCntNum = 3;
                _scanBdProperty.M2TranCntNum = 3;
                SUBDIFF = 0.05f;
            }

            // Reset on each run so that an earlier board's failure does not carry over. The
            // calculation sets it false on an exception or when table data is missing.
            _calcSucceeded = true;
            UpdateParameters(vsFreq);
            _scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;
            // The ushort cast keeps only the low 16 bits of the clock count.
            _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            _scanBdProperty.TotalLightCdfResault = _totalLightCdfResault;
            _scanBdProperty.BlankUnitNumPerScan = _blankUnitNumPerScan;
            _scanBdProperty.M1TranCntNum = _m1TranCntNum;
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
            _scanBdProperty.LightTime = LightTimePerSubField;
            _scanBdProperty.LightTimeNum2 = _lightTimeNum2;

            return _calcSucceeded;
        }

        /// <summary>
        /// 根据输入参数更新扫描板信息
        /// </summary>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        private void UpdateParameters(float vsFreq)
        {
            // Passes the board's SubFields as parts per refresh. The calculation raises values
            // below 16 to 16.
            CaculateAllParameters(ref _scanBdProperty.RefNumPerVs, _scanBdProperty.SubFields, vsFreq);
        }

        protected int _refreshNum = 0;
        protected int _grayBits = 0;
        protected float _fieldPeriod = 0;
        protected int _scanCount = 0;
        protected int _blankUnitNumPerScan = 0;
        protected int _partNumPerRef = 0;
        protected LowGrayQueryMode _queryMode;
        protected int _subFieldNumPerRef = 0;
        protected int _minOE = 0;
        protected int _ctrlEndPoint = 0;
        protected int _totalLightCdfResault = 0;
        protected int _lightTimeNum1 = 0;
        protected int _lightTimeNum2 = 0;
        protected int _totalGclkUnitNumPerScan = 0;
        private bool _calcSucceeded = true;

        /// <summary>
        /// Works in clock units. It turns the shortened frame time into a unit budget, removes
        /// shift, blank and overhead units, and divides the rest over every subfield slot to get
        /// the subfield length. Light time and per-scan clocks follow from that length. It then
        /// picks min OE and efficiency by gray realization type, and finally spends the leftover
        /// frame time on the M1/M2 transfer counts.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef, float vsFreq)
        {
            // Any exception stops the calculation with the fields only partly updated. The public
            // UpdateParameters still writes them back and returns false.
            try
            {
                byte dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
                _refreshNum = _scanBdProperty.RefNumPerVs;
                _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;
                _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
                // Field period in milliseconds, so 60 Hz gives about 16.67. A zero frequency gives
                // float infinity rather than an exception.
                _fieldPeriod = 1000.0f / vsFreq;
                _blankUnitNumPerScan = _scanBdProperty.BlankUnitNumPerScan;
                GrayRealizeType realType = _scanBdProperty.GrayRealize;

                // At least 16 parts per refresh: 8 becomes 16 and 24 stays 24. Every later formula
                // and both table lookups use the clamped value.
                partNumPerRef = (partNumPerRef < 16) ? 16 : partNumPerRef;

                _partNumPerRef = partNumPerRef;

                _grayBits = _scanBdProperty.GrayDepth;
                // Fixed at 3 so the subfield length below is computed with a known transfer count,
                // not with one left over from a previous call.
                _m2TranCntNum = _m1TranCntNum = 3;

                //     vs-------------------------------------------
                //          |______________blank__________________|
                //          | 消隐区   | TranCntInterval | M1M2区  |
                float sumBlankTime;                         //--->消匿区时间(固定的)              = Blank1+ Blank2 = LightCdfResault + M1M2_Time(固定的)
                float vsPeriod;                              //vs周期时间；                        其中， LightCdfResault 是受 cdf的种类来决定的，如5个cdf,最 大的那个8个时钟；最小的2个时钟
                float allotherTime;                          //去除消匿区和主扫区数据时间的剩余时间

                // Frame budget: the shortened field period scaled by 125·1000, minus (3+1) units
                // for each of 3·scan·refresh·parts transfers and for each refresh·part, all
                // divided by the clock unit cycle.
                sumBlankTime = (float)((125d * ((_fieldPeriod - SUBDIFF) * 1000f) - (_m1TranCntNum + 1) * 3 * _scanCount * _refreshNum * partNumPerRef - (_m1TranCntNum + 1) * _refreshNum * partNumPerRef) / dclkUnitCycle);
                // Units not available to subfields: the shift count, blank units for every scan,
                // refresh and part, one unit per refresh, one per refresh·part, plus 8.
                allotherTime = _shiftNumPerSubField + _blankUnitNumPerScan * _refreshNum * _scanCount * partNumPerRef + _refreshNum + _refreshNum * partNumPerRef + 8;
                // Despite its name, this is the count of subfield slots per frame,
                // 2·scan·refresh·parts + 1. For example, 16 scans, 1 refresh and 16 parts give
                // 513.
                vsPeriod = 2 * _scanCount * _refreshNum * partNumPerRef + 1;

                // The cast truncates toward zero, so part of the budget stays unspent.
                _totalUnitNumPerSubField = (int)((sumBlankTime - allotherTime) / vsPeriod);                  //单个时钟周期长度

                // For example, 50 units with a clock unit cycle of 4 gives 48·4·2 − 32 = 352.
                // GetMinOE and the three-argument GetBrightEfficiency scale this value.
                _totalLightCdfResault = (_totalUnitNumPerSubField - 2) * dclkUnitCycle * 2 - 32;             //这个值是计算消隐区的关键时间
                // Five units fewer than the subfield length, so 50 gives 45.
                _totalGclkUnitNumPerScan = _totalUnitNumPerSubField - 5;

                if (realType == GrayRealizeType.REALIZE_InsertSub)
                {
                    // Caps the stored gray depth at 15 before the lookup, so 16 is used as 15.
                    if (_grayBits > 15)
                    {
                        _grayBits = 15;
                    }
                    // Reads OEFileCreator tables for ChipType.Chip_SM16237DS. The call also sets
                    // _minOE.
                    _brightEfficiency = GetBrightEfficiency(_grayBits, partNumPerRef, ChipType.Chip_SM16237DS);
                }
                else
                {
                    // Returning here skips the transfer-count step, so both counts stay at 3.
                    if (!GetMinOE()) { _calcSucceeded = false; return; }
                }
                float fieldPeriodUs = (float)(125d * ((_fieldPeriod - SUBDIFF) * 1000f));
                // Clock units the frame actually uses once the subfield length is fixed: every
                // slot times that length, plus blank, overhead and shift units.
                float partTime = (2 * _scanCount * _refreshNum * partNumPerRef + 1) * _totalUnitNumPerSubField + _blankUnitNumPerScan * _refreshNum * _scanCount * partNumPerRef + 8 + _shiftNumPerSubField;
                // Spreads the leftover time over 3·scan·refresh·parts transfers and subtracts one.
                // For example, 3072 spare over 768 transfers gives 4 − 1 = 3.
                _m1TranCntNum = (int)((fieldPeriodUs - partTime * dclkUnitCycle) / (3 * _scanCount * _refreshNum * partNumPerRef) - 1f);
                // Only an upper limit of 32 is applied here, and M2 copies M1.
                if (_m1TranCntNum > 0x20)
                {
                    _m1TranCntNum = 0x20;
                }
                _m2TranCntNum = _m1TranCntNum;
            }
            catch (Exception)
            { _calcSucceeded = false; }
        }

        /// <summary>
        /// Finds the CDF sum and the largest subfield ratio for the current gray depth and part
        /// count, then derives light time and min OE from _totalLightCdfResault. It returns false
        /// when a file can't be read or no entry matches, which makes the calculation fail.
        /// </summary>
        private bool GetMinOE()
        {
            int cdfData = 0;
            IList<CDFTotalList> cdfInfoList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> binarySln1 = new BinarySerialize<IList<CDFTotalList>>();
            // Gray depth 10 or 11 with 24 parts comes from the gray-level file. Every other
            // combination comes from the CDF file.
            if (_grayBits == 10 && _partNumPerRef == 24) //24分频固定 10
            {
                if (!GetCDFData(_grayBits, _partNumPerRef, out cdfData, out _maxSubFieldRatio)) return false;
            }
            else if (_grayBits == 11 && _partNumPerRef == 24) //24分频固定 11
            {
                if (!GetCDFData(_grayBits, _partNumPerRef, out cdfData, out _maxSubFieldRatio)) return false;
            }
            else
            {
                // Takes the first entry whose GrayLevel text parses to the gray depth and whose
                // RefreshRate equals the part count. Non-numeric GrayLevel text throws, and the
                // caller's catch turns that into failure.
                if (!binarySln1.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfInfoList)) return false;
                for (int i = 0; i < cdfInfoList.Count; i++)
                {
                    if (int.Parse(cdfInfoList[i].GrayLevel) == _grayBits)
                    {
                        if (cdfInfoList[i].RefreshRate == _partNumPerRef)
                        {
                            cdfData = cdfInfoList[i].CDFData;
                            _maxSubFieldRatio = cdfInfoList[i].MaxSubFieldRatio;
                            break;
                        }
                    }
                }
                // With no match, cdfData stays 0, so in this branch the check also keeps the
                // divisions below from dividing by zero.
                if (cdfData <= 0) return false;
            }
            // Integer arithmetic that multiplies first: 352·40/100 gives 140.
            LightTimePerSubField = _totalLightCdfResault * _maxSubFieldRatio / cdfData;        //L2/RatioMax
            // For example, 352·8/100 = 28. A result of 0 is raised to 1 below.
            _minOE = _totalLightCdfResault * 8 / cdfData;
          
            if (_minOE < 1)
            {
                _minOE = 1;
            }

            // Reads the _minOE set just above, so this call must come after it.
            _brightEfficiency = GetBrightEfficiency();
            return true;
        }


        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <returns>亮度效率</returns>
        private float GetBrightEfficiency()
        {
            double a = Math.Pow(2, _grayBits);
            // Full-scale gray count × min OE × scan × refresh, divided by the field period ×
            // 1,000,000. For example, 13 bits, min OE 28, 16 scans, 1 refresh at 60 Hz:
            // 8191·28·16/16,666,667 ≈ 0.22.
            float result = (float)((a - 1) * _minOE * _scanCount * _refreshNum / (_fieldPeriod * 1000000));
            return result;
        }

        /// <summary>
        /// 获取亮度效率
        /// </summary>
        /// <param name="grayDepth"></param>
        /// <param name="subFields"></param>
        /// <param name="chip"></param>
        /// <returns></returns>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            // Gray depth, min OE and part count for a high and a low zone, plus the CDF sum, all
            // come from OEFileCreator for the given chip.
            int grayBit_H = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayBit_L = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minOEH = OEFileCreator.GetMinOEFromHighPartZone(grayDepth, subFields, chip);
            int minOEL = OEFileCreator.GetMinOEFromLowPartZone(grayDepth, subFields, chip);
            int partHigh = OEFileCreator.GetPartNumOfHighPartZone(grayDepth, subFields, chip);
            int partLow = OEFileCreator.GetPartNumOfLowPartZone(grayDepth, subFields, chip);
            int cdfSum = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);


            // All operands are int, so the division truncates before the factor of 8: 352·2·4/100
            // = 28, which then becomes 224.
            float minOEOfH = _totalLightCdfResault * minOEL * partLow / cdfSum * 8;
            // High-zone OE: the low-zone value scaled by the ratio of the zones' min OE, times the
            // high part count.
            float tmp_1 = minOEOfH * minOEH * partHigh / minOEL;
            // Weights each zone's full-scale count by its OE and sums them. The result is then
            // scaled by scan·refresh over the field period, as in the other overload.
            float tmp_2 = (float)(Math.Pow(2, grayBit_H) - 1) * tmp_1 + (float)(Math.Pow(2, grayBit_L) - 1) * minOEOfH;
            float tmp_3 = (float)_scanCount * _refreshNum;
            float tmp_4 = _fieldPeriod * 1000000;

            float result = tmp_2 * tmp_3 / tmp_4;
            // Overwrites _minOE with the smaller zone value, truncated. MinimumOE reports this
            // value on the insert-subfield path.
            _minOE = (int)Math.Min(tmp_1, minOEOfH);

            return result;
        }

       
        /// <summary>
        /// Reads the gray-level file and uses only the first GrayLevelData of the first entry that
        /// matches gray depth and part count. The CDF sum is C+D+F and the max ratio is C. Returns
        /// false, with both outputs 0, if the file can't be read or the match is missing or empty.
        /// </summary>
        private bool GetCDFData(int grayBit, int partNumPerRef, out int cdfData, out int maxRatio)
        {
            cdfData = 0;
            maxRatio = 0;
            IList<GrayLevelList> itemList = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> binarySln = new BinarySerialize<IList<GrayLevelList>>();
            if (!binarySln.DeSerialize(COLORTEMP_GRAYLEVEINFO_FILENAME, ref itemList)) return false;
            List<GrayLevelData> gldList = null;
            for (int i = 0; i < itemList.Count; i++)
            {
                XmlFileData xml = itemList[i].XmlFileDataValue;
                if (int.Parse(xml.GrayLevel) == grayBit)
                {
                    if (xml.RefreshRate == partNumPerRef)
                    {
                        gldList = itemList[i].GrayLevelDataList;
                        break;
                    }
                }
            }
            if (gldList == null || gldList.Count == 0) return false;
            cdfData = gldList[0].DataC + gldList[0].DataD + gldList[0].DataF;
            maxRatio = gldList[0].DataC;
            return true;
        }
    }
}
