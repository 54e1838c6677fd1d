/*
 * Computes the timing capability of the RT5938SS common scanning chip from a scan board property
 * and a field rate. The public UpdateParameters derives the shift count and picks the field wait
 * time. It then calls the private overload, which stores the settings and computes units per
 * subfield from the clock budget. That overload next computes brightness efficiency and minimum
 * OE, and finally lowers the unit count by one. The transfer counts found during the unit
 * calculation are written back to the board property. Lookups for the KindOfBrightValue
 * realization go through the public static description list shared by all instances.
 */
using System;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// RT5938SS_Com类型的扫描芯片属性类
    /// </summary>
    public class ChipRT5938SS_ComScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 与设计相关的公式转换系数
        /// 单位为μs
        /// </summary>
        public static float SUBDIFF = 0.1f;

        #region 静态数据 常量
        /// <summary>
        /// 参考clock:125M
        /// </summary>
        public static int REFERENCE_CLOCK = 125;

        /// <summary>
        /// TotalUnitNumPerSubField总单元数最大值
        /// </summary>
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;
        #endregion

        /// <summary>
        /// OE文件解析列表
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>();

        #region 成员变量
        /// <summary>
        /// 每子场的总单元数
        /// </summary>
        protected int _totalUnitNumOfPerSubField;

        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency;

        /// <summary>
        /// 最小输出时间(单位:纳秒)
        /// </summary>
        protected int _minOE;

        /// <summary>
        /// 转入下一扫描线时，需消耗的clock个数占lsData个数百分比，其中3个点时为2，4个点时为3
        /// </summary>
        protected int _lightTimeNum2;
        /// <summary>
        /// 每参考场包含的时钟数

        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 单个显示单元的时钟数
        /// </summary>
        protected int _dclkUnitCycle;

        /// <summary>
        /// 单元刷新次数
        /// </summary>
        protected int _refreshNum;

        /// <summary>
        /// 有效数据的灰度级数
        /// </summary>
        protected int _grayBits;

        /// <summary>
        /// 灰度模式
        /// </summary>
        protected GrayModeType _grayMode;

        /// <summary>
        /// 灰度实现模式
        /// </summary>
        protected GrayRealizeType _grayRealize;

        /// <summary>
        /// 场周期
        /// </summary>
        protected float _fieldPeriod;

        /// <summary>
        /// 扫描次数
        /// </summary>
        protected int _scanCount;

        /// <summary>
        /// 每扫描过程中屏闭单元数
        /// </summary>
        protected int _blankUnitNumPerScan;

        /// <summary>
        /// 每刷新次数中，一个子场出现的次数
        /// </summary>
        protected int _partNumPerRef;

        /// <summary>
        /// 低灰查询模式
        /// </summary>
        protected LowGrayQueryMode _queryMode;

        /// <summary>
        /// 每个子场数据移位总点数
        /// </summary>
        protected int _shiftNumPerSubField;
        #endregion

        #region 自定义的公开属性
        /// <summary>
        /// 每场总单元数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            // Returns the count after the final decrement in UpdateParameters, which is one less
            // than the value that efficiency and minimum OE were computed from.
            get { return _totalUnitNumOfPerSubField; }
        }

        /// <summary>
        /// 输入数据占用总点数的最大值
        /// </summary>
        public virtual int MaxLoadedPixels
        {
            get
            {
                // Three units are kept free below the subfield total, so a total of 1000 allows
                // 997 loaded pixels.
                return TotalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有OE,是则可以用来做最小点数，无则不可设置最小点数
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return true; }
        }

        /// <summary>
        /// 最小输出时间(单位:纳秒)
        /// </summary>
        public int MinimumOE
        {
            get { return _minOE; }
        }

        /// <summary>
        /// 扫描芯片每场消耗的时钟数
        /// </summary>
        public int LightTimePerSubField
        {
            // Uses the decremented total: with 999 units and 10 clocks per unit this gives 997 ×
            // 10 = 9970.
            get { return (_totalUnitNumOfPerSubField - 2) * _dclkUnitCycle; }
        }

        /// <summary>
        /// 总亮场结果
        /// </summary>
        public int TotalLightCdfResault
        {
            // Always 0 for this chip; the auto-set point distribution step copies it into the
            // board property.
            get { return 0; }
        }

        /// <summary>
        /// 转入下一扫描线时，需消耗的clock个数占lsData个数百分比，其中3个点时为2，4个点时为3
        /// </summary>
        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        /// <summary>
        /// 每子场全局时钟个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            // Fixed at 4096, the same value the auto-set defaults give TotalGclkUnitNumPerScan.
            get { return 4096; }
        }

        ///<summary>
        ///每参考场包含的时钟数
        ///</summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        #endregion

        #region 公开成员方法

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">单个点的时钟数</param>
        /// <param name="refreshNum">单元刷新次数</param>
        /// <param name="scanCount">扫描次数</param>
        /// <param name="grayBits">有效数据的灰度级数</param>
        /// <param name="grayMode">灰度模式</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="grayRealize">灰度实现模式</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <param name="blankUnitNumPerScan">每扫描过程中屏闭单元数</param>
        /// <param name="partNumPerRef">每刷新次数中，一个子场出现的次数</param>
        private void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, 
            int grayBits, GrayModeType grayMode, float vsFreq, GrayRealizeType grayRealize,
            LowGrayQueryMode queryMode, int blankUnitNumPerScan, int partNumPerRef)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            _queryMode = queryMode;
            // For realizations other than KindOfBrightValue, the two shifted low-gray query modes
            // reduce the usable gray bits by 2 or 3. For example, a 12-bit depth with
            // SameToQueryMove4 leaves 9 bits.
            if (grayRealize != GrayRealizeType.KindOfBrightValue)
            {
                if (queryMode == LowGrayQueryMode.SameToQueryMove2)//以15位灰度实现方式
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.SameToQueryMove4)//以20位灰度实现方式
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
            // The field period is in milliseconds, so 60 Hz gives 1000/60 ≈ 16.67. A zero rate
            // yields float infinity rather than an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _partNumPerRef = partNumPerRef;
            //TotalUnitNumPerSubField Begin
            _totalUnitNumOfPerSubField = Math.Min(GetTotalUnitNumPerSubFieldNew(), MAX_TOTALUNITNUM_COUNT);
            //TotalUnitNumPerSubField End
            _brightEfficiency = GetBrightEfficiency();
            //MinimumOE Begin
            _minOE = GetMinOE() * 8;
            //MinimumOE End
            _totalUnitNumOfPerSubField = _totalUnitNumOfPerSubField - 1;
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="scanBdProp">表格中的其他信息</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>true:需要重新生成相关文件；false:无需重新生成相关文件</returns>
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            CaculateShiftUnitNum(scanBdProp);
            //场等待时间
            if (scanBdProp.IsOpenClearBlankLine)
            {
                // The wait time is in milliseconds and is subtracted from the field period in the
                // unit calculation: 0.02 with blank-line clearing on, otherwise 0.1.
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            //更新参数
            scanBdProp.IsEnableTranCntNum = true;
            // The scan type enum is passed as its integer value for the scan count, and SubFields
            // becomes the per-refresh part count.
            UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType,
                        scanBdProp.GrayDepth, scanBdProp.GrayMode, 
                        vsFreq, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields);
            //保存到属性表
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// 计算移位单元数
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        private void CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
        {
            LEDModuleProperty ledProperty = scanBdProperty.StandardLedModuleProp;
            // For a regular layout, the shift count is the number of modules along the data
            // direction times the points per table. For example, a width of 256 over 64-pixel
            // modules gives 4, and 4 × 128 points is 512. A zero module size throws
            // DivideByZeroException.
            if (!scanBdProperty.IsIrRegular)
            {
                int perBoardColumn = 0;

                if (ledProperty.DataDirectType == DataDirectionType.DataHorizontalOutput)
                {
                    perBoardColumn = scanBdProperty.Width / ledProperty.ModulePixelCols;
                }
                else
                {
                    perBoardColumn = scanBdProperty.Height / ledProperty.ModulePixelRows;
                }
                _shiftNumPerSubField = perBoardColumn * ledProperty.TotalPointInTable;

                //根据扫描方式决定移位单元数
                if (ledProperty.ScreenDriveType == ScreenDriveType.SerialManagement1)
                {
                    // Under SerialManagement1 the count is multiplied by the colors per chip, e.g.
                    // 512 × 3 = 1536; symmetrical output then halves it with integer division,
                    // giving 768.
                    int colorNumPerIc = ledProperty.SerialColorNum;
                    _shiftNumPerSubField = colorNumPerIc * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)//双拼模式
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // Irregular boards take the shift count already stored on the property.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
        }

        /// <summary>
        /// 计算_totalUnitNum总显示单元数
        /// </summary>
        /// <returns>每子场总单元数</returns>
        private int GetTotalUnitNumPerSubFieldNew()
        {
            // Both transfer counts are reset to 3, so the first estimate always starts from the
            // floor value.
            _m1TranCntNum = _m2TranCntNum = 3;
            int partNum = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            //子场等待时间一致的情况下，各计算中的子场等待时间是一样的-------Begin
            float fieldWaitPeriod    = 3.0f;                         //子场等待时间
            // The clock budget for one field is REFERENCE_CLOCK clocks per microsecond times the
            // field period minus the wait time, converted from ms to μs. At 60 Hz with a 0.1 ms
            // wait this is 125 × 16566.7 ≈ 2,070,833 clocks.
            float temp               = (REFERENCE_CLOCK * ((_fieldPeriod - _fieldWaitTime) * 1000));
            //子场等待时间一致的情况下，各计算中的子场等待时间是一样的-------End
            float constValue4        = fieldWaitPeriod + 1;
            // Per-refresh overhead: with 10 clocks per unit, a transfer count of 3 and 4 parts per
            // refresh, this is 3+1+1 + 4 × (10+4+1) = 65.
            float constValue5        = _m1TranCntNum + 1 + 1 //子场是3个总线频率
                                       + _partNumPerRef * (_dclkUnitCycle + (_m1TranCntNum + 1) + 1);
            float constValue6        = _partNumPerRef * (_blankUnitNumPerScan * _dclkUnitCycle + (_m1TranCntNum + 1) + 1);
            // Fixed overhead per field: with 10 clocks per unit and a transfer count of 3, this is
            // 10 + 8 + 2 = 20.
            float constValue7        = _dclkUnitCycle + 2 * (_m2TranCntNum + 1) + 2;
            float sumValue12         = _refreshNum * constValue5 + _refreshNum * _scanCount * constValue6;
            float sumValue13         = _refreshNum * _scanCount * partNum * (_m1TranCntNum + 2);
            float sumValue14         = (_refreshNum * _scanCount * partNum + 1) * _dclkUnitCycle;
            // Units per subfield are the clocks left after all overheads, divided by what one unit
            // costs across every refresh, scan line and subfield, then truncated to an int.
            int realityTotalUnitNum  = (int)((temp - constValue7
                                       - sumValue12 - sumValue13) / sumValue14);//每场总单元数：包括屏消隐及写数据BuffA
            // The second pass reassigns constValue4 to constValue6 and reuses the unit count to
            // find how many clocks remain for the transfer slots.
            constValue4              = _dclkUnitCycle + _refreshNum * _partNumPerRef * _dclkUnitCycle;//每场消隐点时间
            constValue5              = _refreshNum * _scanCount * _partNumPerRef * _blankUnitNumPerScan * _dclkUnitCycle
                                       + realityTotalUnitNum * sumValue14;//每场写数据
            constValue6              = 2 + _refreshNum * (_partNumPerRef + 1) + _refreshNum * _scanCount * _partNumPerRef
                                       + _refreshNum * _scanCount * partNum;
            // The leftover clocks per slot, minus 2, become the transfer count; anything below 3
            // is raised to 3, and the second count copies the first.
            _m1TranCntNum            = (int)((temp - constValue4 - constValue5) / constValue6 - 2);
            if (_m1TranCntNum < 3)
            {
                _m1TranCntNum = 3;
            }
            _m2TranCntNum = _m1TranCntNum;
            return realityTotalUnitNum;
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        /// <returns>亮度效率</returns>
        protected float GetBrightEfficiency()
        {
            // KindOfBrightValue takes the efficiency from the matching description item and yields
            // 0 when none matches.
            float brightEfficiency = 0.0f;
            if (_grayRealize == GrayRealizeType.KindOfBrightValue)
            {
                OEDiscriptionItem discItem;
                FindOEDiscriptionItemParams param = new FindOEDiscriptionItemParams(_grayRealize,
                    (byte)_grayBits, _grayMode);
                if (!OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, param, out discItem))
                {
                    return 0;
                }
                brightEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(discItem);
            }
            else
            {
                float temp;
                float partNumAllRef;
                int bit15SubFieldCount =
                    OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
                int partNum = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);


                //以下公式的推导是根据充分亮总时间与子场等待时间的关系，即，充分亮时间＝2倍的总子场数*(场周期－子场等待时间)/总子场数
                temp = ((_fieldPeriod - SUBDIFF) / _fieldPeriod) * (((bit15SubFieldCount * 2.0f)) / partNum);//tempLight = 充分亮时间 / 场周期
                // The temp value above scales 2 × the 15-bit subfield count over all subfields by
                // the field share left after SUBDIFF; e.g. 8 of 16 at 16.67 ms gives about 0.994.
                // The parts across all refreshes use integer division, so 10 parts at 4 per
                // refresh gives 2. A per-refresh count of 0 throws DivideByZeroException.
                partNumAllRef = ((partNum / _partNumPerRef) * TotalUnitNumPerSubField) + _blankUnitNumPerScan;
                // This removes the blank units' share; for example, 50 blank units against 2050
                // gives 1 − 50/2050 ≈ 0.976.
                float proportion = 1.0f - (_blankUnitNumPerScan / partNumAllRef);
                brightEfficiency = temp * proportion;
                if (_grayRealize == GrayRealizeType.OneKindOfBrightValue
                    || _grayRealize == GrayRealizeType.FourKindOfBrightValue)
                {
                    // The One and Four kinds of bright value add a fixed 0.03 to the result.
                    brightEfficiency += 0.03f;
                }
            }
            return brightEfficiency;
        }

        /// <summary>
        /// 计算子场总数
        /// </summary>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode, LowGrayQueryMode queryMode, List<OEDiscriptionItem> discItemList)
        {
            int count = 0;
            // Static and dependent only on its arguments. Outside KindOfBrightValue the count
            // comes from OEFileCreator; otherwise it comes from the matching description item's
            // subfield total.
            if (realizeMode != GrayRealizeType.KindOfBrightValue)
            {
                count = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem discItem;
                FindOEDiscriptionItemParams param = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                // If no description item matches the gray settings, the count is 0.
                if (!OEFileCreator.GetSpecifyDiscriptionItem(discItemList, param, out discItem))
                {
                    return 0;
                }
                count = discItem.TotalSubFieldsNum;
            }
            return count;
        }

        /// <summary>
        /// 计算最小输出时间
        /// </summary>
        /// <returns>最小输出时间(单位:纳秒)</returns>
        protected int GetMinOE()
        {
            float oERatio = 0;

            if (_grayRealize == GrayRealizeType.KindOfBrightValue)
            {
                OEDiscriptionItem discItem;
                FindOEDiscriptionItemParams param = new FindOEDiscriptionItemParams(_grayRealize,
                    (byte)_grayBits, _grayMode);
                if (!OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, param, out discItem))
                {
                    return 0;
                }
                oERatio = OEFileCreator.GetMinOERadioFromDiscriptionItem(discItem);
            }
            else
            {
                // Outside KindOfBrightValue the ratio is two raised to the non-positive exponent
                // from GetOERatio, so it never exceeds 1.
                oERatio = (float)Math.Pow(2, GetOERatio(_grayBits, _grayMode));
            }
            // Uses the capped total from before the final decrement. For example, 1000 units, 10
            // clocks and an exponent of −3 give 998 × 10 × 0.125 = 1247 after truncation, which
            // the caller then multiplies by 8.
            return (int)((_totalUnitNumOfPerSubField - 2) * _dclkUnitCycle * oERatio);
        }

        /// <summary>
        /// 计算OE比例的指数
        /// </summary>
        /// <param name="grayScale">灰度等级</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns></returns>
        protected static int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            int subfieldForBit15 = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int ratio = 0;
            int subfield = subfieldForBit15;
            // Walking from the top bit down, the subfield count is halved at each step. While it
            // is at least 1 the ratio stays 0, and each bit after it reaches 0 subtracts 1. With
            // 12 bits and a count of 8, bits 11 to 8 give 0 and bits 7 to 0 give −8; a count of 0
            // or less gives −12.
            for (int bit = grayScale - 1; bit >= 0; bit--)
            {
                if (subfield >= 1)
                {
                    ratio = 0;
                }
                else
                {
                    ratio--;
                }
                subfield /= 2;
            }
            return ratio;
        }
        #endregion

        #region 分离重写方法

        /// <summary>
        /// These transfer counts are recomputed by GetTotalUnitNumPerSubFieldNew and copied to the
        /// board property by the public UpdateParameters; 3 is also their floor.
        /// </summary>
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;

        /// <summary>
        /// 场等待时间
        /// </summary>
        protected float _fieldWaitTime = 0.1f;

        #endregion
    }
}
