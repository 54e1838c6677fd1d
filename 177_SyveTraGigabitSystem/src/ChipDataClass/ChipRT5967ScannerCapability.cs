/*
 * Works out the timing budget of one field for this chip's scan board: how many data units fit,
 * how many refreshes fit per field, how many GCLKs each scan gets, the lit share of the period and
 * the G03 count. The public UpdateParameters derives the shift-unit count from module and cabinet
 * geometry and chooses the field wait time. It then hands the board's cycle settings to a private
 * overload, which stores them and runs CaculateAllParameters. Results stay in fields read through
 * the properties, and the refresh, GCLK and G03 counts are also written back onto the board
 * property.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5967ScannerCapability : IScanBoardNewCapability
    {
        #region Private Field(s)
        protected int _totalUnitNumPerSubField = 0;            // 每场的总dclk数
        protected int _gclkNumPerRef = 0;                     //参考周期内总共Gclk个数
        protected int _refNumPerVs = 0;                       //刷新率
        protected int _totalGclkUintNumPerScan = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;               // 扫描行数目
        private float _fieldPeriod = 0;           // 场周期
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;    //每场移位个数
        private float _brightEfficiency = 0; // 点亮效率
        private int _blackingTime = 0;            // 遮消隐时间
        /// <summary>
        /// Subtracted from the field period in every budget below. UpdateParameters sets it to 0.03
        /// when blank-line clearing is on and to 0.1 otherwise, so clearing leaves more cycles for
        /// data and refreshes.
        /// </summary>
        private float _fieldWaitTime = 0.1f;     // 场发布间隔札消隐时间

        // 1-发一次G03, 2-发两次G03
        private int _m1TranCntNum = 3;          // G03的个数
        /// <summary>
        /// Both counts enter the overhead terms below as (count + 1), but only _m2TranCntNum is
        /// recomputed, at the end of CaculateAllParameters.
        /// </summary>
        private int _m2TranCntNum = 3;          // G03的个数
        public static float SUBDIFF = 0.15f;      //屏幕刷新的余量
        protected static readonly int BLACKTIME_STATIC = 5;
        private ScanBoardProperty _scanBdProperty = null;

        private ChipRT5967Caculator _chipCaculator = new ChipRT5967Caculator();

        #endregion

        #region Public Properites

        /// <summary>
        /// 每场最多可以写的pixel数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get { return _totalUnitNumPerSubField -3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        public bool IsHasMinimumOE
        {
            get
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每刷新所具有的Gclk数
        /// </summary>
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }
        /// <summary>
        /// 场频
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// Gclk数
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }
        #endregion

        #region Public Method(s)

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)//设置G03个数 亮线时间
        {
              // Reset on every call because the refresh and GCLK formulas read _m2TranCntNum and
              // CaculateAllParameters overwrites it. Without the reset, a second call would start
              // from the previous call's result.
              _m1TranCntNum = 3;
                  _m2TranCntNum = 3;
            // 帧的扫描行数 点亮时间 
            // 由数据个数决定 每场的数据个数 = 移位方向X扫描点个数 X扫描行数N
            
            LEDModuleProperty moduleProperty = scanBdProperty.StandardLedModuleProp;
            // Irregular boards take the shift-unit count straight from the property instead of
            // computing it from module and cabinet size.
            bool isVirtualMainBd = scanBdProperty.IsIrRegular;             // 虚拟主卡
            if (!isVirtualMainBd)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(moduleProperty.ModulePixelCols, moduleProperty.ModulePixelRows,
                    moduleProperty.TotalPointInTable, moduleProperty.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);//计算移位单元个数

                if (moduleProperty.ScreenDriveType == ScreenDriveType.HalfColor)//判断驱动芯片类型。是否为OED半色驱功芯片
                {
                    int serialcolorNum = moduleProperty.SerialColorNum;
                    // Half-color drive multiplies the count by SerialColorNum, so 128 units with 3
                    // serial colors become 384.
                    _shiftNumPerSubField = serialcolorNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, so 385 becomes 192.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }


            // Must be stored before the private overload runs, because CaculateAllParameters reads
            // the chip property from it and writes RefNumPerVs back to it.
            _scanBdProperty = scanBdProperty;
            if (_scanBdProperty.IsOpenClearBlankLine)//加上清除空行时间
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // RefNumPerVs is passed by ref, so the single-scan path sets the board's field to 1
            // and the multi-scan path writes the computed refresh count into that same field.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType, scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq,
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);
            // The ushort cast expects the GCLK count to lie in 0..65535.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;//返回其他需要计算的属性
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }
        #endregion
        #region Private Method(s)

        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, 
            ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // A frame rate of 60 gives about 16.67. The formulas below scale this by 125 × 1000 so
            // it can be compared with the cycle terms subtracted from it.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            // 用消隐时间换数据
            if (_scanCount == 1)//全局
            {
                // A single scan line uses the fixed blanking of 5 and exactly one refresh per
                // field; CaculateAllParameters repeats both choices.
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            
            // 计算场周期扫描
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);

        }
        /// <summary>
        /// The worked example below uses 60 Hz, wait 0.1, 16 scan lines, DCLK and GCLK cycles of 2,
        /// blanking 5, 128 shift units, 36 GCLKs per scan and G03 counts of 3. The field budget is
        /// 125 × (16.667 − 0.1 − 0.3) × 1000 ≈ 2,033,333. After the fixed overhead (38 + 128) × 2 +
        /// 16 = 348, each of the 16 scans gets about 127,062.
        /// </summary>
        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)//计算场周期扫描
        {

            // 每场总数据 =场扫描总数据 / 扫描行数
            float maxDataTotalPerSubField = (float)(125 * (_fieldPeriod - _fieldWaitTime - 0.3) * 1000);
            // 计算最大可载入的数据
            float tmpLine23 = _dclkUnitCycle + (9 + (20 + (_shiftNumPerSubField + 8))) * _dclkUnitCycle + 4 * (_m1TranCntNum + 1);//23扣

            float maxDataTotalInScan = maxDataTotalPerSubField - tmpLine23; 
            float maxDataTotalInAScan = maxDataTotalInScan / _scanCount;          // 每个 Scan最大可载入的数据
            // 计算一个  Scan 前的
            float tmpLine3 = _dclkUnitCycle+(_m1TranCntNum + 1);
            float firstScanTotal = maxDataTotalInAScan-tmpLine3 ;

            // (127,056 / 16 − 4) / 2 ≈ 3968 units per field, truncated toward zero. A single scan
            // line then loses another 160.
            _totalUnitNumPerSubField = (int)((firstScanTotal / 16f - (_m1TranCntNum + 1)) / _dclkUnitCycle);         // 每场（行）数据的总数据

            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            // The return value is ignored, so a null board or chip property still feeds the
            // fallback of 36 GCLKs into the formulas.
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
       
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            //计算场频
            if (_scanCount == 1)
            {
                _refNumPerVs = 1;
            }
            else
            {
                // The refresh count is the budget after fixed overhead divided by the cost of one
                // refresh: (2,070,833 − 18 − 10 − 2 − 12) / (6 + ((36 + 5) × 2 + 8) × 16) =
                // 2,070,791 / 1446 ≈ 1432.
                double tmp1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle -
                        _gclkUnitCycle - 3 * (_m2TranCntNum + 1);
                double tmp2 = _gclkUnitCycle + (_m2TranCntNum + 1);
                double tmp3 = ((gclkNumPerScan + _blackingTime) * _gclkUnitCycle + 2 * (_m2TranCntNum + 1)) * _scanCount;
                double scanNum = tmp1 / (tmp2 + tmp3);
                _refNumPerVs = (int)scanNum;
                // A budget too small for one refresh gives 0 instead of a negative count.
                _refNumPerVs = Math.Max(0, _refNumPerVs);
                _scanBdProperty.RefNumPerVs = _refNumPerVs;//功耗
                refNumPerVs = _refNumPerVs;
            }
     
            // 点亮
            if (_refNumPerVs == 0)
            {//按照ID没有算出场频的情况
                // With no refresh, the GCLK count, efficiency and _m2TranCntNum keep their earlier
                // values, and the division by _refNumPerVs below is never reached.
                return;
            }
            if (_scanCount == 1)
            {
                _totalGclkUintNumPerScan =gclkNumPerScan ;
            }
            else
            {
                //场总时间
                double tmp1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 -9 * _dclkUnitCycle - 
                    _blackingTime * _gclkUnitCycle - _gclkUnitCycle - 3 * (_m2TranCntNum + 1);
                // Solves the refresh formula back for GCLKs per scan, so the remainder lost when
                // the refresh count was truncated is spent here: ((2,070,791 / 1432 − 6) / 16 − 8)
                // / 2 − 5 ≈ 36.
                double tmp2 = _gclkUnitCycle + (_m2TranCntNum + 1);
                //求出GCLK数目
                _totalGclkUintNumPerScan = (int)(((tmp1 / _refNumPerVs - tmp2) /
                   _scanCount - 2 * (_m2TranCntNum + 1)) / _gclkUnitCycle - _blackingTime); 

            }
            // Bright GCLKs over the whole scan slot, scaled by the part of the period left after a
            // fixed 0.1: 16.567 / 16.667 × 36 / 41 ≈ 0.873.
            _brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * brightGclkNumPerScan /
                (_totalGclkUintNumPerScan + _blackingTime);

            if (_scanCount != 1)
            {
                double tmpSide1 = (125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 9 * _dclkUnitCycle - _blackingTime * _gclkUnitCycle - _gclkUnitCycle);//分子
                double tmpSide2 = ((_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle) * _scanCount * _refNumPerVs;
                double tmpSide3 = (_gclkUnitCycle) * _refNumPerVs;
                double tmpSide4 = 2 * _scanCount * _refNumPerVs + _refNumPerVs + 3;
                // The cycles left after all GCLK slots, shared over the G03 positions, give the
                // new count: (2,070,803 − 1,878,784 − 2,864) / 47,259 − 1 ≈ 3.0, truncated to 3,
                // with any lower result raised to 3. This value reaches the board as M2TranCntNum,
                // but this run's refresh and GCLK figures were computed with the earlier count.
                double Buffer_Two = (tmpSide1 - tmpSide2 - tmpSide3) / tmpSide4 - 1;
                _m2TranCntNum = (int)(Buffer_Two);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;//回归时间
                }
            }
        }
        #endregion
    }
}
