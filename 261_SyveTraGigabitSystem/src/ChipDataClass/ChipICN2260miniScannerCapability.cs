/*
 * Computes scan-board timing and capability figures for this chip from a ScanBoardProperty and a
 * VS frequency, and writes the results back onto that property. The public UpdateParameters stores
 * the property first, because the private overload and CaculateAllParameters read it through
 * _scanBdProperty. Those then derive, in order, refreshes per field, pixel load, the Agent
 * register, GCLK counts, brightness efficiency and the M2 transfer count. ChipICN2260miniCaculator
 * supplies the shift count and the gray scale. A refresh count of zero stops the chain early and
 * makes the public method return false, and the getters only expose the last computed values.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2260mini能力
    /// </summary>
    public class ChipICN2260miniScannerCapability : IScanBoardNewCapability
    {
        #region fields

        /// <summary>
        /// Vs频率
        /// </summary>
        private float _vsFreq = 60f;

        /// <summary>
        /// 场清空时间
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Both transfer counts start at 3 and are reset to 3 before each calculation; only
        /// _m2TranCntNum is later recomputed from the leftover time budget.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 芯片相关参数计算
        /// </summary>
        private ChipICN2260miniCaculator _chipCaculator = new ChipICN2260miniCaculator();

        protected int _totalUnitNumPerSubField;  //每子场的拆分数 = VS Hold + 插空间隔
        protected int _maxLoadedPixels;  //每扫描场的行装载理论像素数
        private float _brightEfficiency; //亮度效率

        protected int _gclkNumPerRef;  //每行的拆分数
        protected int _refNumPerVs;  //每场的行数
        protected int _totalGclkUintNumPerScan;  //每行GCLK+Blank
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private int _blackingTime;  //消隐时间

        /// <summary>
        /// Used in place of the board's blanking value when the module has a single pixel row.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;  //静态屏（扫描为1）的消隐时间

        public static float SUBDIFF = 0.1f;

        /// <summary>
        /// Captured by the public UpdateParameters and read by every later step, so it must be set
        /// before the private calculations run.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        #endregion

        #region IScanBoardCapability 成员

        /// <summary>
        /// 每子场的拆分数 = VS Hold + 插空间隔
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 每扫描场的行装载理论像素数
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
        /// 有无插空间隔
        /// </summary>
        public bool IsHasMinimumOE
        {
            // This chip reports no minimum OE interval, so both OE getters return fixed values.
            get { return false; }
        }

        /// <summary>
        /// 理论最小插空
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }
        
        /// <summary>
        /// 每行的拆分数
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }        

        /// <summary>
        /// 每场的行数
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 每行正程GCLK时间
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 每子场的亮灯时间，单位us
        /// </summary>
        public int LightTimePerSubField
        {
            // The three light-time figures are not computed for this chip and always read as zero.
            get { return 0; }
        }

        /// <summary>
        /// 总亮灯数据
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// 每行亮灯列数2
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        /// <summary>
        /// 更新能力参数到扫描板结构体
        /// </summary>
        /// <param name="scanBdProperty">扫描板绑定信息结构体</param>
        /// <param name="vsFreq">VS频率</param>
        /// <returns>更新是否成功</returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // Must come first: the private overload reads ModulePixelRows, IsOpenClearBlankLine
            // and ChipPropey through this field.
            _scanBdProperty = scanBdProperty;

            // RefNumPerVs and GrayDepth are passed by ref, so the calculation writes them straight
            // onto the property.
            UpdateParameters(
                scanBdProperty.DclkUnitCycle,
                scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType,
                vsFreq,
                scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);
            // Zero refreshes per field means the timing budget does not fit, and nothing further
            // is written to the property.
            if (_refNumPerVs == 0) return false;

            _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;
            scanBdProperty.IsEnableTranCntNum = true;
            // TotalUnitNum receives the same shift count as ShiftUnitNum.
            scanBdProperty.TotalUnitNum = _shiftNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            // This repeats the M2 value already written at the end of CaculateAllParameters.
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.RefNumPerVs = _refNumPerVs;
            return true;
        }

        /// <summary>
        /// 更新扫描板配置参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK</param>
        /// <param name="gclkUnitCycle">GCLK</param>
        /// <param name="scanCnt">扫描方式</param>
        /// <param name="vsFreq">Vs频率</param>
        /// <param name="blackTime">消隐时间</param>
        /// <param name="partNumPerRef">分段数</param>
        /// <param name="refNumPerVs">refNumPerVs</param>
        /// <param name="grayScale">grayScale</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            // Resetting to 3 makes the refresh estimate start from the same transfer count each
            // time, rather than from the previous call's result.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            // The scan count comes from the module's pixel rows, not from the scanCnt argument.
            _scanCount = _scanBdProperty.StandardLedModuleProp.ModulePixelRows;
            // Field period in milliseconds; for example, 60 Hz gives 1000 / 60 ≈ 16.67 ms.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            //静态屏默认为1Ref/VS；动态屏不一定为10mS
            if (_scanCount == 1)//静态屏
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;

            }
            // The wait subtracted from the field period is 0.03 ms with blank-line clearing on and
            // 0.1 ms otherwise.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {   //清屏时间
                _fieldWaitTime = 0.03f;
            }
            else
            {//清屏时间
                _fieldWaitTime = 0.1f;
            }
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            if (_refNumPerVs == 0) return;

            // MaxGammaValue is set to the same GCLK count that the gray-scale lookup then
            // receives.
            _scanBdProperty.MaxGammaValue = _gclkNumPerRef;
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// 行参数计算
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        protected void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            int gclkNumPerScan;
            int tmpPartNum;
            int gclkNumPerDualScan;
            _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out tmpPartNum, out gclkNumPerDualScan);
            _scanBdProperty.GclkNumPerScan = (UInt16)gclkNumPerScan;

            // ChipPropey must be a ChipICN2260miniRGBVExtendProperty; otherwise each as-cast in
            // this method yields null and the member access throws.
            byte subFields = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).SubFieldss;

            // bigCnt = 2^N. A P of zero is treated as 1. An M of zero gives m = 1, while any other
            // M gives M * 4; for example, M = 2 gives m = 8.
            double bigCnt = Math.Pow(2.0, (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).N);
            var p = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).P != 0 ? (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).P : 1;
            int m = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).M == 0 ? 1 : (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).M * 4;
            double maxCountCntLine = p * bigCnt / m;
            // res is the line length scaled by m / p and divided by the DCLK cycle, and serves as
            // the per-row load cost in the refresh estimate.
            var res = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Line_len / p * m / _dclkUnitCycle;
            
            //每场Ref数
            float extraTime = Convert.ToSingle((125 * (_fieldPeriod - _fieldWaitTime)) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
            float refTime = (res + _blackingTime) * _scanCount * _dclkUnitCycle;
            float refExtraTime = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
            float refNumperVs = extraTime / (refTime + refExtraTime);
            _refNumPerVs = _scanCount == 1 ? 1 : (int)refNumperVs;
            // Negative results clamp to zero. That stops the calculation at the next check and
            // leaves the remaining fields at their previous values.
            _refNumPerVs = Math.Max(0, _refNumPerVs);
            refNumPerVs = _refNumPerVs;

            if (_refNumPerVs == 0) return;
            //每扫描场的行装载理论像素数
            _maxLoadedPixels = (int)(((_fieldPeriod - _fieldWaitTime) * 1000
                - 950 * _dclkUnitCycle * 8 / 1000) / (64f * _dclkUnitCycle / 1000f));

            // sclk is 125 / DCLK cycle, scaled by p / m.
            double sclk = (125 / (float)_scanBdProperty.DclkUnitCycle);
            sclk = (p * 1.0f / m) * sclk;

            //亮度效率
            var sumScanNum = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 + (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2;
            byte lastCount = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Line_len;
            // Agent is how many times the combined scan rows times line length, at sclk, fit in
            // the field period, minus one. It is capped at 0x7f before being stored in the
            // register.
            int agent = (int)((_fieldPeriod) / (sumScanNum * lastCount / sclk) * 1000 - 1);
            (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent = (byte)(agent >= 0x7f ? 0x7f : agent);
            // Static modules take the GCLK count per scan directly from the calculator.
            if (_scanCount == 1) //静态情况
            {
                _totalGclkUintNumPerScan = gclkNumPerScan;
            }
            else
            {
                // k1 is the usable field budget. k2 removes fixed overhead, and dividing by the
                // refresh count then subtracting k3 gives the budget per refresh. k5 is the budget
                // per scan row after transfer overhead, and the final division converts it to GCLK
                // units less blanking.
                float k1 = 125 * (_fieldPeriod - _fieldWaitTime) * (1000);
                float k2 = (2 + _blackingTime) * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1);
                float k3 = _gclkUnitCycle + (_m2TranCntNum + 1);
                float k4 = (k1 - k2) / _refNumPerVs - k3;
                float k5 = k4 / _scanCount - 2 * (_m2TranCntNum + 1);
                _totalGclkUintNumPerScan = (int)(k5 / _gclkUnitCycle - _blackingTime);
            }

            // Reads back the capped Agent, so _gclkNumPerRef = (Agent + 1) * subFields * 2^N; for
            // example, Agent 127, 4 subfields and N = 3 give 128 * 4 * 8 = 4096.
            var agentEx = (byte)(_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent;
            _gclkNumPerRef = (int)((agentEx + 1) * subFields * bigCnt);

            var expTime_r = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeR;
            var expTime_g = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeG;
            var expTime_b = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).Exp_timeB;

            byte scannUmIc1 = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC1;
            byte scanNumIC2 = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.ScanNumIC2;
            // brightTime is the time of one full count line at sclk.
            double brightTime = (1.0 / (sclk * maxCountCntLine));
            int gclkNum = (_scanBdProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).ScanPropertyRegister.Agent + 1;

            double bigLock = subFields * bigCnt;
            // The largest of the three colour exposure times is added to the count depth, so the
            // channel with the longest exposure sets the efficiency.
            byte maxExptime = Math.Max(Math.Max(expTime_r, expTime_g), expTime_b);
            // Efficiency is the lit time per field divided by the field period in microseconds.
            // Lit time is (count depth plus exposure) times scan rows times (Agent + 1) times
            // brightTime.
            _brightEfficiency = (float)((bigLock + maxExptime) * (scannUmIc1 + scanNumIC2) * gclkNum * brightTime / (_fieldPeriod * 1000));

            //消影时间
            float extraTime1 = 125 * (_fieldPeriod - _fieldWaitTime) * 1000;
            float extraTime2 = _gclkUnitCycle + (2 + _blackingTime) * _gclkUnitCycle;
            float refTime1 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _refNumPerVs * _scanCount + _gclkUnitCycle * _refNumPerVs;
            _m2TranCntNum = (int)((extraTime1 - extraTime2 - refTime1) / (3 + _scanCount * _refNumPerVs * 2 + _refNumPerVs) - 1);
            _scanBdProperty.M2TranCntNum = _m2TranCntNum;
        }
        #endregion
    }
}
