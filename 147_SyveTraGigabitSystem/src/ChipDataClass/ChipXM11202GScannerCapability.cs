/*
 * Computes PWM timing parameters for a scan board driven by the XM11202G chip and writes several
 * results back onto the board object. The public UpdateParameters first derives the shift units
 * per subfield from module geometry, stores the board, then calls the private overload. That
 * overload records clock cycles, field period and blanking time, runs CaculateAllParameters for
 * the maximum loadable pixel count, and asks the calculator for the gray depth. Afterwards the
 * public method copies the total clock count and transfer-count settings onto the board. The board
 * must be stored before the private overload runs, since that overload reads it.
 */
using System;
using ChipType = SyveTra.GigabitSystem.Common.ChipType;

using SyveTra.GigabitSystem.Common; 

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipXM11202GScannerCapability : ChipInterface.IScanBoardNewCapability 
    {
        public ChipXM11202GScannerCapability()
        {
            _fieldWaitTime = 0.03f;//for vs freq = 60
        }
        /// <summary>
        /// Used as the blanking time in place of the board's own value when the scan count is 1.
        /// </summary>
        protected static readonly Int32 BLACKTIME_STATIC = 5;
        public static float SUBDIFF = 0.15f;

        protected Int32 _totalGclkUintNumPerScan;
        private ChipXM11202GCaculator _chipCaculator = new ChipXM11202GCaculator();

        public System.Int32 TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }
        protected System.Int32 _totalUnitNumPerSubField = 0;

        public System.Int32 MaxLoadedPixels
        {
            get { return _maxLoadedPixels; }
        }
        /// <summary>
        /// 下传时亮度效率
        /// </summary>
        public System.Single BrightEfficiency
        {
            get { return _brightEfficiency; }
        }
        public bool IsHasMinimumOE
        {
            get { return false; }
        }
        public System.Int32 MinimumOE
        {
            get { return 0; }
        }

        public Int32 GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }
        protected System.Int32 _gclkNumPerRef = 0;

        public Int32 RefNumPerVs
        {
            get { return _refNumPerVs; }
        }
        protected System.Int32 _refNumPerVs = 0;

        public Int32 TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUintNumPerScan; }
        }

        public System.Int32 LightTimePerSubField
        {
            get { return 0; }
        }
        public System.Int32 TotalLightCdfResault
        {
            get { return 0; }
        }
        public Int32 LightTimeNum2
        {
            get { return 0; }
        }

        #region PWM核心部分
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private Int32 _scanCount = 0;
        private float _fieldPeriod = 0;          //场周期
        private float _vsFreq = 60;             //刷新率
        private Int32 _shiftNumPerSubField = 0;

        private float _brightEfficiency = 0; 

        private Int32 _blackingTime = 0;
        private float _fieldWaitTime = 0.03f;    //场末等待时间
        private Int32 _m1TranCntNum = 3;
        private Int32 _m2TranCntNum = 3;
        private Int32 _maxLoadedPixels = 0;

        private ScanBoardProperty _scanBdProperty = null;

        public Boolean UpdateParameters(Common.ScanBoardProperty scanBdProperty, float vsFreq)
        {
            SyveTra.GigabitSystem.Common.LEDModuleProperty ledModuleProp = scanBdProperty.StandardLedModuleProp;
            if (scanBdProperty.IsIrRegular == false)
            {
                _shiftNumPerSubField = CaculateShiftUnitNum(ledModuleProp.ModulePixelCols,
                    ledModuleProp.ModulePixelRows, ledModuleProp.TotalPointInTable,
                    ledModuleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                if (ledModuleProp.ScreenDriveType == ScreenDriveType.Decoder3ToEnb8)
                {
                    Int32 serialColorNum = ledModuleProp.SerialColorNum;
                    _shiftNumPerSubField = serialColorNum * _shiftNumPerSubField;
                }
                if (scanBdProperty.IsSymmetricalOutputMode == true)
                {
                    // Integer halving, so 384 becomes 192 and an odd 385 also becomes 192.
                    _shiftNumPerSubField = _shiftNumPerSubField / 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            // Stored before the private overload, which writes RefNumPerVs through it and passes
            // it to the gray-depth calculation.
            _scanBdProperty = scanBdProperty;
         
            // RefNumPerVs and GrayDepth are passed by reference, so the overload writes the
            // refresh count and gray depth straight into the board; the board's SubFields value
            // goes in as the part count per refresh.
            UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (Int32)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan, scanBdProperty.SubFields, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            // The cast to ushort keeps only the low 16 bits, so totals above 65535 wrap.
            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)(TotalGclkUnitNumPerScan);

            // Both branches leave both transfer counts at 3, since CaculateAllParameters resets
            // the fields to 3; only the enable flag differs.
            if (scanBdProperty.IsOpenClearBlankLine == true)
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

        private Int32 CaculateShiftUnitNum(Int32 modWidth, Int32 modHeight, Int32 modTotalPointInTable, DataDirectionType directionType
            , Int32 cabinetRealWidth, Int32 cabinetRealHeight)
        {
            Int32 shiftCntPerGroup = 0;

            if (directionType == DataDirectionType.Horizontal)
            {
                shiftCntPerGroup = cabinetRealWidth / modWidth;
            }
            else
            {
                shiftCntPerGroup = cabinetRealHeight / modHeight;
            }

            return shiftCntPerGroup * modTotalPointInTable;
        }

        private void UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, Int32 scanCount, float vsFreq,
             Int32 blackTime, Int32 refNumPerVs, ref Int32 refNumPerVsOutput, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCount;
            // Field period in milliseconds: 60 Hz gives about 16.667.
            _fieldPeriod = 1000 / vsFreq;
            _vsFreq = vsFreq;
            // The scan type's numeric value serves as the scan count; with 1, the fixed blanking
            // time applies and refreshes per frame are forced to 1 in both the board and this
            // object.
            if (_scanCount == 1)
            {
                _blackingTime = BLACKTIME_STATIC;
                refNumPerVsOutput = _refNumPerVs = 1;		//reg24: partial refresh is set as 1
            }
            else
            {
                _blackingTime = blackTime;
            }
            
            CaculateAllParameters( ref refNumPerVsOutput, refNumPerVs);

            _scanBdProperty.RefNumPerVs = refNumPerVsOutput;

            // The returned depth lands in the board's GrayDepth through the ref parameter.
            grayScale = _chipCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, _scanBdProperty.GclkNumPerScan);
        }

        protected virtual void CaculateAllParameters(ref Int32 refNumPerVs, Int32 partNumPerRef)
        {
            try
            {
                _m1TranCntNum = 3;
                _m2TranCntNum = 3;

                // At 60 Hz, (16.667 - 0.03) times 125 times 1000 is about 2,079,583; with a dclk
                // unit cycle of 4, dividing by 4 and then by 16 gives 32,493 pixels after
                // truncation.
                float spaceTime = Convert.ToSingle(125f * (_fieldPeriod - _fieldWaitTime) * 1000f);
                _maxLoadedPixels = (Int32)(spaceTime / _dclkUnitCycle / 16);
               
            }
            catch (Exception ex)
            {
                // Any exception is written to debug output and swallowed, leaving the transfer
                // counts at 3 and the earlier pixel limit in place.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private ulong GetMaxValue(ulong data1, ulong data2, ulong data3)
        {
            // Returns the largest of three values; on ties the earlier argument is kept.
            ulong tem = data1;
            if (tem < data2)
            {
                tem = data2;
            }
            if (tem < data3)
            {
                tem = data3;
            }
            return tem;
        }


        #endregion
    }

}
