/*
 * Derives LS9956 scan-board timing from a ScanBoardProperty and a VS frequency. The public
 * UpdateParameters works out shift units per subfield through the calculator and sets the transfer
 * counts on the property. It then passes clock rates, scan count, blanking and subfield settings
 * to the private overload, which computes units per subfield, minimum OE and brightness
 * efficiency. The computed properties stay at zero until that has run, and the public call also
 * writes TotalGclkUnitNumPerScan and the transfer counts back into the property it was given.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 
    /// </summary>
    public class ChipLS9956ScannerCapability : IScanBoardNewCapability
    {
        /// <summary>
        /// 
        /// </summary>
        public static float SUBDIFF = 0.15f;

        /// <summary>
        /// 
        /// </summary>
        protected static readonly int BLACKTIME_STATIC = 5;
        private float _vsFreq = 60;

        /// <summary>
        /// Both transfer counts are fixed at 3 and are copied into the property by the public
        /// UpdateParameters.
        /// </summary>
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;

        /// <summary>
        /// 
        /// </summary>
        protected int _totalUnitNumPerSubField;

        /// <summary>
        /// 
        /// </summary>
        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int MaxLoadedPixels
        {
            // Three units below the per-subfield total, so it is -3 before any update.
            get { return _totalUnitNumPerSubField - 3; }
        }

        private float _brightEfficiency;

        /// <summary>
        /// 
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightEfficiency; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsHasMinimumOE
        {
            get { return false; }
        }

        private int _minOE;

        /// <summary>
        /// 
        /// </summary>
        public int MinimumOE
        {
            get { return _minOE; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected int _gclkNumPerRef;

        /// <summary>
        /// 
        /// </summary>
        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected int _refNumPerVs;

        /// <summary>
        /// 
        /// </summary>
        public int RefNumPerVs
        {
            get { return _refNumPerVs; }
        }

        /// <summary>
        /// 
        /// </summary>
        protected int _totalGclkUintNumPerScan;

        /// <summary>
        /// 
        /// </summary>
        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int LightTimePerSubField
        {
            get { return 0; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int TotalLightCdfResault
        {
            get { return 0; }
        }
        /// <summary>
        /// 
        /// </summary>
        public int LightTimeNum2
        {
            get { return 0; }
        }

        private byte _dclkUnitCycle;
        private byte _gclkUnitCycle;
        private int _scanCount;
        private float _fieldPeriod;
        private int _shiftNumPerSubField;
        private int _blackingTime;
        private ScanBoardProperty _scanBdProperty;

        private ChipLS9956Caculator _chipCaculator = new ChipLS9956Caculator();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dclkUnitCycle"></param>
        /// <param name="gclkUnitCycle"></param>
        /// <param name="scanCnt"></param>
        /// <param name="vsFreq"></param>
        /// <param name="blackTime"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="subfieldNumPerPart"></param>
        /// <param name="refNumPerVs"></param>
        /// <param name="grayScale"></param>
        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle,
            int scanCnt, float vsFreq, int blackTime, int partNumPerRef, byte subfieldNumPerPart,
            ref int refNumPerVs, ref byte grayScale)
        {
            // Neither ref argument is written here, so both come back unchanged.
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;
            try
            {
                // Numerator and denominator are both int, so the quotient is truncated before it
                // becomes a float. At 60 Hz with dclk 8, one refresh, one part, 16 subfields, 16
                // scans and blank 5 this is (255729 - 80) / 257 = 994. A refNumPerVs of 0 makes
                // the denominator zero; the exception is caught and the fields below keep their
                // earlier values.
                float temp1 = ((int)((_fieldPeriod - 0.3f) * 125 * 1000 / dclkUnitCycle) - refNumPerVs * partNumPerRef * blackTime * _scanCount) / ((partNumPerRef * subfieldNumPerPart * _scanCount + 1) * refNumPerVs);
                // With the figures above, (994 - 13) * 8 / 32 gives 245.
                _minOE = (int)((temp1 - 13) * dclkUnitCycle / 32);
                _totalUnitNumPerSubField = (int)temp1;

                // _scanCount appears in both numerator and denominator, so it cancels; with the
                // figures above the result is about 3.23.
                _brightEfficiency = _scanCount * (_totalUnitNumPerSubField - 13) * (7.171875f + 2 * partNumPerRef + 0.65625f * partNumPerRef) / (_scanCount * partNumPerRef * _totalUnitNumPerSubField * 3);
            }
            catch { return; }
        }

        /// <summary>
        /// 更新控制器单元特性参数
        /// </summary>
        /// <param name="scanBdProperty"></param>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            // Regular boards derive the shift count from module and cabinet size; irregular boards
            // take ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(
                    ledModuleProp.ModulePixelCols, ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable,
                    ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.HalfMShapeAndNormal) // 半M半普通驱动
                {
                    // Half-M drive multiplies by the serial colour count, and symmetric output
                    // then halves with truncation: 80 with 3 colours gives 240, and symmetric
                    // output makes that 120.
                    int fieldMultiple = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = fieldMultiple * _shiftNumPerSubField;
                }

                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Keeps a reference to the caller's object, and the steps below change that same
            // object.
            _scanBdProperty = scanBdProperty;

            //需要根据不同的型号选择CLEAR
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            // Maps GCLKRate to the gclk cycle, the module ScanType's integer value to the scan
            // count, SubFields to parts per refresh and SubFieldPart[0] to subfields per part, so
            // SubFieldPart needs at least one entry.
            this.UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)(scanBdProperty.StandardLedModuleProp.ScanType),
                vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, scanBdProperty.SubFieldPart[0], ref scanBdProperty.RefNumPerVs,
                ref scanBdProperty.GrayDepth);

            // The cast to ushort keeps only the low 16 bits of the stored count.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            // Returns true even when the private overload has caught an exception.
            return true;

        }
    }
}
