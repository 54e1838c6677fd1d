/*
 * Computes NT27003 scan-board timing figures from a ScanBoardProperty and a frame rate. The public
 * UpdateParameters stores the property, works out the shift units per sub-field and fixes the
 * M1/M2 transfer counts. It then calls the private overload, which copies timing values off the
 * stored property and derives brightness efficiency from the chip's extend property; the fixed
 * unit count per sub-field is set last. The read-only properties hold defaults until
 * UpdateParameters has run. Private helpers compute light times, minimum OE and another brightness
 * figure from OEFileCreator tables and a deserialized CDF list.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipNT27003ScannerCapability : IScanBoardNewCapability
    {
        protected static readonly int BLACKTIME_STATIC = 5;
        private byte _dclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _blackingTime;
        private int _ctrlEndPoint;
        private int _grayDepth;

        public static float SUBDIFF = 0.1f;
        private ChipNT27003Caculator _chipCaculator = new ChipNT27003Caculator();
        private float _vsFreq = 60;

        protected int _partNumPerRef;
        protected int _totalUnitNumPerSubField;
        protected int _maxLoadedPixels;
        protected int _maxSubFieldRatio;
        protected int _shiftNumPerSubField;

        private GrayRealizeType _grayRealize = GrayRealizeType.BINARY_GRAY;
        private ScanBoardProperty _scanBdProperty;
        protected int _totalGclkUnitNumPerScan;

        #region 屏体属性成员
        protected float _brightEfficiency;
        protected int _minOE;
        protected int _gclkNumPerRef;
        protected int _refNumPerVs;

        private static readonly string COLORTEMP_CDFDATAINFO_FILENAME = ConstValue.COMMONDATA_PATH + "cdfDataInfo.cdf";
        #endregion

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// Three units are held back from the per-sub-field total: after UpdateParameters, 33120
        /// gives 33117. Before that call the total is 0, giving -3.
        /// </summary>
        public int MaxLoadedPixels
        {
            get
            {
                return (_totalUnitNumPerSubField - 3);
            }
        }

        public float BrightEfficiency//cd/m2
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return true; }
        }
        public int MinimumOE
        {
            get { return _minOE; }
        }

        public int LightTimePerSubField { get; private set; }

        public int TotalLightCdfResault { get; private set; }

        public int LightTimeNum2 { get; private set; }

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        #region IScanBoardCapability 成员

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            // The property must be stored first, because the private overload reads most of its
            // values from _scanBdProperty rather than from its arguments.
            _scanBdProperty = scanBdProp;
            _vsFreq = vsFreq;

            LEDModuleProperty ledModuleProp = _scanBdProperty.StandardLedModuleProp;

            #region 手动输入一个移位时钟数时，shiftnumpersubfield不重新计算
            if (!_scanBdProperty.IsIrRegular)
            {
                // On regular layouts, the shift count comes from the module's pixel geometry and
                // point table together with the board width and height.
                _shiftNumPerSubField = CommonCaculator.CaculateShiftUnitNum(ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows,
                                                                              ledModuleProp.TotalPointInTable,
                                                                              ledModuleProp.DataDirectType,
                                                                              _scanBdProperty.Width, _scanBdProperty.Height);
                
                // Example: a computed 64 units with SerialColorNum 3 gives 192, and symmetrical
                // output then halves it to 96. An odd count such as 193 halves to 96 by integer
                // division.
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Serial)
                {
                    int count = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = count * _shiftNumPerSubField;
                }
                if (_scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                // Irregular boards take the manually entered ShiftUnitNum unchanged, with no
                // serial or symmetrical adjustment.
                _shiftNumPerSubField = _scanBdProperty.ShiftUnitNum;
                
            }
            #endregion

            // Both transfer counts are written onto the board property object itself, so it
            // carries 3 after this call.
            _scanBdProperty.M1TranCntNum = 3;
            _scanBdProperty.M2TranCntNum = 3;

            UpdateParameters(_scanBdProperty.DclkUnitCycle, _scanBdProperty.GCLKRate, (int)_scanBdProperty.StandardLedModuleProp.ScanType,
                           vsFreq, _scanBdProperty.BlankUnitNumPerScan, _scanBdProperty.SubFields,
                           ref _scanBdProperty.RefNumPerVs, ref _scanBdProperty.GrayDepth);

            // This is set after the timing update, so the total is 33120 whatever the inputs, and
            // MaxLoadedPixels then reads 33117.
            _totalUnitNumPerSubField = 33120;

            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, 
                                 float vsFreq, int blackTime, int partNumPerRef,  ref int refNumPerVs,
                                  ref byte grayScale)
        {
            _dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            _refNumPerVs = _scanBdProperty.RefNumPerVs;
            _scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            
            _grayDepth = _scanBdProperty.GrayDepth;
            // This is the field period in milliseconds: 60 Hz gives about 16.67. A vsFreq of 0
            // gives infinity in float arithmetic, which drives the brightness result below to 0.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;

            _blackingTime = _scanBdProperty.BlankUnitNumPerScan;//为倍频后时钟数，分频时无需计算

            _grayRealize = _scanBdProperty.GrayRealize;

            _ctrlEndPoint = _scanBdProperty.CtrlEndPoint;

            #region 扩展对象参数
            ChipNT27003RGBVExtendProperty extendObj = new ChipNT27003RGBVExtendProperty();

            // When ChipPropey is null or of another type, a default-constructed extend object
            // supplies GCKF, GrayDepth and ScanType.
            if (_scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty != null)
            {
                extendObj = _scanBdProperty.ChipPropey as ChipNT27003RGBVExtendProperty;
            }

            #endregion
            // Computed as 2^GCKF * 2^GrayDepth * ScanType / (fieldPeriod * 160000). Example: GCKF
            // 0, GrayDepth 12 and ScanType 32 at 60 Hz give 131072 / 2666667, about 0.049.
            _brightEfficiency = (float)(Math.Pow(2, extendObj.GCKF) * ((float)(Math.Pow(2,extendObj.GrayDepth)) * extendObj.ScanType)) / (_fieldPeriod * 160 * 1000);
        }
        /// <summary>
        /// Reads the gray-depth split, minimum OE values, zone part counts and the Tcdf sum from
        /// OEFileCreator. It then sums light time over both zones, scales it by scans per frame and
        /// divides by the field period in nanoseconds. It also sets _minOE as a side effect, which
        /// the single-argument overload relies on.
        /// </summary>
        private float GetBrightEfficiency(int grayDepth, int subFields, ChipType chip)
        {
            int grayDepth1 = OEFileCreator.GetGrayDepth1(grayDepth, subFields, chip);
            int grayDepth2 = OEFileCreator.GetGrayDepth2(grayDepth, subFields, chip);
            int minOEFromAZone = OEFileCreator.GetMinOEFromAZone(grayDepth, subFields, chip);
            int minOEFromBZone = OEFileCreator.GetMinOEFromBZone(grayDepth, subFields, chip);
            int partNumOfZoneA = OEFileCreator.GetPartNumOfZoneA(grayDepth, subFields, chip);
            int partNumOfZoneB = OEFileCreator.GetPartNumOfZoneB(grayDepth, subFields, chip);
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);

            // This stays in integer arithmetic until assignment, so the division truncates before
            // the multiply by 8: 1000*2*3/7 gives 857, then 6856. A zero Tcdf sum throws
            // DivideByZeroException.
            float lightTimeNumA = this.TotalLightCdfResault * minOEFromBZone  * partNumOfZoneB / sumTcdf * 8;
            float lightTimeNumB = lightTimeNumA * minOEFromAZone * partNumOfZoneA;

            // Each part contributes (2^depth - 1) steps of its unit light time: grayDepth1 weights
            // lightTimeNumB and grayDepth2 weights lightTimeNumA.
            float currentPartLightTime = (float)(Math.Pow(2, grayDepth1) - 1) * lightTimeNumB + (float)(Math.Pow(2, grayDepth2) - 1) * lightTimeNumA;
            float scanCount = _scanCount * _refNumPerVs;
            float ms = _fieldPeriod * 1000.0f * 1000.0f;
            float result = (currentPartLightTime * scanCount) / ms;

            // The smaller unit light time, truncated to int, becomes the value MinimumOE reports.
            _minOE = (int)Math.Min(lightTimeNumB, lightTimeNumA);
            return result;
        }
        private int GetLightTimeNum1(int grayDepth, int subFields, ChipType chip)
        {
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int toptop = OEFileCreator.GetTcdfMax1(grayDepth, subFields, chip);
            // Multiplies before dividing, so truncation happens only once: 1000*30/120 gives 250.
            // A zero Tcdf sum throws DivideByZeroException.
            this.LightTimePerSubField = this.TotalLightCdfResault * toptop / sumTcdf;
            return this.LightTimePerSubField;
        
        }

        private int GetLightTimeNum2(int grayDepth, int subFields, ChipType chip)
        {
            int sumTcdf = OEFileCreator.GetTcdfSum(grayDepth, subFields, chip);
            int toptop = OEFileCreator.GetTcdfMax2(grayDepth, subFields, chip);
            // Same integer calculation as GetLightTimeNum1, but with the second Tcdf maximum, and
            // the result is kept in LightTimeNum2.
            this.LightTimeNum2 = this.TotalLightCdfResault * toptop / sumTcdf;
            return this.LightTimeNum2;
        }

        /// <summary>
        /// Loads the CDF list from cdfDataInfo.cdf under the common data path. It takes the first
        /// entry whose GrayLevel parses to _grayDepth and whose RefreshRate equals _partNumPerRef,
        /// and also copies that entry's MaxSubFieldRatio.
        /// </summary>
        private bool GetCdf(ref int cdf)
        {
            IList<CDFTotalList> cdfList = new List<CDFTotalList>();
            BinarySerialize<IList<CDFTotalList>> BinSer = new BinarySerialize<IList<CDFTotalList>>();

            int rate = this._partNumPerRef;

            if (!BinSer.DeSerialize(COLORTEMP_CDFDATAINFO_FILENAME, ref cdfList))
            {
                return false;
            }
            for (int i = 0; i < cdfList.Count; i++)
            {
                CDFTotalList sameGray = cdfList[i];
                // int.Parse throws FormatException on a non-numeric GrayLevel, which ends the
                // search with an exception rather than false.
                if (int.Parse(sameGray.GrayLevel) == this._grayDepth && sameGray.RefreshRate == rate)
                {
                    cdf = sameGray.CDFData;
                    _maxSubFieldRatio = sameGray.MaxSubFieldRatio;
                    break;
                }
            }
            // With no matching entry, cdf keeps the caller's value, so the result depends on what
            // was passed in; a zero or negative value gives false.
            if (cdf <= 0)
            {
                return false;
            }
            return true;
        }

        private float GetBrightEfficiency(int cdfData)
        {
            // Uses _minOE, which the three-argument overload sets, so that overload must run
            // first. The power is a double, so the whole expression is evaluated in double before
            // the cast.
            return (float)((System.Math.Pow(2, _grayDepth) - 1) * _minOE * _scanCount * _refNumPerVs  / (_fieldPeriod * 1000 * 1000));
        }

        protected virtual void GetMaxLoadedPixels()
        {
            _maxLoadedPixels = (_totalUnitNumPerSubField - 3);
        }

        #endregion
    }
}
