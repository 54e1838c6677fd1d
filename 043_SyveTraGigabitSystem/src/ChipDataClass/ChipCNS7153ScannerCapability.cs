/*
 * Computes the per-field timing of a CNS7153 scan board from its properties and a field frequency,
 * and exposes the results through the IScanBoardNewCapability getters. UpdateParameters is the
 * only method that fills the computed fields: it copies inputs into fields, then runs the private
 * steps in a fixed order, because each step reads fields that earlier steps set, and several steps
 * write results back into the passed ScanBoardProperty, which later steps read again. Before the
 * first update the getters return the field initializers, such as 1024 loaded pixels and a refresh
 * rate of 0. Four of the steps ask the calculator for the GCLK counts per scan, per off section
 * and per part.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 解码芯片CNS7153扫描能力类
    /// </summary>
    public class ChipCNS7153ScannerCapability : IScanBoardNewCapability
    {
        #region Private Property Member
        /// <summary>
        /// 传输周期数（单位：DclkUnitCycle）
        /// 左侧芯片N M1移位级数1-tranCntNum
        /// </summary>
        protected int _dclkUnitCycle = 0;

        /// <summary>
        /// Gclk单位周期
        /// </summary>
        protected int _gclkUnitCycle = 0;

        /// <summary>
        /// 总扫描数
        /// </summary>
        protected int _scanCount = 0;

        /// <summary>
        /// 场周期(单位ms)
        /// </summary>
        protected float _fieldPeriod = 0;

        /// <summary>
        /// 场频
        /// </summary>
        protected float _vsFreq = 60;

        /// <summary>
        /// 消隐时间(单位us)
        /// </summary>
        protected float _usBlackTime = 0;

        /// <summary>
        /// 每行灯放转入存储的BIT数
        /// </summary>
        protected int _shiftNumPerSubField = 0;

        /// <summary>
        /// 每扫描周期GCLK的最大数量
        /// </summary>
        protected int _maxUnitNumPerScan = 0;

        /// <summary>
        /// 每个扫描周期GCLK的最大数量
        /// </summary>
        protected int _maxGclkNumPerRef = 0;

        /// <summary>
        /// 亮度效率的最大值
        /// </summary>
        protected float _brightEfficiency = 0.99f;

        /// <summary>
        /// 最大的装载灯珠数
        /// </summary>
        protected int _maxLoadedPixels = 1024;

        /// <summary>
        /// M1 and M2 transfer counts start at 3; UpdateParameters resets both to 3 on each call,
        /// and only M2 can later change, in GetTotalGclkUintNumPerScan.
        /// </summary>
        protected int _m1TranCntNum = 3;

        protected int _m2TranCntNum = 3;

        /// <summary>
        /// 恒流点数
        /// </summary>
        private int _reduceHighGclkNumX = 0;

        /// <summary>
        /// OE低有效过冲时间 单位（秒）
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Blank GCLK units per scan, copied from BlankUnitNumPerScan; it is subtracted from the
        /// per-scan GCLK count and added to the denominator of the brightness efficiency.
        /// </summary>
        private int _blackingTime = 0;

       #endregion

        #region IScanBoardNewCapability 成员
        /// <summary>
        /// Pwm场模式下对应的灰度等级
        /// </summary>
        private byte _grayDepth;

        /// <summary>
        /// Created once in the constructor and used by each step of UpdateParameters that needs the
        /// GCLK layout or the gray scale.
        /// </summary>
        private ChipCNS7153Caculator _ChipCNS7153Caculator;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCNS7153ScannerCapability()
        {
            _ChipCNS7153Caculator = new ChipCNS7153Caculator();
        }

        /// <summary>
        /// Pwm场模式下对应的灰度等级
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                return _grayDepth;
            }
        }

        /// <summary>
        /// 模组可设行刷新数上限
        /// </summary>
        public float RefreshRate
        {
            get
            {
                // Computed on each read from the refresh count and the latest field frequency: 4
                // refreshes per field at 60 Hz give 240, and before the first update the result is
                // 0.
                return _refNumPerVs * _vsFreq;
            }
        }

        /// <summary>
        /// 一场周期内DCLK个数
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        /// <summary>
        /// 最大的装载灯珠数(仅单行场)
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return _maxLoadedPixels;
            }
        }

        /// <summary>
        /// 亮度效率的最大值
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否已装有配置的最小亮度效率
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return _isHasMinimumOE; }
        }

        /// <summary>
        /// 配置中的最小亮度效率
        /// </summary>
        public int MinimumOE
        {
            get { return _minimumOE; }
        }

        /// <summary>
        /// 每编码扫描周期GCLK的最大数量(不包括插入的黑场GCLK)
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        /// <summary>
        /// 灯放其中一个子场时间(单位:us)
        /// </summary>
        public int LightTimePerSubField
        {
            get { return _lightTimePerSubField; }
        }

        /// <summary>
        /// 灯放CDF总和结果，111就是7
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return _totalLightCdfResault; }
        }

        /// <summary>
        /// 每扫描参考周期GCLK个数
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; }}

        /// <summary>
        /// 每场包含行刷新数
        /// </summary>
        public int RefNumPerVs { get { return _refNumPerVs; }}

        public int LightTimeNum2
        {
            get { return 0; }
        }

        private ChipCNS7153Caculator ChipCNS7153Caculator
        {
            get { return _ChipCNS7153Caculator; }
        }

        /// <summary>
        /// Computed results kept for the getters; _gclkNumPerRef may be written by
        /// GetTotalGclkUintNumPerScan, but GetGrayDepth writes it last.
        /// </summary>
        private int _gclkNumPerRef = 0;
        private int _totalUnitNumPerSubField = 0;
        private int _refNumPerVs = 0;

        private bool _isHasMinimumOE = false;
        private int _minimumOE=0;
        private int _totalGclkUnitNumPerScan = 0;
        private int _lightTimePerSubField = 0;
        private int _totalLightCdfResault = 0;

        /// <summary>
        /// 静态插入黑场时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 与屏运行参数有关的配置运算
        /// </summary>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>true成功，false失败</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty newModuleProperty = scanBdProperty.StandardLedModuleProp;
            ChipCNS7153RGBVExtendProperty extendProperty = scanBdProperty.ChipPropey as ChipCNS7153RGBVExtendProperty;
            // Resetting both counts keeps an M2 value raised by a previous call out of this call's
            // refresh and field timing.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            //亮度校正的ClearBlanking（去除亮度波纹）
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            
            _shiftNumPerSubField = ChipCNS7153Caculator.GetShiftNumPerSubField(scanBdProperty);
            _reduceHighGclkNumX = scanBdProperty.ReduceHighContrast;//双向高比能耗,降低高比能耗 写到另外的寄存器
            // The DCLK cycle, GCLK cycle and scan count are divisors in the steps below, so they
            // must be nonzero.
            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _gclkUnitCycle = scanBdProperty.GCLKRate;
            _scanCount = (int)scanBdProperty.StandardLedModuleProp.ScanType;
            _blackingTime = scanBdProperty.BlankUnitNumPerScan;
            //场周期可以根据用户自己调整VS时滞
            //ms=1000us
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            // Order matters from here: the field period and transfer counts feed the DCLK total,
            // the refresh count feeds the GCLK count per scan, that count feeds brightness
            // efficiency, and the values written back to scanBdProperty feed the maximum gamma
            // value.
            _totalUnitNumPerSubField = GetTotalUnitNumPerSubField(scanBdProperty);
            // Keeps a margin of 3 below the DCLK total, so 500 units allow 497 pixels.
            _maxLoadedPixels = _totalUnitNumPerSubField - 3;
            //每个场包含行刷新数
            _refNumPerVs = GetRefNumPerVs(scanBdProperty, extendProperty);

            // Written back so that GetMaxGammaValue below, and other users of the property, see
            // the same refresh count.
            scanBdProperty.RefNumPerVs = _refNumPerVs;

            _totalGclkUnitNumPerScan = GetTotalGclkUintNumPerScan(scanBdProperty, extendProperty);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;

            //灰度等级由程序在此处计算、更新
            _grayDepth = GetGrayDepth(scanBdProperty);
            scanBdProperty.GrayDepth = _grayDepth;

            //灯放时间  _gclkNumPerRef用到了getgrydepth
            _brightEfficiency = GetBrightEfficiency(scanBdProperty, extendProperty);
            #region Gamma设计的最大色阶数
            
            // Reads the RefNumPerVs and GclkNumPerScan already stored on the property, so it must
            // run after GetRefNumPerVs.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            #endregion

            // Publishes the transfer counts; M2 may have been raised by
            // GetTotalGclkUintNumPerScan, while M1 stays 3.
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            return true;
        }

        /// <summary>
        /// Returns the usable GCLK count per scan and, as side effects, sets _gclkNumPerRef and may
        /// change _m2TranCntNum. A single-scan board takes the calculator's count directly; other
        /// boards with at least one refresh per field split the field time left after the wait and
        /// the fixed lead-in across refreshes and scans, then subtract the blank units. With zero
        /// refreshes the calculator's count is returned unchanged.
        /// </summary>
        private int GetTotalGclkUintNumPerScan(ScanBoardProperty scanBdProperty, ChipCNS7153RGBVExtendProperty extendProperty)
        {
            int gclkNumPerScan, offSectionNumPerScan, gclkNumPerPart;
            ChipCNS7153Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerScan, out offSectionNumPerScan, out gclkNumPerPart);
            int res = gclkNumPerScan;
            if (_scanCount == 1)
            {
                res = gclkNumPerScan;
                _gclkNumPerRef = Convert.ToInt32(125 / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else if (_refNumPerVs > 0)
            {
                float allDclkTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
                float beforeGclkTime = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
                // This branch runs only when _refNumPerVs is nonzero; zero would make this value infinite.
                float beforeTime = (allDclkTime - beforeGclkTime) / _refNumPerVs - _gclkUnitCycle - (_m2TranCntNum + 1) - 1;

                // The cast truncates toward zero: a per-scan quotient of 255.9 units gives 255
                // before the blank units are subtracted.
                res = (int)((beforeTime / _scanCount - 2 * (_m2TranCntNum + 1) - 2f) / _gclkUnitCycle - _blackingTime);

                _gclkNumPerRef = _refNumPerVs * offSectionNumPerScan;

                // Second pass: with res now fixed, the remaining time budget is divided by the
                // per-transfer cost to get the M2 transfer count that still fits.
                allDclkTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - 48 * _dclkUnitCycle - _gclkUnitCycle - 4 * _gclkUnitCycle;
                beforeGclkTime = _refNumPerVs * _gclkUnitCycle + (res + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;

                beforeTime = 4 + (_refNumPerVs) + 2 * (_refNumPerVs) * _scanCount;

                _m2TranCntNum = (int)((allDclkTime - beforeGclkTime) / beforeTime - 2f);

                // A computed count below 3, including a negative one when the budget is already
                // used up, is raised back to 3.
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }
            }
            return res;
        }

        /// <summary>
        /// 得到一场周期对应的灰度等级
        /// </summary>
        /// <returns></returns>
        private byte GetGrayDepth(ScanBoardProperty scanBdProperty)
        {
            int gclkNumPerScan, offSectionNumPerScan, gclkNumPerPart;
            ChipCNS7153Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerScan, out offSectionNumPerScan, out gclkNumPerPart);
            // Depends on _refNumPerVs, so it runs after GetRefNumPerVs; 4 refreshes with 64 off
            // sections per scan give 256 GCLKs per reference, which the calculator turns into the
            // gray depth.
            _gclkNumPerRef = _refNumPerVs * offSectionNumPerScan;
            return _ChipCNS7153Caculator.GetGrayScaleByGclkNumPerRef(scanBdProperty, _gclkNumPerRef);
        }

        #region 计算得到一场周期内DCLK的总个数
        /// <summary>
        /// Splits the field's DCLK budget, after the fixed lead-in, first among scans, then by 16,
        /// and expresses the rest in DCLK unit cycles; it reads _m1TranCntNum, so it must run after
        /// the reset at the start of UpdateParameters.
        /// </summary>
        private int GetTotalUnitNumPerSubField(ScanBoardProperty scanBdProperty)
        {
            //一扫场包含的DCLK总个数
            float field = Convert.ToSingle(125d * (_fieldPeriod - 0.1) * 1000d);
            //lightEnableTime就是发送灰度数据，就是放光
            float before = (5 * (scanBdProperty.ShiftUnitNum + 8 + 20) + 20 + 20 + 9) * scanBdProperty.DclkUnitCycle + scanBdProperty.DclkUnitCycle + 14 * (_m1TranCntNum + 1) + 14;
            float after = (scanBdProperty.DclkUnitCycle + (_m1TranCntNum + 1) + 1);
            // Convert.ToInt32 rounds to the nearest integer, ties to even, unlike the truncating
            // casts elsewhere, and throws OverflowException on a non-finite value.
            int res = Convert.ToInt32((((field - before) / _scanCount - after) / 16f - (_m1TranCntNum + 1) - 1f) / _dclkUnitCycle);
            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE2)
            {
                // Two-scan boards get 160 fewer units, which also lowers MaxLoadedPixels by 160.
                res -= 160;
            }

            return res;
        }
        #endregion

        private int GetRefNumPerVs(ScanBoardProperty scanBdProperty, ChipCNS7153RGBVExtendProperty extendProperty)
        {
            int gclkNumPerScan, offSectionNumPerScan, gclkNumPerPart;
            ChipCNS7153Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerScan, out offSectionNumPerScan, out gclkNumPerPart);
            // Stored before the scan-type check, so the property receives the per-scan GCLK count
            // on every path; two-scan boards then always use one refresh per field.
            scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;
            if (scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE2)//二扫
            {
                return 1;
            }

            float allDclkTime = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f;
            float beforeGclkTime = 48 * _dclkUnitCycle + _gclkUnitCycle + 4 * (_m2TranCntNum + 1) + 4 + 4 * _gclkUnitCycle;
            float beforeTime = (gclkNumPerScan + scanBdProperty.BlankUnitNumPerScan) * _scanCount * _gclkUnitCycle + 2 * (_m2TranCntNum + 1 + 1) * _scanCount + (_m2TranCntNum + 1) + 1 + _gclkUnitCycle;
            float res = (allDclkTime - beforeGclkTime) / beforeTime;

            // The quotient is truncated, and a negative result (a lead-in longer than the field)
            // becomes 0, which makes a multi-scan board skip the budget branch of
            // GetTotalGclkUintNumPerScan.
            return System.Math.Max(0, (int)res);
        }

        /// <summary>
        /// 灯放时间占整个场周期时间的比例和GCLK灯放个数占总GCLK折射的比例的乘积
        /// </summary>
        /// <returns>亮度效率</returns>
        private float GetBrightEfficiency(ScanBoardProperty scanBdProperty, ChipCNS7153RGBVExtendProperty extendProperty)
        {
            int gclkNumPerScan, offSectionNumPerScan, gclkNumPerPart;
            ChipCNS7153Caculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out gclkNumPerScan, out offSectionNumPerScan, out gclkNumPerPart);
            //场周期扣除场等待时间后，剩余的时间占用整个场周期的比例
            float ratioA = (float)((_fieldPeriod - _fieldWaitTime) / (_fieldPeriod));
            //灯放个数占总GCLK个数的比例
            float ratioB = gclkNumPerPart / (float)(_totalGclkUnitNumPerScan + _blackingTime);
             
            // At 60 Hz with the 0.1 ms wait, ratioA = 16.567 / 16.667 ≈ 0.994; with 240 GCLKs per
            // part against 256 + 16 units, ratioB ≈ 0.882, which gives about 0.877. This step
            // reads _totalGclkUnitNumPerScan, so it must run after GetTotalGclkUintNumPerScan.
            return ratioA * ratioB;
        }

        /// <summary>
        /// 得到Gamma设计的最大色阶数
        /// </summary>
        /// <returns>GammaY</returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBdProperty)
        {
            if (scanBdProperty != null)
            {
                  // 4 refreshes with 266 GCLKs per scan give 4 × 256 = 1024; the 65535 result is
                  // returned only for a null property.
                  return (scanBdProperty.RefNumPerVs * (scanBdProperty.GclkNumPerScan - 10));
            }
            return 65535;
        }
        #endregion
    }
}
