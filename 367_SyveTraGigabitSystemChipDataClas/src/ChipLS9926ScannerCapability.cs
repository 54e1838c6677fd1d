/*
 * Derives per-subfield timing figures for the LS9926 scan board from the frame rate, clock cycle,
 * refresh count, scan count and subfield settings, and exposes them through read-only properties.
 * The ScanBoardProperty overload of UpdateParameters unpacks the board property into the long
 * overload. That overload computes the clocks per subfield, the minimum OE and the bright
 * efficiency into protected fields. The short overload then fixes the board's transfer-count
 * settings and copies LightTime. The properties simply read these fields back, so they reflect the
 * most recent update. The nested OETableItem and SubFieldDistribute types describe OE table
 * entries and weighted groups of them.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9926芯片扫描板能力类
    /// </summary>
    public class ChipLS9926ScannerCapability : SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability
    {
        /// <summary>
        ///   灯加载的时间
        /// </summary>
        private int lightTime;
        /// <summary>
        /// 显示时钟周期
        /// </summary>
        protected int _unitCycle;
        /// <summary>
        /// 一帧图像刷新的次数
        /// </summary>
        protected int _refreshNum;
        /// <summary>
        /// 灰阶位宽
        /// </summary>
        protected int _grayBits;
        /// <summary>
        /// 灰度模式
        /// </summary>
        protected GrayModeType _grayMode;
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        protected GrayRealizeType _grayRealize;
        /// <summary>
        /// 刷新频率
        /// </summary>
        protected float _fieldPeriod;
        /// <summary>
        /// 扫描方式
        /// </summary>
        protected int _scanCount;
        /// <summary>
        /// 额外的空闲时钟数
        /// </summary>
        protected int _blankUnitNumPerScan;
        /// <summary>
        /// 每个RefCLK中进数据的部分数
        /// </summary>
        protected int _partNumPerRef;
        /// <summary>
        /// 低灰查询模式
        /// </summary>
        protected LowGrayQueryMode _queryMode;
        /// <summary>
        /// 每个Ref子场数量：通常与灰阶位宽相等
        /// </summary>
        protected int _subFieldNumPerRef;
        /// <summary>
        /// 每个subfeild，扫描总时钟数(一个子场对应的lclk数)
        /// </summary>
        protected int _totalUnitNumOfPerSubField;
        /// <summary>
        /// OE最小值
        /// </summary>
        protected int _minOE;
        /// <summary>
        /// 亮度
        /// </summary>
        protected float _brightEfficiency;
        /// <summary>
        /// 芯片的类型
        /// </summary>
        protected ChipType _chipType;
        /// <summary>
        /// 每个refClk子场个数
        /// </summary>
        public int SubFieldNumPerRef
        {
            get
            {
                return _subFieldNumPerRef;
            }
        }
        /// <summary>
        /// 每个subfeild，扫描总时钟数(一个子场对应的lclk数)
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumOfPerSubField;
            }
        }

        /// <summary>
        /// 最大可装载灯使用时钟
        /// </summary>
        public virtual int MaxLoadedPixels
        {
            get
            {
                // Three clocks per subfield are held back from loading. For example, 248 clocks
                // per subfield leave 245.
                return TotalUnitNumPerSubField - 3;
            }
        }
        /// <summary>
        /// 亮度
        /// </summary>
        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }
        /// <summary>
        /// 是否有最小OE值参数
        /// </summary>
        public bool IsHasMinimumOE
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 最小OE值
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }
        /// <summary>
        /// 灯加载的时间
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                // Returns the LightTime copied from the board property by the most recent
                // UpdateParameters(ScanBoardProperty, float) call.
                return GetLightTimePerSubField();
            }
        }

        /// <summary>
        /// 扫描线总时钟数(SCNT+1)
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                // MAX_TOTALUNITNUM_COUNT plus one, which is 4096.
                return MAX_TOTALUNITNUM_COUNT + 1;
            }
        }

        /// <summary>
        /// 第一级亮度矫正
        /// </summary>
        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }
        }

        /// <summary>
        /// 泛光耗时
        /// </summary>
        public int TotalLightCdfResault
        {
            get
            {
                // Fixed at 0 for this chip.
                return 0;
            }
        }
        

        /// <summary>
        /// 一个ref时钟数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }


        public void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, GrayModeType grayMode,
            float vsFreq, GrayRealizeType grayRealize, LowGrayQueryMode queryMode, int blankUnitNumPerScan, int partNumPerRef,
            byte subfieldNumPerPart, int shiftLength, ref ScanBoardProperty scanBdPy)
        {
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            // Under frame smoothing the requested gray depth is used as given. Otherwise AGray
            // query mode removes 2 bits and TwoGray removes 3. For example, 16 bits become 14 or
            // 13.
            if (grayRealize == GrayRealizeType.FrameSmoothing)
            {
                _grayBits = grayBits;
            }
            else
            {
                if (queryMode == LowGrayQueryMode.AGray)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.TwoGray)
                {
                    _grayBits = grayBits - 3;
                }
                else
                {
                    _grayBits = grayBits;
                }
            }

            _grayMode = grayMode;
            _grayRealize = grayRealize;
            // For example, a vsFreq of 60 gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            // The blanking clocks per scan are fixed at 5, and this value feeds the subtraction in
            // the formula below.
            _blankUnitNumPerScan = 5;
            _partNumPerRef = partNumPerRef;
            _brightEfficiency = 0;
            _minOE = 0;
            try
            {
                // Every operand on both sides is an int, so the division truncates. Trace: period
                // 16.667, dclkUnitCycle 8 gives (int)(16.367*125*1000/8) = 255729. Subtracting
                // refreshNum 4 × part 2 × 5 × scan 16 = 640 leaves 255089. The divisor is
                // (2*8*16+1)*4 = 1028, so the result is 248.
                float rawBlankingArea = ((int)((_fieldPeriod - 0.3f) * REFERENCE_CLOCK * 1000 / dclkUnitCycle) - _refreshNum * _partNumPerRef * _blankUnitNumPerScan * _scanCount) / ((_partNumPerRef * subfieldNumPerPart * _scanCount + 1) * _refreshNum);

                // Thirteen clocks are removed and the remainder is converted through
                // dclkUnitCycle/32. Continuing the trace, (248-13)*8/32 = 58.75, truncated to 58.
                _minOE = (int)((rawBlankingArea - 13) * dclkUnitCycle / 32.0f);
                _totalUnitNumOfPerSubField = (int)rawBlankingArea;
                // Continuing the trace: 16*235*(7.171875+4+1.3125)/(16*2*248*3) ≈ 1.972. If
                // refreshNum is 0 the integer division above throws, and the catch leaves minOE
                // and brightEfficiency at 0 with the subfield clock count unchanged.
                _brightEfficiency = _scanCount * (_totalUnitNumOfPerSubField - 13) * (7.171875f + 2 * _partNumPerRef + 0.65625f * _partNumPerRef) / (_scanCount * _partNumPerRef * _totalUnitNumOfPerSubField * 3);
            }
            catch
            {
            }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            try
            {
                // The mapping is: the ScanType enum value becomes the scan count, SubFields
                // becomes parts per ref, and SubFieldPart[0] becomes subfields per part. A null
                // property or an empty SubFieldPart throws here, and the method returns false.
                UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs,
                    (int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                    vsFreq, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.BlankUnitNumPerScan,
                    scanBdProp.SubFields, scanBdProp.SubFieldPart[0], scanBdProp.ShiftUnitNum, ref scanBdProp);
                // Transfer counts are written back to the board property: disabled, with M1 and M2
                // both set to 3, after the timing update.
                scanBdProp.IsEnableTranCntNum = false;
                scanBdProp.M1TranCntNum = 3;
                scanBdProp.M2TranCntNum = 3;


                // 属性反算
                lightTime = scanBdProp.LightTime;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取灯加载的时间
        /// </summary>
        protected int GetLightTimePerSubField()
        {
            return lightTime;
        }

        /// <summary>
        /// First-level brightness value, read through LightTimeNum2. It starts at 0.
        /// </summary>
        protected int _lightTimeNum2 = 0;
        protected int _lowGrayCompensation = 0;
        /// <summary>
        /// 每个SubField偏移量
        /// </summary>
        protected int _shiftNumPerSubField = 0;
        protected List<OETableItem> _itemList = new List<OETableItem>();
        public static float SUBDIFF = 0.1f;
        /// <summary>
        /// Reference clock factor used in the subfield formula. It is public static and mutable, so
        /// any change affects every instance.
        /// </summary>
        public static int REFERENCE_CLOCK = 125;
        /// <summary>
        /// 9926默认PM1时间
        /// </summary>
        protected int _m1TranCntNum = 3;
        /// <summary>
        /// 9926默认PM2时间
        /// </summary>
        protected int _m2TranCntNum = 3;
        /// <summary>
        /// 灯加载的时间
        /// </summary>
        protected int _lightTimePerSubField = 0;
        /// <summary>
        /// 写第二个字后的等待时间
        /// </summary>
        protected float _fieldWaitTime = 0.1f;
        /// <summary>
        /// 一个ref时钟数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// Largest scan-line clock count. TotalGclkUnitNumPerScan reports it plus one.
        /// </summary>
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;
        /// <summary>
        /// 消隐时间
        /// </summary>
        public static System.Collections.Generic.List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>();
        public class OETableItem
        {
            public byte Number;
            /// <summary>
            /// Defaults for a new entry: a bit count of 1 and a weight of 15.
            /// </summary>
            public byte BitCount = 1;

            public byte Weight = 15;
        }
        /// <summary>
        /// 子场分配描述类
        /// </summary>
        public class SubFieldDistribute
        {
            public List<OETableItem> OEItemList = new List<OETableItem>();
            /// <summary>
            /// Holds the combined weight of the items in OEItemList.
            /// </summary>
            public float TotalWeight = 0.0f;
        }
    }
}
