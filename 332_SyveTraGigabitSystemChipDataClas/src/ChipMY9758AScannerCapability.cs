/*
 * Derives timing values for a scan board that uses MY9758A chips and writes several of them back
 * into the supplied ScanBoardProperty. Both public entry points first work out the shift count per
 * subfield and store the property in _scanBdProperty. They then call the private UpdateParameters,
 * which records clocks and frame period, runs CaculateAllParameters and asks ChipMY9758ACaculator
 * for the gray depth. Afterwards the total GCLK units per scan and the transfer-count settings are
 * written to the property. Every path casts ChipPropey to ChipMY9758ARGBVExtendProperty, so any
 * other chip property type throws InvalidCastException.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMY9758AScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// Blanking time used in place of the board's value when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        protected int _totalGclkUintNumPerScan;
        protected int _refNumPerVs;
        protected int _totalUnitNumPerSubField = 0;
        private float _brightEfficiency = 0f;
        protected int _gclkNumPerRef = 0;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0f;
        private float _vsFreq = 60f;
        private int _shiftNumPerSubField = 0;
        private int _blackingTime = 0;
        /// <summary>
        /// Both transfer counts are 3, the same numbers written when clearing blank lines is off.
        /// </summary>
        private readonly int _m1TranCntNum = 3;
        private readonly int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty = null;
        private ChipMY9758ACaculator _chipCaculator = new ChipMY9758ACaculator();

        public ChipMY9758AScannerCapability()
            : base()
        {
        }

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get 
            {
                // Example: 1600 units per subfield gives 1600 / 16 - 3 = 97. Integer division
                // truncates, and a count below 48 gives a negative result.
                return _totalUnitNumPerSubField / 16 - 3;
            }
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

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        public bool MY9758UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq, int time)
        {
            LEDModuleProperty modProperty = scanBdProperty.StandardLedModuleProp;
            // Regular boards compute the shift count from module and cabinet size; irregular
            // boards take ShiftUnitNum as stored.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(modProperty.ModulePixelCols,
                                                            modProperty.ModulePixelRows,
                                                            modProperty.TotalPointInTable,
                                                            modProperty.DataDirectType,
                                                            scanBdProperty.Width,
                                                            scanBdProperty.Height);
                if (modProperty.ScreenDriveType == ScreenDriveType.SerialOut)
                {
                    int colorGroupNum = modProperty.SerialColorNum;
                    // Serial output multiplies by the colour group count, so 512 shifts with 3
                    // colours becomes 1536. Symmetrical output then halves the result with integer
                    // division.
                    _shiftNumPerSubField = colorGroupNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)//此处翻转数在计算splitOE的值的时候已经考虑到了
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Must be set before the private UpdateParameters, because CaculateAllParameters and
            // the gray-depth call read this field.
            _scanBdProperty = scanBdProperty;

            this.UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                                  scanBdProperty.DclkUnitCycle,
                                  scanBdProperty.GCLKRate,
                                  (int)scanBdProperty.StandardLedModuleProp.ScanType,
                                  vsFreq,
                                  scanBdProperty.BlankUnitNumPerScan,
                                  scanBdProperty.SubFields,
                                  ref scanBdProperty.RefNumPerVs,
                                  ref scanBdProperty.GrayDepth, 
                                  time);


           // Gray depth 16 gives a maximum gamma of 0xFFFF, and any other depth gives 0xFFFE. The
           // two-argument UpdateParameters does not set this.
           scanBdProperty.MaxGammaValue = scanBdProperty.GrayDepth == 16 ? 0xFFFF : 0xFFFE;
           scanBdProperty.TotalGclkUnitNumPerScan = this.GetTotalGclkUnitNumPerScan(scanBdProperty);
           this._totalGclkUintNumPerScan = this.GetTotalGclkUnitNumPerScan(scanBdProperty);


           //清除空白行 灰度不变 开启清除空白行自增
           if (scanBdProperty.IsOpenClearBlankLine)
           {
               // Only the enable flag differs between the branches; both write 3 to M1TranCntNum
               // and M2TranCntNum.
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


        public ushort GetTotalGclkUnitNumPerScan(ScanBoardProperty _scanBdProperty)
        {
            // Reads only the red channel's extend property. The parameter, not the field of the
            // same name, supplies it, so this can be called before any update.
            ChipMY9758AExtendProperty cbep = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).RedExtendProperty;
            if (cbep == null)
            {
                return 0;
            }

            int clk = 0;
            byte clkTemp = cbep.GCKDoubFrequency;
            // With RefreshRate 0 a fixed 88 is used. Example with VanishingShadowTime 2,
            // CompensateTime 5 and GCKDoubFrequency 0: 88 + 8 + 6 + 10 = 112.
            if (cbep.RefreshRate == 0)
            {
                clk = Convert.ToInt32((88 + 4 * cbep.VanishingShadowTime + 6 + 2 * cbep.CompensateTime) / Math.Pow(2,clkTemp));
            }
            else
            {
                // Otherwise 1024 / 2^RefreshRate plus 16 + 8 replaces the 88. RefreshRate 2 with
                // the same values gives 256 + 24 + 8 + 6 + 10 = 304, and GCKDoubFrequency 1 halves
                // that to 152. Convert.ToInt32 rounds to nearest, ties to even.
                clk = Convert.ToInt32(((1024 / Math.Pow(2, cbep.RefreshRate)) + 16 + 8 + 4 * cbep.VanishingShadowTime + 6 + 2 * cbep.CompensateTime) / Math.Pow(2,clkTemp));
            }

            return (UInt16)clk;
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty modProperty = scanBdProperty.StandardLedModuleProp;
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(modProperty.ModulePixelCols,
                                                            modProperty.ModulePixelRows,
                                                            modProperty.TotalPointInTable,
                                                            modProperty.DataDirectType,
                                                            scanBdProperty.Width,
                                                            scanBdProperty.Height);
                if (modProperty.ScreenDriveType == ScreenDriveType.SerialOut)
                {
                    int colorGroupNum = modProperty.SerialColorNum;
                    _shiftNumPerSubField = colorGroupNum * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)//此处翻转数在计算splitOE的值的时候已经考虑到了
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;

            // Passes a fixed 20000 as the time argument, where MY9758UpdateParameters takes it
            // from its caller.
            this.UpdateParameters(scanBdProperty.StandardLedModuleProp.DriverChipType,
                                  scanBdProperty.DclkUnitCycle,
                                  scanBdProperty.GCLKRate,
                                  (int)scanBdProperty.StandardLedModuleProp.ScanType,
                                  vsFreq,
                                  scanBdProperty.BlankUnitNumPerScan,
                                  scanBdProperty.SubFields,
                                  ref scanBdProperty.RefNumPerVs,
                                  ref scanBdProperty.GrayDepth, 20000);


            scanBdProperty.TotalGclkUnitNumPerScan = this.GetTotalGclkUnitNumPerScan(scanBdProperty);
            this._totalGclkUintNumPerScan = this.GetTotalGclkUnitNumPerScan(scanBdProperty);


            //清除空白行 灰度不变 开启清除空白行自增
            if (scanBdProperty.IsOpenClearBlankLine)
            {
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

        private void UpdateParameters(ChipType chipType,
                                      byte dclkUnitCycle,
                                      byte gclkUnitCycle,
                                      int scanCnt,
                                      float vsFreq,
                                      int blackTime,
                                      int partNumPerRef,
                                      ref int refNumPerVs,
                                      ref byte grayScale, int time)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Frame period in milliseconds; 60 Hz gives about 16.667.
            _fieldPeriod = 1000f / vsFreq;
            _vsFreq = vsFreq;

            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
            }
            else
            {
                _blackingTime = blackTime;
            }

            CaculateAllParameters(chipType, ref refNumPerVs, partNumPerRef);

            // Gray depth is computed last and written through the ref argument into the property's
            // GrayDepth.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, vsFreq, time);
        }

        protected void CaculateAllParameters(ChipType chipType, ref int refNumPerVs, int partNumPerRef)
        {
            int _cdfCntNum, _onClkNum, _oneRefGclk;
            this._chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out _cdfCntNum, out _onClkNum, out _oneRefGclk);

            // Example: 60 Hz, DclkUnitCycle 10, scan count 16 and 64 shifts give 125 × 16.567 ×
            // 1000 / 10 ≈ 207083. Subtracting 16, then 3 × 72 = 216, then 24, and dividing by 16
            // gives about 12927.
            this._totalUnitNumPerSubField = Convert.ToInt32(((125 * (_fieldPeriod - 0.1) * 1000 / _dclkUnitCycle) -
                                                             _scanCount -
                                                             3 * (_shiftNumPerSubField + 8) -
                                                             24) / _scanCount);

            // GCLK cycles per frame; GCLKRate 10 at 60 Hz gives 10000000 / 60 ≈ 166667.
            // refNumPerVs is then fixed at 1, whatever the caller passed.
            this._gclkNumPerRef = Convert.ToInt32((_gclkUnitCycle * 1000000) / _vsFreq);
            refNumPerVs = 1;
            _refNumPerVs = refNumPerVs;

            byte CompenTime = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).CompensationTime;
            byte VanishingShadowTime = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).VanishingShadowTime;
            ushort mutiRate = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).MutiRate;
            byte GCLKDubFrequency = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).RedExtendProperty.GCKDoubFrequency;


            mutiRate = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).GetRealMutiRate(mutiRate);
            // Clocks per scan group: the real multiplier plus the same constants as
            // GetTotalGclkUnitNumPerScan, halved when GCLK doubling is on. Multiplied by the scan
            // count, this gives TBC.
            float TGRP = (float)((mutiRate + (16 + 8 + 4 * VanishingShadowTime + 6 + 2 * CompenTime)) / Math.Pow(2, GCLKDubFrequency));
            float TBC = TGRP * _scanCount;
            float TB = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).TB;
            float TC = ((ChipMY9758ARGBVExtendProperty)(_scanBdProperty.ChipPropey)).TC;
            float BC = (float)(_scanBdProperty.GCLKRate * 8 * TBC + (TB + TC) * 8 * _scanCount);
            // Round(1e9 / vsFreq) is the frame period in nanoseconds. Dividing by BC and casting
            // to int truncates to the whole number of BC cycles that fit in one frame.
            int GRST_Reset_Ref = (int)(Math.Round(1000000000 / _vsFreq) / BC);

            // Brightness efficiency is the multiplier's share of those cycles, scaled the same way
            // as BC, divided by the frame period in nanoseconds.
            _brightEfficiency = (float)(_scanBdProperty.GCLKRate * 8 * _scanCount * mutiRate * GRST_Reset_Ref / Math.Pow(2, GCLKDubFrequency)) / (int)Math.Round((1000000000 / _vsFreq));
        }

        /// <summary>
        /// 移位数
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth,
                                         int modHeight,
                                         int modTotalPointInTable,
                                         DataDirectionType directionType,
                                         int cabinetRealWidth,
                                         int cabinetRealHeight
                                         )
        {
            int num = 0;
            // Row data divides cabinet width by module width; otherwise cabinet height is divided
            // by module height. Example: 256 / 64 = 4 modules × 128 points = 512. Integer division
            // drops partial modules, and a zero module size throws DivideByZeroException.
            if (directionType == DataDirectionType.Row)
            {
                num = cabinetRealWidth / modWidth;
            }
            else
            {
                num = cabinetRealHeight / modHeight;
            }
            return num * modTotalPointInTable;
        }
    }
}
