using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass.ParamsCalc
{
    /// <summary>
    /// Holds the result of the last UpdateParameters call. The timing properties only have meaning
    /// after that call.
    /// </summary>
    public class ChipTBS3268ScannerCapability : IScanBoardNewCapability
    {
        //extra line count between two col in caculate time, extra line include two blank end line and want to trans line.
        protected static readonly int BLACKTIME_STATIC = 5;
        protected int _totalGclkUintNumPerScan;
        private ChipTBS3268Caculator _chipCaculator = new ChipTBS3268Caculator();
       

        #region construct

        //fixed member parameter
        protected int _totalUnitNumPerSubField = 0; //output unit count of data including shift data and CLKF data
        protected int _gclkNumPerRef = 0; //max count of row scanning responses to reference signal
        protected int _refNumPerVs = 0; //input count of reference signal responses to vs

        //struct variable member
        private byte _dclkUnitCycle = 0;//number of 100nS time unit per dclk cycle.(two fixed enum value: 1, 2)
        private byte _gclkUnitCycle = 0;//number of 100nS time unit per gclk cycle.(fixed enum value: 1-15)
        private int _scanCount = 0;//count of subscan

        //vs period
        private float _vsPeriod = 0f;//number of MS time unit per vs signal.(custom)
        private float _vsFreq = 60f;//vsFreq per second in Hz. =frame frequency

        //shift count per subfield
        private int _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0f;

        //blanking count per subfield
        private int _blackingTime = 0;

        //blank time default value between two fields
        private float _fieldWaitTime = 0.03f;

        //output transfer point count of M1
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        private int _maxLoadedPixels = 0;
        private ScanBoardProperty _scanBdProperty = null;

        #region default construct method

        /// <summary>
        /// construct method
        /// </summary>
        public ChipTBS3268ScannerCapability()
        {
            // The constructor replaces the 0.03 ms field initializer, so every calculation uses a
            // 0.1 ms wait between fields.
            _fieldWaitTime = 0.1f;
        }
        #endregion
        #endregion

        #region property

        /// <summary>
        /// total dclk cycle count in subfield, include two parts: data(shift data + black clock data) and output transfer point(M1/M2)
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return this._totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Three units of each subfield are kept back, so the loadable pixel count is the
                // total minus 3.
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency //light efficiency of nostatic screen
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// has minimumOe
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        /// <summary>
        /// minimumOE
        /// </summary>
        public int MinimumOE
        {
            get { return 0; }
        }

        /// <summary>
        /// max count of gclk response to reference signal
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// count of reference signal response to vs signal
        /// RefNumPerVs=1 static mode;RefNumPerVs =2 1/2 dynamic mode;RefNumPerVs =3 1/3 dynamic mode;
        /// RefNumPerVs =4 1/4 dynamic mode;RefNumPerVs=5-32 1/8-32 dynamic mode;
        /// </summary>
        public int RefNumPerVs
        {
            get
            {
                return _refNumPerVs;
            }
        }

        /// <summary>
        /// all count of Gclk for per scan cycle,not inculde  CLKF
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return this._totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// Light time per filed
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        ///  Total light CDF resault
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        /// <summary>
        /// LightTimeNum2
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        #endregion

        #region method

        /// <summary>
        /// update parameters
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // For irregular boards the shift length comes straight from the board, with no
            // serial-colour or symmetrical adjustment applied.
            if (!scanBdProperty.IsIrRegular)
            {
                //caculate the count of dclk unit for shift data per subfield.
                _shiftNumPerSubField = CaculateShiftUnitNum(
                    ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows,
                    ledModuleProp.TotalPointInTable,
                    ledModuleProp.DataDirectType,
                    scanBdProperty.Width,
                    scanBdProperty.Height);
                //data serial mode, shift count multiplied by color num
                if (ledModuleProp.ScreenDriveType == ScreenDriveType.DataSerialMode)
                {
                    int colorNum = ledModuleProp.SerialColorNum;
                    // In serial mode every colour is shifted on the same line, so the length grows
                    // by the colour count.
                    _shiftNumPerSubField = colorNum * _shiftNumPerSubField;
                }
                //if scan is symmetrical, shift count need shift out time is half of actual data
                if (scanBdProperty.IsSymmetricalOutputMode)
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }
            // This must happen before the private UpdateParameters call, which writes through
            // _scanBdProperty.
            this._scanBdProperty = scanBdProperty;

            // The module scan type is passed as the scan count, so its numeric value is used
            // directly in the division above.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType
                             , vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);
            //update total gclk count
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)TotalGclkUnitNumPerScan;

            //update M1/M2 parameter
            if (scanBdProperty.IsOpenClearBlankLine)
            {
                // Transfer-point counts are only enabled together with blank-line clearing.
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = this._m1TranCntNum;
                scanBdProperty.M2TranCntNum = this._m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = false;
                // When clearing is off, both counts are reset to 3 no matter what the calculator
                // holds.
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            return true;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime, int partNumPerRef, ref int refNumPerVs, ref byte grayScale)
        {
            this._dclkUnitCycle = dclkUnitCycle;
            this._gclkUnitCycle = gclkUnitCycle;
            this._scanCount = scanCnt;
            this._vsPeriod = (1000.0f / vsFreq);
            this._vsFreq = vsFreq;

            // A scan count of 1 means static mode. The caller's blank count is ignored, and the
            // ref count is forced to 1 and written back to the caller through the ref argument.
            if (_scanCount == 1) //it is static scan, blackTime is useless, must set by the program itself.
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVs =  _refNumPerVs = 1;
            }
            else
            {
                _blackingTime = blackTime;
                _refNumPerVs = refNumPerVs;
            }
            // This relies on _scanBdProperty already being set by the public overload, so the
            // assignment there must stay before this call.
            _scanBdProperty.RefNumPerVs = refNumPerVs;

            // Frame time left after the field wait, scaled by 125 and 1000. At 60 Hz, vsPeriod is
            // 16.667 ms, minus 0.1 gives 16.567, so the result is about 2,070,833.
            float subCycleTime = System.Convert.ToSingle(125.0f * (_vsPeriod - _fieldWaitTime) * 1000);   // total clkf cycle time , uint 100ns
            // Fixed overhead per frame: 23 plus 4 passes of shift length plus 8, in dclk cycles,
            // plus 7 transfer points. With shift 64, dclk 1 and M1 3, that is (23 + 72 * 4) * 1 +
            // 21 = 332.
            float usedFreqTime = (23 + (_shiftNumPerSubField + 8) * 4) * _dclkUnitCycle + 7 * _m1TranCntNum;  //shift data,ODATA_OB_LINE,blank data,unit 100ns
            float unitCyclePerTranData = _dclkUnitCycle + _m1TranCntNum;//has trans data time,unit 100ns
            // Remaining time is split per scan, minus one transfer unit, then divided by 16, minus
            // M1, over dclk. With scan 16 and the numbers above, it is about 8084.6.
            // Convert.ToInt32 rounds to nearest (ties to even) rather than truncating, so this
            // gives 8085. A zero vsFreq, scan count or dclk cycle produces infinity, and the
            // conversion then throws OverflowException.
            _totalUnitNumPerSubField = System.Convert.ToInt32((((subCycleTime - usedFreqTime) / _scanCount - unitCyclePerTranData) / 16 - _m1TranCntNum) / _dclkUnitCycle); // total count of dclk
        }

        /// <summary>
        /// caculate...( modTotalPointInTable)
        /// </summary>
        /// <param name="modWidth"></param>
        /// <param name="modHeight"></param>
        /// <param name="modTotalPointInTable"></param>
        /// <param name="directionType"></param>
        /// <param name="cabinetRealWidth"></param>
        /// <param name="cabinetRealHeight"></param>
        /// <returns></returns>
        private int CaculateShiftUnitNum(int modWidth,
            int modHeight,
            int modTotalPointInTable,
            DataDirectionType directionType,
            int cabinetRealWidth,
            int cabinetRealHeight)
        {
            int unitPerLine = 0;
            if (directionType == DataDirectionType.RowDirection)
            {
                // Integer division counts only whole modules, so a partial module adds nothing. A
                // zero module width or height throws DivideByZeroException.
                unitPerLine = cabinetRealWidth / modWidth;
            }
            else
            {
                unitPerLine = cabinetRealHeight / modHeight;
            }

            // Shift units on one data line: modules along the data direction times points per
            // module table. For example, a 256-wide cabinet of 64-wide modules with 128 points
            // gives 4 * 128 = 512.
            return unitPerLine * modTotalPointInTable;
        }
        #endregion

    }
}
