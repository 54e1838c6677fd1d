/*
 * Works out scan and refresh capacity for a DP3265 panel from a ScanBoardProperty and a field
 * frequency, and writes the results back into that property and into its chip property. The public
 * UpdateParameters stores its inputs first, then works out shift clocks per subfield, then derives
 * clock cycles, scan count, field period, blanking and wait time. CaculateAllParameters then picks
 * the DP3269 or the DP3265 formula from the first chip-group member name. All steps share state
 * through the internal fields, so this order matters: each formula reads values that earlier steps
 * set, including the transition counts it then recomputes.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

    /// <summary>
    /// 芯片DP3265的面板和扫描能力管理
    /// </summary>
    public class ChipDP3265ScannerCapability : IScanBoardNewCapability,IChipGroupMember
    {
        #region ==== 成员变量 =========
        /// <summary>
        /// 用于调整DVI显示时序的参数
        /// </summary>
        public static float SUBDIFF { get; set; } = 0.15f;

        /// <summary>
        /// 静态显示的消隐时间
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// 消隐时间（DCLK）
        /// </summary>
        internal int _blackingTime = 0;

        /// <summary>
        /// DCLK时钟周期
        /// </summary>
        internal byte _dclkUnitCycle = 0;

        /// <summary>
        /// GCLK时钟周期
        /// </summary>
        internal byte _gclkUnitCycle = 0;

        /// <summary>
        /// 场周期（毫秒ms）
        /// </summary>
        internal float _fieldPeriod = 0;

        /// <summary>
        /// 位移时钟个数（DCLK）
        /// </summary>
        internal int _shiftNumPerSubField = 0;

        /// <summary>
        /// 扫描类型（1/2/4/8/16/32）
        /// </summary>
        internal int _scanCount = 0;

        /// <summary>
        /// 场等待时间（ms）
        /// </summary>
        internal float _fieldWaitTime = 0.1f;

        /// <summary>
        /// 亮度效率
        /// </summary>
        internal float _brightEfficiency = 0;


        /// <summary>
        /// 消影时刻数占用时钟(GCLK)个数
        /// </summary>
        internal int _m1TranCntNum = 3;
        /// <summary>
        /// 过渡计数相关功能占用GCLK
        /// </summary>
        internal int _m2TranCntNum = 3;

        /// <summary>
        /// 所属芯片能力计算类
        /// </summary>
        internal ChipDP3265Caculator _chipCaculator = new ChipDP3265Caculator();

        /// <summary>
        /// 场频
        /// </summary>
        internal float _vsFreq = 60;

        /// <summary>
        /// This stays null until UpdateParameters runs, and ChipType and ChipMemberIndex
        /// dereference it, so those two throw NullReferenceException before the first update.
        /// </summary>
        internal ScanBoardProperty _scanBdProperty = null;
        #endregion

        #region IScanCapabilityManager成员
        /// <summary>
        /// 单个SubField内点数
        /// </summary>
        internal int _totalUnitNumPerSubField = 0;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 最大可装载灰度像素
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units are held back from the subfield total. For example, 2020 units gives
            // 2017 loadable pixels, and a total below 3 gives a negative value.
            get { return this._totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 亮度偏差
        ///     对于此PWM芯片无需考虑亮度偏差
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// 亮度偏差
        ///     对于此PWM芯片无需考虑亮度偏差
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// 每行内灰度值的个数 
        /// </summary>
        internal int _gclkNumPerRef = 0;
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 刷新率（正常时钟模式下的功能）
        /// </summary>
        internal int _refNumPerVs = 0;
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 按行GCLK数计算得到的最大刷新数
        /// </summary>
        public int refNumPerVsMode12 { get; set; }

        /// <summary>
        /// 每一行的GCLK数量
        ///     对于DP3265/DP3231芯片，其一行的总GCLK数量，相对于DP2512/DP2132缩小4倍
        /// </summary>
        private int _gclkNumPerScan { get; set; } = 0;

        /// <summary>
        /// 整场GCLK的数量
        /// </summary>
        internal int _totalGclkUintNumPerScan = 0;
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 可通过调整顺精度来抑制拖影
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 一个场周期内，整屏累计的亮点时间
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 亮度调整参数2（参内部公式，暂不确定其含义）
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipType ChipType => this._scanBdProperty.StandardLedModuleProp.DriverChipType;

        /// <summary>
        /// 芯片型号
        /// </summary>
        public int ChipMemberIndex => this._scanBdProperty.StandardLedModuleProp.DriverTypePro;

        /// <summary>
        /// 当前数据解码译码组合
        /// </summary>
        public DecodeType CurrentDecode => DecodeType.Type8b10b;
        #endregion

        #region 计算参数
        /// <summary>
        /// 计算更新参数
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // Every helper reads these fields rather than parameters, so they must be stored
            // before any calculation runs.
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;

            // 按条件计算得到瀑布时钟单次点数
            CaculateShiftUnitNum();

            // 计算各个参数
            UpdateParameters(ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);

            // 输出的时候还要向上跟新这两个参数(解码器相关)
            scanBdProp.TotalUnitNum = this.TotalUnitNumPerSubField;
            // The cast keeps only the low 16 bits of the per-scan GCLK total.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            // 扫描板过渡计数
            scanBdProp.M1TranCntNum = this._m1TranCntNum;
            scanBdProp.M2TranCntNum = this._m2TranCntNum;
            // Transition counting is switched on at every update, alongside the counts recomputed
            // by the formula that ran.
            scanBdProp.IsEnableTranCntNum = true;

            return true;
        }

        /// <summary>
        /// 计算单个subfield内部的点数
        /// </summary>
        private void CaculateShiftUnitNum()
        {
            // 按照DP2512：
            // 1. 前提条件是扫描板支持位移时钟计算，当不支持根据标准模组/卡异形结构计算时，此处不生效
            LEDModuleProperty leflModuleProp = this._scanBdProperty.StandardLedModuleProp;
            // An irregular board skips the geometry calculation and takes ShiftUnitNum from the
            // board as given.
            if (!_scanBdProperty.IsIrRegular)
            {
                int columns = 0;
                // 3. 按照数据区特征计算行点数和列点数
                // 当扫描板支持位移时钟计算时
                // 数据区域左右走线
                if (leflModuleProp.DataDirectType == DataDirectionType.Horizontal)
                {
                    // This uses integer division. For example, a width of 256 with 64-pixel
                    // modules gives 4 columns. A module size of zero throws DivideByZeroException.
                    columns = _scanBdProperty.Width / leflModuleProp.ModulePixelCols;
                }
                // 数据区域上下走线
                else
                {
                    // Vertical data runs count modules along the height instead.
                    columns = _scanBdProperty.Height / leflModuleProp.ModulePixelRows;
                }

                // 4. 按照扫描特征计算子场内点数
                _shiftNumPerSubField = columns * leflModuleProp.TotalPointInTable;

                // 当并行级联芯片个数大于1（并行级联芯片个数是<模组实际级联芯片个数/扫描类型>的商）时，以DCLK为单位的子场数据量倍增
                if (leflModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    // For example, 4 columns × 128 points in the table × 3 serial colours gives
                    // 1536.
                    _shiftNumPerSubField = leflModuleProp.SerialColorNum * _shiftNumPerSubField;
                }

                // 当扫描板开启对称输出功能时（双路业务，条屏模组，走线方式：左右走线）
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    // Integer halving, so an odd count rounds down.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
        }

        /// <summary>
        /// 计算更新参数
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(ref int refNumPerVs, ref byte grayScale)
        {
            // Convert.ToByte throws OverflowException for values outside 0–255, and no catch sits
            // around this step, so the exception leaves the public UpdateParameters.
            _dclkUnitCycle = Convert.ToByte(_scanBdProperty.DclkUnitCycle);
            _gclkUnitCycle = Convert.ToByte(_scanBdProperty.GCLKRate);
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;

            // 获取场周期
            _fieldPeriod = 1000 / _vsFreq;

            // 获取消隐时间，静态显示的消隐值等于1个时钟，刷新数等于1
            if (1 == _scanCount)
            {
                // Static (scan count 1) uses a fixed blanking of 5 and a refresh of 1.
                // CaculateAllParameters then replaces that refresh whenever it completes without
                // an exception.
                _blackingTime = BLACKTIME_STATIC;

                refNumPerVs = _refNumPerVs = 1;
            }
            // 必须最小过渡值
            else
            {
                // For multiplexed scans, blanking comes from the board setting.
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            // 场等待时间
            _fieldWaitTime = _scanBdProperty.IsOpenClearBlankLine ? 0.03f : 0.1f;

            // 其他计算
            CaculateAllParameters(ref refNumPerVs, ref grayScale);

            _scanBdProperty.RefNumPerVs = refNumPerVs;
        }

        /// <summary>
        /// 计算各参数
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, ref byte grayScale)
        {
            // Any exception is swallowed, so refNumPerVs and grayScale keep the values they had.
            // Fields such as _m2TranCntNum may already have been changed.
            try
            {
                // 默认过渡计数
                // 以value为最小值
                this._m1TranCntNum = 3;
                this._m2TranCntNum = 3;

                // A missing strategy makes the next line throw NullReferenceException, which the
                // catch below absorbs.
                ChipGroupManager.ChipGroupStrategy groupStrategy = ChipGroupManager.ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType);
                KeyValuePair<string, string> firstMember = groupStrategy.Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.RequireChipNameOnly).FirstOrDefault();
                // FirstOrDefault on an empty sequence yields a pair with a null Value, which
                // selects the DP3265 formula.
                bool bDP3269 = (firstMember.Value == "DP3269");

                Tuple<int, byte> kv = null;

                // Both functions always return a tuple, which is (0, 0) when the chip property is
                // not a ChipDP3265RGBVExtendProperty. The null check therefore never skips the
                // copy.
                kv = bDP3269 ? CalcCapParamsDP3269Func() : CalcCapParamsDP3265Func();

                if (kv != null)
                {
                    refNumPerVs = kv.Item1;
                    grayScale = kv.Item2;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        /// <summary>
        /// Does nothing; ChipType is read from the scan board property instead.
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }

        #region 函数的具体实现
        /// <summary>
        /// 扫描能力计算（对DP3265生效）
        /// </summary>
        /// <returns></returns>
        private Tuple<int, byte> CalcCapParamsDP3265Func()
        {
            int refNumPerVs = 0;
            byte grayScale = 0;

            float t1 = 0, t2 = 0;
            int m = 0;
            float t_0 = 0;

            ChipDP3265RGBVExtendProperty chipprop = _scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
            if (chipprop != null)
            {
                // For example, at 60 Hz with 0.1 ms wait: 125 × 16.567 × 1000 ≈ 2,070,833.
                t_0 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
                t1 = t_0 / _dclkUnitCycle - 30 - (_shiftNumPerSubField + 8);
                t2 = 0;

                // Continuing with DCLK 4, 512 shift units and 16 scans: 2,070,833 / 4 − 30 − 520 ≈
                // 517,158. Divided by 256 that is ≈ 2020.15, which Convert.ToInt32 rounds to 2020.
                _totalUnitNumPerSubField = Convert.ToInt32(t1 / (16 * _scanCount));
                //扫描板点数减半
                if (1 == _scanCount)
                    _totalUnitNumPerSubField -= 160;

                // 每行GCLK数
                _gclkNumPerScan = GetGclkNumPerScan(chipprop);

                //为了适应回读代码，这里添加赋值
                _scanBdProperty.GclkNumPerScan = (ushort)_gclkNumPerScan;

                // 每刷新GCLK数
                t_0 = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000) - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                // The largest of the red, green and blue settings is used, so one slow channel
                // sets the timing for all three.
                byte shadowEliminationMoment = Math.Max(Math.Max(chipprop.RedProperty.ShadowEliminationMoment, chipprop.GreenProperty.ShadowEliminationMoment), chipprop.BlueProperty.ShadowEliminationMoment);
                byte shadowEliminationTime = Math.Max(Math.Max(chipprop.RedProperty.ShadowEliminationTime, chipprop.GreenProperty.ShadowEliminationTime), chipprop.BlueProperty.ShadowEliminationTime);
                // GetGclkNumPerScan assigns this same expression to an int, so LineGclkNum and R
                // are integers and the division truncates. For example, moment 3, time 2,
                // LineGclkNum 63 and R 0 give (8 + 6 + 256) / 1 = 270, and blanking 10 brings t1
                // to 280.
                t1 = (2 * (shadowEliminationMoment + 1) + 2 * (shadowEliminationTime + 1) + 4 * (chipprop.LineGclkNum + 1)) / (chipprop.R + 1) + _blackingTime;
                t1 = t1 * _scanCount * _dclkUnitCycle;
                t2 = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // Continuing the example: t_0 = 2,070,833 − 128 − 4 − 12 ≈ 2,070,689, t1 = 280 ×
                // 16 × 4 = 17,920 and t2 = 128 + 4 + 4 = 136. 2,070,689 / 18,056 ≈ 114.7, which
                // truncates to 114.
                refNumPerVsMode12 = (int)(t_0 / (t1 + t2));
                // A very short field can make t_0 negative, and this clamps the refresh count at
                // 0.
                refNumPerVsMode12 = Math.Max(0, refNumPerVsMode12);

                //  更新面板属性
                chipprop.MaxRefreshNum = refNumPerVsMode12;

                // 刷新率
                _refNumPerVs = refNumPerVsMode12;

                // 高灰独立刷新功能，其最大更新率为 64Hz
                if (0 == chipprop.HighGrayDataIndependentRefresh)
                {
                    // Only mode 0 caps the working refresh, so 114 becomes 64. Other modes keep
                    // 114 for the later steps.
                    _refNumPerVs = _refNumPerVs > 64 ? 64 : _refNumPerVs;
                }
                // Mode 3 leaves the chip's RefreshNumPerVs unchanged. Every other mode stores the
                // refresh capped at 64 so that it fits the byte.
                if (chipprop.HighGrayDataIndependentRefresh != 3)
                {
                    chipprop.RefreshNumPerVs = (byte)(_refNumPerVs > 64 ? 64 : _refNumPerVs);
                }

                // 每刷新GCLK数
                t_0 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 32 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                t1 = _dclkUnitCycle + (_m2TranCntNum + 1);
                t2 = 2 * (_m2TranCntNum + 1);
                // With refresh 64: ((2,070,689 / 64 − 8) / 16 − 8) / 4 − 10 ≈ 493.4, which
                // truncates to 493. A refresh of 0 short-circuits to 0 instead of dividing by
                // zero.
                _totalGclkUintNumPerScan = (_refNumPerVs == 0) ? 0 : (int)(((t_0 / _refNumPerVs - t1) / _scanCount - t2) / _dclkUnitCycle - _blackingTime);

                refNumPerVs = _refNumPerVs;
                // 无刷新的情况不调整过渡计数
                if (_refNumPerVs == 0)
                    return new Tuple<int, byte>(refNumPerVs, grayScale);

                // 调整过渡计数
                t_0 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 32 * _dclkUnitCycle - _dclkUnitCycle;
                t1 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanCount * _refNumPerVs;
                t2 = _dclkUnitCycle * _refNumPerVs;
                m = (2 * _scanCount + 1) * _refNumPerVs + 3;
                // Continuing: t_0 ≈ 2,070,701, t1 = 503 × 4 × 16 × 64 = 2,060,288, t2 = 256 and m
                // = 33 × 64 + 3 = 2115. (10,157) / 2115 ≈ 4.8, which truncates to 4, and minus 1
                // gives 3.
                _m2TranCntNum = (int)((t_0 - t1 - t2) / m) - 1;
                if (_m2TranCntNum < 3)
                {
                    // The transition count never drops below 3, the same value that
                    // CaculateAllParameters resets it to.
                    _m2TranCntNum = 3;
                }
                // The static and dynamic transition counts are always kept equal after this step.
                _m1TranCntNum = _m2TranCntNum;

                // 计算亮度效率
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * (((chipprop.LineGclkNum + 1) * 4.0f) / (_totalGclkUintNumPerScan + _blackingTime));
                // 乘以过渡计数平滑比
                _brightEfficiency = _brightEfficiency / (chipprop.R + 1);

                // 计算最大灰度
                m = 4 * (chipprop.LineGclkNum + 1) * chipprop.RefreshNumPerVs - 1;
                // This uses the chip's stored RefreshNumPerVs, not _refNumPerVs. For example, 4 ×
                // 64 × 64 − 1 = 16,383. Results above 65,535 are clamped.
                _scanBdProperty.MaxGammaValue = (m > 65535) ? 65535 : m;

                // 计算灰度
                grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.MaxGammaValue);
            }
            return new Tuple<int, byte>(refNumPerVs, grayScale);
        }

        /// <summary>
        /// 计算一行GCLK的数量
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetGclkNumPerScan(ChipDP3265RGBVExtendProperty extendProp)
        {
            int redMoment = GetMaxValue(extendProp.RedProperty.ShadowEliminationMoment, extendProp.GreenProperty.ShadowEliminationMoment, extendProp.BlueProperty.ShadowEliminationMoment);
            int ShadowTime = GetMaxValue(extendProp.RedProperty.ShadowEliminationTime, extendProp.GreenProperty.ShadowEliminationTime, extendProp.BlueProperty.ShadowEliminationTime);

            // Besides returning the count, this overwrites _gclkNumPerScan. The division by R + 1
            // truncates, as at the matching formula above.
            _gclkNumPerScan = (2 * (redMoment + 1) + 2 * (ShadowTime + 1) + 4 * (extendProp.LineGclkNum + 1)) / (extendProp.R + 1);

            return this._gclkNumPerScan;
        }

        /// <summary>
        /// 计算最大值
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns></returns>
        public byte GetMaxValue(byte red, byte green, byte blue)
        {
            byte maxValue = Math.Max(red, Math.Max(green, blue));
            return maxValue;
        }

        /// <summary>
        /// This follows the DP3265 formula but takes the per-scan GCLK count from the red channel's
        /// registers through GetRegValue, scales it by the driven-DCLK mode, and uses ShiftUnitNum
        /// from the board rather than _shiftNumPerSubField.
        /// </summary>
        private Tuple<int, byte> CalcCapParamsDP3269Func()
        {
            int refNumPerVs = 0;
            byte grayScale = 0;

            int m = 0;
            float t1 = 0, t2 = 0;
            float GrayValuCycle = 0;

            ChipDP3265RGBVExtendProperty chipprop = _scanBdProperty.ChipPropey as ChipDP3265RGBVExtendProperty;
            
            if (chipprop != null)
            {
                // A nonzero DrivedDclkMode doubles the register-derived GCLK count in the refresh
                // and brightness formulas.
                int DrivedDclk
                    = (0 == _scanBdProperty.DrivedDclkMode) ? 1 : 2;
                t1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (_scanBdProperty.ShiftUnitNum + 8) * _dclkUnitCycle - 40 * _dclkUnitCycle - (3 * 2 + 1) * (_m1TranCntNum + 1);
                t2 = _dclkUnitCycle + (_m1TranCntNum + 1);
                // The rounding happens first and the division by DCLK is integer division. For
                // example, with 512 shift units: t1 ≈ 2,068,565, then (129,285 − 8) / 16 − 4 ≈
                // 8075.8, which rounds to 8076, and 8076 / 4 = 2019.
                this._totalUnitNumPerSubField = System.Convert.ToInt32((t1 / _scanCount - t2) / 16.0f - (_m1TranCntNum + 1)) / _dclkUnitCycle;

                // 扫描板点数减半
                if (1 == _scanCount)
                {
                    _totalUnitNumPerSubField -= 160;
                }

                // 计算刷新率
                t1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (42) * _dclkUnitCycle - _dclkUnitCycle - (1 * 4) * (_m2TranCntNum + 1);

                t2 = (GetRegValue() * DrivedDclk + this._blackingTime) * _scanCount * _dclkUnitCycle;
                int v3 = 2;
                t2 = t2 + (_m2TranCntNum + 1) * _scanCount * v3 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // Unlike the DP3265 path this rounds to nearest and does not clamp at 0. A zero or
                // non-finite quotient makes Convert.ToInt32 throw OverflowException, which
                // CaculateAllParameters swallows.
                refNumPerVs = System.Convert.ToInt32(t1 / t2);

                _refNumPerVs = refNumPerVs;

                // 更新面板刷新率属性
                chipprop.MaxRefreshNum = refNumPerVs;

                // 扫描板暂不支持设置刷新率，当做默认刷新率设置
                chipprop.RefreshNumPerVs = (byte)(_refNumPerVs > 64 ? 64 : _refNumPerVs);
                
                // 计算每刷新GCLK个数
                t1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (42) * _dclkUnitCycle - _dclkUnitCycle - (1 * 4) * (_m2TranCntNum + 1);
                t2 = _dclkUnitCycle + (_m2TranCntNum + 1);
                int v5 = 2;
                // This uses the refresh before the mode-0 cap below, unlike the DP3265 path, which
                // caps first. A refresh of 0 yields infinity here, but the guard on the next line
                // skips converting it.
                GrayValuCycle = ((t1 / _refNumPerVs - t2) / _scanCount - v5 * (_m2TranCntNum + 1)) / _dclkUnitCycle - _blackingTime;
                _totalGclkUintNumPerScan = (_refNumPerVs == 0) ? 0 : System.Convert.ToInt32(GrayValuCycle);

                // 高灰独立刷新功能，其最大更新率为 64Hz
                if (0 == chipprop.HighGrayDataIndependentRefresh)
                {
                    // The cap applies after the per-scan GCLK total is fixed, so that total still
                    // reflects the uncapped refresh.
                    _refNumPerVs = _refNumPerVs > 64 ? 64 : _refNumPerVs;
                }

                // 无刷新的情况不调整过渡计数
                refNumPerVs = _refNumPerVs;
                if (_refNumPerVs == 0)
                    return new Tuple<int, byte>(refNumPerVs, grayScale);

                // 带宽不足的情况调整过渡计数
                t1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000 - (42) * _dclkUnitCycle - _dclkUnitCycle;
                t2 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _refNumPerVs * _scanCount;
                int dqsResetInterval = _dclkUnitCycle * _refNumPerVs;
                int v = (2 * _scanCount + 1) * _refNumPerVs + 4;
                // The divisor adds 4 instead of the 3 used in the DP3265 path, and the result is
                // rounded rather than truncated.
                _m2TranCntNum = System.Convert.ToInt32((t1 - t2 - dqsResetInterval) / v - 1.0f);
                if (_m2TranCntNum < 3)
                {
                    // This path has the same floor of 3 as the DP3265 path.
                    _m2TranCntNum = 3;
                }
                // 默认动静态，过渡计数12寄存器上的值相等
                _m1TranCntNum = _m2TranCntNum;

                // 计算亮度效率
                v = 4 * (chipprop.LineGclkNum + 1);
                float v2 = v / (float)(chipprop.R + 1);
                // The brightness ratio is multiplied by DrivedDclk, so the doubled mode doubles
                // the efficiency for the same GCLK total.
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * v2 * DrivedDclk / (_totalGclkUintNumPerScan + _blackingTime);

                // 计算最大灰度
                m = 4 * (chipprop.LineGclkNum + 1) * chipprop.RefreshNumPerVs - 1;
                // This path uses the same gray ceiling as the DP3265 path, including the clamp to
                // 65,535.
                _scanBdProperty.MaxGammaValue = (m > 65535) ? 65535 : m;

                // 计算灰度
                grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.MaxGammaValue);
            }

            return new Tuple<int, byte>(refNumPerVs, grayScale);
        }

        /// <summary>
        /// 配置比例定制刷新率
        /// </summary>
        /// <returns></returns>
        private int GetRegValue()
        {
            // When ChipPropey is not a ChipDP3265RGBVExtendProperty, the reads below come from a
            // fresh default-constructed instance instead.
            ChipDP3265RGBVExtendProperty extendProp = new ChipDP3265RGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipDP3265RGBVExtendProperty)
            {
                extendProp = (ChipDP3265RGBVExtendProperty)_scanBdProperty.ChipPropey;
            }

            // 从芯片寄存器上读取芯片相关属性配置，用于解释GCLK数和刷新率计算方式

            #region 重写

            int redMoment, GreenMoment, BlueMoment, ShadowTime;
            redMoment = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[3], 7, 4);
            GreenMoment = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[3], 3, 0);
            BlueMoment = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[2], 6, 0);
            ShadowTime = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[4], 2, 0);

            // This has the same shape as GetGclkNumPerScan: 2(a+1) + 2(b+1) + 4(c+1), divided by
            // d+1 with truncation. For example, 3, 2, 63 and 0 give 270. The divisor is at least
            // 1, so it cannot be zero.
            int result = (2 * (redMoment + 1) + 2 * (GreenMoment + 1) + 4 * (BlueMoment + 1)) / (ShadowTime + 1);
            return result;

            #endregion
        }

        #endregion
    }
}
