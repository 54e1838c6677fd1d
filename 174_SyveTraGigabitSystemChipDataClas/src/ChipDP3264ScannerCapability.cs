/*
 * Computes DP3264 scan-board timing for one field: GCLK units per sub-field and per scan, refresh
 * passes per field, the M1/M2 transfer counts, brightness efficiency and gray depth. The public
 * UpdateParameters stores the board and field frequency and derives the shift count. It then runs
 * the private UpdateParameters, which loads clock and blanking settings and calls
 * CaculateAllParameters. Intermediate results live in instance fields, so these steps must run in
 * that order, and one object holds one board's state at a time. Results flow back into the
 * ScanBoardProperty through ref parameters and direct property writes.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Diagnostics;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 控制卡性能计算
    /// </summary>
    public class ChipDP3264ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 每个SCAN的有效GCLK单元的个数
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        #region 接口属性

        /// <summary>
        /// 每个子场内总的GCLK个数
        /// </summary>
        public int TotalUnitNumPerSubField { get { return _totalUnitNumPerSubField; } }

        /// <summary>
        /// 每个子场中允许最大载入的像素点个数
        /// </summary>
        public int MaxLoadedPixels { get { return _totalUnitNumPerSubField - 3; } }

        /// <summary>
        /// 扫描板当前帧的显示亮度性能
        /// </summary>
        public float BrightEfficiency
        {
            // Stays 0 until CaculateAllParameters has run with a DP3264 RGBV chip property; after
            // that it holds the most recent result.
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        public bool IsHasMinimumOE { get { return false; } }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinimumOE { get { return 0; } }

        /// <summary>
        /// 每参考时钟内GCLK的个数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 每场参考时钟的个数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 每个SCAN的有效GCLK单元的个数
        /// </summary>
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }

        /// <summary>
        /// 子场所固定点亮时间
        /// </summary>
        public int LightTimePerSubField { get { return 0; } }

        /// <summary>
        /// 每子场支持的总的CDF数据
        /// </summary>
        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }

        #endregion
        /// <summary>
        /// DCLK时钟的周期（500/1350）
        /// </summary>
        private byte _dclkUnitCycle = 0;
        /// <summary>
        /// GCLK时钟的周期（250/675）
        /// </summary>
        private byte _gclkUnitCycle = 0;
        /// <summary>
        /// SCAN数
        /// </summary>
        private int _scanCount = 0;
        /// <summary>
        /// 场周期
        /// </summary>
        private float _fieldPeriod = 0;
        /// <summary>
        /// 场频
        /// </summary>
        private float _vsFreq = 60f;
        /// <summary>
        /// 每子场画面截止行等待的节拍数
        /// </summary>
        private int _shiftNumPerSubField = 0;
        /// <summary>
        /// 亮度性能
        /// </summary>
        private float _brightEfficiency = 0;
        /// <summary>
        /// 过去待的GCLK个数
        /// </summary>
        private int _blackingTime = 0;

        /// <summary>
        /// 场等待时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// SCAN中GCLK的数目
        /// </summary>
        private int _gclkNumPerScan = 0;

        /// <summary>
        /// M1刷新率设定个数
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// M2刷新率设定个数
        /// </summary>
        private int _m2TranCntNum = 3;

        /// <summary>
        /// Private calculator used only to turn MaxGammaValue into gray depth at the end of
        /// CaculateAllParameters.
        /// </summary>
        private ChipDP3264Caculator _chipCaculator = new ChipDP3264Caculator();

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 每子场内总的GCLK个数
        /// </summary>
        protected int _totalUnitNumPerSubField = 0;
        /// <summary>
        /// 每参考时钟内GCLK的个数
        /// </summary>
        protected int _gclkNumPerRef = 0;
        /// <summary>
        /// 每场参考时钟的个数
        /// </summary>
        protected int _refNumPerVs = 0;

        /// <summary> 增亮倍数关系 </summary>
        public static float SUBDIFF = 0.15f;
        /// <summary> 每Scan静态黑拓展时间，约5读165/27M</summary>
        protected static readonly int BLACKTIME_STATIC = 5;
         
        /// <summary>
        /// 更新相应参数
        /// </summary>
        /// <param name="scanBdProperty">扫描板对象</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>true:成功，false:失败</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // 暂时保存一份扫描板信息
            _scanBdProperty = scanBdProperty;
            // The board and frequency must be stored first, because CaculateShiftUnitNum and the
            // private overload read _scanBdProperty and _vsFreq rather than taking parameters.
            _vsFreq = vsFreq;

            // 计算得出每子场截止行等待的节拍数
            CaculateShiftUnitNum();

            // 首先获取参考时钟数
            UpdateParameters(ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // 计算得出其他参数
            scanBdProperty.TotalUnitNum = TotalUnitNumPerSubField;
            // The cast to ushort keeps only the low 16 bits, so a negative or oversized GCLK count
            // wraps. These writes use whatever the fields hold. When no RGBV chip property is
            // present, they carry values from an earlier run or the initial zeros and threes.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        /// <summary>
        /// 计算得出每子场截止行等待的节拍数
        /// </summary>
        private void CaculateShiftUnitNum()
        {
            // The shift count grows with the number of modules along the data direction and the
            // points per module table. Example: horizontal data, Width 256 and ModulePixelCols 64
            // give 4 modules; TotalPointInTable 128 makes 512; serial drive with SerialColorNum 3
            // makes 1536; symmetrical output halves it to 768. Integer division drops any partial
            // module.
            LEDModuleProperty ledMP = _scanBdProperty.StandardLedModuleProp;

            if (!_scanBdProperty.IsIrRegular)
            {
                int overallColumn = 0;
                if (ledMP.DataDirectType == DataDirectionType.Horizontal)
                {
                    overallColumn = _scanBdProperty.Width / ledMP.ModulePixelCols;
                }
                else
                {
                    overallColumn = _scanBdProperty.Height / ledMP.ModulePixelRows;
                }
                _shiftNumPerSubField = overallColumn * ledMP.TotalPointInTable;

                if (ledMP.ScreenDriveType == ScreenDriveType.SerialDrive)
                {
                    _shiftNumPerSubField = ledMP.SerialColorNum * _shiftNumPerSubField;
                }
      
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular boards take the shift count straight from the property instead of
                // deriving it from module geometry.
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
            }
        }

        /// <summary>
        /// 更新相应参数
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(ref int refNumPerVs, ref byte grayScale)
        {
            // 获取DCLK时钟的周期（500/1350）
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            // 获取GCLK时钟的周期（250/675）
            _gclkUnitCycle = _scanBdProperty.GCLKRate;
            // 扫描数
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // 场周期=1000ms/场频
            _fieldPeriod = 1000 / _vsFreq;

            // 扫描板工作在静态模式Blacking_time可以拓展
            if (_scanCount == 1)
            {
                // With one scan the fixed 5-unit blanking replaces the board's own setting. The
                // refresh count is forced to 1, in both the caller's ref value and the field.
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = _scanBdProperty.BlankUnitNumPerScan;
            }

            // 空点清除状态，场等待时间延长
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                // The wait time is subtracted from _fieldPeriod in every time budget below: 0.03
                // when clear-blank-line is on, 0.1 otherwise.
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            // 计算所有的参数
            CaculateAllParameters(ref refNumPerVs, ref grayScale);

            _scanBdProperty.RefNumPerVs = refNumPerVs;

            return;
        }             

        /// <summary>
        /// 计算DP3264卡相关计算参数
        /// </summary>
        /// <param name="refNumPerVs">每场参考时钟数</param>
        /// <param name="grayScale">灰度位数</param>
        virtual protected void CaculateAllParameters(ref int refNumPerVs, ref byte grayScale)
        {
            ChipDP3264RGBVExtendProperty chipChipDP3264RGBVExtendProperty = null;
            try
            {
                // M1 and M2 restart at 3 on each call, so the budget estimates below start from
                // the same transfer count rather than the value tuned by a previous run.
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;
                // The whole calculation runs only when the chip property is a DP3264 RGBV
                // property. Otherwise grayScale and refNumPerVs stay as passed in, and only the
                // M1/M2 reset above takes effect.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipDP3264RGBVExtendProperty)
                {
                    chipChipDP3264RGBVExtendProperty = _scanBdProperty.ChipPropey as ChipDP3264RGBVExtendProperty;
                    // Usable field time is counted at 125 ticks per microsecond. At 60 Hz the
                    // period is 16.667 ms; minus the 0.1 ms wait that leaves 16.567 ms, so totUni
                    // is about 2,070,833. fCount turns this into DCLK units and subtracts 30 plus
                    // the shift count plus 8.
                    float totUni = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f);
                    float fCount = totUni / _dclkUnitCycle - 30f - (_shiftNumPerSubField + 8);
                    float temp = 0;
                    // 计算得出每个子场内总的GCLK个数（按照最低刷新率1来计算）
                    _totalUnitNumPerSubField = Convert.ToInt32((fCount) / (16 * _scanCount));

                    // Example: with _dclkUnitCycle 10, shift count 1000 and 16 scans, fCount =
                    // 207083.3 − 30 − 1008 = 206045.3. Dividing by 16 × 16 gives 804.9, which
                    // Convert.ToInt32 rounds to 805 units per sub-field. Single-scan boards then
                    // lose a further 160.
                    if (_scanCount == 1)
                    {
                        _totalUnitNumPerSubField -= 160;
                    }

                    float tranCnt1 = 0.0f;
                    int temp1 = 0;
                    if (_scanCount == 1)
                    {
                        refNumPerVs = _refNumPerVs = 1;
                    }
                    else
                    {
                        totUni = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f) - (32 * _dclkUnitCycle) - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                        // The largest shadow moment and time among red, green and blue are used,
                        // so the budget fits the most demanding colour.
                        byte setUpShadowMoment = Math.Max(Math.Max(chipChipDP3264RGBVExtendProperty.RedProperty.ShadowEliminationMoment, chipChipDP3264RGBVExtendProperty.GreenProperty.ShadowEliminationMoment), chipChipDP3264RGBVExtendProperty.BlueProperty.ShadowEliminationMoment);
                        byte setUpShadowTime = Math.Max(Math.Max(chipChipDP3264RGBVExtendProperty.RedProperty.ShadowEliminationTime, chipChipDP3264RGBVExtendProperty.GreenProperty.ShadowEliminationTime), chipChipDP3264RGBVExtendProperty.BlueProperty.ShadowEliminationTime);
                        // fCount becomes the cost of one refresh pass. Per-scan units from the
                        // shadow settings and LineGclkNum are divided by R + 1, blanking is added,
                        // and the sum is multiplied by the scan count and the DCLK cycle. tranCnt1
                        // adds the per-pass transfer overhead.
                        fCount = ((2 * (setUpShadowMoment + 1) + 2 * (setUpShadowTime + 1) + 4 * (chipChipDP3264RGBVExtendProperty.LineGclkNum + 1)) / (chipChipDP3264RGBVExtendProperty.R + 1)) + _blackingTime;
                        fCount = fCount * _scanCount * _dclkUnitCycle;
                        tranCnt1 = ((_m2TranCntNum + 1) * _scanCount * 2) + _dclkUnitCycle + (_m2TranCntNum + 1);
                        // The maximum number of refresh passes per field is the truncated ratio of
                        // budget to per-pass cost, floored at 0. MaxRefreshNum keeps this uncapped
                        // value, while the local copy is capped at 64.
                        int maxRefresh = (int)(totUni / (fCount + tranCnt1));
                        maxRefresh = Math.Max(0, maxRefresh);
                        chipChipDP3264RGBVExtendProperty.MaxRefreshNum = maxRefresh;
                        if (maxRefresh > 64)
                        {
                            maxRefresh = 64;
                        }
                        int curRefreshNum = chipChipDP3264RGBVExtendProperty.RefreshNum;
                        curRefreshNum = Math.Max(0, curRefreshNum);
                        //超出仅仅用最大刷新率
                        if (chipChipDP3264RGBVExtendProperty.HighGrayDataIndependentRefresh == 3)
                        {
                            // Mode 3 uses the requested RefreshNum limited by the uncapped
                            // MaxRefreshNum and writes the limited value back to the chip
                            // property. Any other mode uses the capped maximum.
                            chipChipDP3264RGBVExtendProperty.RefreshNum = Math.Min(chipChipDP3264RGBVExtendProperty.RefreshNum, chipChipDP3264RGBVExtendProperty.MaxRefreshNum);
                            _refNumPerVs = curRefreshNum = Math.Min(chipChipDP3264RGBVExtendProperty.RefreshNum, chipChipDP3264RGBVExtendProperty.MaxRefreshNum);
                        }
                        else
                        {
                            _refNumPerVs = maxRefresh;
                        }
                        // 返回参考时钟数
                        refNumPerVs = _refNumPerVs;
                        // A zero refresh count ends the calculation here, before the divisions by
                        // _refNumPerVs below. The per-scan count, M1/M2, efficiency and gray depth
                        // then keep their previous values.
                        if (_refNumPerVs == 0)
                        {// 出错
                            return;
                        }
                    }

                    // Per-scan GCLK units: the budget is split across refresh passes less fixed
                    // overhead, then across scans less per-scan transfer. The result is converted
                    // to DCLK units and reduced by blanking.
                    totUni = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - (32 * _dclkUnitCycle) - _dclkUnitCycle - 3 * (_m2TranCntNum + 1);
                    temp1 = _dclkUnitCycle + (_m2TranCntNum + 1);
                    tranCnt1 = 2 * (_m2TranCntNum + 1);

                    // 计算得出每SCN里总的GCLK输出单元个数
                    _totalGclkUintNumPerScan = (int)((((totUni / _refNumPerVs) - temp1) / (_scanCount) - tranCnt1) / _dclkUnitCycle - _blackingTime);
                    //计算最优的m2trancnt
                    totUni = 125f * (_fieldPeriod - _fieldWaitTime) * 1000f - (32 * _dclkUnitCycle) - _dclkUnitCycle;
                    // Solves for the largest M2 that still fits. The budget without M2 terms must
                    // cover the GCLK time, one DCLK per pass and (M2 + 1) × ((2 × scans + 1) ×
                    // passes + 3). Example: 10000 left over a divisor of 100 gives M2 = 99. Any
                    // result below 3 is raised to 3, and M1 copies M2.
                    temp1 = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _scanCount * _refNumPerVs;
                    tranCnt1 = _dclkUnitCycle * _refNumPerVs;
                    temp = ((2 * _scanCount + 1) * _refNumPerVs + 3);
                    _m2TranCntNum = (int)((totUni - temp1 - tranCnt1) / temp) - 1;
                    if (_m2TranCntNum < 3)
                    {
                        _m2TranCntNum = 3;
                    }
                    _m1TranCntNum = _m2TranCntNum;

                    // 计算得出扫描板的亮度性能，等同防抖动占用的比列
                    _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * ((chipChipDP3264RGBVExtendProperty.LineGclkNum + 1) * 4f / (_totalGclkUintNumPerScan + _blackingTime) / (chipChipDP3264RGBVExtendProperty.R + 1));
                    // Example: LineGclkNum 255 and RefreshNumPerVs 8 give 4 × 256 × 8 − 1 = 8191,
                    // which the calculator maps to 13 gray bits returned through grayScale.
                    _scanBdProperty.MaxGammaValue = 4 * (chipChipDP3264RGBVExtendProperty.LineGclkNum + 1) * (chipChipDP3264RGBVExtendProperty.RefreshNumPerVs) - 1;                    
                    grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.MaxGammaValue);
                }
            }
            catch (Exception anyE)
            {
                // Any exception is only written to debug output. Fields set before it keep their
                // new values, and the method returns normally.
                System.Diagnostics.Debug.WriteLine(anyE.ToString());
            }
        }
    }
}
