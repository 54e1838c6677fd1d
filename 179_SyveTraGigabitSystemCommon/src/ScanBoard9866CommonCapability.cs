/*
 * Computes the timing figures a scan board reports through IScanBoardCapability: units per
 * sub-field, sub-fields per refresh, blank units, minimum OE and brightness efficiency. The public
 * UpdateParameters derives the shift count and the field wait time from the board properties, runs
 * the private overload, then writes the transfer counts back. The private overload fills the
 * protected fields in a fixed order. It computes the unit count first and clamps it, then
 * brightness, minimum OE, sub-field count and GCLK total, and last a blank count solved from the
 * clamped unit count. Sub-field counts for the intense realization come from the static
 * OEDiscriptionItemList; other realizations go through OEFileCreator.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.Common
{
    public class ScanBoard9866CommonCapability : IScanBoardCapability
    {
        #region 成员变量

        /// <summary>
        /// This is the number of clock cycles per unit. It divides the tick budget and multiplies
        /// unit counts back into ticks. A value of 0 makes the integer division in
        /// GetTotalGclkUnitNumPerScan throw.
        /// </summary>
        protected int _unitCycle;
        protected int _refreshNum;
        protected int _grayBits;
        protected GrayModeType _grayMode;
        protected GrayRealizeType _grayRealize;
        /// <summary>
        /// This is the frame period in milliseconds, 1000 / vsFreq.
        /// </summary>
        protected float _fieldPeriod;
        protected int _scanCount;
        protected int _blankUnitNumPerScan;
        protected int _partNumPerRef;

        protected LowGrayQueryMode _queryMode;

        protected int _subFieldNumPerRef;
        /// <summary>
        /// This is the unit count per sub-field after clamping to MAX_TOTALUNITNUM_COUNT. The
        /// minimum OE, GCLK, blank and light-time helpers all read it, so it must be set before any
        /// of them runs.
        /// </summary>
        protected int _totalUnitNumOfPerSubField;
        protected int _totalGclkUnitNumPerScan;
        /// <summary>
        /// This stores GetMinOE's result multiplied by 8.
        /// </summary>
        protected int _minOE;
        protected float _brightEfficiency;

        protected int _lightTimeNum2 = 0;
        protected int _lowGrayCompensation = 0;
        protected int _shiftNumPerSubField = 0;     //每列LED一个子场需要的移位个数
        /// <summary>
        /// GetOETableItemList rebuilds this list, clearing it first, with one item per gray bit.
        /// </summary>
        protected List<OETableItem> _itemList = new List<OETableItem>();
        /// <summary>
        /// Both transfer counts start at 3, and the unit-count helpers never store a value below 3.
        /// </summary>
        protected int _m1TranCntNum = 3;
        protected int _m2TranCntNum = 3;
        protected int _lightTimePerSubField = 0;
        /// <summary>
        /// These are the milliseconds taken off the field period before the budget is computed.
        /// UpdateParameters sets 0.02 when blank-line clearing is on and 0.10 when it is off.
        /// </summary>
        protected float _fieldWaitTime = 0.1f;

        /// <summary>
        /// GetTotalUnitNumPerSubField reads this to add the chip-specific blank cost for
        /// Chip_SUM2017.
        /// </summary>
        protected ChipType _chipType;

        #endregion

        #region 构造函数

        public ScanBoard9866CommonCapability()
        {
        }

        private void UpdateParameters(int dclkUnitCycle, int refreshNum, int scanCount, int grayBits, GrayModeType grayMode,
                                      float vsFreq, GrayRealizeType grayRealize, LowGrayQueryMode queryMode,
                                      int blankUnitNumPerScan, int partNumPerRef)
        {
            _queryMode = queryMode;
            _unitCycle = dclkUnitCycle;
            _refreshNum = refreshNum;

            if (!(grayRealize == GrayRealizeType.ENUM_INTENSE))
            {
                if (queryMode == LowGrayQueryMode.二十五分之一模式)
                {
                    _grayBits = grayBits - 2;
                }
                else if (queryMode == LowGrayQueryMode.五十分之一模式)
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

            _totalUnitNumOfPerSubField = GetTotalUnitNumPerSubFieldNew();
            _totalUnitNumOfPerSubField = Math.Min(_totalUnitNumOfPerSubField, MAX_TOTALUNITNUM_COUNT);

            _brightEfficiency = GetBrightEfficiency();
            _minOE = GetMinOE() * 8;
            _subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            _totalGclkUnitNumPerScan = GetTotalGclkUnitNumPerScan();
            _blankUnitNumPerScan = GetBlankUnitNumPerScan();
        }

        #endregion 构造函数

        #region 属性

        public int SubFieldNumPerRef
        {
            get { return _subFieldNumPerRef; }
        }

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumOfPerSubField; }
        }

        public virtual int MaxLoadedPixels
        {
            // Reserves 18 units of the sub-field. The property is virtual, so a derived board can
            // choose another margin.
            get { return TotalUnitNumPerSubField - 18; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get { return true; }
        }

        public int MinimumOE
        {
            get { return _minOE; }
        }

        public int LightTimePerSubField
        {
            // Unlike the other properties, this is recalculated on every read through the virtual
            // helper.
            get { return GetLightTimePerSubField(); }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimeNum2
        {
            get { return _lightTimeNum2; }
        }

        #endregion 属性

        #region OE计算

        /// <summary>
        /// This is public and static, so every instance and any caller share one value.
        /// GetTotalUnitNumPerSubFieldOld and the non-intense brightness formula use it.
        /// </summary>
        public static float SUBDIFF = 0.1f;
        /// <summary>
        /// This is the tick rate per microsecond in the budget formulas: 125 × field period in µs
        /// gives the frame in 8 ns ticks. At 60 Hz with a 0.1 ms wait that is about 2070833 ticks.
        /// </summary>
        public static int REFERENCE_CLOCK = 125;
        protected static readonly int MAX_TOTALUNITNUM_COUNT = 4095;     //TotalUnitNum的最大值

        /// <summary>
        /// This static list must be filled before the intense realization is used.
        /// GetSubFieldNumPerRef yields 0 sub-fields when no matching item is found.
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList = new List<OEDiscriptionItem>();

        #endregion ///<OE计算

        #region OE计算

        /// <summary>
        /// OE分配描述项
        /// </summary>
        public class OETableItem
        {
            public byte Number;
            public byte BitCount = 1;
            public byte Weight = 15;
        }

        /// <summary>
        /// 子场分布
        /// </summary>
        public class SubFieldDistribute
        {
            public List<OETableItem> OEItemList = new List<OETableItem>();
            public float TotalWeight = 0;             //总权值
        }

        /// <summary>
        /// 取得亮度OE调整比例
        /// </summary>
        /// <param name="grayScale"></param>
        /// <param name="grayMode"></param>
        /// <returns></returns>
        protected static int GetOERatio(int grayScale, GrayModeType grayMode)
        {
            // Gives the power of two by which the minimum OE shrinks for bits below the last split
            // one. While the halving counter is at least 1 the ratio resets to 0; after that each
            // remaining bit lowers it by one. For 14 bits with a bit-15 count of 8, the counter
            // runs 8, 4, 2, 1, and the ten bits after it give −10.
            int bit15SubFieldCount = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int oeRatio = 0;
            int cntSubField = bit15SubFieldCount;
            for (int i = grayScale - 1; i >= 0; i--)
            {
                if (cntSubField >= 1)
                {
                    oeRatio = 0;
                }
                else
                {
                    oeRatio--;
                }
                cntSubField = cntSubField / 2;
            } 
            return oeRatio;
        }

        /// <summary>
        /// 获取传统模式的几级灰度的子场数
        /// </summary>
        /// <param name="grayScale">灰度级</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns></returns>
        private static int GetTraditionalSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            // Adds up the halving counter over every bit, never letting it drop below 1. For 14
            // bits with a bit-15 count of 8 that is 8 + 4 + 2 + 1 plus ten ones, which gives 25.
            int bit15SubFieldCount = OEFileCreator.GetSubFieldNumForBit15(grayScale, grayMode);
            int subFieldNumPerRef = 0;
            int cntSubField = bit15SubFieldCount;
            for (int i = grayScale - 1; i >= 0; i--)
            {
                subFieldNumPerRef += cntSubField;
                cntSubField = cntSubField / 2;
                if (cntSubField < 1)
                {
                    cntSubField = 1;
                }
            }
            return subFieldNumPerRef;
        }

        /// <summary>
        /// 获取高刷新模式的几级灰度的子场数
        /// </summary>
        /// <param name="grayScale">灰度级</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns></returns>
        private static int GetHGHRSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            // This is a fixed table. Any pairing of depth and mode that is not listed, such as
            // depths below 8 or above 16, or 8 bits in traditional mode, returns 0.
            int subFieldNumPerRef = 0;
            switch (grayScale)
            {
                case 13:
                case 14:
                case 15:
                case 16:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式:
                            subFieldNumPerRef = 144;
                            break;
                        case GrayModeType.传统模式:
                            subFieldNumPerRef = 80;
                            break;
                        case GrayModeType.低灰优先模式:
                            subFieldNumPerRef = 48;
                            break;
                        default:
                            subFieldNumPerRef = 80;
                            break;
                    }
                    break;
                case 10:
                case 11:
                case 12:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式:
                            subFieldNumPerRef = 80;
                            break;
                        case GrayModeType.传统模式:
                            subFieldNumPerRef = 48;
                            break;
                    }
                    break;
                case 8:
                case 9:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式: subFieldNumPerRef = 48;
                            break;
                    }
                    break;
            }
            return subFieldNumPerRef;
        }

        /// <summary>
        /// 获取灰度优先模式的几级灰度的子场数
        /// </summary>
        /// <param name="grayScale">灰度级</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns></returns>
        private static int GetGrayFirstSubFieldNumPerRef(int grayScale, GrayModeType grayMode)
        {
            // This has the same shape as the high-refresh table but with larger counts. Pairings
            // that are not listed also return 0 here.
            int subFieldNumPerRef = 0;
            switch (grayScale)
            {
                case 13:
                case 14:
                case 15:
                case 16:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式:
                            subFieldNumPerRef = 192;
                            break;
                        case GrayModeType.传统模式:
                            subFieldNumPerRef = 128;
                            break;
                        case GrayModeType.低灰优先模式:
                            subFieldNumPerRef = 96;
                            break;
                        default:
                            subFieldNumPerRef = 128;
                            break;
                    }
                    break;
                case 10:
                case 11:
                case 12:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式:
                            subFieldNumPerRef = 128;
                            break;
                        case GrayModeType.传统模式:
                            subFieldNumPerRef = 96;
                            break;
                    }
                    break;
                case 8:
                case 9:
                    switch (grayMode)
                    {
                        case GrayModeType.高刷新模式: subFieldNumPerRef = 96;
                            break;
                    }
                    break;
            }
            return subFieldNumPerRef;
        }

        /// <summary>
        /// 获取灰度及灰度模式（根据每帧子场数）
        /// </summary>
        /// <param name="subFieldNumPerRef">每帧子场数</param>
        /// <param name="grayBits">对应的灰度</param>
        /// <param name="grayMode">灰度模式</param>
        /// <returns>假返回默认值</returns>
        public static bool GetGrayScaleAndMode(int subFieldNumPerRef, out byte grayBits, out GrayModeType grayMode)
        {
            grayBits = 8;
            grayMode = GrayModeType.传统模式;
            int tmpValue;
            // Searches depths 8 to 16 and enum values 0 to 2 in that order, so when two pairings
            // give the same count, the lower depth, and then the lower mode value, wins. If
            // nothing matches, the outputs keep 8 bits and traditional mode and the method returns
            // false.
            for(byte grayBit = 8; grayBit <= 16; grayBit++)
            {
                for(byte grmode = 0; grmode < 3; grmode++)
                {
                    tmpValue = OEFileCreator.GetSubFieldNumPerRef(grayBit, (GrayModeType)grmode);
                    if(tmpValue == subFieldNumPerRef)
                    {
                        grayBits = grayBit;
                        grayMode = (GrayModeType)grmode;
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion ///<OE计算

        #region UpdateParameters - 更新数据控制板参数

        public virtual bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty moduleProperty = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(moduleProperty.ModulePixelCols
                    , moduleProperty.ModulePixelRows, moduleProperty.TotalPointInTable
                    , moduleProperty.DataDirectType, scanBdProp.Width, scanBdProp.Height);

                if (moduleProperty.ScreenDriveType == ScreenDriveType.ENUM_7883)
                {
                    int serialColorNum = moduleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }

                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }

            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            // Both branches turn on the transfer count; only the wait time taken from the frame
            // differs.
            if(scanBdProp.IsOpenClearBlankLine)
            {
                scanBdProp.IsEnableTranCntNum = true;
                _fieldWaitTime = 0.02f;
            }
            else
            {
                scanBdProp.IsEnableTranCntNum = true;
                _fieldWaitTime = 0.10f;
            }

            _chipType = scanBdProp.StandardLedModuleProp.DriverChipType;
            UpdateParameters(scanBdProp.DclkUnitCycle, scanBdProp.RefNumPerVs, (int)scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.GrayDepth, scanBdProp.GrayMode,
                 vsFreq, scanBdProp.GrayRealize, scanBdProp.LowGrayQuery, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields);
            // These are written after the private overload because GetTotalUnitNumPerSubFieldNew
            // sets them as it runs.
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;

            return true;
        }
        #endregion///<UpdateParameters

        #region 参数计算

        /// <summary>
        /// 获取相应参数的OE表项描述列表
        /// </summary>
        /// <returns></returns>
        protected void GetOETableItemList()
        {
            // Builds one item per gray bit, from BitCount 15 down to 16 − grayBits. For 14 bits
            // with a bit-15 count of 8, bits 15 to 12 get Numbers 8, 4, 2 and 1 with weight 0, and
            // bits 11 to 2 get Number 1 with weights 1 through 10.
            byte oeSumFieldCount = (byte)OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
            _itemList.Clear();
            byte power = 0;
            byte tmpSubFieldCount = oeSumFieldCount;
            for (int i = 15; i >= 16 - _grayBits; i--)
            {
                OETableItem item = new OETableItem();
                item.BitCount = (byte)i;
                if (tmpSubFieldCount >= 1)
                {
                    item.Number = tmpSubFieldCount;
                    item.Weight = 0;
                }
                else
                {
                    item.Number = 1;
                    item.Weight = power;
                }
                tmpSubFieldCount = Convert.ToByte(tmpSubFieldCount / 2); ;
                if (tmpSubFieldCount == 0)
                {
                    // The power only starts counting once the halving reaches 0, so the first bit
                    // that is not split gets weight 1.
                    power++;
                }
                _itemList.Add(item);
            }              
        }

        /// <summary>
        /// Solves for the units that fit after four transfer slots and the blank cost. The time
        /// left over becomes the M1 and M2 transfer counts, which never go below 3.
        /// </summary>
        private int GetTotalUnitNumPerSubField()
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            float reqTime, tranFactor, tranTime, blankTime, unitTime;
            float tranCntNum = 3f;
            reqTime = (float)(REFERENCE_CLOCK * (_fieldPeriod - _fieldWaitTime) * 1000);
            tranFactor = tranCntNum + 1;
            tranTime = 3 + subFieldNumPerRef * _scanCount * _refreshNum + _partNumPerRef * _scanCount * _refreshNum
                       + _partNumPerRef * _refreshNum + _refreshNum;
            if (_chipType == ChipType.Chip_SUM2017)
            {
                blankTime = _unitCycle * (_shiftNumPerSubField + 8 + 20 + _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum
                            + _partNumPerRef * _refreshNum + _refreshNum + 1);
            }
            else
            {
                blankTime = _unitCycle * (_blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum
                            + _partNumPerRef * _refreshNum + _refreshNum + 1);
            }
            unitTime = _unitCycle * (1 + subFieldNumPerRef * _scanCount * _refreshNum);
            float totalUnit = (reqTime - tranFactor * tranTime - blankTime) / unitTime;
            int totalUnitNum = (int)totalUnit;
            _m1TranCntNum = (int)((reqTime - totalUnitNum * unitTime - blankTime) / tranTime - 1);
            if (_m1TranCntNum < 3)
            {
                _m1TranCntNum = 3;
            }
            _m2TranCntNum = _m1TranCntNum;
            return totalUnitNum;
        }

        private int GetTotalUnitNumPerSubFieldNew()
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            float reqTime = (float)(REFERENCE_CLOCK * (_fieldPeriod - _fieldWaitTime) * 1000);
            float needTime1, needTime2, needTime3;
            float unitTime = (_refreshNum * _scanCount * subFieldNumPerRef + 1) * _unitCycle;
            needTime1 = (subFieldNumPerRef + _partNumPerRef) * _scanCount * _refreshNum * 4;
            needTime2 = _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum + _refreshNum + _partNumPerRef;
            // The budget in ticks, less four ticks per sub-field and part slot, is turned into
            // units. It is then divided by the cost of one unit across all sub-fields plus 2, and
            // truncated.
            float totalUnit = ((reqTime - needTime1) / _unitCycle - needTime2) / (subFieldNumPerRef * _scanCount * _refreshNum + 2);
            int totalUnitNum = (int)totalUnit;
            needTime1 = _unitCycle + _refreshNum * _partNumPerRef * _unitCycle;
            needTime2 = _refreshNum * _scanCount * _partNumPerRef * _blankUnitNumPerScan * _unitCycle + totalUnitNum * unitTime;
            needTime3 = 2 + _refreshNum * (_partNumPerRef + 1) + _refreshNum * _scanCount * _partNumPerRef
                        + _refreshNum * _scanCount * subFieldNumPerRef;
            // Whatever time remains after the unit and blank cost, divided by the cost of one
            // transfer pass minus 2, gives the transfer count. It is raised to 3 if smaller.
            _m1TranCntNum = (int)((reqTime - needTime1 - needTime2) / needTime3 - 2);
            if (_m1TranCntNum < 3)
            {
                _m1TranCntNum = 3;
            }
            _m2TranCntNum = _m1TranCntNum;
            return totalUnitNum;
        }

        /// <summary>
        /// 求模式下的总GCLK时间
        /// </summary>
        /// <returns></returns>
        private int GetTotalGclkUnitNumPerScan()
        {
            // This uses integer division: with a unit cycle of 8, 192 / 8 adds 24, so the result
            // is units + 22.
            return _totalUnitNumOfPerSubField + 192 / _unitCycle - 2;
        }

        /// <summary>
        /// Uses the same equation as GetTotalUnitNumPerSubFieldNew but solves it for the blank
        /// count, using the clamped unit count. When the clamp lowered that count, the freed time
        /// moves into blanks.
        /// </summary>
        private int GetBlankUnitNumPerScan()
        {
            float reqTime,needTime1,needTime2,needTime3;
            int subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            reqTime = (float)(REFERENCE_CLOCK * (_fieldPeriod - _fieldWaitTime) * 1000);
            needTime1 = (subFieldNumPerRef + _partNumPerRef) * _scanCount * _refreshNum *4;
            needTime2 = _totalUnitNumOfPerSubField * (subFieldNumPerRef * _scanCount * _refreshNum + 2) + _refreshNum + _partNumPerRef;
            needTime3 = _partNumPerRef * _scanCount * _refreshNum;
            return (int)(((reqTime - needTime1) / _unitCycle - needTime2) / needTime3);
        }

        private int GetTotalUnitNumPerSubFieldOld()
        {
            int subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
            float reqTime, needTime1, needTime2, totalUnit;
            // This simpler budget subtracts only the blank cost before dividing by the per-unit
            // cost.
            reqTime = (float)(REFERENCE_CLOCK * (_fieldPeriod - SUBDIFF) * 1000) / _unitCycle;

            needTime1 = _blankUnitNumPerScan * _partNumPerRef * _scanCount * _refreshNum;
            needTime2 = subFieldNumPerRef * _scanCount * _refreshNum + 2;

            totalUnit = (reqTime - needTime1) / needTime2;

            return (int)totalUnit;
        }

        /// <summary>
        /// 获取亮度效率
        /// <remarks>
        /// 公式：亮度效率 = (子场时间 /总的场时间)x（一帧周期 / 能分裂的最小OE时间）x（B0～B15分裂子场时间和 /  B0～B15子场总时间）
        ///     一帧周期 = （一行B15子场总时间) x (行数 / 扫描数)
        ///     能分裂的最小OE时间 = 能分裂的最小OE个数 x 时钟周期
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        protected float GetBrightEfficiency()
        {
            float briEfficiency = 0;
            // The intense realization takes its efficiency from the matching description item and
            // returns 0 when none is found.
            if (_grayRealize == GrayRealizeType.ENUM_INTENSE)
            {
                OEDiscriptionItem descriptionItem = null;
                FindOEDiscriptionItemParams paramsContainer = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool result = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, paramsContainer, out descriptionItem);
                if (!result)
                {
                    return 0;
                }
                briEfficiency = OEFileCreator.GetBrightEfficiencyFromDiscriptionItem(descriptionItem);
            }
            else
            { 
                float subFieldRatio, subFieldNumDiv, subFieldRatio16;
                int subFieldNumForBit15 = OEFileCreator.GetSubFieldNumForBit15(_grayBits, _grayMode);
                int subFieldNumPerRef = GetSubFieldNumPerRef(_grayBits, _grayMode, _grayRealize, _queryMode, OEDiscriptionItemList);
                // This is the fraction of the frame left after SUBDIFF, times the share of bit-15
                // sub-fields. For 16.667 ms, SUBDIFF 0.1, a bit-15 count of 8 and 80 sub-fields:
                // 0.994 × 16/80 ≈ 0.199.
                subFieldRatio = ((_fieldPeriod - SUBDIFF) / _fieldPeriod) * (((float)subFieldNumForBit15 * 2) / subFieldNumPerRef);
                // The integer division drops any remainder: 80 / 16 = 5, so 500 units and 2 blanks
                // give 2502.
                subFieldNumDiv = (subFieldNumPerRef / _partNumPerRef) * TotalUnitNumPerSubField + _blankUnitNumPerScan;
                // Taking out the blank share, 1 − 2/2502 ≈ 0.9992, gives an efficiency of about
                // 0.1987.
                subFieldRatio16 = 1 - (_blankUnitNumPerScan / subFieldNumDiv);
                briEfficiency = subFieldRatio * subFieldRatio16;
                //危险区效率补偿
                if (_grayRealize == GrayRealizeType.ENUM_BRIGHT || _grayRealize == GrayRealizeType.ENUM_BRIGHT2)
                {
                    // Both bright realizations add a flat 0.03.
                    briEfficiency += 0.03f;
                }
            }
            
            return briEfficiency;
        }

        #endregion ///<参数计算

        #region 根据灰度，实现方式，低灰查询模式，得到子场数

        /// <summary>
        /// 根据灰度，实现方式，低灰查询模式，得到子场数
        /// </summary>
        /// <param name="grayScale">灰度级别</param>
        /// <param name="grayMode">灰度模式</param>
        /// <param name="realizeMode">实现方式</param>
        /// <param name="queryMode">低灰查询模式</param>
        /// <returns></returns>
        public static int GetSubFieldNumPerRef(int grayScale, GrayModeType grayMode, GrayRealizeType realizeMode,
            LowGrayQueryMode queryMode, List<OEDiscriptionItem> discItemList)
        {
            // Non-intense realizations ask OEFileCreator directly. The intense realization reads
            // TotalSubFieldsNum from the item in the given list that matches the realization,
            // depth and mode.
            int subFieldNumPerRef = 0;

            if (!(realizeMode == GrayRealizeType.ENUM_INTENSE))
            {
                subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(grayScale, grayMode, realizeMode, queryMode);
            }
            else
            {
                OEDiscriptionItem descriptionItem = null;
                FindOEDiscriptionItemParams paramsContainer = new FindOEDiscriptionItemParams(realizeMode, (byte)grayScale, grayMode);
                bool found = OEFileCreator.GetSpecifyDiscriptionItem(discItemList, paramsContainer, out descriptionItem);
                // If no item matches, the sub-field count stays 0.
                if (found && descriptionItem != null)
                {
                    subFieldNumPerRef = descriptionItem.TotalSubFieldsNum;
                }

            }
            return subFieldNumPerRef;
        } 

        #endregion ///<根据灰度，实现方式，低灰查询模式，得到子场数

        #region 最小OE计算

        /// <summary>
        /// Gives the light time in clocks, (units − 2) × unit cycle, scaled by a split ratio. For a
        /// non-intense realization that ratio is 2 to the power from GetOERatio. With 500 units, a
        /// unit cycle of 8 and a power of −10: 3984 / 1024 truncates to 3. It returns 0 when an
        /// intense item is missing.
        /// </summary>
        protected int GetMinOE()
        {
            float subFieldCount = 0;
            int result;
            if (_grayRealize == GrayRealizeType.ENUM_INTENSE)
            {
                OEDiscriptionItem descriptionItem = null;
                FindOEDiscriptionItemParams paramsContainer = new FindOEDiscriptionItemParams(_grayRealize, (byte)_grayBits, _grayMode);
                bool ret = OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, paramsContainer, out descriptionItem);
                if (!ret)
                {
                    return 0;
                }
                subFieldCount = OEFileCreator.GetMinOERadioFromDiscriptionItem(descriptionItem);
            }
            else
            {
                subFieldCount = (float)Math.Pow(2, GetOERatio(_grayBits, _grayMode));
            }
            result = (_totalUnitNumOfPerSubField - 2) * _unitCycle;
            return (int)(result * subFieldCount);
        }

        #endregion /// 最小OE计算

        #region 辅助函数
        /// <summary>
        /// This is the unscaled product that GetMinOE starts from. It is virtual, so
        /// LightTimePerSubField can follow a derived board's rule.
        /// </summary>
        protected virtual int GetLightTimePerSubField()
        {
            return (_totalUnitNumOfPerSubField - 2 ) * _unitCycle;
        }
        #endregion///<辅助函数


        #region  ScanboardGrayInfo2.cs
        /// <summary>
        /// This class always reports 0 here.
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        #endregion // ScanboardGrayInfo2.cs
    }
}
