/*
 * Computes scan timing for the ND3069 chip from a scan board's settings and a frame rate, then
 * writes the results back into the board property. The public UpdateParameters first derives the
 * shift units per sub-field and stores the board. It then calls the private overload, which resets
 * per-pass state, picks blanking and field-wait times and runs CaculateAllParameters. That pass
 * takes the widest per-color DCLK count from GetGclkNumPerScan and feeds it to CalcRefNumPerVs to
 * get REFs per frame. From that it derives GCLK units per scan, the M2 transfer count and the
 * brightness efficiency. All intermediate values live in instance fields shared between these
 * methods, so results depend on call order and on values left by the previous pass.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3069ScannerCapability : IScanBoardNewCapability
    {
        public const float SUBDIFF = 0.15f;
        /// <summary>
        /// The calculator sets the gray depths once a pass has finished without an exception.
        /// </summary>
        private readonly ChipICND3069Caculator _chipCaculator = new ChipICND3069Caculator();
        /// <summary>
        /// Holds the last frame rate passed to the private UpdateParameters; it starts at 60.
        /// </summary>
        public float vsFrequ { get; set; } = 60;

        #region 属性
        /// <summary>
        /// Both transfer counts start at 3 and are reset to 3 before each pass; only the M2 count
        /// is recomputed, and it never drops below 3.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// This blanking time replaces the board's BlankUnitNumPerScan when the scan count is 1.
        /// </summary>
        protected const int BLACKTIME_STATIC = 5; 
        protected int _totalUnitNumPerSubField;
        protected int _totalGclkUintNumPerScan;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;

        /// <summary>
        /// This is the field-wait time in the same millisecond unit as _fieldPeriod; each pass
        /// overwrites the constructor's 0.05 with 0.02 or 0.1.
        /// </summary>
        private float _fieldWaitTime; //每场消影时间
        private ScanBoardProperty _scanBdProperty;
        private byte _dclkUnitCycle;
        private int _scanCount;
        /// <summary>
        /// The field period is 1000 / vsFreq, so 60 Hz gives about 16.67.
        /// </summary>
        private float _fieldPeriod; //场运行时间  
        private int _shiftNumPerSubField;
        private float _brightEfficiency;
        private int _blackingTime;
        /// <summary>
        /// This flag is set when the pass throws; the public UpdateParameters then returns false
        /// and writes none of its outputs.
        /// </summary>
        private bool _calcFailed;
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField;}
        }

        public int MaxLoadedPixels
        {
            // This is three less than the units per sub-field from the last pass.
            get { return _totalUnitNumPerSubField - 3; }
        }

        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        /// <summary>
        /// 3069无该参数
        /// </summary>
        public int MinimumOE { get { return  0;} }
        public bool IsHasMinimumOE
        {
            //获取是否有该参数
            get
            {
                return false;
            }
        }

        public int TotalGclkUnitNumPerScan
        {
            get
            {
                return _totalGclkUintNumPerScan;
            }
        }
        /// <summary>
        /// These light-time properties return zero whatever the state.
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                 return 0;
            }
        }
        public int LightTimeNum2
        {
            get
            {
                return 0;
            }
        }
        public int TotalLightCdfResault
        {
            get
            {
                return 0;
            }
        }
        
        /// <summary>
        /// 此值可绘制亮度增益表格，从IC 3069电路  
        /// </summary>
        public int GclkNumPerRef { get { return _gclkNumPerRef; } }

        /// <summary>
        /// 一场消影区间以内的DCLK的个数，R
        /// </summary>
        public int TempDclkNumPerScanRegPartRed { get; set; }

        /// <summary>
        /// 一场消影区间以内的DCLK的个数，  G
        /// </summary>
        public int TempDclkNumPerScanRegPartGreen { get; set; } 

        /// <summary>
        /// 一场消影区间以内的DCLK的个数，  B
        /// </summary>
        public int TempDclkNumPerScanRegPartBlue { get; set; }
         #endregion
         
        #region 公共方法
        public ChipICND3069ScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }
        #region ScannerNewCapability
        /// <summary>
        /// Shift units must be set first. _scanBdProperty must also be assigned before the private
        /// overload, because that overload reads IsOpenClearBlankLine and ChipPropey through it.
        /// Returns false when the calculation pass fails.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProp,float vsFreq)
        {
            var stdModProp = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                // Modules along the data direction times points per table; example: horizontal,
                // cabinet width 256, module width 64, 32 points gives 4 × 32 = 128. A module width
                // or height of zero throws here, outside any catch.
                _shiftNumPerSubField = CaculateShiftUnitNum(stdModProp.ModulePixelCols, stdModProp.ModulePixelRows,
                    stdModProp.TotalPointInTable, stdModProp.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (stdModProp.ScreenDriveType == ScreenDriveType.M8Dot7CF)
                {
                    int colNumPerIC = stdModProp.SerialColorNum;
                    // For M8Dot7CF modules the count is multiplied by SerialColorNum, e.g. 128 × 3
                    // = 384.
                    _shiftNumPerSubField = colNumPerIC*_shiftNumPerSubField;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    // Integer halving drops the remainder of an odd count.
                    _shiftNumPerSubField/=2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProp.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProp;
            // The ScanType enum value is used as the scan count. RefNumPerVs and GrayDepth are
            // passed by ref, so writes inside go straight into the board's fields, even on a pass
            // that fails later.
            UpdateParameters(scanBdProp.DclkUnitCycle, (int)scanBdProp.StandardLedModuleProp.ScanType, vsFreq, scanBdProp.BlankUnitNumPerScan, scanBdProp.SubFields,
                             ref scanBdProp.RefNumPerVs, ref scanBdProp.GrayDepth);
            if (_calcFailed)
                return false;
            // The cast keeps only the low 16 bits, so a negative or very large result wraps.
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;
            scanBdProp.M1TranCntNum = _m1TranCntNum;
            scanBdProp.M2TranCntNum = _m2TranCntNum;
            scanBdProp.IsEnableTranCntNum = true;
            return true;
        }

        #endregion
        #endregion

        #region  保护方法
        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="refNumPerVs"></param>
        /// <param name="partNumPerRef"></param>
        protected virtual void CaculateAllParameters(ref int refNumPerVs, int partNumPerRef)
        {
            // An exception ends the pass and marks it as failed. Values set before it keep their new
            // results, and later ones keep their old ones.
            try
            {
                // A new default property stands in when the board carries no ND3069 extended
                // property; its default frequencies then set the ratio.
                var extendProp = new ChipICND3069RGBVExtendProperty();
                var rgbEx = _scanBdProperty.ChipPropey as ChipICND3069RGBVExtendProperty;
                if (rgbEx != null)
                {
                    extendProp = rgbEx;
                }

                float gclkRatio = 1;
                // The P/M ratio converts GCLK counts into DCLK counts, in GetGclkNumPerScan and in
                // the brightness term below.
                gclkRatio = (float)extendProp.GclkFreqP / extendProp.GclkFreqM;

                int gclkNumPerScan = GetGclkNumPerScan(extendProp); 
                //*************************计算每段数据行包含的DCLK个数*************************
                float sumDuration = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
                float tmpDuration = ((49 + 5 * (_shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 9 * (_dclkUnitCycle + 1));// 自适应点数
                float partDuration = _dclkUnitCycle + 1 * (_dclkUnitCycle + 1);
                // Fixed overhead that grows with the shift count is removed, the rest is shared
                // per scan, part overhead is removed, and the result is divided by 16 and by the
                // DCLK unit cycle. A scan count of zero gives an infinite float, so
                // Convert.ToInt32 throws and the pass is marked failed.
                _totalUnitNumPerSubField = Convert.ToInt32((((sumDuration - tmpDuration) / (_scanCount) - partDuration) / (16) - (_dclkUnitCycle + 1)) / 
                    _dclkUnitCycle);

                //*************************计算每场包含的REF个数*************************
                int count = CalcRefNumPerVs(gclkNumPerScan);

                refNumPerVs = _refNumPerVs; 
                // A REF count of zero ends the pass without marking it failed, so the later fields
                // keep their previous values.
                if (_refNumPerVs == 0)
                    return;
                extendProp.RefNumPerVs = (ushort)refNumPerVs;

                //*************************计算一段数据完整从显示区间*************************
                sumDuration = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                partDuration = _dclkUnitCycle + 1 * (_m2TranCntNum + 1);
                tmpDuration = 2 * (_m2TranCntNum + 1);
                // This step still uses the M2 count from the start of the pass (3), because the
                // new M2 value is worked out after it.
                _totalGclkUintNumPerScan = (int)((((sumDuration) / count - partDuration) / _scanCount - tmpDuration) /
                                                 _dclkUnitCycle - _blackingTime);

                //*************************计算M2的级联位数*************************
                sumDuration = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - 1 * _dclkUnitCycle);
                tmpDuration = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * count * _scanCount;
                partDuration = _dclkUnitCycle * count;
                float partNum = (2 * _scanCount + 1) * count + 3;
                // The cycles left after scan data and per-REF overhead are spread over (2 × scans
                // + 1) × count + 3 slots, minus one.
                _m2TranCntNum = (int)((sumDuration - tmpDuration - partDuration) / partNum - 1);
                if (_m2TranCntNum < 3)
                {
                    _m2TranCntNum = 3;
                }

                //*************************计算亮度系数*************************
                _brightEfficiency = (((extendProp.SubField + extendProp.ToCalcBrightEffectWith0x09BitSevenToFour)
                   + (extendProp.ToCalcBrightEffectWith0x09BitTwoToZero / 8)) * ((_dclkUnitCycle * 1000) / (125 * gclkRatio)) * _scanCount * extendProp.RefNumPerVs
                   / (_fieldPeriod * 1000 * 1000));
            }
            catch (Exception E) { _calcFailed = true; }
        }

        /// <summary>
        /// 计算一场包含数据的个数
        /// </summary>
        /// <param name="dclkPerScanRegPart"></param>
        /// <returns></returns>
        public int CalcRefNumPerVs(int dclkPerScanRegPart)
        {
            // This uses the same cycle budget as the GCLK step in CaculateAllParameters, computed
            // with the current M2 count.
            float totalDataPointNumPerVs = Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000 - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
            float  totalDataPointNumPerScan = (dclkPerScanRegPart + _blackingTime) * _scanCount * _dclkUnitCycle;
            float totalDataPointNumPerRef = (_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + 1 * (_m2TranCntNum + 1);
            // The REF count is the frame budget divided by per-scan data cycles plus per-REF
            // overhead.
            float count = totalDataPointNumPerVs / (totalDataPointNumPerScan + totalDataPointNumPerRef);

            // The caller gets the truncated count, but the stored value is brought to at most 128
            // by dividing by powers of two and multiplying back. Example: 301 / 2 = 150 is still
            // above 128, 301 / 4 = 75, so 300 is stored and 301 is returned. Negative counts are
            // stored as 0.
            int DovePerVS = (int)count;
            int count1 = (int)count;
            if ((int)count > 128)
            {
                int ndex = 1;
                while (true)
                {
                    ushort sCount = (ushort)((int)count / Math.Pow(2, ndex));
                    if (sCount <= 128)
                    {
                        count1 = (int)(sCount * Math.Pow(2, ndex));
                        break;
                    }
                    ndex ++;
                }
            }
            _refNumPerVs = Math.Max(0, count1);
            return DovePerVS; 
        } 

        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable,
                                     DataDirectionType directionType
                                     , int cabinetRealWidth, int cabinetRealHeight)
        {
            // Integer division drops any partial module.
            return (directionType == DataDirectionType.Horizonal 
                ? cabinetRealWidth/modWidth : cabinetRealHeight /modHeight) * modTotalPointInTable;
        }

        /// <summary>
        /// 获取GCLK数
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public int GetGclkNumPerScan(ChipICND3069RGBVExtendProperty extendProp)
        {
            // A null property yields 0.
            if (extendProp != null)
            {
                try
                {
                    //*************************计算每段数据行包含的DCLK个数*************************
                    float gclkRatio = 1;
                    gclkRatio = (float)extendProp.GclkFreqP / extendProp.GclkFreqM;

                    byte redDelayTime = extendProp.RedProperty.TheFirstLineSlantsDarkCompensationTime;
                    ushort redGclkNumber = extendProp.RedProperty.GclkNumber;
                    byte redStartTimeForShadow = extendProp.RedProperty.KickoffTimeForShadowElimination;
                    byte redShadowDuraTime = extendProp.RedProperty.ShadowEliminationTime;
                    byte redWaitTime = extendProp.RedProperty.WaitingTime;

                    byte greenDelayTime = extendProp.GreenProperty.TheFirstLineSlantsDarkCompensationTime;
                    ushort greenGclkNumber = extendProp.GreenProperty.GclkNumber;
                    byte greenStartTimeForShadow = extendProp.GreenProperty.KickoffTimeForShadowElimination;
                    byte greenShadowDuraTime = extendProp.GreenProperty.ShadowEliminationTime;
                    byte greenWaitTime = extendProp.GreenProperty.WaitingTime;

                    byte blueDelayTime = extendProp.BlueProperty.TheFirstLineSlantsDarkCompensationTime;
                    ushort blueGclkNumber = extendProp.BlueProperty.GclkNumber;
                    byte blueStartTimeForShadow = extendProp.BlueProperty.KickoffTimeForShadowElimination;
                    byte blueShadowDuraTime = extendProp.BlueProperty.ShadowEliminationTime;
                    byte blueWaitTime = extendProp.BlueProperty.WaitingTime;

                    // Each color adds delay, GCLK count, shadow start, shadow duration and wait,
                    // plus 2, divides by the ratio, adds 1 and truncates; e.g. 0 + 512 + 2 + 3 + 1
                    // + 2 = 520 at ratio 1 gives 521.
                    int dclkNumPerScan_Red = (int)((redDelayTime + redGclkNumber + redStartTimeForShadow + redShadowDuraTime + redWaitTime + 2) / gclkRatio + (1));
                    int dclkNumPerScan_Green = (int)((greenDelayTime + greenGclkNumber + greenStartTimeForShadow + greenShadowDuraTime + greenWaitTime + 2) / gclkRatio + (1));
                    int dclkNumPerScan_Blue = (int)((blueDelayTime + blueGclkNumber + blueStartTimeForShadow + blueShadowDuraTime + blueWaitTime + 2) / gclkRatio + (1));
                    // These cached per-color counts are what the ToAddLimit methods return, so
                    // they reflect only the latest call.
                    TempDclkNumPerScanRegPartRed = dclkNumPerScan_Red;
                    TempDclkNumPerScanRegPartGreen = dclkNumPerScan_Green;
                    TempDclkNumPerScanRegPartBlue = dclkNumPerScan_Blue;
                    return Math.Max(Math.Max(dclkNumPerScan_Red, dclkNumPerScan_Green), dclkNumPerScan_Blue);
                }
                catch
                {
                    // Any exception yields 0 instead of propagating, and the pass then goes on
                    // with 0.
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// This returns the cached red count and ignores its argument; it is only meaningful after
        /// GetGclkNumPerScan has run.
        /// </summary>
        public int ToAddLimitABCDEGT24Red(ChipICND3069RGBVExtendProperty extendProp)
        {
            return TempDclkNumPerScanRegPartRed;
        }

        public int ToAddLimitABCDEGT24Green(ChipICND3069RGBVExtendProperty extendProp)
        {
            return TempDclkNumPerScanRegPartGreen;
        }


        public int ToAddLimitABCDEGT24Blue(ChipICND3069RGBVExtendProperty extendProp)
        {
            return TempDclkNumPerScanRegPartBlue;
        }
        #endregion
        #region 私有方法

        private void UpdateParameters(byte dclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _scanCount = scanCnt;
            _fieldPeriod = 1000 / vsFreq;
            vsFrequ = vsFreq;
            // Resetting the counts keeps a previous pass's M2 value out of this pass's REF
            // calculation.
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;
            // A single-scan board gets the fixed blanking time and a REF count of 1; the pass
            // recomputes the REF count, so this 1 survives only if the pass throws before its REF
            // step.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }
            // Turning on clear-blank-line gives a shorter wait of 0.02 instead of 0.1.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }
            _calcFailed = false;
            CaculateAllParameters(ref refNumPerVs, partNumPerRef);
            if (_calcFailed)
                return;
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            // From the public overload, grayScale is the board's GrayDepth field, so the next line
            // overwrites this result with a second call on the same board state.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _gclkNumPerRef);
            _scanBdProperty.GrayDepth = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
        }

        #endregion

         
    }
}
