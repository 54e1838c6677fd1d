/*
 * Turns a scan board's settings (a ScanBoardProperty) and a field frequency into display timing
 * values for several LED driver chip families: unit counts per subfield, minimum OE widths,
 * pre-refresh counts, GCLK counts per scan, brightness efficiency and maximum loaded pixels. Most
 * classes are driven through their public UpdateParameters(ScanBoardProperty, float). It copies
 * inputs into protected fields and runs chip-specific formulas in a fixed order. It then writes
 * some results back into the same property object, such as TotalGclkUnitNumPerScan, RefNumPerVs,
 * GrayDepth and the M1/M2 transfer counts. The results are read back through properties that
 * return those fields. A few members return fixed constants whatever the input.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SyveTra.GigabitSystem.Files;




namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5166专用扫描板能力
    /// </summary>
    public class ScannerCapability5166 : ScanBoard5036Capability
    {
        /// <summary>
        /// 扫描板属性备份
        /// </summary>
        private ScanBoardProperty _scanBdPy = new ScanBoardProperty();
        #region IScanBoardCapability 成员


        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">像素时钟周期数</param>
        /// <param name="refreshNum">刷新次数</param>
        /// <param name="scanCount">扫描数</param>
        /// <param name="grayBits">灰度</param>
        /// <param name="grayMode">灰度数据处理模式</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="grayRealize">灰度实现模式</param>
        /// <param name="queryMode">低灰突显度</param>
        /// <param name="blankUnitNumPerScan"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="scanBdPy"></param>
        public void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount
                                      , int grayBits, GrayModeType grayMode, float vsFreq, GrayRealizeType grayRealize,
                                      LowGrayQueryMode queryMode, int blankUnitNumPerScan
                                    , int partNumPerRef, ref ScanBoardProperty scanBdPy)
        {
            // Later steps read these inherited fields rather than the arguments, so every field
            // must be assigned before the helper calls below run. The helpers are
            // GetTotalUnitNumPerSubField, GetBrightEfficiency, GetMinOE and GetSubFieldNumPerRef.
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            // Outside gray-extend mode, the low-gray query mode lowers the effective gray depth.
            // Strong takes 2 bits and Weak takes 3, so 16 bits with Weak gives 13. Extend mode
            // keeps the full depth.
            if (grayRealize != GrayRealizeType.GrayExtendMode)
            {
                if (queryMode == LowGrayQueryMode.Strong)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.Weak)
                {
                    _grayBits = grayBits - 3;
                }
                else
                {
                    _grayBits = grayBits;
                }
            }
            else
            {
                _grayBits = grayBits;
            }
            _grayMode = grayMode;
            _grayRealize = grayRealize;
            // The field period is in milliseconds, so vsFreq 60 gives about 16.667. The unit,
            // min-OE and efficiency helpers all build on this value.
            _fieldPeriod = 1000.0f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _partNumPerRef = partNumPerRef;
            // The unit count is computed and capped before GetBrightEfficiency and GetMinOE run,
            // because both depend on it. GetMinOE reads _totalUnitNumOfPerSubField directly to get
            // the light time per subfield.
            _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubField();
            _totalUnitNumOfPerSubField = Math.Min(_totalUnitNumOfPerSubField, MAX_TOTALUNITNUM_COUNT);
            _brightEfficiency = GetBrightEfficiency();
            // GetMinOE returns light time times the OE ratio, and the stored minimum OE is eight
            // times that.
            _minOE = GetMinOE()*8;
            // The helpers above compute their own local subfield count, so only this assignment
            // fills the field.
            _subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            // The unit count, capped at MAX_TOTALUNITNUM_COUNT above, is reduced by one. Together
            // with the decrement at the end of the method, the stored value is two below the
            // computed or capped count.
            _totalUnitNumOfPerSubField = _totalUnitNumOfPerSubField - 1;

            // 5166灰度增强
            scanBdPy.LightTime = 810;
            // LightTime is set to a positive constant just before this check, so in effect only
            // Mbi5166GrayEnhanced decides whether the gray-table path runs. When that path finds a
            // matching table entry, it overwrites the unit count, min OE, light time and
            // brightness efficiency computed above. The earlier decrement is then lost and only
            // the final one applies to the new unit count.
            if (scanBdPy.Mbi5166GrayEnhanced && scanBdPy.LightTime > 0)
            {
                // 根据点亮时间，刷新率等参数重新计算显示效率，从而计算下一参数
                GetTotalUnitNumPerSubField(ref scanBdPy);
            }
            // 5166灰度增强

            _totalUnitNumOfPerSubField--;
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public override bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // 更新扫描板重要参数
            UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs,
                        (int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.GrayMode, vsFreq, scanBdProp.GrayRealize,
                        scanBdProp.LowGrayQuery, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields, ref scanBdProp);
          
            // The forwarding call has already finished, so these fixed transfer settings override
            // anything the calculation wrote. Changes made to scanBdProp are visible to the
            // caller. This includes the LightTime set in the enhancement path.
            scanBdProp.IsEnableTranCntNum = false;


            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;


            // 为防止传参进来的ScanBoardProperty会被扫描板计算所改变，先备份之，将属性进行对象拷贝
            scanBdProp.CopyTo(_scanBdPy);
            // Before returning, the property is copied into _scanBdPy. GetLightTimePerSubField
            // reads LightTime from that copy, so it reports the value as it stood at the end of
            // this call.
            return true;
        }

        /// <summary>
        /// 根据显示效率计算每场时间
        /// </summary>
        private void GetTotalUnitNumPerSubField(ref ScanBoardProperty scanBdPy)
        {
            // These four accumulators are filled from the chip's gray table in the loop below.
            // They feed the unit-count, min-OE and efficiency formulas.
            int totalOeRatioW = 0;              // 最小灰度OE总宽度
            int minOeRatioNum = 0;              // 最小灰度OE总个数(除特殊灰度段之外的最小灰度值个数)
            int minOeRatioWidth = 0;            // 最小灰度OE值
            int allGrayOeWidth = 0;             // 总灰度OE宽度

            // 根据点亮时间，并计算显示响应时间
            var oeFileGrayInfoList = OEFileCreator.GetMBI5166GrayInfo();


            int _subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);

            GrayScaleInfoBase base5166GrayInfo = null;

            // Only these five driver chip types build a lookup key. For any other chip the method
            // returns at once, and the values from the first pass in UpdateParameters stay in
            // place.
            if (scanBdPy.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5166 || 
                scanBdPy.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A ||
                 scanBdPy.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124A ||
                  scanBdPy.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16017S ||
                   scanBdPy.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5266)
            {
                base5166GrayInfo = new GrayScaleInfoBase();
            }
            if (base5166GrayInfo == null)
            {
                return;
            }

            // The table entry is found with Equals against this key, which is built from gray
            // depth, subfield count and driver chip type.
            base5166GrayInfo.SeleteGrayBit = scanBdPy.GrayDepth;
            base5166GrayInfo.PartNumPerRef = scanBdPy.SubFields;
            base5166GrayInfo.ConfigChipType = scanBdPy.StandardLedModuleProp.DriverChipType;

            var grayTypeInfo = oeFileGrayInfoList.Find((grayData) =>
            {
                return grayData.Equals(base5166GrayInfo);
            }                     );

            // If no table entry matches, nothing is recalculated and the caller's LightTime keeps
            // the value it had.
            if (grayTypeInfo != null)
            {
                // Despite its name, minOeRatioWidth tracks the largest OE width seen so far; each
                // larger width resets the count and the sum. For entries equal to that width,
                // except the last entry, the width of the next entry is added and the count rises.
                // Every width goes into allGrayOeWidth. Example, widths [1,2,2,4]: the end result
                // is width 4, count 0, sum 0 and total 9, because the final 4 resets the counters
                // and, being last, adds nothing.
                for (int i = 0; i < grayTypeInfo.GrayBitInfoList.Count; i++)
                {
                    var tmpItemData = grayTypeInfo.GrayBitInfoList[i];
                    if (minOeRatioWidth < tmpItemData.OeWidthValue)
                    {
                        minOeRatioWidth = tmpItemData.OeWidthValue;
                        minOeRatioNum = 0;
                        totalOeRatioW = 0;
                    }
                    if (minOeRatioWidth == tmpItemData.OeWidthValue && i < grayTypeInfo.GrayBitInfoList.Count - 1)
                    {
                        totalOeRatioW += grayTypeInfo.GrayBitInfoList[i + 1].OeWidthValue;
                        minOeRatioNum++;
                    }
                    allGrayOeWidth += tmpItemData.OeWidthValue;
                }

                // This is the usable field time expressed in unit cycles: the period in ms times
                // 1000, times REFERENCE_CLOCK, divided by _unitCycle.
                double _field_period_peruse = REFERENCE_CLOCK * _fieldPeriod * 1000.0f / _unitCycle;
                // The overhead removed from the field is blank units per part plus 16 per counted
                // width per refresh (scaled by unit cycle), all multiplied by the scan count.
                double ff = (_blankUnitNumPerScan * _partNumPerRef + ((16.0f * minOeRatioNum) / _unitCycle) * _refreshNum) * _scanCount;
                // The neighbour-width sum is weighted by scans and refreshes, relative to the
                // largest width. Added to twice the parts per refresh per scan and refresh, plus
                // 2, it forms the divisor for the unit count.
                float xxx = (totalOeRatioW * 2 * _scanCount * _refreshNum) / (float)minOeRatioWidth;
                double tmp = _partNumPerRef * 2 * _scanCount * _refreshNum + 2 + xxx;
                float shanshuo = (float)((_field_period_peruse - ff) / tmp);

                // Truncating toward zero gives the units per subfield. This replaces the
                // first-pass value, and UpdateParameters then subtracts one more.
                _totalUnitNumOfPerSubField = (int)shanshuo;

                // Two units are excluded from lighting. For example, 100 units at unit cycle 4
                // give 392. With a largest width of 4, _minOE becomes 392*2/4 = 196; the value is
                // truncated and raised to at least 1.
                int totalLightTime = (_totalUnitNumOfPerSubField - 2) * _unitCycle;
                float lightOE = ((totalLightTime * 2.0f) / (minOeRatioWidth * 1.0f) + 0.5f);
                
                _minOE = (int)(totalLightTime * 2.0f / (minOeRatioWidth));
                if (_minOE < 1)
                {
                    _minOE = 1;
                }

                // The light time goes back into the caller's property and into
                // _lightTimePerSubField, so later readers of either see the table-based value.
                scanBdPy.LightTime = totalLightTime;
                _lightTimePerSubField = scanBdPy.LightTime;

                // 必须先计算最小OE,再计算亮度效率
                _brightEfficiency = (allGrayOeWidth * _minOE * 8 * _scanCount) / (_fieldPeriod * 1000000.0f);



                // This is diagnostic output only; it shows the recalculated unit count, min OE and
                // part count in the debugger output.
                Debug.WriteLine("_totalUnitNumOfPerSubField :" +
                    _totalUnitNumOfPerSubField.ToString() + "_minOE:" + _minOE.ToString() +
                    "_partNumPerRef" + _partNumPerRef.ToString());
            }
        }

        /// <summary>
        /// 获取ITEM列表
        /// 15,14: 5,15
        ///　13,12,11,10: 3,7
        /// 9,8,7,6: 3,7
        /// 5,4: 1,3
        /// 3，2，1，0: 1,1
        /// </summary>
        /// <returns></returns>
        private void GetOETableItemList()
        {
            // The count for bit 15 seeds a halving sequence. While the count is at least 1 an item
            // gets Number=count and Weight 0; once it reaches 0 each item gets Number 1 and the
            // current weight, and the weight then rises. Example, start 4 with 6 gray bits: bits
            // 15..13 get 4, 2, 1 with weight 0, and bits 12..10 get 1 with weights 1, 2, 3.
            byte rate15_14 = (byte)OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
            _itemList.Clear();
            byte weight = 0;
            byte number = rate15_14;
            // The loop runs from bit 15 down to 16-_grayBits, giving _grayBits items; a gray depth
            // of 0 or less leaves the list empty. The list is cleared first, so repeated calls do
            // not accumulate items.
            for (int i = 15; i >= 16 - _grayBits; i--)
            {
                OETableItem data = new OETableItem();
                data.BitCount = Convert.ToByte(i);
                if (number >= 1)
                {
                    data.Number = number;
                    data.Weight = 0;
                }
                else
                {
                    data.Number = 1;
                    data.Weight = weight;
                }
                number = Convert.ToByte(number / 2);
                if (number == 0)
                {
                    weight++;
                }
                _itemList.Add(data);
            }
        }

        /// <summary>
        /// 根据刷新率计算每场最大列序号
        /// </summary>
        /// <returns></returns>
        private int GetTotalUnitNumPerSubField()
        {
            // The first-pass unit count takes the usable field time in unit cycles, removes
            // SUBDIFF ms of margin, subtracts blank-unit overhead across parts, scans and
            // refreshes, and divides by subfields×scans×refreshes + 2. The result is truncated.
            int _subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode,
                OEDiscriptionItemList);
            double _field_period_peruse = REFERENCE_CLOCK * (_fieldPeriod - SUBDIFF) * 1000.0f / _unitCycle;
            float ff = _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum;
            float tmp = _subFieldNumPerRef * _scanCount * _refreshNum + 2;
            float shanshuo = (float)((_field_period_peruse - ff) / tmp);
            return (int)shanshuo;
        }



        /// <summary>
        /// 计算显示效率
        /// </summary>
        /// <returns></returns>
        private float GetBrightEfficiency()
        {
            // Efficiency stays 0 when extend mode finds no matching description item.
            float brightEfficiency = 0.0f;
            if (_grayRealize == GrayRealizeType.GrayExtendMode)
            {
                // 查找并找到DiscriptionItem
                OEDiscriptionItem ditem;
                FindOEDiscriptionItemParams findOeParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool ret = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findOeParams, out ditem);
                if (!ret)
                {
                    return 0;
                }
                brightEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(ditem);
            }
            else
            {
                // 获取显示效率
                // (1-消隐时间/每场时间）*（OE位置权重/每场子场数） * （1-消隐时间/加载数据时间）
                float brightEfficiencyAtUnitTime = (_fieldPeriod - SUBDIFF) / _fieldPeriod;
                // The non-extend formula: the time fraction outside the SUBDIFF margin, times
                // twice the bit-15 subfield share of all subfields, times the fraction of load
                // time that is not blanking.
                int numForBit15 = OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
                int _subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode,
                    OEDiscriptionItemList);
                brightEfficiencyAtUnitTime *= (numForBit15 * 2.0f / _subFieldNumPerRef);

                // _subFieldNumPerRef / _partNumPerRef is integer division, so 15 subfields over 4
                // parts count as 3. A part count of 0 throws DivideByZeroException.
                float totalUnitNumPerField = (_subFieldNumPerRef / _partNumPerRef * (TotalUnitNumPerSubField)) + _blankUnitNumPerScan;
                // For example, 10 blank units in a 1000-unit field give a data-time factor of
                // 0.99.
                float brightEfficiencyAtDataTime = 1.0f - _blankUnitNumPerScan / totalUnitNumPerField;
                brightEfficiency = brightEfficiencyAtUnitTime * brightEfficiencyAtDataTime;
                // 对于低灰数据加强模式或混合灰度显示模式，寻址译码时间总比消隐时间多2μs
                if (_grayRealize == GrayRealizeType.GrayEnhanceMode || _grayRealize == GrayRealizeType.GrayMulitMode)
                {
                    // The enhance and multi gray modes get a flat 0.03 added, following the rule
                    // in the comment above.
                    brightEfficiency += 0.03f;
                }
            }
            return brightEfficiency;
        }

        /// <summary>
        /// The subfield count comes from OEFileCreator for every mode except gray-extend. Extend
        /// mode uses the matching description item's TotalSubFieldsNum and falls back to 0 when
        /// there is no match.
        /// </summary>
        private int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode, List<OEDiscriptionItem> discItemList)
        {
            int subFieldNumPerRef = 0;

            if (realizeMode != GrayRealizeType.GrayExtendMode)
            {
                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem ditem;
                FindOEDiscriptionItemParams findOeParams = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                if (OEFileCreator.GetSpecifyDiscriptionItem(discItemList, findOeParams, out ditem))
                {
                    subFieldNumPerRef = ditem.TotalSubFieldsNum;
                }
            }

            return subFieldNumPerRef;
        }

        /// <summary>
        /// 获取最小OE
        /// </summary>
        /// <returns></returns>
        private int GetMinOE()
        {
            // The ratio comes from the description item in extend mode, and a missing item makes
            // the minimum OE 0. Other modes use 2 raised to GetOERatio.
            float minOeRatio = 0;
            if (_grayRealize == GrayRealizeType.GrayExtendMode)
            {
                // 查找并找到DiscriptionItem
                OEDiscriptionItem ditem;
                FindOEDiscriptionItemParams findOeParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool ret = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findOeParams, out ditem);
                if (!ret)
                {
                    return 0;
                }
                minOeRatio = OEFileCreator.GetMinOERadioFromDiscriptionItem(ditem);
            }
            else
            {
                minOeRatio = (float)Math.Pow(2, GetOERatio(_grayBits, _grayMode));
            }

            // Two units are excluded from the light time. For example, 200 units at cycle 4 give
            // 792; a ratio of 0.25 gives 198, which the caller then multiplies by 8 to get 1584.
            int lightTimePerSubField = (_totalUnitNumOfPerSubField - 2) * _unitCycle;
            int minOe = (int)(lightTimePerSubField * minOeRatio);
            return minOe;

        }

        /// <summary>
        /// This reads the copy taken at the end of the public UpdateParameters. Before the first
        /// call it returns the LightTime of a freshly constructed ScanBoardProperty.
        /// </summary>
        protected override int GetLightTimePerSubField()
        {
            return _scanBdPy.LightTime;
        }

        #endregion
    }
    /// <summary>
    /// 针对TLC590x系列芯片扩展的T3扫描板5155
    /// </summary>
    public class ScannerCapability5155 : ScannerCapability5053
    {
        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="dclkUnitCycle">时钟周期</param>
        /// <param name="gclkUnitCycle"></param>
        /// <param name="scanCnt">扫描数目</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef">子场数</param>
        /// <param name="refNumPerVs">每扫预刷新参考时钟周期数</param>
        /// <param name="grayScale">灰度</param>
        private void UpdateParameters(
            ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
            ref int refNumPerVs, ref byte grayScale)
        {
            // These fields must be set before CaculateAllParameters runs, because that method
            // reads them instead of taking arguments.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            // A scan count of 1 is treated as static drive. It uses the fixed BLACKTIME_STATIC
            // blanking and forces one pre-refresh, written both to the field and to the caller's
            // variable.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                /// 静态强制每扫只有一次预刷新
                refNumPerVs = _refNumPerVs = 1;
            }
            else
                _blackingTime = blackTime;

            // 计算预刷新出GCLK数目,包括最大像素平均刷新比及需发送数据量,等等，依次计算
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);

            // 返回灰度
            grayScale = CommonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        #region IScanBoardCapability 成员


        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数</param> 
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty p = scanBdProperty.StandardLedModuleProp;
            // For regular layouts, shift units per subfield come from module geometry. Serial
            // drive multiplies them by the serial colour count and symmetrical output halves them
            // with integer division: 64 units with 3 colours become 192, then 96. Irregular
            // layouts take ShiftUnitNum directly.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum
                    (p.ModulePixelCols, p.ModulePixelRows, p.TotalPointInTable, p.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);
                // 串行输出双排模式
                if (p.ScreenDriveType == ScreenDriveType.SERIAL)
                {
                    int nSerialColorCnt = p.SerialColorNum;
                    _shiftNumPerSubField = nSerialColorCnt * _shiftNumPerSubField;
                }
                // 对称输出
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;

            // The property is stored before the calculation because CaculateAllParameters reads
            // the MBI515x timing and low-ash compensation values from _scanBdProperty.
            _scanBdProperty = scanBdProperty;

            // 开启清扫描线功能
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // With clear-blank-line on, the property gets the current M1/M2 counts and a 0.03
                // ms field wait. Otherwise it gets counts of 3 and a 0.1 ms wait. The wait
                // shortens the usable field time in every later formula.
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
                _fieldWaitTime = 0.03f;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
                _fieldWaitTime = 0.1f;
            }
            // RefNumPerVs and GrayDepth are passed by ref, so the pre-refresh count and the gray
            // depth derived from GCLKs per refresh land directly in the caller's property.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle,
                             scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                             scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs,
                             ref scanBdProperty.GrayDepth);
            // The cast to ushort keeps only the low 16 bits of larger values.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;


            //运算后tran和_blackTime的已经是最优值，不会不满足不等式，无需传也可一致。
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // This second assignment stores the M2 count as recalculated in CaculateAllParameters,
            // which can differ from the 3 stored before the call.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return true;
        }

        #endregion

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs,
                                                      int partNumPerRef)
        {
            // 逐点设显存切换转发阈值时间 小逐点填0，满足关系式S<512/(M+2)
            _m1TranCntNum = 3;
            //设预刷新显存切换阈值时间内的瞬间亮度预刷新比 大逐点填0，满足关系式S<512/(M+2)
            _m2TranCntNum = 3;   //开机自检时再决定显存切换阈值时间内的预刷新比


            // 公式解释
            // 灰度帧正常情况下应当发光时间:(灰度掉帧情况下会变短):
            //      125*（场周期-切换时间）

            // 视在亮度:灰度帧发光时间的平均值
            // 灰度时钟时间:(_totalUnitNumPerSubField+3):（毫秒为单位）
            //               单逐点+8 级联数据帧，扫描线，10级联每像素点时钟数
            //              （_totalUnitNumPerSubField+_upTimesDclk+3)
            // 灰度发光时间:(_totalUnitNumPerSubField+_upTimesDclk)
            // 视在亮度:灰度发光时间 * (子场数/参考时钟数）/灰度时钟时间


            float crossTime = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (10000 * _gclkUnitCycle));

            // These are the data-send clocks after the lit period: shift units plus fixed padding,
            // three times over, plus transfer-count terms. They are subtracted from the field time
            // before dividing by the scan count.
            float afterAlltime = (3*(_shiftNumPerSubField + 8 + 20)+9) * _dclkUnitCycle + _dclkUnitCycle + 8 * (_m1TranCntNum+1) + 8;//最后发送16的广播补齐数据+最后发送Shift的-20 7705修改T3公式

            // This is the per-scan switch cost in reference clocks, which depends on the M1
            // transfer count.
            float time2Clk = (_dclkUnitCycle + (_m1TranCntNum+1)+ 1);


            // These extra GCLKs per scan are added to each scan's GCLK time in the pre-refresh
            // formula. Low-ash compensation adds its two values only when enabled.
            float extendGclkNum = _scanBdProperty.MBI515xDhT + _scanBdProperty.MBI515xDeltaT;
            if (_scanBdProperty.IsOpenLowAshCompensation)
            {
                extendGclkNum += _scanBdProperty.LowAshCompensationOne + _scanBdProperty.LowAshCompensationTwo;
            }


            int gClkNumPerRef, gclkNumPerSub, partNumIn15;
            // For the chip and subfield count, this returns GCLKs per refresh, GCLKs per subfield
            // and the part count used by the efficiency formula.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, out gClkNumPerRef, out gclkNumPerSub, out partNumIn15);

            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour, instead of truncating. Static drive then removes a further 160 units.
            _totalUnitNumPerSubField = Convert.ToInt32((((crossTime - afterAlltime)/_scanCount
                - time2Clk) / 16.0f - (_m1TranCntNum+1) - 1) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }

            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
                //暴力计算		
            }
            else
            {
                // The pre-refresh count is the field time less the fixed slope cost, divided by
                // one full round of scans in GCLK time. It is truncated and floored at 0, and the
                // result goes to both the field and the caller.
                float fieldTotalTime = 125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f;
                float time4SlopeAndOneGclk = 9 * _dclkUnitCycle + _gclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;
                float scanGclkTime =
                    ((gClkNumPerRef + _blackingTime - 1) * _gclkUnitCycle
                     + (2 * (_m2TranCntNum + 1) + 2 + extendGclkNum)) * _scanCount
                     + _gclkUnitCycle + (_m2TranCntNum + 1) + 1;

                float preFreshNum = (fieldTotalTime - time4SlopeAndOneGclk) / (scanGclkTime );

                _refNumPerVs = (int)preFreshNum;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // When not even one pre-refresh fits, the method stops. GCLK counts, M2 and efficiency
            // are left as they were before this call.
            if (_refNumPerVs == 0)
            {
                return;
            }

            // In static drive, GCLKs per refresh fill the whole field. For example, GCLK cycle 1
            // at 60 Hz gives 125/1×1,000,000/60, which is about 2,083,333.
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan = gClkNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125.0 / _gclkUnitCycle) * 1000000 / _vsFreq);
            }
            else
            {
                // In multi-scan drive, the field time is split across pre-refreshes and scans.
                // Switch and transfer costs are removed, and the result is converted to GCLKs
                // minus blanking.
                float fieldTotalTime = (float)(125.0f * (_fieldPeriod - _fieldWaitTime) * 1000.0f);
                float time4SlopeAndOneGclk = 9 * _dclkUnitCycle + _gclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;
                float scanGclkTime = (_gclkUnitCycle + (_m2TranCntNum + 1) + 1);    //每载入一次数据的GCLK数
                _totalGclkUintNumPerScan = (int)((((fieldTotalTime - time4SlopeAndOneGclk) / _refNumPerVs - scanGclkTime)/_scanCount - 2 * (_m2TranCntNum + 1) - 2.0f) / _gclkUnitCycle - _blackingTime);
                _gclkNumPerRef = _refNumPerVs * gclkNumPerSub;


                // The M2 transfer count is recomputed from whatever field time is left after the
                // per-scan GCLKs are placed. It is spread over every switch point and raised to at
                // least 3.
                time4SlopeAndOneGclk = 9 * _dclkUnitCycle + _gclkUnitCycle + _refNumPerVs * _gclkUnitCycle;//之前每场9个点亮时钟，现统一消隐时间减一个时钟点亮时间
                scanGclkTime = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float allGclkNums = 2 + _refNumPerVs + 2 * _scanCount * _refNumPerVs;
                _m2TranCntNum = (int)(((fieldTotalTime - time4SlopeAndOneGclk - scanGclkTime) / allGclkNums - 2.0f));

                _m2TranCntNum = (_m2TranCntNum < 3) ? 3 : _m2TranCntNum;
            }


            // Efficiency is the fraction of the field outside the 0.1 ms margin, times the part
            // count, divided by GCLKs plus blanking per scan.
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * partNumIn15 / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
    /// <summary>
    /// Adds nothing of its own; all behaviour, including the gray-table path that accepts MBI5266,
    /// comes from ScannerCapability5166.
    /// </summary>
    public class ScannerCapability5266 : ScannerCapability5166
    {
    }
    /// <summary>
    /// MBI5929扫描板能力
    /// </summary>
    public class ScannerCapability5929 : ScanBoard5036Capability
    {
        #region IScanBoardCapability 成员

        /// <summary>
        /// The pixel limit is the unit count less 3, less one unit per 16 shift units (integer
        /// division). For example, 500 units with 320 shift units give 477.
        /// </summary>
        public override int MaxLoadedPixels
        {
            get
            {
                return TotalUnitNumPerSubField
                       - 3 - _shiftNumPerSubField / 16;
            }
        }

        #endregion
    }
    /// <summary>
    /// MBI5958/MBI5959扫描板能力
    /// </summary>
    public class ScannerCapability5958 : ScannerCapabilitySUM2030
    {
        /// <summary>
        /// 扫描板
        /// </summary>
        #region IScanBoardCapability 成员

        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // These inputs are copied into fields before CaculateAllParameters, which reads only
            // the fields for timing.
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = scanBdProperty.GCLKRate;
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            _fieldPeriod = 1000.0f / vsFreq;

            _vsFreq = vsFreq;
            // Static drive forces one pre-refresh and the fixed static blanking time, and writes
            // RefNumPerVs into the caller's property.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                /// 静态强制每扫只有一次预刷新

                scanBdProperty.RefNumPerVs = _refNumPerVs = 1;
            }
            else
                _blackingTime = scanBdProperty.BlankUnitNumPerScan;

            // 计算预刷新出GCLK数目,包括最大像素平均刷新比及需发送数据量,等等，依次计算
            CaculateAllParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                                  ref scanBdProperty.RefNumPerVs, scanBdProperty.SubFields,
                                  scanBdProperty);

            // Gray depth is derived from the GCLKs per refresh computed below, so this must run
            // after CaculateAllParameters.
            scanBdProperty.GrayDepth = CommonCaculator.GetGrayScaleByGclkNumPerRef(_gclkNumPerRef);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;

            return true;
        }

        #endregion

        protected override void CaculateAllParameters(ChipType chipType, ref int refNumPerVs,
                                                      int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            int gClkNumPerRef, gclkNumPerSub, partNumIn15;

            // The PWM-extend and edge-delay flags stay false unless the chip is TLC5958 or
            // TLC59581 and ChipPropey has that chip's extended property type. TLC59581 stores edge
            // delay as a number, and only 1 counts as enabled.
            bool isOpenPwmExtendModel = false;
            bool isOpenEdgePwmDelay = false;
            if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC5958)
            {
                if (scanBdProperty.ChipPropey is ChipTLC5958ExtendProperty)
                {
                    isOpenPwmExtendModel = (scanBdProperty.ChipPropey as ChipTLC5958ExtendProperty).PWMModelSelecte;
                    isOpenEdgePwmDelay = (scanBdProperty.ChipPropey as ChipTLC5958ExtendProperty).EdgeSetGCLK;
                }
            }
            else if (scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_TLC59581)
            {
                if (scanBdProperty.ChipPropey is ChipTLC59581ExtendProperty)
                {
                    isOpenPwmExtendModel = (scanBdProperty.ChipPropey as ChipTLC59581ExtendProperty).PWMModelSelecte;

                    if ((scanBdProperty.ChipPropey as ChipTLC59581ExtendProperty).EdgeSetGCLK == 1)
                    {
                        isOpenEdgePwmDelay = true;
                    }
                    else
                    {
                        isOpenEdgePwmDelay = false;
                    }
                }
            }


            // The two flags change the GCLK counts per refresh and per subfield, and the
            // per-refresh count is also written to GclkNumPerScan.
            CommonCaculator.GetGclkInfoByPartNumPerRef(chipType, partNumPerRef, 0, isOpenPwmExtendModel, isOpenEdgePwmDelay, out gClkNumPerRef, out gclkNumPerSub, out partNumIn15);

            // 开始计算
            scanBdProperty.GclkNumPerScan = (ushort)gClkNumPerRef;
            float fieldTotalTime = Convert.ToSingle(125 * (_fieldPeriod - 0.1f) * 1000);         //算出3个视频场的所有参考时钟周期数

            #region 预刷新计算
            // 设预刷新时间间隙
            // 实刷新时间SPI发送时间+有清盲行时LE延时时间
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
                //暴力计算		
            }
            else
            {
                // This first pre-refresh estimate is written to the caller. For multi-scan drive
                // it is replaced further down by the estimate that uses the 0.02 ms margin.
                float scanGclkTime = (gClkNumPerRef + _blackingTime + 4) * _scanCount;
                refNumPerVs = (int)((fieldTotalTime / _gclkUnitCycle - 6 * _blackingTime) / scanGclkTime);
                _refNumPerVs = refNumPerVs;
            }

            // The unit count is the field's data clocks minus blanking per scan, divided by
            // 3+16×scans clocks per item, rounded by Convert.ToInt32.
            float SPITime = _blackingTime * _scanCount;
            float dataClk = fieldTotalTime / _dclkUnitCycle - SPITime;
            float singelItemClkNum = 3 + 16 * _scanCount;
            _totalUnitNumPerSubField = Convert.ToInt32(dataClk / singelItemClkNum);
            #endregion

            //MBI5929无需计算这2个参数各6位，默认值3就不会有问题,5933及以上芯片无如下计算。
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // The second estimate uses a 0.02 ms margin and includes LE and light-off costs. Its
            // floored result is the pre-refresh count this method keeps.
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
                //暴力计算		
            }
            else
            {
                float allTime = 125 * (_fieldPeriod - 0.02f) * 1000;
                float scanLeNumGclk = (_m1TranCntNum + 1) * 2;
                float time4SlopeAndOneGclk = (_dclkUnitCycle * 10);
                float scanGclkTime = ((_gclkUnitCycle * (gClkNumPerRef + 4 + _blackingTime) * _scanCount + (_m1TranCntNum + 1) * (2 * _scanCount + 1)));
                float timeLightOff = _blackingTime * _gclkUnitCycle;
                float extendPreNum = (allTime - scanLeNumGclk - time4SlopeAndOneGclk - timeLightOff) / scanGclkTime;


                _refNumPerVs = (int)extendPreNum;
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                refNumPerVs = _refNumPerVs;
            }

            // With zero pre-refreshes the method stops, leaving GCLK counts, M2 and efficiency as
            // they were before the call.
            if (_refNumPerVs == 0)
            {
                return;
            }

            //一场时间够用，开始计算m2,adjustGclkNum,preLeEdgeGclkNum,每扫描re_mapGclkNum
            if (_scanCount == 1)
            {
                // Static drive: GCLKs per scan equal the per-refresh count, and GCLKs per refresh
                // fill the field at 125/GCLK cycle × 1,000,000 / vsFreq.
                _totalGclkUintNumPerScan = gClkNumPerRef;
                _gclkNumPerRef = Convert.ToInt32((125.0 / _gclkUnitCycle) * 1000000 / _vsFreq);
                //暴力计算		
            }
            else
            {
                // Multi-scan drive: the field, less slope, LE and light-off costs, is divided over
                // scans and pre-refreshes to give GCLKs per scan.
                float allTime = 125 * (_fieldPeriod - 0.02f) * 1000;
                float time4SlopeAndOneGclk = (_dclkUnitCycle * 10);
                float scanLeNumGclk = _m1TranCntNum + 1;
                float allGclkNums = 2 + (2 * _scanCount + 1) * _refNumPerVs;
                float scanGclkTime = _gclkUnitCycle * _scanCount * _refNumPerVs;
                float timeLightOff = _blackingTime * _gclkUnitCycle;

                _totalGclkUintNumPerScan = Convert.ToInt32((allTime - time4SlopeAndOneGclk - scanLeNumGclk * allGclkNums - timeLightOff) / scanGclkTime - _blackingTime);

                _gclkNumPerRef = _refNumPerVs * gclkNumPerSub;

                // M2 is what remains per switch point after the per-scan GCLKs are placed. Unlike
                // ScannerCapability5155, this value is not raised to a minimum of 3.
                _m2TranCntNum = Convert.ToInt32((allTime - time4SlopeAndOneGclk - (_totalGclkUintNumPerScan + _blackingTime) * scanGclkTime) / allGclkNums - 1.0f);
            }
            // This is the same efficiency formula as ScannerCapability5155: margin fraction times
            // the part count, divided by GCLKs plus blanking per scan.
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod) * partNumIn15 / (_totalGclkUintNumPerScan + _blackingTime);
        }
    }
    /// <summary>
    /// DM6902芯片能力
    /// </summary>
    public class ScannerCapabilityDM6902 : IScanBoardCapability
    {
        #region IScanBoardCapability 成员

        /// <summary>
        /// 单逐点+8 级联数据帧，扫描线，10级联每像素点时钟数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            // Every DM6902 property returns a fixed value, so results do not depend on the board
            // settings.
            get { return 0; }
        }
        /// <summary>
        /// 输入最大像素点数
        /// </summary>
        public int MaxLoadedPixels
        {
            get { return 65536; }
        }
        /// <summary>
        /// 显示效率 Brute
        /// </summary>
        public float BrightEfficiency
        {
            get { return 0.72f; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        /// <summary>
        /// 每扫描GCLK数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return 0; }
        }
        public int LightTimePerSubField
        {
            get { return 0; }
        }
        /// <summary>
        /// CDF每扫描行数
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        /// <summary>
        /// 恒流点亮时钟数
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Returns false and leaves the property untouched. The 65536-pixel limit and the 0.72
            // efficiency stay in force whatever the input.
            return false;
        }

        #endregion
    }
    /// <summary>
    /// GW6202B扫描板能力
    /// </summary>
    public class ScannerCapabilityGW6202B : ScannerCapabilityTLS3001
    {
        /// <summary>
        /// 获取GW6202B扫描板能力参数
        /// </summary>
        /// <param name="dclkUnitCycle">像素时钟周期数</param>
        /// <param name="vsFreq">场频</param>
        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            // The pixel limit is field time in nanoseconds over 28800, or over 57600 when bit 0x80
            // of the clock cycle is clear, then times 3. At 60 Hz that gives 578×3 = 1734, or
            // 289×3 = 867.
            _dclkUnitCycle = dclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq;
            _maxLoadedPixels = (int)(_fieldPeriod * 1000000 / 28800);
            if ((dclkUnitCycle & 0x80) != 0x80)    // 非高速模式
            {
                _maxLoadedPixels = (int)(_fieldPeriod * 1000000 / 57600);
            }
            _maxLoadedPixels *= 3;
        }

        #region  IScanBoardCapability 成员

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数</param>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);
            // The GCLK count per scan reported for this chip is the pixel limit less 3, cast to
            // ushort.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        #endregion
    }
    /// <summary>
    /// GW6205扫描板能力
    /// </summary>
    public class ScannerCapabilityGW6205 : ScannerCapabilityTLS3001
    {
        /// <summary>
        /// 获取扫描板能力参数
        /// </summary>
        /// <param name="dclkUnitCycle">像素时钟周期数</param>
        /// <param name="vsFreq">场频</param>
        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            // The same scheme with divisors 43200 and 86400. At 60 Hz that gives 385×3 = 1155 in
            // high-speed mode and 192×3 = 576 otherwise.
            _dclkUnitCycle = dclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq;
            _maxLoadedPixels = (int)(_fieldPeriod * 1000000 / 43200);
            if ((dclkUnitCycle & 0x80) != 0x80)    // 非高速模式
            {
                _maxLoadedPixels = (int)(_fieldPeriod * 1000000 / 86400);
            }
            _maxLoadedPixels *= 3;
        }

        #region  IScanBoardCapability 成员

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数</param>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);
            // The pixel limit less 3 becomes the per-scan GCLK count, and clear-blank-line is
            // switched off.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(_maxLoadedPixels - 3);
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        #endregion
    }
    /// <summary>
    /// MBI6023扫描板能力
    /// </summary>
    public class ScannerCapabilityMBI6023 : ScannerCapabilityMBI6030
    {
        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="vsFreq"></param>
        private void UpdateParameters(ScanBoardProperty scanBdProperty, byte dclkUnitCycle, float vsFreq)
        {
            // Here the field period is in clock units, not milliseconds. 125 / dclkUnitCycle is
            // integer division, so dclk 2 gives 62 and, at 60 Hz, about 1,033,333. A dclk of 0
            // throws DivideByZeroException.
            _fieldPeriod = (125 / dclkUnitCycle) / vsFreq * 1000000;
            CaculateAllParameters(scanBdProperty);
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数</param>
        public override bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            UpdateParameters(scanBdProperty, scanBdProperty.DclkUnitCycle, vsFreq);
            // The base class's fixed per-scan GCLK value is written back, and clear-blank-line is
            // turned off.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        private void CaculateAllParameters(ScanBoardProperty scanBdProperty)
        {
            // The unit count comes straight from the shift units plus 4, not from timing. The
            // pixel limit removes 8×31 clocks, divides by 192 and multiplies by 4: 1,033,333 gives
            // 5380×4 = 21520.
            _totalUnitNumPerSubField = scanBdProperty.ShiftUnitNum + 4;
            // 最大像素数计算减去消隐的24us
            _maxLoadedPixels = (int)((_fieldPeriod - 8 * 31) / 192) * 4;
        }
    }


    /// <summary>
    /// MBI6030扫描板能力
    /// </summary>
    public class ScannerCapabilityMBI6030 : IScanBoardCapability
    {
        #region IScanBoardCapability 成员
        /// <summary>
        /// MBI6030消隐时间计算和参数处理
        /// </summary>
        public virtual int BlackingTime
        {
            get
            {
                // Blanking is clamped to the range 5 through 65535, so 0 reads as 5 and 70000
                // reads as 65535.
                return Math.Min(65535, Math.Max(5, _blackingTime));
            }
        }

        /// <summary>
        /// 单逐点+8 级联数据帧，扫描线，10级联每像素点时钟数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        /// <summary>
        /// 输入最大像素点数
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _maxLoadedPixels;
            }
        }
        /// <summary>
        /// 显示效率 Brute
        /// </summary>
        public float BrightEfficiency
        {
            //本处显示效率为扫描板理论显示效率值，以时钟周期计算,非数据时钟周期
            get { return 0.99f; }
        }
        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        /// <summary>
        /// 预刷新GCLK数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        /// <summary>
        /// 每扫描GCLK数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                // This constant 4096 is what UpdateParameters writes into the property's
                // TotalGclkUnitNumPerScan.
                return 0x1000;
            }
        }
        /// <summary>
        /// 恒流点亮时钟数
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">像素时钟周期数</param>
        /// <param name="vsFreq">场频</param>
        private void UpdateParameters(byte dclkUnitCycle, float vsFreq)
        {
            // The field period is in clock units less 200. For example, dclk 2 at 60 Hz gives
            // 125/2/60×1,000,000 − 200 ≈ 1,041,466.7.
            _fieldPeriod = 125.0f / dclkUnitCycle / vsFreq * 1000000 - 200;
            CaculateAllParameters();
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板参数</param>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // The property's per-scan GCLK count is set from the constant, clear-blank-line is
            // switched off, and the method reports success.
            UpdateParameters(scanBdProperty.DclkUnitCycle, vsFreq);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.IsOpenClearBlankLine = false;
            return true;
        }

        /// <summary>
        /// 计算相关参数
        /// </summary>
        private void CaculateAllParameters()
        {
            // Each unit takes 56 clocks and 3 units are held back from the pixel limit, so
            // 1,041,466.7 gives 18597 units and 18594 pixels.
            _totalUnitNumPerSubField = (int)(_fieldPeriod / 56);
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
        }

        #endregion

        /// <summary>
        /// 单逐点+8 级联数据帧，扫描线，10级联每像素点时钟数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 预刷新GCLK数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 恒流点亮时钟数
        /// </summary>
        protected int _lightTimeNum2 = 0;
        #region IScanBoardCapability 成员

        /// <summary>
        /// Light time and CDF results are not modelled for this chip; both read as 0.
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }
        /// <summary>
        /// CDF最终效果
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        #endregion

        protected byte _dclkUnitCycle = 0;

        /// <summary>
        /// 场周期
        /// </summary>
        protected float _fieldPeriod = 0;

        /// <summary>
        /// 消隐时长
        /// </summary>
        protected int _blackingTime = 0;

        /// <summary>
        /// 最大发送点时间
        /// </summary>
        protected int _maxLoadedPixels = 0;

        /// <summary>
        /// 场周期误差
        /// </summary>
        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// 静态孪生-消隐时长
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
    }
}
