/*
 * Derives scan timing for the chip's scan board from a ScanBoardProperty and a frame rate. It
 * produces shift units per sub-field, refreshes per frame, gray clocks per scan, the M2 transfer
 * count, brightness efficiency, gray depth and the maximum gamma value. The public
 * UpdateParameters computes the shift count first. The private overload then stores the clock
 * cycle, scan count, field period, blanking and wait time in fields, which CaculateAllParameters
 * reads, so these fields carry state between steps and between calls. Results are written back
 * into the ScanBoardProperty and also kept in fields exposed by read-only properties. Chip clock
 * values come from MLCore, either from the active chip or by id; gray depth comes from a
 * ChipDomainCaculator built in the constructor.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public class ChipDomainNewCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 图表左右子段差值
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// Refresh count taken straight from the timing budget; unlike _refNumPerVs it is never
        /// rounded to a multiple of a power of two, and the gray-clock and M2 calculations divide
        /// by it.
        /// </summary>
        private int _realRefNumPerVs;

        /// <summary>
        /// Blanking units used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalGclkUintNumPerScan;

        private ChipDomainCaculator _chipCaculator = null;

        #region 构造函数

        public ChipDomainNewCapability(int chipId)
        {
            InitCalculator(chipId);
        }

        #endregion

        #region 属性

        private byte _dclkUnitCycle = 0;

        private byte _gclkUnitCycle = 0;

        private int _scanCount = 0;

        private float _fieldPeriod = 0;

        private float _vsFreq = 60;

        private int _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0;

        private int _blackingTime = 0;

        /// <summary>
        /// Milliseconds taken off each frame period: 0.02 with blank-line clearing on, otherwise
        /// 0.1.
        /// </summary>
        private float _fieldWaitTime = 0.1f;

        /// <summary>
        /// Both start at 3 and are reset to 3 on every update; only M2 is recalculated, with 3 as
        /// its floor.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        protected int _gclkNumPerRef = 0;

        protected int _refNumPerVs = 0;

        protected int _totalUnitNumPerSubField = 0;

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;

        /// <summary>
        /// Three units below the per-sub-field total computed in CaculateAllParameters.
        /// </summary>
        public int MaxLoadedPixels => _totalUnitNumPerSubField - 3;

        public float BrightEfficiency => _brightEfficiency;


        public bool IsHasMinimumOE => false;

        public int MinimumOE => 0;

        public int GclkNumPerRef => _gclkNumPerRef;

        public int RefNumPerVs => _refNumPerVs;

        public int RealRefNumPerVs => _realRefNumPerVs;

        public int TotalGclkUnitNumPerScan => _totalGclkUintNumPerScan;

        public int LightTimePerSubField => 0;

        public int TotalLightCdfResault => 0;

        public int LightTimeNum2 => 0;

        #endregion

        #region 方法
        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="sbp">扫描板属性</param>
        /// <param name="vsFreq">刷新率</param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty sbp, float vsFreq)
        {
            LEDModuleProperty ledModuleProperty = sbp.StandardLedModuleProp;

            if (!sbp.IsIrRegular)
            {
                // A regular layout derives the count from module size, point table and data
                // direction. Serial-equal drive multiplies it by the serial colour count, and
                // symmetrical output halves it with integer division: 100 units with 3 colours
                // gives 300, halved to 150.
                _shiftNumPerSubField = ChipDomainCommonMethods.CaculateShiftUnitNum(ledModuleProperty.ModulePixelCols, ledModuleProperty.ModulePixelRows,
                    ledModuleProperty.TotalPointInTable,
                    ledModuleProperty.DataDirectType, sbp.Width, sbp.Height);
                if (ledModuleProperty.ScreenDriveType == ScreenDriveType.SerialEqually)
                {
                    var serialColorNum = ledModuleProperty.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (sbp.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular layouts use the shift count stored on the board as is.
                _shiftNumPerSubField = sbp.ShiftUnitNum;
            }
            // RefNumPerVs and GrayDepth are written through ref, so GetMaxGammaValue below reads
            // the newly computed refresh count. A failed calculation is reported as false.
            try
            {
                // RefNumPerVs is passed by reference, so the board may already hold a new refresh
                // count, and this instance a new shift count, when false is returned.
                UpdateParameters(sbp.DclkUnitCycle, sbp.GCLKRate, (int)sbp.StandardLedModuleProp.ScanType, vsFreq, sbp.BlankUnitNumPerScan, sbp.SubFields, ref sbp.RefNumPerVs, ref sbp.GrayDepth, sbp);
            }
            catch (Exception)
            {
                return false;
            }
            sbp.MaxGammaValue = GetMaxGammaValue(sbp);
            sbp.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            //计算M1和M2
            sbp.M1TranCntNum = _m1TranCntNum;
            sbp.M2TranCntNum = _m2TranCntNum;
            sbp.IsEnableTranCntNum = true;

            return true;
        }
        /// <summary>
        /// 最大灰度值
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Without a board or chip property the limit falls back to 65535.
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                var refNum = scanBoardProp.RefNumPerVs;
                var id = ChipDomainChipGroups.GetActualId((int)scanBoardProp.StandardLedModuleProp.DriverChipType);
                var gclkNum = MLCore.IsChipSelected ? MLCore.GetChipPropertyValue<ushort>(@"params_extendproperty/GclkNum") : MLCore.GetNotActiveChipPropertyValue<ushort>(id, @"params_extendproperty/GclkNum");
                // Example: 32 refreshes times 1024 gray clocks gives 32768; larger products are
                // clamped to the 16-bit maximum that ToArray can store.
                return Math.Min(refNum * gclkNum, ushort.MaxValue);
            }
            else
            {
                return ushort.MaxValue;
            }
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="dclkUnitCycle">DCLK周期</param>
        /// <param name="gclkUnitCycle">GCLK周期</param>
        /// <param name="scanCnt">接上端伸出逻辑块扫描类型的数量</param>
        /// <param name="vsFreq">刷新率</param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale, ScanBoardProperty scanBdProperty)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds: 60 Hz gives 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // A single scan uses the fixed blanking of 5 units; the preset refresh count of 1 is
            // later replaced by CaculateAllParameters.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 20f / 1000;
            }
            else
            {
                _fieldWaitTime = 100f/ 1000;
            }
            // Must come after the field assignments above, which it reads; the resulting refresh
            // count is then copied into the board as well as the ref argument.
            CaculateAllParameters(ref refNumPerVs, partNumPerRef, scanBdProperty);
            scanBdProperty.RefNumPerVs = refNumPerVs;
              
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(scanBdProperty, _gclkNumPerRef);
        }
        /// <summary>
        /// 计算所有参数
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanBdProperty)
        {
            try
            {

                // A ChipDomainChipProperty on the board is preferred; otherwise a fresh instance
                // is built, whose constructor reads MLCore's selection.
                ChipDomainChipProperty extendProp = new ChipDomainChipProperty();
                if (scanBdProperty.ChipPropey != null && scanBdProperty.ChipPropey is ChipDomainChipProperty)
                    extendProp = (ChipDomainChipProperty)scanBdProperty.ChipPropey;

                float tempFrequencyCoef = 1;
                var id = ChipDomainChipGroups.GetActualId((int)scanBdProperty.StandardLedModuleProp.DriverChipType);
                var gclkFreqP = MLCore.IsChipSelected ? MLCore.GetChipPropertyValue<ushort>(@"params_extendproperty/GclkFreqP") : MLCore.GetNotActiveChipPropertyValue<ushort>(id, @"params_extendproperty/GclkFreqP");
                var gclkFreqN = MLCore.IsChipSelected ? MLCore.GetChipPropertyValue<ushort>(@"params_extendproperty/GclkFreqN") : MLCore.GetNotActiveChipPropertyValue<ushort>(id, @"params_extendproperty/GclkFreqN");
                var gclkFreqM = MLCore.IsChipSelected ? MLCore.GetChipPropertyValue<ushort>(@"params_extendproperty/GclkFreqM") : MLCore.GetNotActiveChipPropertyValue<ushort>(id, @"params_extendproperty/GclkFreqM");
                // Frequency coefficient P / (N * M): P = 4, N = 1, M = 2 gives 2.
                tempFrequencyCoef = (float)gclkFreqP / (gclkFreqN * gclkFreqM);
                var gclkNumPerScan = MLCore.IsChipSelected ? MLCore.GetChipPropertyValue<ushort>(@"params_extendproperty/GclkNum") : MLCore.GetNotActiveChipPropertyValue<ushort>(id, @"params_extendproperty/GclkNum");

                // The GCLK cycle is taken equal to the DCLK cycle, replacing the value stored from
                // the caller.
                _gclkUnitCycle = _dclkUnitCycle;

                int gclkNumPerScanRegPart = GetDcllkNumPerScanRegPart(extendProp, gclkFreqP, gclkFreqN, gclkFreqM);

                // At 60 Hz with a 0.1 ms wait this is 125 * 16.5667 * 1000, about 2,070,833.
                float totalTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000);// 总时间
                float subfieldTime = (totalTime / _dclkUnitCycle) - 50 - 5 * _shiftNumPerSubField;
                float signalTime = 0;
                _chipCaculator.GetGclkInfoByPartNumPerRef(scanBdProperty, out int t5H, out int t5L, out int t5from74Hz);
                // Convert.ToInt32 rounds to nearest with ties to even instead of truncating.
                _totalUnitNumPerSubField = Convert.ToInt32(subfieldTime / (16 * _scanCount));
                totalTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                subfieldTime = (gclkNumPerScanRegPart + _blackingTime) * _scanCount * _dclkUnitCycle;
                signalTime = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1);
                // Refreshes per frame equal the remaining budget divided by the cost of one
                // refresh's scans plus signalling; the integer part becomes the real count.
                float tempRefs = totalTime / (subfieldTime + signalTime);
                _realRefNumPerVs = (int)tempRefs;
                int tempRefs2 = (int)tempRefs;
                // Above 128 the count is rounded down to a multiple of 2^k, using the smallest k
                // whose quotient is at most 128: 129 gives k = 1 and 128, and 301 gives k = 2 and
                // 300.
                if ((int)tempRefs > 128)
                {
                    int k = 1;
                    ushort tempRefs3;
                    while (true)
                    {
                        tempRefs3 = (ushort)((int)tempRefs / Math.Pow(2, k));
                        //最近一个不大于128的偶数，计算结果一定为2的整数倍
                        if (tempRefs3 <= 128)
                        {
                            tempRefs2 = (int)(tempRefs3 * Math.Pow(2, k));
                            break;
                        }

                        k++;
                    }
                }

                // A negative count is raised to 0, and a zero count ends the calculation here,
                // leaving the gray-clock total from the previous call and M2 at 3.
                _refNumPerVs = Math.Max(0, tempRefs2);
                refNumPerVs = _refNumPerVs;
                if (_refNumPerVs == 0)
                {
                    return;
                }

                totalTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                subfieldTime = _dclkUnitCycle + (_m2TranCntNum + 1);
                signalTime = 2 * (_m2TranCntNum + 1);
                // Gray clocks per scan: the budget per real refresh minus fixed overhead, split
                // across scans, minus signalling, converted to DCLK units, minus blanking, then
                // truncated.
                _totalGclkUintNumPerScan = (int)(((totalTime / _realRefNumPerVs - subfieldTime) / _scanCount - signalTime) / _dclkUnitCycle - _blackingTime);
                totalTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle);
                subfieldTime = ((_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _realRefNumPerVs * _scanCount);
                signalTime = _realRefNumPerVs * _dclkUnitCycle;
                float tkDclkNum = (2 * (_scanCount) + 1) * _realRefNumPerVs + 3;
                // M2 is the time left after all scans and signalling, divided by the transfer
                // slots (two per scan plus one per refresh, plus 3), minus 1; results below 3
                // become 3.
                _m2TranCntNum = (int)((totalTime - subfieldTime - signalTime) / tkDclkNum - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

                // The share of the frame outside the wait time, times gray clocks per scan over
                // scheduled units (clocks plus blanking), divided by the frequency coefficient.
                _brightEfficiency = (_fieldPeriod - _fieldWaitTime) / _fieldPeriod * (gclkNumPerScan / (float)(_totalGclkUintNumPerScan + _blackingTime) / tempFrequencyCoef);


                Console.WriteLine($"_brightEfficiency:Gclknum：{gclkNumPerScan}\r\n" +
                 $"_brightEfficiency:_fieldPeriod：{_fieldPeriod}\r\n" +
                 $"_brightEfficiency:_fieldWaitTime：{_fieldWaitTime}\r\n" +
                 $"_brightEfficiency:_totalGclkUintNumPerScan：{_totalGclkUintNumPerScan}\r\n" +
                 $"_brightEfficiency:_blackingTime：{_blackingTime}\r\n" +
                 $"_brightEfficiency:tempFrequencyCoef：{tempFrequencyCoef}\r\n" +
                 $"_brightEfficiency:_brightEfficiency：{_brightEfficiency}\r\n"
                 );
            }
            catch (Exception exp)
            {
                // Logged and rethrown, so the public UpdateParameters catches it and reports
                // false.
                Debug.WriteLine(exp.ToString());
                throw;
            }
        }

        private int GetDcllkNumPerScanRegPart(ChipDomainChipProperty extendProp, ushort gclkFreqP, ushort gclkFreqN, ushort gclkFreqM)
        {
            // Weights the four register values 2, 4, 2, 2, divides by the frequency coefficient
            // and adds 1: gosa 10, groupCs0PlusCs2 20, gohi 5, yoha 5 with coefficient 2 give (20
            // + 80 + 10 + 10) / 2 + 1 = 61. A null property or any exception yields 0.
            if (extendProp != null)
            {
                #region 计算数据

                try
                {
                    float tempFrequencyCoef = (float)gclkFreqP / (gclkFreqN * gclkFreqM);


                    ushort gosa = MLCore.GetRegValue(14, "R", 0, 4);
                    ushort groupCs0PlusCs2 = MLCore.GetRegValue(7, "R", 0, 7);
                    ushort gohi = MLCore.GetRegValue(15, "R", 0, 3);
                    ushort yoha = MLCore.GetRegValue(13, "R", 0, 4);

                    int gclkNumPerScanRegPart = (int)((((gosa) * 2) + (groupCs0PlusCs2 * 4) + (gohi * 2) + (yoha * 2)) / tempFrequencyCoef) + 1;

                    return gclkNumPerScanRegPart;
                }
                catch
                {
                    return 0;
                }

                #endregion
            }
            else
            {
                return 0;
            }
            

        }
        public void InitCalculator(int selectedChipId)
        {
            // Replaces the calculator for another chip id; the constructor calls this, so
            // UpdateParameters always finds one.
            _chipCaculator = new ChipDomainCaculator(selectedChipId);
        }

        #endregion
    }
}
