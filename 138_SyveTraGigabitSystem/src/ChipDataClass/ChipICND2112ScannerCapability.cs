/*
 * Derives ICND2112 scan-board timing figures from a ScanBoardProperty and a field rate, and writes
 * several of them back into that property. The public UpdateParameters is the entry point: it
 * settles the shift count per sub-field, then the IC count, REFs per VS, GCLKs per REF, maximum
 * units per scan and brightness efficiency, caching them in fields that the read-only properties
 * expose. Those properties report zero until a successful call, and each call overwrites the
 * previous results. Several steps read fields written earlier in the same call, so the statement
 * order inside UpdateParameters matters.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2112ScannerCapability : IScanBoardNewCapability
    {
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalGclkUintNumPerScan = 0;
        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;      // 每个 VS 产生的 REF 的数量
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;

        private int _shiftNumPerSubField = 0;
        private int _maxUnitNumPerScan = 0;
        private float _brightEfficiency = 0;  // 亮度有效率
        private int _refreshNum = 0;
        private int _blackingTime = 0;
        private float _fieldWaitTime = 0.1f;
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// A calculator instance owned by this object, separate from the one ChipICND2112Info
        /// builds.
        /// </summary>
        private ChipICND2112Caculator _chipCaculator = new ChipICND2112Caculator();

        public ChipICND2112ScannerCapability()
        {
        }

        #region IScanBoardCapability 接口实现

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// MaxLoadedPixels and MaxUnitChipPerScan both report the same cached maximum.
        /// </summary>
        public int MaxLoadedPixels
        {
            get { return _maxUnitNumPerScan; }
        }
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        public int MinimumOE
        {
            get { return 0; }
        }
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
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

        public int MaxUnitChipPerScan
        {
            get { return _maxUnitNumPerScan; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            // A null property leaves every cached value untouched and reports failure.
            if (scanBdProperty == null)
            {
                return false;
            }
            _vsFreq = vsFreq;
           
            LEDModuleProperty standardLedMdPro = scanBdProperty.StandardLedModuleProp;
            
            _scanBdProperty = scanBdProperty;
            if (!scanBdProperty.IsIrRegular)  // 如果不是不规则屏
            {
                // Regular screens derive the shift count: if the calculator returns 96, a serial
                // module with SerialColorNum 3 gives 288, and symmetrical output then halves it to
                // 144 by integer division.
                _shiftNumPerSubField = _chipCaculator.GetShiftNumPerSubField(scanBdProperty);
                if ((standardLedMdPro.ScreenDriveType) == ScreenDriveType.Serial)//串行是虚拟组
                {
                    int serims = standardLedMdPro.SerialColorNum;
                    _shiftNumPerSubField = serims * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                // Irregular screens take the count already stored in the property, which is
                // written back unchanged further down.
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _dclkUnitCycle = scanBdProperty.DclkUnitCycle;
            _fieldPeriod = 1000.0f / vsFreq; //换算为ms

            // ICNumber uses the shift count settled above, so it must follow that branch.
            scanBdProperty.ICNumber = CalculateICNumber(_shiftNumPerSubField);
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            scanBdProperty.IsOpenClearBlankLine = false;
            // GetRefNumperVs reads _dclkUnitCycle and _vsFreq set above and also fills
            // _gclkNumPerRef, which the next call consumes; reordering these lines would feed
            // stale values.
            scanBdProperty.RefNumPerVs = GetRefNumperVs(scanBdProperty);
            _chipCaculator.GetGrayScaleByGclkNumPerRef(scanBdProperty, _gclkNumPerRef);
            // The sub-field unit count is fixed at 768 here regardless of the inputs.
            _totalUnitNumPerSubField = 768;
            scanBdProperty.ShiftUnitNum = _shiftNumPerSubField;
            _maxUnitNumPerScan = _chipCaculator.CalculateMaxUnitChipPerScan(vsFreq, scanBdProperty.DclkUnitCycle);
            // Brightness efficiency is non-zero only when ChipPropey is a
            // ChipICND2112RGBVExtendPropey.
            _brightEfficiency = GetBrightEfficiency(scanBdProperty);
            //更新最大载点数
            if ((scanBdProperty.ChipPropey == null) == false && (scanBdProperty.ChipPropey is ChipICND2112RGBVExtendPropey))
            {
                (scanBdProperty.ChipPropey as ChipICND2112RGBVExtendPropey).MaxUnitChipPerScan = _maxUnitNumPerScan;
            }
            return true;
        }
        #endregion
        #region 内部函数
        private byte CalculateICNumber(int shiftNumPerSubField)
        {
            // 一颗芯片含48个移位寄存器，如果整除48，表示芯片数为商，否则为商加1
            int nIcExData = 0;
            // Worked example: 100 shift registers give 100 / 48 = 2 with remainder 4, so 3 chips;
            // 96 gives exactly 2. The result is cast to byte, so counts above 255 chips do not
            // fit.
            if (shiftNumPerSubField % 48 != 0)
            {
                nIcExData = 1;
            }

            return (byte)(shiftNumPerSubField / 48 + nIcExData);
        }

        private int CalculateMaxUnitChipPerScan()
        {
            float fDenominator = 848f;
            float fNumerator = (float)(125f * (_fieldPeriod - 0.1) * 1000000f / _dclkUnitCycle - 8 * 272 - 60);
            return (int)(fNumerator / fDenominator);
        }

        // 更新屏参数
        private void UpdateParameters(byte dclkUnitCycle, ref byte gclkUnitCycle, ref int refreshNum, 
                                                int scanCnt, float vsFreq, int blackTime, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _refreshNum = refreshNum;
            _scanCount = scanCnt;
            _fieldPeriod = 1000.0f / vsFreq; //换算为ms
            if (_scanCount == 1)             // 静态屏
            {
                _blackingTime = BLACKTIME_STATIC;
                refreshNum = _refreshNum = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // 参数更新
            CaculateAllParameters();
            // 灰度
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
        }

       protected virtual void CaculateAllParameters()
        {
            // Both clock cycles are bytes, so only zero is replaced by the default 10.
            if (_dclkUnitCycle <= 0) _dclkUnitCycle = 10;
            if (_gclkUnitCycle <= 0) _gclkUnitCycle = 10;

            // At 60 Hz the field is 16.667 ms; less 0.1 ms, times 125 and 1000, that is about
            // 2,070,833, and a DCLK cycle of 10 gives about 207,083.
            float fieldLen = Convert.ToSingle((125.0 * (_fieldPeriod - 0.1) * 1000.0) / _dclkUnitCycle);
            //黑屏总时间
            float blackTotalLen = _blackingTime * (_refreshNum * _scanCount + 1);
            //单个刷新率时间
            float timePerRef = 16 * (_refreshNum * _scanCount + 1) + 1;

            // Black time and per-REF overhead both scale with refreshNum * scanCount + 1; what
            // remains after also taking off 30, divided by the per-REF time and less 2, is the
            // unit count, then cut by 160 for static screens or raised by 2 for two-scan screens.
            _totalUnitNumPerSubField = Convert.ToInt32((fieldLen - blackTotalLen - 30) / timePerRef) - 2;

            if (_scanCount == 1)
            {
                _totalUnitNumPerSubField = _totalUnitNumPerSubField - 160;
            }
            else if (_scanCount == 2)
            {
                _totalUnitNumPerSubField = _totalUnitNumPerSubField + 2;
            }

            if (_scanCount != 1)
            {
                int AL = _dclkUnitCycle * _totalUnitNumPerSubField * 16;
                _gclkUnitCycle = (byte)(AL / (1024 + 3));
                //亮度有效率
                _brightEfficiency = (1024) / ((float)(AL * 1.0 / _gclkUnitCycle));
            }
            else
            {
                // Static screens instead compute efficiency from the field time lost to the 0.1 ms
                // margin and to the blanking time.
                _brightEfficiency = (_fieldPeriod - (float)0.1)
                                        * _totalUnitNumPerSubField * 16
                                        / (_fieldPeriod * ((float)_totalUnitNumPerSubField * 16 + _blackingTime));
            }
        }

        // 获取亮效率
        private float GetBrightEfficiency(ScanBoardProperty scanBoardProp)
        {
            // Returns 0 unless the chip properties are the ICND2112 extended type. The DCLK cycle
            // appears in both terms and cancels: with EffectiveBits 4 and LineFreeTime 10 the
            // ratio is 512 / 522, about 0.981.
            if (scanBoardProp == null || !(scanBoardProp.ChipPropey is ChipICND2112RGBVExtendPropey))
            {
                return 0;
            }
            ChipICND2112RGBVExtendPropey pro = (scanBoardProp.ChipPropey as ChipICND2112RGBVExtendPropey);
            float usefulTime = (float)(32 * Math.Pow(2, pro.RedProperty.EffectiveBits) * _dclkUnitCycle);
            float lineTime = (float)((32 * Math.Pow(2, pro.RedProperty.EffectiveBits) + pro.RedProperty.LineFreeTime) * _dclkUnitCycle);

            return (float)(usefulTime / lineTime);
        }

        // 获取Ref的数量，每个场产生的 Ref 数量
        private int GetRefNumperVs(ScanBoardProperty scanBoardProp)
        {
            // Returns 0, and leaves _gclkNumPerRef unchanged, when the chip properties are not the
            // ICND2112 extended type.
            if (scanBoardProp == null || !(scanBoardProp.ChipPropey is ChipICND2112RGBVExtendPropey))
            {
                return 0;
            }
            ChipICND2112RGBVExtendPropey pro = (scanBoardProp.ChipPropey as ChipICND2112RGBVExtendPropey);

            // Worked example: a DCLK cycle of 5 gives 25,000,000 clocks per second; EffectiveBits
            // 4 and LineFreeTime 10 make 523 clocks per REF; with ScanCount 16 at 60 Hz that is
            // about 49.79, truncated to 49 REFs, and GCLK per REF becomes 49 * 512 = 25088.
            double clocksPerSecond = (125.0 / _dclkUnitCycle) * 1000000.0;
            double clocksPerRef = 32 * Math.Pow(2, pro.RedProperty.EffectiveBits) + pro.RedProperty.LineFreeTime + 1;
            float refNumPerVs = (float)(clocksPerSecond / clocksPerRef / pro.ScanCount / _vsFreq);
            // GCLK per REF counts only the whole REFs. refNumPerVs is truncated before it is multiplied.
            _gclkNumPerRef = (int)((int)refNumPerVs * 32 * Math.Pow(2, pro.RedProperty.EffectiveBits));

            return (int)refNumPerVs;
        }
        #endregion

    }
}
