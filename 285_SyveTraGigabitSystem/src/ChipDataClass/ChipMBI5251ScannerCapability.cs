/*
 * Derives frame timing from a scan-board configuration: data units per subfield, reference signals
 * per frame, GCLK pulses per scan line, a brightness efficiency and the resulting gray depth. The
 * public UpdateParameters works out the shift-unit count, picks the subfield wait time and stores
 * the board property. It then calls the private overload, which sets the cycle and blanking fields
 * and runs CaculateAllParameters before asking ChipMBI5251Caculator for the gray depth. Results
 * stay in instance fields behind the read-only properties and are also written back into the board
 * property.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    public class ChipMBI5251ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;//单位：毫秒。下一个VS比有效数据开始时的差值。指导OE信号的拉低时间。

        protected static readonly int BLACKTIME_STATIC = 5; // 静态模式下的添加黑场
        protected int _totalUnitNumPerSubField = 0; // 每个子场的总数据量（寄存器写入总量）
        protected int _gclkNumPerRef = 0;//每个参考信号数量
        protected int _refNumPerVs = 0;//每帧的参考信号数

        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0; // 扫描线数
        private float _fieldPeriod = 0;//子场周期（ms）
        private float _vsFreq = 60;//垂直刷新率
        private int _shiftNumPerSubField = 0;//一个子场寄存器写入数（标准计算值,也就是总的数据）
        private float _brightEfficiency = 0;//亮度效率
        private int _blackingTime = 0; // 消影时间
        private float _fieldWaitTime = 0.1f;//子场重配置时间
        private int _m1TranCntNum = 3; //帧头特征码长度

        private int _m2TranCntNum = 3; //绝对帧头特征码长度

        public int TotalUnitNumPerSubField => _totalUnitNumPerSubField;
        public int MaxLoadedPixels => _totalUnitNumPerSubField - 3; //适用于05系列芯片
        public float BrightEfficiency => _brightEfficiency;
        public bool IsHasMinimumOE => false;
        public int MinimumOE => 0;
        public int GclkNumPerRef => _gclkNumPerRef;
        public int RefNumPerVs => _refNumPerVs;
        public int TotalGclkUnitNumPerScan { get { return _totalGclkUintNumPerScan; } }
        public int LightTimePerSubField => 0;
        public int TotalLightCdfResault => 0;
        public int LightTimeNum2 => 0;
        public byte GrayDepth { get { return _grayDepth; } }//灰度阶数
        protected int _totalGclkUintNumPerScan;
        ScanBoardProperty _scanBdProperty = null;
        private byte _grayDepth;
        private ChipMBI5251Caculator _chipCaculator = new ChipMBI5251Caculator();
        /// <summary>
        /// Precondition: scanBdProperty and its StandardLedModuleProp must be non-null, because
        /// both are dereferenced before any check. The shift count comes from module geometry
        /// (times SerialColorNum for shifted scanning, halved by integer division for symmetrical
        /// output), or from ShiftUnitNum in user IR mode.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty propMod = scanBdProperty.StandardLedModuleProp;

            //用户IR模式下，不能自动计算ShiftNum
            if (!scanBdProperty.IsIrRegular)//非用户IR模式
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(
                    propMod.ModulePixelCols, propMod.ModulePixelRows, propMod.TotalPointInTable, propMod.DataDirectType,
                    scanBdProperty.Width, scanBdProperty.Height);
                if (propMod.ScreenDriveType == ScreenDriveType.ShiftedScanning)//串行，类似5019
                {
                    int serialColor = propMod.SerialColorNum;
                    _shiftNumPerSubField = serialColor * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode)//八字线模式下
                {
                    _shiftNumPerSubField /= 2;
                }

            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be stored before the private overload runs, because CaculateAllParameters and
            // the calculator's GCLK lookup read _scanBdProperty rather than a parameter.
            _scanBdProperty = scanBdProperty;
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;//单位：毫秒：子场待机时间30us
            }
            else
            {
                _fieldWaitTime = 0.1f;//单位：毫秒：子场待机时间100us
            }

            // RefNumPerVs is passed by ref, which C# allows only for fields or variables, so the
            // overload writes the board's own value: 1 in static mode, or the computed reference
            // count otherwise.
            UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields,
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProperty.TotalGclkUnitNumPerScan = (UInt16)_totalGclkUintNumPerScan;

            //5253和5251加在改方法里面
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // M1 is always 3 here because the private overload resets it. M2 stays 3 unless
                // the multi-scan branch recomputed it from leftover frame time.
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

            return true;
        }

        /// <summary>
        /// Resets both feature-code lengths to 3 before each calculation, so an earlier run's M2
        /// does not feed the new timing. Static mode (one scan line) forces the fixed blanking time
        /// and a single reference signal.
        /// </summary>
        private void UpdateParameters(ChipType chipType, byte dclkUnitCycle, byte gclkUnitCycle,
    int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
    ref int refNumPerVs, ref byte grayScale)
        {
            _fieldPeriod = 1000 / vsFreq; // 子帧周期（毫秒）
            _scanCount = scanCnt;
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            _vsFreq = vsFreq;

            if (_scanCount == 1)//静态
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;//静态模式下，参考信号数量为1
            }
            else
            {
                _blackingTime = blackTime;
            }

            // The gray depth comes from _gclkNumPerRef after CaculateAllParameters. If that method
            // returned early, the value left from an earlier call is used, and that value is 0 on
            // a new instance, which maps to depth 10.
            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef, _scanBdProperty);
            _grayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

        /// <summary>
        /// Works in order. The time budget minus fixed write overhead gives data units per
        /// subfield, and the per-scan GCLK counts come from the calculator. Reference signals per
        /// frame come from how many full scan passes fit in the budget. From that count follow GCLK
        /// pulses per scan, pulses per reference, the M2 feature-code length and brightness
        /// efficiency.
        /// </summary>
        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef, ScanBoardProperty scanProp)
        {
            // 高精度
            float time_VS_DE = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f
                - 10000 * _gclkUnitCycle);//小于1ms的差值
            // DCLK + DCLK * (M1TranCntNum+1) + 9*4CLK + 25个16CLK（其中1个用于操作FF 0E 00） + 7 * 2 * DCLK + 16 * (M1TranCntNum+ 1);
            // (9+(19+ShiftUnitNum+8)*7)*dclkcyecle是指 write（0FH，FEH）操作只设一个，原来的写18个
            float a1w = (9 + (20 + _shiftNumPerSubField + 8) * 7) * _dclkUnitCycle + _dclkUnitCycle + 16 * (_m1TranCntNum + 1) + 16;//DE结束 到VS消影结束  时间固定
            float T1W = _dclkUnitCycle + (_m1TranCntNum + 1) + 1;//一次写特征码时间

            int gclkInfo_gclkNumPerScan = 0, gclkInfo_validGclkNumPerScan = 0, gclkInfo_brightGclkNumPerScan = 0;
            bool gclkInfoResult = _chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty,
                out gclkInfo_gclkNumPerScan, out gclkInfo_validGclkNumPerScan, out gclkInfo_brightGclkNumPerScan);

            // Spreads the budget left after the fixed overhead a1w across scan lines, removes one
            // feature-code write, divides by 16, trims the code length plus one, and converts to
            // data units by the DCLK cycle; the int cast drops any partial unit.
            _totalUnitNumPerSubField = (int)((((time_VS_DE - a1w) / _scanCount - T1W) / 16f
                - (_m1TranCntNum + 1) - 1f) / _dclkUnitCycle);
            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField -= 160;
            }
            // 静态时{ 数据 3.5us + 7 * DCLK + 3个写操作（写入FE 0F的帧头特征码 + 写入00 0E的切换/请求读IC数据的消影控制命令 + 读取返回数据命令）}
            // 消影时{ 数据 3.5us + 7 * DCLK + 绝对帧头}
            // Refresh Print  AbsSetPos SetDP
            if (_scanCount == 1)//静态模式，改回之前参考信号送满一帧
            {
                _refNumPerVs = 1;
            }
            else
            {
                float time_VS_DE2;
                float T1; // 消影＋ DE

                // Refresh Print  AbsSetPos + GCLK*XXX  (XXX = (GclkPerScanLine +消影)*scanCount
                time_VS_DE2 = 125f * (_fieldPeriod - _fieldWaitTime) * 1000;//小于1ms的差值
                // Refresh(DCLK) Print(DCLK) AbsSetPos((_m2TranCntNum + 1) * 3) SetDP
                T1 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m1TranCntNum + 1) + 3;
                // gclkUnitCycle + _m2TranCntNum + 1) + 1：写一次特征码的时间。2*(_m2TranCntNum+1)+2：两个写命令的执行时间
                // 消影占一行时间 + 两次写特征码、写操作时间

                float T2 = ((gclkInfo_gclkNumPerScan + _blackingTime - 1) * _gclkUnitCycle
                                + (2 * (_m2TranCntNum + 1) + 2 + _scanBdProperty.LowAshCompensationOne
                                + _scanBdProperty.LowAshCompensationOne5253 + _scanBdProperty.LowAshCompensationTwo5253))
                                * _scanCount + _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // Counts how many whole scan passes fit after the fixed T1 overhead. Each pass
                // costs T2, which grows with scan lines and per-line GCLKs, including the low-ash
                // compensation extras. The quotient is truncated and negatives clamp to 0.
                // Example: 2,000,000 left after T1 with T2 of 230,000 gives 8.7, so 8 references.
                float refNumPerVsTemp = (time_VS_DE2 - T1) / T2;
                _refNumPerVs = (int)(refNumPerVsTemp);
                _refNumPerVs = Math.Max(0, _refNumPerVs);//避免分场数较大的情况下会出现问题
                refNumPerVs = _refNumPerVs;
            }

            // With no reference signal, the GCLK, per-reference and efficiency fields keep their
            // earlier values, and the divisions by _refNumPerVs below are skipped.
            if (_refNumPerVs == 0)
            {
                return;
            }
            if (_scanCount == 1)//静态时没有参考信号，即 refNumPerVs = 1
            {
                // Static mode takes the whole per-scan GCLK count from the table and sizes GCLK
                // per reference from the frame rate alone. For example, a cycle of 5 at 60 Hz
                // gives 25 × 1,000,000 / 60, about 416,667, which maps to gray depth 16.
                _totalGclkUintNumPerScan = gclkInfo_gclkNumPerScan;
                // The expression 125f / _gclkUnitCycle keeps the fraction, so for example a cycle
                // of 3 gives 41.67.
                _gclkNumPerRef = Convert.ToInt32(125f / _gclkUnitCycle * 1000000 / _vsFreq);
            }
            else
            {
                float time_VS_DE3 = 125f * (_fieldPeriod - _fieldWaitTime) * 1000;//小于1ms的差值
                float T1_2 = 9 * _dclkUnitCycle + _blackingTime * _gclkUnitCycle + _gclkUnitCycle + 3 * (_m2TranCntNum + 1) + 3;
                float T2_3 = _gclkUnitCycle + (_m2TranCntNum + 1) + 1;
                // Splits the budget across references, removes one feature-code write, splits
                // across scan lines, removes two command writes and converts by the GCLK cycle. It
                // then subtracts the blanking lines, which also consume GCLKs.
                _totalGclkUintNumPerScan = (int)((((time_VS_DE3 - T1_2) / _refNumPerVs - T2_3) / _scanCount
                - 2 * (_m2TranCntNum + 1) - 2f) / _gclkUnitCycle - _blackingTime);//消影行也增加了GCLK个数

                // Example: 8 references times 512 valid pulses gives 4096, which the calculator
                // maps to gray depth 12.
                _gclkNumPerRef = _refNumPerVs * gclkInfo_validGclkNumPerScan;

                // T1_2 and T2_3 are reused with new meanings: time already committed to command
                // overhead and to all scan-line GCLKs. The remainder, divided per write, sets the
                // M2 feature-code length, which has a floor of 3.
                T1_2 = 9 * _dclkUnitCycle + _gclkUnitCycle + _refNumPerVs * _gclkUnitCycle;
                T2_3 = (_totalGclkUintNumPerScan + _blackingTime) * _gclkUnitCycle * _scanCount * _refNumPerVs;
                float T3 = 3 + _refNumPerVs + 2 * _scanCount * _refNumPerVs;
                _m2TranCntNum = (int)((time_VS_DE3 - T1_2 - T2_3) / T3 - 2);
                if (_m2TranCntNum < 3) { _m2TranCntNum = 3; }
            }

            // Uses a fixed 0.1 ms rather than _fieldWaitTime, scaled by lit pulses over all pulses
            // per scan line including blanking. Example: 60 Hz, 512 lit, 600 total and 5 blanking
            // give 0.994 × 512 / 605, about 0.84.
            _brightEfficiency = ((_fieldPeriod - 0.1f) / _fieldPeriod * gclkInfo_brightGclkNumPerScan) / (_totalGclkUintNumPerScan + _blackingTime);
        }

    }
}
