/*
 * Derives CNS7253 scan-board timing from a ScanBoardProperty and a field frequency.
 * UpdateParameters reads clock cycles, scan count and the blank-line flag, then computes in a
 * fixed order: units per sub-field, reference points per field, GCLK units per scan, gray depth,
 * brightness efficiency and the maximum gamma value. Each result is cached in a field behind a
 * read-only property, and most are also written back into the same ScanBoardProperty, so the call
 * both reads and changes its argument. The order matters because later helpers read fields that
 * earlier steps set, such as _fieldPeriod, _scanCount, _refNumPerVs and _totalGclkUnitNumPerScan.
 * Reference-point GCLK lengths come from a private ChipCNS7253Caculator.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Until UpdateParameters has run, the properties report the field initializers: refresh rate
    /// 0, gray depth 0, MaxLoadedPixels 1024 and brightness efficiency 0.99.
    /// </summary>
    public class ChipCNS7253ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 消隐清零时间，单位ns
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// DCLK单元周期，单位ns
        /// </summary>
        protected int _dclkUnitCycle = 0;

        /// <summary>
        /// GCLK单元周期，单位ns
        /// </summary>
        protected int _gclkUnitCycle = 0;

        /// <summary>
        /// 扫描数量
        /// </summary>
        protected int _scanCount = 0;

        /// <summary>
        /// 场周期，单位ms
        /// </summary>
        protected float _fieldPeriod = 0.0f;

        /// <summary>
        /// 场频，单位Hz
        /// </summary>
        protected float _vsFreq = 60.0f;

        /// <summary>
        /// 传输数据时间，单位us
        /// </summary>
        protected float _usBlackTime = 0;

        /// <summary>
        /// 每子场最大Shift个数
        /// </summary>
        protected int _shiftNumPerSubField = 0;

        /// <summary>
        /// 每行最大有效点数
        /// </summary>
        protected int _maxUnitNumPerScan = 0;

        /// <summary>
        /// 每个参考点最大的GCLK数量
        /// </summary>
        protected int _maxGclkNumPerRef = 0;

        /// <summary>
        /// 灰度
        /// </summary>
        private byte _grayDepth;

        /// <summary>
        /// 亮度效率
        /// </summary>
        protected float _brightEfficiency = 0.99f;

        /// <summary>
        /// 每行最多装载数目
        /// </summary>
        protected int _maxLoadedPixels = 1024;

        /// <summary>
        /// These two counts are copied into the property's M1/M2 transfer counts only when
        /// IsOpenClearBlankLine is set. The other branch writes a literal 3, which matches these
        /// defaults.
        /// </summary>
        protected int _m1TranCntNum = 3;

        protected int _m2TranCntNum = 3;

        /// <summary>
        /// 降最高灰度的GCLK数
        /// </summary>
        private int _reduceHighGclkNumX = 0;

        /// <summary>
        /// A ChipCNS7253Caculator separate from the one ChipCNS7253Info creates, used only for
        /// reference-point GCLK lengths and the shift count.
        /// </summary>
        private ChipCNS7253Caculator _ChipCNS7253Caculator;//CNS7253计算器对象

        /// <summary>  
        /// 灰度：范围11～16  
        /// </summary>
        public byte GrayDepth
        {
            get { return _grayDepth; }
        }

        /// <summary>  
        /// 刷新率=参考点/场频  
        /// </summary>  
        public float RefreshRate
        {
            get
            {
                // The reference count per field is multiplied by the field frequency. For example,
                // 4 references at 60 Hz give 240, and 0 references give 0.
                return _refNumPerVs * _vsFreq;
            }
        }

        /// <summary>  
        /// 每子场总的像素个数  
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大装载像素(O点的个数)  
        /// </summary>
        public int MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最低的OE位
        /// </summary>
        private bool _isHasMinimumOE = false;
        /// <summary>
        /// 是否有最低的OE位
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return _isHasMinimumOE;
            }
        }

        /// <summary>
        /// 最小OE位脉宽
        /// </summary>
        private int _minimumOE = 0;
        /// <summary>
        /// 最小OE位脉宽
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return _minimumOE;
            }
        }

        /// <summary>
        /// 总GCLK DCLKUnit数量
        /// </summary>
        private int _totalGclkUnitNumPerScan = 0;
        /// <summary>
        /// 总GCLK DCLKUnit数量
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUnitNumPerScan;
            }
        }

        /// <summary>
        /// 亮灯时间,单位：us
        /// </summary>
        private int _lightTimePerSubField = 0;
        /// <summary>
        /// 亮灯时间,单位：us
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return _lightTimePerSubField;
            }
        }

        /// <summary>
        /// 最终显示的CDF
        /// </summary>
        private int _totalLightCdfResault = 0;//最终使用的CDF数 
        /// <summary>
        /// 最终显示的CDF数量
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                return _totalLightCdfResault;
            }
        }

        /// <summary>
        /// GCLK数量每参考点
        /// </summary>
        private int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }


        /// <summary>
        /// 每子场总的像素个数
        /// </summary>
        private int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 参考点数量每场
        /// </summary>
        private int _refNumPerVs = 0;

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        /// <summary>
        /// 第二掐表时间，未使用
        /// </summary>
        public int LightTimeNum2
        {
            // A constant 0 that no calculation in this class changes.
            get 
            {
                return 0;
            }
        }

        private ChipCNS7253Caculator ChipCNS7253Caculator
        {
          get { return _ChipCNS7253Caculator; }
        }

        public ChipCNS7253ScannerCapability()
        {
            _ChipCNS7253Caculator = new ChipCNS7253Caculator();
        }

        /// <summary>
        /// This must run before any property read is meaningful. Every property is filled here, and
        /// the step order follows the data dependencies between the helpers. The method returns
        /// true whenever it completes.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)//更新参数,由配置解析包获得数据，更新内部参数
        {
            var standarsLedModuleProp = scanBdProperty.StandardLedModuleProp;
            var extendProperty = scanBdProperty.ChipPropey as ChipCNS7253RGBVExtendProperty;

            //设置最大的shift个数
            _shiftNumPerSubField = ChipCNS7253Caculator.GetShiftNumPerSubField(scanBdProperty);

            // This value is stored, but none of the timing helpers in this class read it.
            _reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;

            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = scanBdProperty.GCLKRate;
            // The numeric value of the ScanType enum is used as the scan count and becomes a
            // divisor in three of the timing formulas.
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;

            // The M1/M2 transfer counts set here feed the M1TranCntNum and M2TranCntNum terms of
            // every later formula, so this block must come before those calls.
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }

            // The field period is in milliseconds: 60 Hz gives 16.667 ms. Because this is float
            // division, a vsFreq of 0 yields an infinite period instead of an exception.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;

            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField(scanBdProperty);
            // The loadable pixel count is three fewer than the units per sub-field. For example,
            // 200 units give 197.
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            _refNumPerVs = GetRefNumPerVs(scanBdProperty, extendProperty);
            // The reference count is written back so that GetMaxGammaValue and the gamma-curve
            // generator can read it from the property.
            scanBdProperty.RefNumPerVs = RefNumPerVs;

            // Divides by _refNumPerVs and _scanCount; a reference count of 0 (the clamp in
            // GetRefNumPerVs) yields 0 GCLK units here.
            _totalGclkUnitNumPerScan = GetTotalGclkUintNumPerScan(scanBdProperty, extendProperty);
            // With the default unchecked context, the ushort cast keeps only the low 16 bits, so a
            // negative or oversized count wraps instead of throwing.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;

            // GetGrayDepth also sets _gclkNumPerRef as a side effect. It reads _refNumPerVs, so it
            // depends on the reference count computed above.
            _grayDepth = GetGrayDepth(scanBdProperty, extendProperty);
            scanBdProperty.GrayDepth = _grayDepth;
            // This step divides by _totalGclkUnitNumPerScan plus the blank units, so it must
            // follow the GCLK-unit step.
            _brightEfficiency = GetBrightEfficiency(scanBdProperty, extendProperty);

            //更新伽玛画图的最大值
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);

            return true;
        }

        /// <summary>
        /// Starts from the sub-field budget (field period minus 0.1 ms, times 125 × 1000; at 60 Hz,
        /// 125 × 16.567 × 1000 ≈ 2,070,833). It subtracts blanking, end-of-scan blanking, one GCLK
        /// period and the M2 tail. It then spreads the remainder over reference points and scans,
        /// and converts it into GCLK units per scan.
        /// </summary>
        private int GetTotalGclkUintNumPerScan(ScanBoardProperty scanBdProperty, ChipCNS7253RGBVExtendProperty extendProperty)
        {
            //实际周期意义上的每子场的时间 毫秒
            //【TPV 推导出的公式【(125 * TPV - 125 * 0.1) * 1000 - 9 * DCLK_PERIOD - (BlankUnitNumPerScan * DCLK_PERIOD) - GCLK_PERIOD - (3 * (M2TranCntNum +1) + 3)= RefNumPerFiled * (N * GCLK_DCLK_UNITS +  (BlankUnitNumPerScan  +  M2TranCntNum *1 + 1 ) * GCLK_PERIOD + (2 * (M2TranCntNum +1 -2 )) + M2TranCntNum *1 + 1 ) + GCLK_PERIOD + (M2TranCntNum + 1) + 1
            float subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000);

            //消隐耗费的时钟单位
            float blackUnits = 9 * scanBdProperty.DclkUnitCycle;

            //消行结束后耗费的时钟单位
            float scanEndBlackUnits = scanBdProperty.BlankUnitNumPerScan * scanBdProperty.DclkUnitCycle;

            //参考点1和7(第一个GCLK和最后一个)之间的GCLK个数
            float gclksBetweenRef17 = scanBdProperty.GCLKRate;

            //CNS7253在行结束前会增加M2+1个DCLK  后面还有3个DCLK
            float addUnitsOutOfRefs17 = 3 * (scanBdProperty.M2TranCntNum + 1) + 3;

            //除了OE外，参考点1前和参考点7后耗费的时钟单位
            float unitsOutOfOERef17 = subFieldPeriod - blackUnits - scanEndBlackUnits - gclksBetweenRef17 - addUnitsOutOfRefs17;

            //参考点1和7的间隔内多的时间= 参考点1之前的GCLK加上参考点7之后的GCLK和增加的两个Reset单元
            float unitsBetweenRef17 = scanBdProperty.GCLKRate + (scanBdProperty.M2TranCntNum + 1) + 1; //使用DCLK单位代替

            //总的GCLK数量=（(每参考点的时间的DCLK数量 - (BlankUnitNumPerScan + M2TranCntNum + 1 + 1)) * RefNumPerFiled * 扫描数量  - RefNumPerFiled * H1GCLKperRef – RefNumPerFiled * H2GCLKperRef）/ 扫描数量
            if (_refNumPerVs <= 0)
            {
                return 0;
            }
            // Take 2,000,000 units, 4 references, unitsBetweenRef17 = 10 and 32 scans. That gives
            // (500,000 − 10) / 32 ≈ 15,624.7 units per reference per scan.
            float unitsPerRef = (unitsOutOfOERef17 / _refNumPerVs - unitsBetweenRef17) / _scanCount;

            //每个参考点的GCLK数量 =  每参考点的时间的DCLK数量 - (BlankUnitNumPerScan + M2TranCntNum + 1 + 1)
            float gclksPerRefSelf = 2 * (scanBdProperty.M2TranCntNum + 1 - 2);

            //总的DCLK数量
            int totalGclkUnitNumPerScan = (int)((unitsPerRef - gclksPerRefSelf) / scanBdProperty.GCLKRate - scanBdProperty.BlankUnitNumPerScan);

            // The int cast on the line above truncates toward zero. The result is not clamped, so
            // overheads larger than the budget give a negative count.
            return totalGclkUnitNumPerScan;
        }

        /// <summary>
        /// Only refNLength from the calculator is used. It is doubled and multiplied by the
        /// reference count, and the product is compared against powers of two. For example, 4
        /// references and refNLength 3000 give 24,000, which is at least 16,384, so the depth is
        /// 15. Anything below 2,048, including 0, gives 11, so the result always lies between 11
        /// and 16.
        /// </summary>
        private byte GetGrayDepth(ScanBoardProperty scanBdProperty, ChipCNS7253RGBVExtendProperty extendProperty)
        {
            int ref1Length;//参考点1的长度
            int refNLength;//参考点N的长度
            int refLastLength;//参考点7的长度

            ChipCNS7253Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out ref1Length, out refNLength, out refLastLength);

            byte tempPartNum = (scanBdProperty.ChipPropey as ChipCNS7253RGBVExtendProperty).CNS7253_R.PartNumPerRefValue;

            refNLength = refNLength * 2;

            // This sets the GclkNumPerRef property as a side effect, so the property is current
            // only after UpdateParameters has reached this step.
            _gclkNumPerRef = _refNumPerVs * refNLength;

            //gclk 个数<= 65535  
            //2ExpL－1大于等于灰阶*（TPV×60－BLANK_TIME）×1000－11×DCLK
            if (_gclkNumPerRef >= 32768)
            {
                return 16;
            }
            else if (_gclkNumPerRef >= 16384)
            {
                return 15;
            }
            else if (_gclkNumPerRef >= 8192)
            {
                return 14;
            }
            else if (_gclkNumPerRef >= 4096)
            {
                return 13;
            }
            else if (_gclkNumPerRef >= 2048)
            {
                return 12;
            }
            else
            {
                return 11;
            }
        }

        /// <summary>
        /// Uses the same sub-field budget as the other helpers. It removes the data transfer for
        /// ShiftUnitNum, the per-scan M1 overhead and a fixed tail, then turns the per-scan
        /// remainder into a count of DCLK units.
        /// </summary>
        private int GetTotalUnitNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            //实际周期意义上的每子场的时间  毫秒
            float subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000);

            //数据传输耗费的时间
            float transferUsedTime = (4 * (scanBdProperty.ShiftUnitNum + 8 + 20) + 9) * scanBdProperty.DclkUnitCycle;

            //每扫描结束后额外消耗的扫描数据点的时间
            float addUsedTimePerScan = 10 * (scanBdProperty.M1TranCntNum + 1);

            //最后30us消耗的行选、DCLK等的多余的时间
            float extendTime = scanBdProperty.DclkUnitCycle + (20 * 500) * scanBdProperty.GCLKRate + 10;

            //子场总的时间 - (数据传输耗费的时间 + 最后10个dclk + 每扫描额外的扫描数据的时间  +  最后30us消耗的周期多余的时间)
            float unitsOutOfBlankAndLodingAndOtherTime = subFieldPeriod - transferUsedTime - addUsedTimePerScan - extendTime;

            // The remainder is divided per scan, reduced by 15, divided by 16, and then reduced by
            // M1TranCntNum + 2. For example, 2,000,000 units over 32 scans with M1 = 3 give
            // (62,500 − 15) / 16 − 5 ≈ 3,900.3.
            float unitsOutScanLoaddingSelfUtilTransfer = (unitsOutOfBlankAndLodingAndOtherTime / _scanCount - 15) / 16 - (scanBdProperty.M1TranCntNum + 1) - 1;


            // Convert.ToInt32 rounds to the nearest integer, with ties going to even. A
            // DclkUnitCycle of 0 makes the quotient infinite or NaN, and the conversion then
            // throws OverflowException.
            int tpUnit = Convert.ToInt32(unitsOutScanLoaddingSelfUtilTransfer / scanBdProperty.DclkUnitCycle);

            // Super scan gives up a further 160 units, which can push the result, and so
            // MaxLoadedPixels, below zero.
            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_Super)
            {
                tpUnit -= 160;
            }

            return tpUnit;
        }

        /// <summary>
        /// The first reference length from the calculator is written to GclkNumPerScan before the
        /// super check, so it is stored for every scan type. Non-super scans then divide the
        /// remaining budget by each reference's cost across all scans plus a fixed extra.
        /// </summary>
        private int GetRefNumPerVs(ScanBoardProperty scanBdProperty, ChipCNS7253RGBVExtendProperty extendProperty)
        {
            int ref1Length;//参考点1的长度
            int refNLength;//参考点N的长度
            int refLastLength;//参考点7的长度

            ChipCNS7253Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out ref1Length, out refNLength, out refLastLength);

            scanBdProperty.GclkNumPerScan = (ushort)ref1Length;//设置参考点1的GCLK长度，老协议参考点1的长度为CIG中的参考点1长度

            //super扫描的话，参考点只能设置为1
            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_Super)
            {
                // Super scan has exactly one reference point, so the timing division below is
                // skipped.
                return 1;
            }

            //实际周期意义上的每子场的时间 毫秒
            float subFieldPeriod = Convert.ToSingle(125 * (_fieldPeriod - 0.1) * 1000);

            //消隐耗费的时钟单位
            float blackUnits = 9 * scanBdProperty.DclkUnitCycle;

            //参考点1和7(第一个GCLK和最后一个)之间额外的时间
            float unitsBetweenRef17 = 20 * scanBdProperty.DclkUnitCycle;

            //参考点1和7(第一个GCLK和最后一个)之间的GCLK个数
            float gclksBetweenRef17 = scanBdProperty.GCLKRate;

            //CNS7253在行结束前会增加M2+1个DCLK
            float addUnitsOutOfRefs17 = 3 * (scanBdProperty.M2TranCntNum + 1) + 3;

            //大于 位于参考点1和7之间的时间余下的部分
            float refs17UnitsSub = subFieldPeriod - blackUnits - unitsBetweenRef17 - gclksBetweenRef17 - addUnitsOutOfRefs17;

            //refs17UnitNumber *  GCLK Unit = refs17UnitsSub
            float refs17UnitNumber = (ref1Length + scanBdProperty.BlankUnitNumPerScan) * scanBdProperty.GCLKRate + 2 * (scanBdProperty.M2TranCntNum + 1) + 2;

            //参考点1和7(第一个GCLK和最后一个)之间的内多的GCLK数量
            float mulGclksNumRef17 = scanBdProperty.GCLKRate + (scanBdProperty.M2TranCntNum + 1) + 1;

            // For example, a budget of 2,000,000, a per-reference cost of 1,000, 32 scans and an
            // extra of 10 give 2,000,000 / 32,010 ≈ 62.48.
            float gclksUseInRefsNoRate = refs17UnitsSub / (refs17UnitNumber * _scanCount + mulGclksNumRef17);

            // The value is truncated and a negative quotient is clamped to 0. The GCLK-unit step
            // guards against that 0 before dividing by it.
            return Math.Max(0, (int)gclksUseInRefsNoRate);
        }

        /// <summary>
        /// Multiplies two ratios. The first is the share of the field left after the 0.1 ms margin;
        /// at 60 Hz this is 16.567 / 16.667 ≈ 0.994. The second is the last reference length
        /// divided by the GCLK units plus blank units per scan. With 500 / (1,000 + 0) = 0.5, the
        /// efficiency is about 0.497.
        /// </summary>
        private float GetBrightEfficiency(ScanBoardProperty scanBdProperty, ChipCNS7253RGBVExtendProperty extendProperty)//亮度效率：亮灯时间的计算
        {
            int ref1Length;//参考点1的长度
            int refNLength;//参考点N的长度
            int refLastLength;//参考点7的长度

            ChipCNS7253Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out ref1Length, out refNLength, out refLastLength);

            //水平消隐耗费场周期占比
            float TusFieldRate = (float)((_fieldPeriod - 0.1) / _fieldPeriod);//子场亮灯时间
            float TCdfSubPerGCLKRate = refLastLength / (float)(_totalGclkUnitNumPerScan + scanBdProperty.BlankUnitNumPerScan);//每个GCLK点亮的时间
            return TusFieldRate * TCdfSubPerGCLKRate;
        }

        /// <summary>
        /// 获取最大伽玛值
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBdProperty)
        {
            // Reads RefNumPerVs and GclkNumPerScan from the property, both of which were written
            // earlier in UpdateParameters. For example, 4 references and GclkNumPerScan 266 give 4
            // × 256 = 1,024. A null property yields 65535.
            if (scanBdProperty != null)
            {
                //值：每个参考点代表的GCLK数量  * （GCLK数量 - 消曲线异常拐点的10个GCLK）
                return scanBdProperty.RefNumPerVs * (scanBdProperty.GclkNumPerScan - 10);
            }
            else
            {
                return 65535;//默认的最大值
            }
        }
    }
}
