/*
 * Computes the ICND1065S scan-board timing from a ScanBoardProperty and a field (VS) frequency,
 * and writes the results back into that property and its chip extend property. The public
 * UpdateParameters works out the shift-unit count per subfield and stores the property. It then
 * runs the private overload, which sets the clock and scan fields and picks the blanking and wait
 * times. That overload calls CaculateAllParameters to solve for refreshes per VS, GCLK units per
 * scan, PWM units per subfield and the M2 transfer count, then computes brightness efficiency. The
 * read-only properties return these cached fields, so they only hold real values after
 * UpdateParameters has run.
 */
using System;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065SScannerCapability : IScanBoardNewCapability 
    {
        /// <summary>
        /// Set near the end of CaculateAllParameters; MaxLoadedPixels is derived from it.
        /// </summary>
        protected int _totalUnitNumPerSubField;
        /// <summary>
        /// Supplies the maximum GCLK units per scan used in CaculateAllParameters, and the value
        /// returned by RefGroupNum.
        /// </summary>
        private ChipICND1065SCaculator _chipCaculator = new ChipICND1065SCaculator();
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;
        /// <summary>
        /// The truncated refresh count before power-of-two rounding; later formulas divide by this,
        /// not by _refNumPerVs.
        /// </summary>
        private int _realRefNumPerVs;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private float _vsFreq = 60;
        /// <summary>
        /// The constructor replaces this with 0.05, and every update replaces it again with 0.02 or
        /// 0.1.
        /// </summary>
        private float _fieldWaitTime = 0.1f;
        private int _shiftNumPerSubField;
        private float _brightEfficiency;
        private int _blackingTime;
        /// <summary>
        /// Both counts are reset to 3 on each update; M2 is then re-solved at the end of
        /// CaculateAllParameters, and both are copied into the property.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private ScanBoardProperty _scanBdProperty;
        public int _gclkNumPerScan;

        public ChipICND1065SScannerCapability()
        {
            _fieldWaitTime = 0.05f;
        }

        #region IScanBoardNewCapability 成员
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        public int MaxLoadedPixels
        {
            // Reserves 3 units, e.g. 200 units per subfield gives 197.
            get { return _totalUnitNumPerSubField - 3; }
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
        /// <summary>
        /// Asks the calculator directly instead of returning the cached _refNumPerVs.
        /// </summary>
        public int RefGroupNum()
        {
            return _chipCaculator.GetRefNumPerVs();
        }
        public int GclkNumPerRef
        {
            get
            {
                return _gclkNumPerRef;
            }
        }

        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        public int RealRefNumPerVs
        {
            get
            {
                return _realRefNumPerVs;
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
        /// A fixed 2500 that no parameter changes.
        /// </summary>
        public int LightTimePerSubField
        {
            get
            {
                return 2500;
            }
        }

        public int TotalLightCdfResault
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

        public static float SUBDIFF = 0.15f;
        /// <summary>
        /// Used as the blanking time when the scan count is 1.
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;

        /// <summary>
        /// Returns true whenever it completes; the results are written into scanBdProperty rather
        /// than returned.
        /// </summary>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;
            // Regular cabinets derive the shift count from module geometry; irregular ones take
            // ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(moduleProp.ModulePixelCols
                                                          , moduleProp.ModulePixelRows
                                                          , moduleProp.TotalPointInTable
                                                          , moduleProp.DataDirectType
                                                          , scanBdProperty.Width
                                                          , scanBdProperty.Height);
                // Serial output multiplies by the colour count, e.g. 3 colours × 64 = 192.
                if (moduleProp.ScreenDriveType == ScreenDriveType.SerialOUTPUT)
                {
                    int serialUnit = moduleProp.SerialColorNum;
                    _shiftNumPerSubField = serialUnit * _shiftNumPerSubField;
                }
                // Integer halving, so 193 becomes 96.
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // Must be stored before the next call, because the private overload and
            // CaculateAllParameters read _scanBdProperty.
            _scanBdProperty = scanBdProperty;
            // The module ScanType's integer value is used as the scan count, and RefNumPerVs is
            // passed by ref so the solved value lands in the property.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate,
                (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, 
                scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, 
                ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            // Has to follow the call above, since it reads the RefNumPerVs just written.
            scanBdProperty.MaxGammaValue = GetMaxGammaValue(scanBdProperty);
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;
            scanBdProperty.IsEnableTranCntNum = true;
            return true;
        }

        /// <summary>
        /// Counts the modules along the data direction, then multiplies by points per module table.
        /// E.g. width 256 with 64-pixel modules gives 4, and × 16 gives 64. Partial modules are
        /// dropped by integer division.
        /// </summary>
        private int CaculateShiftUnitNum(int modWidth, int modHeight, int modTotalPointInTable, DataDirectionType directionType, int cabinetRealWidth, int cabinetRealHeight)
        {
            int tmpShift = 0;
            if (directionType == DataDirectionType.Left2Right)
            {
                tmpShift = cabinetRealWidth / modWidth;
            }
            else
            {
                tmpShift = cabinetRealHeight / modHeight;
            }
            tmpShift = tmpShift * modTotalPointInTable;
            return tmpShift;
        }

        /// <summary>
        /// Refreshes per VS times four times the red GclkNum, capped at 65535. E.g. 128 × (128 × 4)
        /// = 65536, which is capped to 65535. A null property or chip property also gives 65535.
        /// </summary>
        private int GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp != null && scanBoardProp.ChipPropey != null)
            {
                int refpervs = scanBoardProp.RefNumPerVs;
                int gclkperref = (scanBoardProp.ChipPropey as ChipICND1065SRGBVExtendProperty).RedProperty.GclkNum * 4;
                if (refpervs * gclkperref >= 65536)
                {
                    return 65535;
                }
                return refpervs * gclkperref;
            }
            return 65535;
        }

        /// <summary>
        /// 1020 for one subfield or fewer, otherwise 1024 divided by the count and truncated, e.g.
        /// 3 gives 341.
        /// </summary>
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            if (subFiled <= 1)
            {
                return 1020;
            }
            return System.Convert.ToUInt16(1024 / subFiled);
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef,
           ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Period in milliseconds, e.g. 60 Hz gives 16.667.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _m1TranCntNum = 3;
            _m2TranCntNum = 3;

            // With a single scan, blanking is fixed at 5 and the refresh count is preset to 1.
            // CaculateAllParameters then overwrites the refresh count unless it throws before
            // reaching that assignment.
            if (_scanCount == 1)
            {
                _blackingTime = ChipICND1065SScannerCapability.BLACKTIME_STATIC;
                refNumPerVs = _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
            }

            // A shorter wait leaves more of the field period for data time in
            // CaculateAllParameters.
            if (_scanBdProperty.IsOpenClearBlankLine)// 消影线
            {
                _fieldWaitTime = 0.02f;
            }
            else
            {
                _fieldWaitTime = 0.1f;
            }

            CaculateAllParameters(ref refNumPerVs,partNumPerRef);
            // The solved count is copied to both the property and its extend property, so later
            // readers such as GetMaxGammaValue see it.
            _scanBdProperty.RefNumPerVs = refNumPerVs;
            ChipICND1065SRGBVExtendProperty extendProp = (_scanBdProperty.ChipPropey as ChipICND1065SRGBVExtendProperty);
            extendProp.RefNumPerVs = (ushort)refNumPerVs;
            // 125 divided by the DCLK unit cycle, times P/(M·N). E.g. cycle 5 with P=M=N=1 gives
            // 25.
            double gclkFreq = (125.0 / _scanBdProperty.DclkUnitCycle)
                              * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));

            // E.g. SubField 4, refreshes 64, scan count 16 at 60 Hz with gclkFreq 25 gives
            // 4·4·64·16·60/25e6 ≈ 0.0393.
            _brightEfficiency = (float)(extendProp.SubField * 4 * extendProp.RefNumPerVs * extendProp.NumToSubFiled * _vsFreq / (gclkFreq * 1000.0 * 1000.0));
        }
        #endregion

        /// <summary>
        /// Solves the timing in stages: a provisional refresh count, GCLK units per scan from that
        /// count, PWM units per subfield, and finally the M2 transfer count. Exceptions are caught
        /// and ignored, so on failure the fields keep whatever was assigned before the throw.
        /// </summary>
        protected virtual void CaculateAllParameters(ref int refNumPerVs,int partNumPerRef)
        {
            try
            {
                float DataInTime;
                float Comp_TOTAL_REFRESH_TIME;
                float VTotalTime;
                float CompRefTotalTime;

                // If the property holds another chip type, a fresh object is used instead, and
                // NumToSubFiled set on it goes nowhere.
                ChipICND1065SRGBVExtendProperty extendProp = new ChipICND1065SRGBVExtendProperty();
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipICND1065SRGBVExtendProperty)
                {
                    extendProp = (ChipICND1065SRGBVExtendProperty)_scanBdProperty.ChipPropey;
                }
                extendProp.NumToSubFiled = (ushort)this._scanCount;// 场扫描按数
                float GclkFreq = extendProp.GclkFreqP / ((float)extendProp.GclkFreqN * extendProp.GclkFreqM);
                // GCLK unit cycle is forced to the DCLK cycle, replacing the value passed in.
                _gclkUnitCycle = _dclkUnitCycle;
                double roundUpGclkFreq = Math.Round((double)extendProp.GclkFreqP / extendProp.GclkFreqM / extendProp.GclkFreqN,4);
                // The GCLK ratio P/M/N is rounded to 4 decimals before the calculator uses it.
                int gclkUnitPerScan = _chipCaculator.GetMaxGCLKNumPerScan(roundUpGclkFreq, extendProp, _scanBdProperty);

                // Cycles available per field after fixed overheads. E.g. 60 Hz, wait 0.1, cycle 5,
                // M2 3: 125·16.5667·1000 − 150 − 12 ≈ 2,070,671.
                DataInTime = System.Convert.ToSingle((125.0f) * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                // Cost of one refresh. E.g. 256 GCLK units plus 5 blanking, 16 scans, cycle 5
                // gives 20880, plus overhead 4·16·2+5+4 = 137, so 21017 in total. The quotient is
                // then about 98.5, which truncates to 98.
                float unitRefTime = (gclkUnitPerScan + _blackingTime) * _scanCount * _dclkUnitCycle;
                float singleExtractionUnitRefTime = ((_m2TranCntNum + 1) * _scanCount * 2 + _dclkUnitCycle + (_m2TranCntNum + 1));
                float realUnitRefTime = unitRefTime + singleExtractionUnitRefTime;
                float rtnCalResult = (DataInTime) / (realUnitRefTime);
                _realRefNumPerVs = (int)rtnCalResult;


                int refNumPerVs123456 = (int)rtnCalResult;
                // Above 128, halves repeatedly until the quotient is at most 128, then multiplies
                // back. This rounds down to a multiple of that power of two, e.g. 301 gives 75 × 4
                // = 300.
                if ((int)rtnCalResult > 128)
                {
                    int ratio = 1;
                    while (true )
                    {
                        ushort resultGclkPerRef = (ushort)((int)rtnCalResult / Math.Pow(2, ratio));
                        if (resultGclkPerRef <= 128)
                        {                           
                            refNumPerVs123456 = (int)(resultGclkPerRef * Math.Pow(2, ratio));
                            break;
                        }
                        ratio++;
                    }
                }
                // A negative count is clamped to 0; zero returns early, so the later fields keep
                // their values from the previous run.
                _refNumPerVs = Math.Max(0,refNumPerVs123456);
                refNumPerVs = _refNumPerVs;

                if (_refNumPerVs == 0)
                {
                    return;
                }
                DataInTime = System.Convert.ToSingle((125.0f) * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1));
                CompRefTotalTime = _dclkUnitCycle + (_m2TranCntNum + 1);
                Comp_TOTAL_REFRESH_TIME = 2 * (_m2TranCntNum + 1);
                // Inverts the refresh-cost equation with the real count to get GCLK units per
                // scan, truncated and stored as ushort.
                _totalGclkUintNumPerScan = (int)((((DataInTime) / (_realRefNumPerVs) - (CompRefTotalTime)) / _scanCount - (Comp_TOTAL_REFRESH_TIME)) / _dclkUnitCycle - _blackingTime);
                _scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;


                DataInTime = System.Convert.ToSingle(((125.0f) * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 29 * _dclkUnitCycle - _dclkUnitCycle - 3 * (_m2TranCntNum + 1)));
                // Data time in DCLK units, less 50 and less 5 per shift unit.
                VTotalTime = DataInTime / _dclkUnitCycle - 50 - 5 * _shiftNumPerSubField;

                // Divided by 16 times the scan count; Convert.ToInt32 rounds half to even.
                _totalUnitNumPerSubField = Convert.ToInt32(VTotalTime / ((float)16 * this._scanCount));//每行PWM数
                // Recomputed without the M2 term, because M2 is the unknown solved below.
                DataInTime = System.Convert.ToSingle((125.0f) * (_fieldPeriod - _fieldWaitTime) * 1000.0f - 29 * _dclkUnitCycle - _dclkUnitCycle);
                unitRefTime = (_totalGclkUintNumPerScan + _blackingTime) * _dclkUnitCycle * _realRefNumPerVs * _scanCount;
                CompRefTotalTime = _realRefNumPerVs * _dclkUnitCycle;
                singleExtractionUnitRefTime = ((2 * _scanCount + 1) * _realRefNumPerVs + 3);
                // Solves M2 as (data time − refresh time − real count × cycle) / ((2·scan+1)·real
                // count + 3) − 1, truncated.
                _m2TranCntNum = (int)((DataInTime - unitRefTime - CompRefTotalTime) / (singleExtractionUnitRefTime) - 1);
            }
            catch (System.Exception ex)
            {

            }
        }

        #region 计算走马灯区段的GCLK
        /// <summary>
        /// Works out a cycle count per colour: (dark compensation + 32·2^GclkNum + shadow begin +
        /// shadow elimination) / gclkFreq + blanking units + 1. It returns the largest of the three
        /// colours, e.g. GclkNum 3 gives a 256 term. A null property or any exception gives 0.
        /// </summary>
        private int GetDcllkNumPerScanRegPart(ChipICND1065SRGBVExtendProperty extendProp)
        {
            float gclkFreq;
            int dclkNumPerScanRegPart;
            int redCycle;
            int greenCycle;
            int blueCycle;

            if (extendProp != null)
            {
                try //容错 - 若数值时间计算出错 返回0
                {
                    gclkFreq = (float)(extendProp.GclkFreqP / ((float)extendProp.GclkFreqM * extendProp.GclkFreqN));
                    redCycle = (int)((extendProp.RedProperty.TheFirstLineSlantsDarkCompensationTime + 32 * Math.Pow(2, extendProp.RedProperty.GclkNum) +
                            extendProp.RedProperty.ShadowBeginEliminationTime + extendProp.RedProperty.ShadowEliminationTime) / gclkFreq + _scanBdProperty.BlankUnitNumPerScan + 1);
                    greenCycle = (int)((extendProp.GreenProperty.TheFirstLineSlantsDarkCompensationTime + 32 * Math.Pow(2, extendProp.GreenProperty.GclkNum) +
                            extendProp.GreenProperty.ShadowBeginEliminationTime + extendProp.GreenProperty.ShadowEliminationTime) / gclkFreq + _scanBdProperty.BlankUnitNumPerScan + 1);
                    blueCycle = (int)((extendProp.BlueProperty.TheFirstLineSlantsDarkCompensationTime + 32 * Math.Pow(2, extendProp.BlueProperty.GclkNum) +
                        extendProp.BlueProperty.ShadowBeginEliminationTime + extendProp.BlueProperty.ShadowEliminationTime) / gclkFreq + _scanBdProperty.BlankUnitNumPerScan + 1);
                    dclkNumPerScanRegPart = Math.Max(redCycle, Math.Max(greenCycle, blueCycle));
                }
                catch
                {
                    dclkNumPerScanRegPart = 0;
                }
            }
            else
            {
                return 0;
            }

            return dclkNumPerScanRegPart;
        }
        #endregion
    }
}
