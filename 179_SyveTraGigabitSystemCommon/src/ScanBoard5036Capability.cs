/*
 * Works out scan board timing for a general chip capability and exposes it through
 * IScanBoardCapability properties. The public UpdateParameters derives the shift unit count and
 * picks the field wait time and chip type. The private overload then lowers the gray bits by the
 * low gray query mode and computes the units per sub field with a formula chosen by chip type. It
 * caps that count at 4095, derives brightness efficiency and min OE from it, and finally stores it
 * minus one. Both units formulas also set the transfer counts, which are copied back into the
 * property. SUBDIFF, REFERENCE_CLOCK and OEDiscriptionItemList are static, so every instance
 * shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片卡能力类
    /// </summary>
    public class ScanBoard5036Capability : IScanBoardCapability
    {
        #region 私有字段 
        /// <summary>
        /// Read here by GetBrightEfficiency, which measures usable time against it;
        /// UpdateParameters changes _fieldWaitTime, not this value.
        /// </summary>
        public static float SUBDIFF = 0.1f;

        /// <summary>
        /// 参考时钟频率
        /// </summary>
        public static int REFERENCE_CLOCK = 125;                                            //单位:MHZ并且刷新率，黑行刷新倍数等参数需要关联发生变化

        protected int _unitCycle;

        protected int _refreshNum;

        protected int _grayBits;

        protected GrayModeType _grayMode;

        protected GrayRealizeType _grayRealize;

        /// <summary>
        /// 1000 / vsFreq, so about 16.667 for vsFreq 60.
        /// </summary>
        protected float _fieldPeriod;

        protected int _scanCount;

        protected int _blankUnitNumPerScan;

        protected int _partNumPerRef;

        protected LowGrayQueryMode _queryMode;

        /// <summary>
        /// 屏幕扫描辅域数，高灰模式下为理论值
        /// </summary>
        protected int _subFieldNumPerRef;

        /// <summary>
        /// Stored one below the capped computed count, and that lower value is what the properties
        /// report.
        /// </summary>
        protected int _totalUnitNumOfPerSubField;

        protected int _minOE;

        protected float _brightEfficiency;

        protected int _lightTimeNum2 = 0;

        protected int _lowGrayCompensation = 0;

        /// <summary>
        /// Static and shared by all instances; Video25Gray efficiency, min OE and sub field count
        /// are all 0 when it holds no item matching the realize type, gray bits and gray mode.
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>();       //所有OE约束分区

        protected int _shiftNumPerSubField = 0;

        /// <summary>
        /// Cleared and rebuilt on each GetOETableItemList call.
        /// </summary>
        protected List<OETableItem> _itemList = new List<OETableItem>();

        /// <summary>
        /// Starts at 3; GetTotalUnitNumPerSubFieldNew reads the current values before replacing
        /// them, and both units formulas floor the result at 3.
        /// </summary>
        protected int _m1TranCntNum = 3;

        protected int _m2TranCntNum = 3;

        protected ChipType _chipType;

        protected int _lightTimePerSubField = 0;
        #endregion

        #region 公有属性
        /// <summary>
        /// Set to 0.02 with the clear blank line option and 0.1 without; subtracted from the field
        /// period before the clock count is taken.
        /// </summary>
        protected float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Applied before the final minus one, so the stored count is at most 4094.
        /// </summary>
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;                        //TotalUnitNum的最大值

        /// <summary>
        /// 子域数=屏幕扫描辅域数*分数
        /// </summary>
        public int SubFieldNumPerRef
        {
            get { return _subFieldNumPerRef; }
        }

        /// <summary>
        /// 单辅域的加载数据单位数，含同步和补偿,也就是加载sub gclk时每个units的时间戳
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumOfPerSubField; }
        }


        /// <summary>
        /// With the cap reached this is 4094 - 3 = 4091.
        /// </summary>
        public virtual int MaxLoadedPixels
        {
            get
            {
                return TotalUnitNumPerSubField - 3;
            }
        }

        /// <summary>
        /// 灰阶表的最大亮度利用效率
        /// </summary>
        public float BrightEfficiency 
        {
            get
            {
                return _brightEfficiency;
            }
        }

        /// <summary>
        /// 灰阶表最暗的亮度
        /// </summary>
        public bool IsHasMinimumOE                                                          //屏幕能力接口已经使用，没有连接到外部
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 灰阶表最暗的亮度
        /// </summary>
        public int MinimumOE
        {
            get
            {
                return _minOE;
            }
        }

        /// <summary>
        /// 子场的点亮时间，12位时默认1008
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                // Computed on each read from the stored units count.
                return GetLightTimePerSubField();
            }
        }

        /// <summary>
        /// 扫描周期内的gclk的个数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                // Fixed at 4096 whatever the parameters.
                return 4096;
            }
        }

        public int LightTimeNum2
        {
            get
            {
                return _lightTimeNum2;
            }
        }

        /// <summary>
        /// 包含类型，原先枚举类型为1,2,3,  现修改成0,1,2，兼容之前的版本
        /// </summary>
        public class OETableItem
        {
            /// <summary>
            /// Copy count for a bit: the halving sub field count while it is at least 1, otherwise
            /// 1.
            /// </summary>
            public byte Number;                                                               //对应位的复制数
            public byte BitCount = 1;
            public byte Weight = 15;
            /// <summary>
            /// 构造函数
            /// </summary>
            public OETableItem()
            { }
        }

        /// <summary>
        /// 供灰阶表创建者使用
        /// </summary>
        public class SubFieldDistribute
        {
            public float TotalWeight = 0;
            public List<OETableItem> OEItemList = new List<OETableItem>();
            public SubFieldDistribute()
            {

            }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// Walks the gray bits from the top, halving the bit-15 sub field count at each step. While
        /// the count is at least 1 the ratio resets to 0; once the count reaches 0, each remaining
        /// bit subtracts 1. Example: a count of 4 with 6 bits goes 4, 2, 1, then three zero steps,
        /// so the result is -3 and GetMinOE uses 2^-3 = 0.125.
        /// </summary>
        protected static int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            int highGraySubFieldNum = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int oeRatio = 0;
            int subFieldNumValue1 = highGraySubFieldNum;
            for (int i = grayScale - 1; i >= 0; i--)
            {
                if (subFieldNumValue1 >= 1)
                {
                    oeRatio = 0;
                }
                else
                {
                    oeRatio--;
                }//减法，使之后面的除法变为乘法
                subFieldNumValue1 /= 2;
            }
            return oeRatio;
        }

        private static int GetTraditionalSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            int highGraySubFieldNum = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int subFieldNumPerRef = 0;
            int subFieldNumValue1 = highGraySubFieldNum;
            for (int i = grayScale - 1; i >= 0; i--)
            {
                subFieldNumPerRef += subFieldNumValue1;
                subFieldNumValue1 /= 2;
                if (subFieldNumValue1 < 1)
                {
                    subFieldNumValue1 = 1;//2013-07-27 文档定 高灰模式时的最后位()，按借最亮的亮度来修改，解决12bit最亮且低亮度的bug
                }
            }
            return subFieldNumPerRef;
        }

        private static int GetHGHRSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            int highGraySubFieldNum = 0;
            switch (grayScale)
            {
                case 13:
                case 14:
                case 15:
                case 16:
                    switch (grayMode)
                    {
                        case GrayModeType.GrayMode2:
                         highGraySubFieldNum = 144;
                          break;
                        case GrayModeType.GrayMode1:
                          highGraySubFieldNum = 80;
                          break;
                        case GrayModeType.GrayMode0:
                         highGraySubFieldNum = 48;
                         break;
                        default:
                         highGraySubFieldNum = 80;
                         break;
                     }
                    break;
                 case 10:
                 case 11:
                 case 12:
                    switch (grayMode)
                    {
                        case GrayModeType.GrayMode2:
                           highGraySubFieldNum = 80;
                           break;
                        case GrayModeType.GrayMode1:
                           highGraySubFieldNum = 48;
                           break;
                    }
                    break;
                case 8:
                case 9:
                   switch (grayMode)
                   {
                     case GrayModeType.GrayMode2:
                       highGraySubFieldNum = 48;
                       break;
                   }
                    break;
            }
            return highGraySubFieldNum;
        }

        private static int GetGrayFirstSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            int highGraySubFieldNum = 0;
            switch (grayScale)
            {
                case 13:
                case 14:
                case 15:
                case 16:
                    switch (grayMode)
                     {
                         case GrayModeType.GrayMode2:
                          highGraySubFieldNum = 192;
                           break;
                         case GrayModeType.GrayMode1:
                          highGraySubFieldNum = 128;
                           break;
                          case GrayModeType.GrayMode0:
                          highGraySubFieldNum = 96;
                        break;
                        default:
                         highGraySubFieldNum = 128;
                            break;
                     }
                break;
                case 10:
                case 11:
                case 12:
                    switch (grayMode)
                   {
                     case GrayModeType.GrayMode2:
                      highGraySubFieldNum = 128;
                       break;
                    case GrayModeType.GrayMode1:
                      highGraySubFieldNum = 96;
                       break;
                   }
                 break;
                case 8:
                case 9:
                    switch (grayMode)
                    {
                        case GrayModeType.GrayMode2:
                            highGraySubFieldNum = 96;
                            break;
                    }
                 break;
            }
            return highGraySubFieldNum;
        }

        /// <summary>
        /// 根据辅域数，求对应的灰度等级
        /// </summary>
        /// <param name="subFieldNumPerRef">辅场数</param>
        /// <returns>0:失败，1：成功</returns>
        public static bool GetGrayScaleAndMode(int subFieldNumPerRef, out byte grayBits, out GrayModeType grayMode)
        {
            // Tries bits 8 to 16, and for each bit the modes 0, 1 and 2 in order, returning the
            // first pair whose OEFileCreator sub field count equals the input. On no match it
            // returns false, leaving 8 and GrayMode0 in the outputs.
            grayBits = 8;
            grayMode = GrayModeType.GrayMode0;
            int cnt;
            for (byte bit = 8; bit <= 16; bit++)
            {
                for (byte mode = 0; mode < 3; mode++)
                {
                    cnt = OEFileCreator.GetSubFieldNumPerRef(bit, (GrayModeType)mode);
                    if (cnt == subFieldNumPerRef)
                    {
                        grayBits = bit;
                        grayMode = (GrayModeType)mode;
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 私有方法

        private void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, GrayModeType grayMode,
            float vsFreq, GrayRealizeType grayRealize, LowGrayQueryMode queryMode, int blankUnitNumPerScan, int partNumPerRef)
        {
            // Order matters here: _chipType and _shiftNumPerSubField must already be set by the
            // caller, the units count must be capped before efficiency and min OE read it, and the
            // sub field count is taken from the reduced gray bits.
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;
            // Outside Video25Gray, QueryMode1 drops 2 gray bits and QueryMode2 drops 3, so 16
            // becomes 14 or 13; every later lookup uses the reduced value.
            if (grayRealize != GrayRealizeType.Video25Gray)
            {
                if (queryMode == LowGrayQueryMode.QueryMode1)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.QueryMode2)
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
            _fieldPeriod = 1000f / vsFreq;
            _scanCount = scanCount;
            _blankUnitNumPerScan = blankUnitNumPerScan;
            _partNumPerRef = partNumPerRef;
            // CommonBase and SM16017S use the formula that depends on the current transfer counts;
            // all other chips use GetTotalUnitNumPerSubField.
            if (_chipType == ChipType.Chip_CommonBase || _chipType == ChipType.Chip_SM16017S)
            {
                _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubFieldNew();
            }
            else
            {
                _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubField();
            }
            _totalUnitNumOfPerSubField = Math.Min(_totalUnitNumOfPerSubField, MAX_TOTALUNITNUM_COUNT);
            _brightEfficiency = GetBrightEfficiency();
            // GetMinOE reads _totalUnitNumOfPerSubField after it has been capped above.
            _minOE = GetMinOE() * 8;
            // This value backs SubFieldNumPerRef and is the same count the units formula used.
            _subFieldNumPerRef = GetSubFieldNumPerRef(grayScale: _grayBits, grayMode: _grayMode, realizeMode: _grayRealize, queryMode: _queryMode, discItemList: OEDiscriptionItemList);
            // The minus one is applied only after the efficiency and min OE have been
            // worked out.
            _totalUnitNumOfPerSubField = _totalUnitNumOfPerSubField - 1;
        }

        //load -> subfld -> abort -> FPD 均需根据屏卡实际接入的灯板适配芯片进行计算和修改
        public virtual bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // The method always returns true. Regular layouts take the shift count from
            // CommonCaculator and the module geometry, multiplied by SerialColorNum for matrix
            // scan and halved for symmetrical output; irregular layouts use ShiftUnitNum as given.
            LEDModuleProperty ledModuleProperty = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols,
                       ledModuleProperty.ModulePixelRows, ledModuleProperty.TotalPointInTable, ledModuleProperty.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.MatrixScan)
                {
                    if ((scanBdProp.StandardLedModuleProp.ChannelEnableData[1] & 0xF0) == 0x50) //处理当SerialColorNum = 3的时候，RGB交错错位， 设置SerialColorNum为1,导致FrameHead不对
                    {
                        // The empty statement leaves the shift count as computed, without the
                        // serial color multiply.
                        ;
                    }
                    else
                    {
                        int serialColorNum = ledModuleProperty.SerialColorNum;
                        _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                    }
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    // Integer halving, so an odd count rounds down.
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }
            // Both branches turn the transfer count on; only the wait time subtracted from the
            // field differs.
            if (scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                _fieldWaitTime = 0.02f;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                _fieldWaitTime = 0.1f;
            }
            // Must be set before the private overload, which picks the units formula by chip type.
            _chipType = scanBdProp.StandardLedModuleProp.DriverChipType;
            UpdateParameters(dclkUnitCycle: scanBdProp.DclkUnitCycle,
                             refreshNum: scanBdProp.RefNumPerVs, 
                             scanCount: (int)(scanBdProp.StandardLedModuleProp.ScanType),
                             grayBits: scanBdProp.GrayDepth, 
                             grayMode: scanBdProp.GrayMode, 
                             vsFreq: vsFreq, 
                             grayRealize: scanBdProp.GrayRealize, 
                             queryMode: scanBdProp.LowGrayQuery, 
                             blankUnitNumPerScan: scanBdProp.BlankUnitNumPerScan, 
                             partNumPerRef: scanBdProp.SubFields);
            // These are the counts the units formula just computed, each at least 3.
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// Builds one item per gray bit, with BitCount running from 15 down to 16 - _grayBits.
        /// Items carry the halving count with weight 0 until that count reaches 0, then Number 1
        /// with a weight that grows by one per bit. Example: a count of 2 with 4 bits gives Numbers
        /// 2, 1, 1, 1 and weights 0, 0, 1, 2.
        /// </summary>
        protected void GetOETableItemList()
        {
            // The byte cast keeps only the low 8 bits of the count.
            byte highGraySubFieldNum = (byte)OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
            _itemList.Clear();
            byte weight = 0;
            byte subFieldNumValue1 = highGraySubFieldNum;
            for (int i = 15; i >= 16 - _grayBits; i--)
            {
                OETableItem itemRecord = new OETableItem();
                itemRecord.BitCount = (byte)i;
                if (subFieldNumValue1 >= 1)
                {
                    itemRecord.Number = subFieldNumValue1;
                    itemRecord.Weight = 0;
                }
                else
                {
                    itemRecord.Number = 1;
                    itemRecord.Weight = weight;
                }
                subFieldNumValue1 = Convert.ToByte(subFieldNumValue1 / 2);
                if (subFieldNumValue1 == 0)
                {
                    weight++;
                }
                _itemList.Add(itemRecord);
            }
        }

        /// <summary>
        /// Treats each field as FPD clocks and reserves T_m = 4 transitions, the blind and sync
        /// clocks, and whole data units; the units that fit are the result, and the leftover clocks
        /// are shared out as transitions. Example with 64 sub fields, 16 scans, 1 refresh, 16
        /// parts, unit cycle 4, no blank units and FPD 2070833: T_cla is 1300, T_u 72 and T_unit
        /// 4100. The units are (2070833 - 5200 - 72) / 4100, giving 503, and the transfer count is
        /// 8461 / 1300 - 1, giving 5.
        /// </summary>
        private int GetTotalUnitNumPerSubField()
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(grayScale: _grayBits, grayMode: _grayMode,
               realizeMode: _grayRealize, queryMode: _queryMode, discItemList: OEDiscriptionItemList);
            float FPD, T_m, T_cla, T_u, T_unit;
            float T_load = 3f;
            FPD = REFERENCE_CLOCK * (_fieldPeriod - _fieldWaitTime) * 1000f;
            if (_chipType == ChipType.Chip_MBI5037)
            {
                // MBI5037 subtracts 1.1 instead of the field wait time.
                FPD = (float)(REFERENCE_CLOCK * (_fieldPeriod - 1.1) * 1000);
            }
            T_m = T_load + 1;
            //每次转场占用的时钟数
            T_cla = 3 + subFieldNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _refreshNum + _refreshNum;
            //盲区和同步占用的时钟数
            if (_chipType == ChipType.Chip_SUM2017)
            {
                // SUM2017 adds the shift count and a further 28 units to the blind time.
                T_u = _unitCycle * (_shiftNumPerSubField + 8 + 20 + _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _refreshNum + _refreshNum + 1);
            }
            else
            {
                T_u = _unitCycle * (_blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _refreshNum + _refreshNum + 1);
            }
            //每个数据单位占用的时钟数
            T_unit = _unitCycle * (1 + subFieldNumPerRef * _scanCount * _refreshNum);
            float T_left = (FPD - T_m * T_cla - T_u) / T_unit;
            int mTotalUnitNumPerSubFrame = (int)T_left;
            _m1TranCntNum = (int)((FPD - mTotalUnitNumPerSubFrame * T_unit - T_u) / T_cla - 1);
            // The floor keeps at least 3 even when the leftover clocks cover fewer transitions.
            if (_m1TranCntNum < 3)
            {
                _m1TranCntNum = 3;
            }
            _m2TranCntNum = _m1TranCntNum;
            return mTotalUnitNumPerSubFrame;
        }

        //load -> subfld -> abort -> FPD 均需根据屏卡实际接入的灯板适配芯片进行计算和修改
        private int GetTotalUnitNumPerSubFieldNew()
        {
            // Computes units from the transfer counts held on entry, then re-derives _m1TranCntNum
            // from the clocks those units leave, minus 2 as a margin, floored at 3. Because of
            // that feedback, two calls with identical input can return different counts if the
            // transfer count changed in between.
            int subFieldNumPerRef = GetSubFieldNumPerRef(grayScale: _grayBits, grayMode: _grayMode,
               realizeMode: _grayRealize, queryMode: _queryMode, discItemList: OEDiscriptionItemList);
            float T_load = 3f;///FPGA文档中定义 FPGA 研究确认的数值
            float FPD, T_m, T_u, T_55, K0;
            FPD = REFERENCE_CLOCK * (_fieldPeriod - _fieldWaitTime) * 1000;///根据PG自动化研究成果（Gclk 的空行时间为 ABORT + 2.5us）
            T_m = T_load + 1;
            T_u = (_m1TranCntNum + 1) + 1 + _partNumPerRef * ((_unitCycle) + (_m1TranCntNum + 1) + 1);
            T_55 = _partNumPerRef * (_blankUnitNumPerScan*_unitCycle + (_m1TranCntNum + 1) + 1);
            K0 = (_unitCycle) + 2 * (_m2TranCntNum + 1) + 2;
            //减去 行同步/盲区，行体
            float FPD_now = (FPD - K0 - _refreshNum * T_u - _refreshNum * _scanCount * T_55 - _refreshNum * _scanCount * subFieldNumPerRef * (_m1TranCntNum + 2)) / (_refreshNum * _scanCount * subFieldNumPerRef + 1) / (_unitCycle); 
            int mTotalUnitNumPerSubFrame = (int)FPD_now;
            ///求M1TranCntNum最大值
            T_m = (_unitCycle) + (_refreshNum * _partNumPerRef * (_unitCycle));
            T_u = (_refreshNum * _scanCount * _partNumPerRef * _blankUnitNumPerScan * (_unitCycle) + mTotalUnitNumPerSubFrame * ((_refreshNum * _scanCount * subFieldNumPerRef + 1) * (_unitCycle)));
            T_55 = 2 + _refreshNum * (_partNumPerRef + 1) + _refreshNum * _scanCount * _partNumPerRef + _refreshNum * _scanCount * subFieldNumPerRef;
            _m1TranCntNum = (int)((FPD - T_m - T_u) / T_55 - 2);///求出每场最大值+-2消出误差
            if (_m1TranCntNum < 3)
                _m1TranCntNum = 3;
             _m2TranCntNum = _m1TranCntNum;
            return mTotalUnitNumPerSubFrame;
        }

        //load -> subfld -> abort -> FPD 均需根据屏卡实际接入的灯板适配芯片进行计算和修改
        private int GetTotalUnitNumPerSubFieldOld()
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(grayScale: _grayBits, grayMode: _grayMode,
               realizeMode: _grayRealize, queryMode: _queryMode, discItemList: OEDiscriptionItemList);
            //载入一个子场需要的数据单位数
            float T_load = REFERENCE_CLOCK * (_fieldPeriod - SUBDIFF) * 1000f / _unitCycle;

            //盲区占用的数据单位数
            float T_u = _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum;

            //纯数据占用的数据单位数
            float T_m = subFieldNumPerRef * _scanCount * _refreshNum + 2;

            //剩余能用来放数据占用的units数量
            float T_left = (T_load - T_u) / T_m;
            int mTotalUnitNumPerSubFrame = (int)T_left;
            return mTotalUnitNumPerSubFrame;
        }

        /// <summary>
        /// 亮度利用效率
        /// </summary>
        /// <returns></returns>
        protected float GetBrightEfficiency()
        {
            // Video25Gray reads the efficiency from the matching description item, and gets 0 when
            // none matches. Other modes take the usable share of the field times twice the bit-15
            // sub field count over the real count, reduce it by the blank unit share, and add 0.03
            // for VideoGray and Video50Gray.
            float brightEfficiency = 0;
            if (_grayRealize == GrayRealizeType.Video25Gray)
            {
                OEDiscriptionItem discriptionItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool isFind = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out discriptionItem);
                if (!isFind)
                {
                    return 0;
                }
                brightEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(discriptionItem);
            }
            else
            {
                int highGraySubFieldNum = OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
                int grayRealSubFieldNum = GetSubFieldNumPerRef(grayScale: _grayBits, grayMode: _grayMode, realizeMode: _grayRealize, queryMode: _queryMode, discItemList: OEDiscriptionItemList);
                //参数一要和lightTimePerSubField保持用法一致。
                float useTime = (_fieldPeriod - SUBDIFF) / _fieldPeriod * (highGraySubFieldNum * 2f / grayRealSubFieldNum);
                //注意写法，为保障整数运算占比比，均为整数运算统一成整数计算,_totalUnitNumOfPerSubField没有变化
                float unitNum = grayRealSubFieldNum / _partNumPerRef * TotalUnitNumPerSubField + _blankUnitNumPerScan;
                // Dividing by the float unitNum means this share is not truncated.
                float blankRate = 1 - _blankUnitNumPerScan / unitNum;
                brightEfficiency = useTime * blankRate;
                if (_grayRealize == GrayRealizeType.VideoGray || _grayRealize == GrayRealizeType.Video50Gray)
                {
                    brightEfficiency += 0.03f;
                }
            }
            return brightEfficiency;
        }

        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode,
            LowGrayQueryMode queryMode, List<OEDiscriptionItem> discItemList)
        {
            int subFieldNumPerRef = 0;
            // Non-Video25Gray counts come from OEFileCreator; Video25Gray counts come from
            // TotalSubFieldsNum of the matching item in discItemList.
            if (realizeMode != GrayRealizeType.Video25Gray)
            {
                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem discriptionItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                // A missing item leaves the count at 0.
                bool isFind = OEFileCreator.GetSpecifyDiscriptionItem(discItemList, findParams, out discriptionItem);
                if (isFind)
                {
                    subFieldNumPerRef = discriptionItem.TotalSubFieldsNum;
                }
            }
            return subFieldNumPerRef;
        }

        protected int GetMinOE()
        {
            // Scales the light time base (units - 2) * unit cycle by a ratio: the description
            // item's ratio for Video25Gray, otherwise 2 to the power of GetOERatio. Example: 1000
            // units, cycle 4 and ratio 0.125 give 3992 * 0.125 = 499, which UpdateParameters
            // multiplies by 8 to get 3992.
            float minRatio = 0;
            int minimumOE;
            if (_grayRealize == GrayRealizeType.Video25Gray)
            {
                OEDiscriptionItem discriptionItem;
                FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool isFind = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out discriptionItem);
                if (!isFind)
                {
                    // A missing item gives a min OE of 0.
                    return 0;
                }
                minRatio = OEFileCreator.GetMinOERadioFromDiscriptionItem(discriptionItem);
            }
            else
            {
                minRatio = (float)Math.Pow(2, GetOERatio(_grayBits, _grayMode));
            }
            minimumOE = (_totalUnitNumOfPerSubField - 2) * _unitCycle;
            return (int)(minimumOE * minRatio);
        }

        protected virtual int GetLightTimePerSubField()
        {
            // Reads the count after the final minus one; for example, a stored 503 with unit cycle
            // 4 gives 501 * 4 = 2004.
            return (_totalUnitNumOfPerSubField - 2) * _unitCycle;
        }


        public int TotalLightCdfResault 
        {
          get
          {
            // Fixed at 0 in this class.
            return 0;
          }
 
        }

        #endregion
    }
}
