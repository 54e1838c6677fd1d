/*
 * Computes timing and capacity figures for a scan board driven by the MBS7752 chip from the
 * board's properties and a field frequency, then writes them back onto that board.
 * UpdateParameters is the entry point: it derives the shift count, caches field period, clock
 * cycle, scan count and blank count through UpdateCalParameters, then has CalculateAllParameters
 * run the getters in a fixed order, since each reads fields set by the ones before it. The red,
 * green and blue register arrays of the chip extension property feed several getters, which keep
 * the largest of the three channel values. Most getters catch exceptions, log them and return
 * whatever value they had reached.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBS7752ScannerCapability : IScanBoardNewCapability
    {
        #region Const

        /// <summary>
        /// Blank unit count forced for single-scan boards in UpdateCalParameters, in place of the
        /// board's own BlankUnitNumPerScan.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        #endregion

        #region Fields

        /// <summary>
        /// Subtracted from the field period (milliseconds) before the timing budgets are worked
        /// out; UpdateCalParameters sets it to 0.03 when clear-blank-line is on and 0.1 otherwise.
        /// </summary>
        private float _fieldWaitTime = 0.1f;                       //场等待时间  

        private int _dclkUnitCycle = 0;                            //像素时钟单位周期

        private int _scanCount = 0;                                //扫描数

        private float _fieldPeriod = 0;                            //场周期

        private int _blankUnitNum = 0;                             //消隐时钟单位数

        protected int _partNumPerRef = 0;                          //每grefresh含有的part数

        /// <summary>
        /// Reset to 3 by UpdateCalParameters and written to the board unchanged.
        /// </summary>
        private int _m1TranCntNum = 3;

        /// <summary>
        /// Reset to 3 by UpdateCalParameters, then replaced by GetM2TranCntNum when
        /// CalculateAllParameters completes that step.
        /// </summary>
        private int _m2TranCntNum = 3;

        protected int _maxLoadedPixels = 0;                        //最大装载数（像素点）

        protected int _totalGclkUnitNumPerScan = 0;                //每扫描gclk的个数Gclk

        protected int _maxSubFieldRatio = 0;                       //最大子场比

        protected int _shiftNumPerSubField = 0;                   //每子场的移位次数

        private ScanBoardProperty _scanBdProperty = null;

        protected int _totalUnitNumPerSubField = 0;                //每子场像素点个数

        protected float _brightEfficiency = 0.0f;                  //亮度利用率

        protected int _minOE = 0;                                  //最小OE宽度

        public int LightTimePerSubField { get; private set; } = 0;

        public int TotalLightCdfResault { get; private set; } = 0;

        public int LightTimeNum2 { get; private set; } = 0;

        #endregion

        #region Properties 

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            // Derived from the subfield unit count rather than stored, e.g. 2020 units gives 2017
            // loadable pixels.
            get { return _totalUnitNumPerSubField - 3; }
        }

        /// <summary>
        /// 亮度利用率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// MBI模式下最小OE开启标志
        /// </summary>
        public bool IsHasMinimumOE
        {
            // This chip reports no minimum OE, whatever _minOE holds.
            get { return false; }
        }

        /// <summary>
        /// 装灯MBI模式下最小OE宽度
        /// </summary>
        public int MinimumOE
        {
            get { return _minOE; }
        }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        /// <summary>
        /// 每grefresh含有多少gclk
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        protected int _gclkNumPerRef = 0;

        /// <summary>
        /// 每扫描含有多少gclk
        /// </summary>
        public int GclkNumPerScan
        {
            get { return _gclkNumPerScan; }
        }

        private int _gclkNumPerScan = 0;

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        protected int _refNumPerVs = 0;

        #endregion

        #region Functions

        /// <summary>
        /// Always returns true; errors inside the calculations are only logged, so the board is
        /// updated even with partly computed values.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            _scanBdProperty = scanBdProp;
            var ledModule = this._scanBdProperty.StandardLedModuleProp;
            this._shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(this._scanBdProperty);
            // The blank count passed here is replaced inside UpdateCalParameters, so only the
            // board's value or BLACKTIME_STATIC survives.
            this.UpdateCalParameters(_scanBdProperty, vsFreq, this._shiftNumPerSubField, this._blankUnitNum);
            // A default extension property stands in when the board's ChipPropey is not an MBS7752
            // one, so CalculateAllParameters always receives a non-null argument from here.
            ChipMBS7752RGBVExtendProperty extendProp = new ChipMBS7752RGBVExtendProperty();

            var prop = this._scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            if (prop != null)
            {
                extendProp = prop;
            }

            this.CalculateAllParameters(extendProp);
            // Must run after the calculations, because it copies the freshly computed fields onto
            // the same board object.
            this.UpdateScanBdProperty(_scanBdProperty);
            return true;
        }

        /// <summary>
        /// 5752算法更新
        /// </summary>
        /// <param name="scanBdProp">屏体属性参数集</param>
        /// <param name="vsFreq">场频</param>
        /// <param name="shiftUnitNum">移位次数</param>
        /// <param name="blackTime">每扫的消隐时间，单位像素时钟周期</param>
        public void UpdateCalParameters(ScanBoardProperty scanBdProp, float vsFreq, int shiftUnitNum, int blackTime)
        {
            this._scanBdProperty = scanBdProp;
            //场周期 = 1000/场频     
            this._fieldPeriod = 1000 / vsFreq; //(毫秒)
            this._dclkUnitCycle = scanBdProp.DclkUnitCycle;
            // The scan type enum's numeric value is used directly as the scan count divisor below.
            this._scanCount = (int)scanBdProp.StandardLedModuleProp.ScanType;
            this._shiftNumPerSubField = shiftUnitNum;
            // Overwritten a few lines down by either branch of the scan-count check.
            this._blankUnitNum = blackTime;
            this._refNumPerVs = scanBdProp.RefNumPerVs;

            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
          
            // A single-scan board is pinned to one refresh per field, set both here and on the
            // board property itself.
            if (_scanCount == 1)
            {
                this._blankUnitNum = BLACKTIME_STATIC;
                scanBdProp.RefNumPerVs = this._refNumPerVs = 1;//1扫，Ref=1
            }
            else
            {
                this._blankUnitNum = _scanBdProperty.BlankUnitNumPerScan;
            }
        }

        /// <summary>
        /// GclkNumPerScan and TotalGclkUnitNumPerScan are truncated to ushort, so values above
        /// 65535 wrap on the board.
        /// </summary>
        private void UpdateScanBdProperty(ScanBoardProperty scanBdProperty)
        {
            scanBdProperty.TotalUnitNum = this._totalUnitNumPerSubField;
            scanBdProperty.GclkNumPerScan = (ushort)this._gclkNumPerScan;
            scanBdProperty.RefNumPerVs = this._refNumPerVs;
            scanBdProperty.BlankUnitNumPerScan = this._blankUnitNum;
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)this._totalGclkUnitNumPerScan;
            scanBdProperty.IsEnableTranCntNum = true;
            scanBdProperty.M1TranCntNum = this._m1TranCntNum;
            scanBdProperty.M2TranCntNum = this._m2TranCntNum;
        }

        /// <summary>
        /// The order of the steps matters: unit counts need _refNumPerVs, the single-scan branch of
        /// GetTotalGclkUnitNumPerScan needs _gclkNumPerScan, and GetM2TranCntNum needs both
        /// _totalGclkUnitNumPerScan and _refNumPerVs.
        /// </summary>
        protected void CalculateAllParameters(ChipMBS7752RGBVExtendProperty extendRGBVProperty)
        {
            try
            {
                // A null property leaves every previously computed field as it was.
                if (extendRGBVProperty == null)
                {
                    return;
                }
                // Single-scan boards keep one refresh per field; otherwise the count comes from
                // the register bits.
                this._refNumPerVs = this._scanCount == 1 ? 1 : this.GetRefNumPerVs(extendRGBVProperty);
                this._totalUnitNumPerSubField = this.GetTotalUnitNumPerSubfield();
                this._gclkNumPerScan = this.GetGclkNumPerScan(extendRGBVProperty);
                this._totalGclkUnitNumPerScan = this.GetTotalGclkUnitNumPerScan(extendRGBVProperty);
                this._brightEfficiency = this.GetBrightEfficiency(extendRGBVProperty);
                _m2TranCntNum = GetM2TranCntNum();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("性能公式计算异常 >> " + ex.Message);
            }
        }

        /// <summary>
        /// 计算5752 子场最大单位时钟个数 RefNum/2
        /// </summary>
        /// <returns></returns>
        public int GetTotalUnitNumPerSubfield()
        {
            float totalUnitNumPerSubField = 0.0f;

            try
            {
                // Time budget: field period minus wait time, scaled by 125 × 1000; at 60 Hz with
                // wait 0.1, (16.667 − 0.1) × 125000 ≈ 2,070,833.
                float temp1 = 125 * (this._fieldPeriod-this._fieldWaitTime) * 1000;
                float temp2 = (9 + (20 + this._shiftNumPerSubField + 8)) * this._dclkUnitCycle
                    + this._dclkUnitCycle + 4 * this._dclkUnitCycle;
                float temp3 = 2 * this._dclkUnitCycle;

                // Worked case with dclk 4, shift 32 and 16 scans: temp2 = 69×4+4+16 = 296, temp3 =
                // 8; (2,070,833 − 296)/16 = 129,408.6, minus 8 = 129,400.6, /16 = 8,087.5, minus 4
                // = 8,083.5, and /4 below gives 2,020.9.
                totalUnitNumPerSubField = ((temp1 - temp2) / this._scanCount - temp3) / 16 - this._dclkUnitCycle;
                totalUnitNumPerSubField = totalUnitNumPerSubField / this._dclkUnitCycle;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("TotalUnitNumPerSubfield计算异常 >> " + ex.Message);
            }
            // The cast truncates toward zero, so 2,020.9 becomes 2020.
            return (int)totalUnitNumPerSubField;
        }

        /// <summary>
        /// 每场的Ref数 2^(4+maxValue)
        /// </summary>
        public int GetRefNumPerVs(ChipMBS7752RGBVExtendProperty extendProp)
        {
            // Reads the same bit field (GetBitsValue with 3, 2) of register 0 in each channel; the
            // largest channel value sets the exponent.
            var valueRed = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[0], 3, 2);
            var valueGreen = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegisterArray[0], 3, 2);
            var valueBlue = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegisterArray[0], 3, 2);
            var maxValue = Math.Max(valueRed, Math.Max(valueGreen, valueBlue));
            // For example, a largest field value of 2 gives 2^(4+2) = 64 refreshes per field; the
            // field is also set directly here.
            this._refNumPerVs = (int)Math.Pow(2.0, 4+maxValue);
            return _refNumPerVs;
        }

        /// <summary>
        /// 每扫描的最大GCLK个数
        /// </summary>
        public int GetGclkNumPerScan(ChipMBS7752RGBVExtendProperty extendProp)
        {
            var valueRed = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[1], 9, 0);
            var valueGreen = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegisterArray[1], 9, 0);
            var valueBlue =UShortOperation.GetBitsValue(extendProp.BlueProperty.RegisterArray[1], 9, 0);
            var maxgt01 = Math.Max(valueRed, Math.Max(valueGreen, valueBlue));
            valueRed = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[2], 7, 0);
            valueGreen = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegisterArray[2], 7, 0);
            valueBlue = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegisterArray[2], 7, 0);
            var maxgt20 = Math.Max(valueRed, Math.Max(valueGreen, valueBlue));
            var maxdpwm = 0;
            // The return flag is ignored; when the board has no MBS7752 extension property,
            // maxdpwm stays at the default 64. The lookup reads the board's ChipPropey, not the
            // extendProp argument.
            GetBreakUpGclkNumber(this._scanBdProperty, out maxdpwm);
            valueRed = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[5], 9, 8);
            valueGreen = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegisterArray[5], 9, 8);
            valueBlue = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegisterArray[5], 9, 8);
            // One is added to the largest field value, so a field value of 0 still counts as a
            // multiplier of 1.
            var maxblacktime = Math.Max(valueRed, Math.Max(valueGreen, valueBlue)) + 1;//最大值+1

            valueRed = UShortOperation.GetBitsValue(extendProp.RedProperty.RegisterArray[3], 12, 10);
            valueGreen = UShortOperation.GetBitsValue(extendProp.GreenProperty.RegisterArray[3], 12, 10);
            valueBlue = UShortOperation.GetBitsValue(extendProp.BlueProperty.RegisterArray[3], 12, 10);
            var maxDiv = Math.Max(valueRed, Math.Max(valueGreen, valueBlue));
            var div = 0.0f;
            // Codes 0 to 3 map to divisors 12, 14, 16 and 18; any larger code uses 20.
            switch (maxDiv)
            {
                case 0: div = 12; break;
                case 1: div = 14; break;
                case 2: div = 16; break;
                case 3: div = 18; break;
                default: div = 20; break;
            }

            float temp1 = 0;
            int gclkNumPerScan = 0;
            try
            {
                // Example: gt01 100, gt20 50, dpwm 512, blacktime 2, div 16 gives
                // (100+16+50+16+512)×2×2/16 = 2776/16 = 173.5, rounded up below to 174.
                temp1 = (maxgt01 + 16 + maxgt20 + 16 + maxdpwm) * maxblacktime * 2 / div;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("_gclkNumPerScan计算除零异常 >> " + ex.Message);
            }

            gclkNumPerScan = (int)Math.Ceiling(temp1);
            this._gclkNumPerScan = gclkNumPerScan;
            return gclkNumPerScan;
        }

        /// <summary>
        /// 每扫描的像素点个数
        /// </summary>
        public int GetTotalGclkUnitNumPerScan(ChipMBS7752RGBVExtendProperty extendProp)
        {
            // With one scan, the unit count per scan equals the GCLK count, so GetGclkNumPerScan
            // must have run first.
            if (_scanCount == 1)
            {
                this._totalGclkUnitNumPerScan = this._gclkNumPerScan;
            }
            else
            {
                try
                {
                    float temp1 = 125 * (this._fieldPeriod-this._fieldWaitTime) * 1000;
                    // The 837.5/dclk term multiplied back by dclk adds a constant 837.5 to the
                    // fixed overhead, plus the blank time and 4 × (M2 + 1).
                    float temp2 = (float)((10 + (837.5 / this._dclkUnitCycle)) * this._dclkUnitCycle + this._dclkUnitCycle
                        * this._blankUnitNum + 4 * (this._m2TranCntNum + 1));
                    float temp3 = this._m2TranCntNum + 1;
                    // The budget is spread over refreshes and then scans, with per-step overheads
                    // taken off, converted to clock units, and the blank units subtracted at the
                    // end.
                    this._totalGclkUnitNumPerScan = (int)((((temp1 - temp2) / this._refNumPerVs - this._dclkUnitCycle - temp3) / _scanCount
                        - temp3 * 2) / this._dclkUnitCycle) - this._blankUnitNum;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("_totalGclkUnitNumPerScan计算异常 >> " + ex.Message);
                }
            }

            // Negative results, from too short a field period or too many refreshes, are clamped
            // to zero.
            if (_totalGclkUnitNumPerScan < 0)
            {
                _totalGclkUnitNumPerScan = 0;
            }

            return this._totalGclkUnitNumPerScan;
        }

        /// <summary>
        /// 亮度有效率 裸屏在80%左右(MBS5752)   
        /// </summary>
        public float GetBrightEfficiency(ChipMBS7752RGBVExtendProperty extendProp)
        {
            var breakUpGclkNumber = 0;
            // Return flag ignored; with no MBS7752 extension on the board, the width stays 64.
            GetBreakUpGclkNumber(this._scanBdProperty, out breakUpGclkNumber);
            var minShiftSignalWidth = breakUpGclkNumber;

            var subField = extendProp.SubField;
            int temp1 = 16;
            // Subfield codes 3, 2 and 1 scale 16 up by 8, 4 and 2; any other code keeps 16.
            switch(subField)
            {
                case 3:
                    temp1 = 8 * 16;
                    break;
                case 2:
                    temp1 = 4 * 16;
                    break;
                case 1:
                    temp1 = 2 * 16;
                    break;
                default:
                    temp1 = 16;
                    break;
            }
            var temp2 = this._dclkUnitCycle * 2 * 8;
            // Grows by 2 for each step of M, but any M above 4 drops back to 12.
            var dcs_fre_pix = 2 * (6+extendProp.M);
            if (extendProp.M>4)
            {
                dcs_fre_pix = 6 + 6;
            }
            var temp3 = dcs_fre_pix;
            var tempRetVal = 0.0f;
            try
            {
                // Example: width 512, 16 scans, subfield 0 (16), DIV 1, M 2 (16), dclk 4 (64):
                // 512×16×16/16 = 8192, ×64 = 524,288, divided by 16.667 × 10^6 gives about 0.031.
                tempRetVal = minShiftSignalWidth * this._scanCount * temp1 * extendProp.DIV / temp3 * temp2 / (this._fieldPeriod * 1000 * 1000);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("亮度有效率计算异常 >> " + ex.Message);
            }
            
            return tempRetVal;
        }

        /// <summary>
        /// Returns false and leaves 64 when there is no MBS7752 extension property. Otherwise each
        /// step up in subfield code halves the count, and so does each step down in gray depth:
        /// subfield 0 at depth 16 gives 4096.
        /// </summary>
        public bool GetBreakUpGclkNumber(ScanBoardProperty scanBdProp, out int breakUpGclkNum)
        {
            breakUpGclkNum = 64;

            var extendProp = scanBdProp == null ? null : scanBdProp.ChipPropey as ChipMBS7752RGBVExtendProperty;
            if (extendProp == null)
            {
                return false;
            }

            var grayDepth = extendProp.GrayDepth;
            var subField = extendProp.SubField;

            switch (subField)
            {
                case 0:
                    switch (grayDepth)
                    {
                        case 16:
                            breakUpGclkNum = 16 * 16 * 16;
                            break;
                        case 15:
                            breakUpGclkNum = 8 * 16 * 16;
                            break;
                        case 14:
                            breakUpGclkNum = 4 * 16 * 16;
                            break;
                        default:
                            breakUpGclkNum = 512;
                            break;
                    }
                    
                    return true;
                case 1:
                    switch (grayDepth)
                    {
                        case 16:
                            breakUpGclkNum = 8 * 16 * 16;
                            break;
                        case 15:
                            breakUpGclkNum = 4 * 16 * 16;
                            break;
                        case 14:
                            breakUpGclkNum = 2 * 16 * 16;
                            break;
                        default:
                            breakUpGclkNum = 256;
                            break;
                    }
                    return true;
                case 2:
                    switch (grayDepth)
                    {
                        case 16:
                            breakUpGclkNum = 4 * 16 * 16;
                            break;
                        case 15:
                            breakUpGclkNum = 2 * 16 * 16;
                            break;
                        case 14:
                            breakUpGclkNum = 16 * 16;
                            break;
                        default:
                            breakUpGclkNum = 128;
                            break;
                    }
                    return true;
            }

            // Subfield codes other than 0, 1 and 2 use this table, one halving below subfield 2.
            switch (grayDepth)
            {
                case 16:
                    breakUpGclkNum = 2 * 16 * 16;
                    break;
                case 15:
                    breakUpGclkNum = 16 * 16;
                    break;
                case 14:
                    breakUpGclkNum = 128;
                    break;
                default:
                    breakUpGclkNum = 64;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 计算5752 M2Tran的个数
        /// M2 = floor [[时钟周期×（125×场频-15.43）-
        /// 参考时钟周期数×（每扫描最多像素时钟个数+消隐时钟个数）×扫描.N ]/[Ref×2×2]]-1
        /// </summary>
        public int GetM2TranCntNum()
        {
            float tranCntNum = 0;

            try
            {
                float temp1 = 125 * (this._fieldPeriod-this._fieldWaitTime) * 1000;
                float temp2 = (float)((10 + (837.5 / this._dclkUnitCycle)) * this._dclkUnitCycle + this._dclkUnitCycle * this._blankUnitNum);
                // Time taken by all scans across all refreshes, in clock cycles, plus one dclk per
                // refresh.
                var temp3 = ((this._totalGclkUnitNumPerScan + this._blankUnitNum) * this._dclkUnitCycle) * this._scanCount
                    * this._refNumPerVs + this._dclkUnitCycle * this._refNumPerVs;
                var temp4 = 2 * this._scanCount * this._refNumPerVs + this._refNumPerVs + 4;
                // The leftover time is shared per transfer slot and reduced by one; the cast below
                // truncates toward zero, so a result such as −0.5 becomes 0.
                tranCntNum = (temp1 - temp2 - temp3) / temp4 - 1;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("m2TranCntNum计算异常 >> " + ex.Message);
            }

            return (int)tranCntNum;
        }
        #endregion
    }
}
