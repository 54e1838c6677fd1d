/*
 * Works out LS9917 scan timing for a scan board: how many clock units fit in one sub-field at a
 * given frame rate, the minimum OE, brightness efficiency and pixel load. The public
 * UpdateParameters first computes the shift count from the module layout and writes transfer-count
 * settings onto the passed ScanBoardProperty. It then runs the private overload, which stores its
 * results in fields that the properties read. The properties keep their last computed values, so
 * read them after calling UpdateParameters.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9917ScannerCapability : IScanBoardNewCapability
    {
        #region 成员变量

        protected int _totalUnitNumPerSubField = 0;
        protected int _gclkNumPerRef = 0;
        protected int _refNumPerVs = 0;
        protected int _totalGclkUintNumPerScan;
        private byte _dclkUnitCycle = 0;
        private byte _gclkUnitCycle = 0;
        private int _scanCount = 0;
        private float _fieldPeriod = 0;
        private float _vsFreq = 60;
        private int _shiftNumPerSubField = 0;
        private int _minOE = 0;
        private float _brightEfficiency = 0f;
        private int _blackingTime = 0;
        public static float SUBDIFF = 0.15f;
        protected static readonly int BLACKTIME_STATIC = 5;
        private float _fieldWaitTime = 0.1f;
        private int _m1TranCntNum = 3;
        private int _m2TranCntNum = 3;
        private ScanBoardProperty _scanBdProperty = null; 
        ChipLS9917Caculator _chipCaculator = new ChipLS9917Caculator();
        #endregion

        #region public接口
        public int TotalUnitNumPerSubField
        {
            get
            {
                return _totalUnitNumPerSubField;
            }
        }

        public int MaxLoadedPixels
        {
            get
            {
                // Three units per sub-field are held back from the pixel load.
                return _totalUnitNumPerSubField - 3;
            }
        }

        public float BrightEfficiency
        {
            get
            {
                return _brightEfficiency;
            }
        }

        public bool IsHasMinimumOE
        {
            get 
            {
                return false;
            }
        }

        public int MinimumOE
        {
            get 
            {
                return _minOE;
            }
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

        public int TotalGclkUnitNumPerScan
        {
            get 
            {
                return _totalGclkUintNumPerScan;
            }
        }

        public int LightTimePerSubField { get { return 0; } }

        public int TotalLightCdfResault { get { return 0; } }

        public int LightTimeNum2 { get { return 0; } }
        #endregion


        public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
        {
            LEDModuleProperty moduleProp = scanBdProperty.StandardLedModuleProp;

            // Regular boards derive the load from module geometry, while irregular boards take
            // ShiftUnitNum as given.
            if (!scanBdProperty.IsIrRegular)
            {
                //计算当前扫描系列带载像素点数
                _shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(moduleProp.ModulePixelCols, moduleProp.ModulePixelRows, moduleProp.TotalPointInTable, moduleProp.DataDirectType, scanBdProperty.Width, scanBdProperty.Height);

                //如果设置了是高扫 且 是23(595)驱动 需要是以上计算出的结果乘以2
                if (moduleProp.ScreenDriveType == ScreenDriveType.ScrDrv23_75)
                {
                    int nScanNum = moduleProp.SerialColorNum;
                    // ScrDrv23_75 modules multiply the load by SerialColorNum, and symmetrical
                    // output then halves it by integer division, so 10240 with 2 serial colours
                    // becomes 20480 and then 10240.
                    _shiftNumPerSubField = nScanNum * _shiftNumPerSubField;
                }

                //换算成公式："/2"
                if (scanBdProperty.IsSymmetricalOutputMode)
                {
                    _shiftNumPerSubField /= 2;
                }
            }
            else
            {
                _shiftNumPerSubField = scanBdProperty.ShiftUnitNum;
            }

            _scanBdProperty = scanBdProperty;
            // Clearing blank lines shortens the field wait from 0.1 to 0.03 and applies the stored
            // transfer counts; both branches enable transfer counting.
            if (_scanBdProperty.IsOpenClearBlankLine)
            {
                _fieldWaitTime = 0.03f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = _m1TranCntNum;
                scanBdProperty.M2TranCntNum = _m2TranCntNum;
            }
            else
            {
                _fieldWaitTime = 0.1f;
                scanBdProperty.IsEnableTranCntNum = true;
                scanBdProperty.M1TranCntNum = 3;
                scanBdProperty.M2TranCntNum = 3;
            }
            bool isCalcValid = UpdateParameters(scanBdProperty.DclkUnitCycle, scanBdProperty.GCLKRate, (int)scanBdProperty.StandardLedModuleProp.ScanType, vsFreq, scanBdProperty.BlankUnitNumPerScan,
                scanBdProperty.SubFields, scanBdProperty.SubFieldPart[0], ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GrayDepth);

            scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
            scanBdProperty.M1TranCntNum = _m1TranCntNum;
            scanBdProperty.M2TranCntNum = _m2TranCntNum;

            return isCalcValid;
        }


        #region 内部方法
        private bool UpdateParameters(byte dclkUnitCycle, byte gclkUnitCycle, int scanCnt, float vsFreq, int blackTime,
            int partNumPerRef, byte subfieldNumPerPart, ref int refNumPerVs, ref byte grayScale)
        {
            _dclkUnitCycle = dclkUnitCycle;
            _gclkUnitCycle = gclkUnitCycle;
            _scanCount = scanCnt;

            // The field period is in milliseconds, for example 16.667 at 60 Hz.
            _fieldPeriod = 1000.0f / vsFreq;
            _vsFreq = vsFreq;
            _blackingTime = blackTime;
            try
            {
                // 0.3 ms per frame is reserved, and the rest is converted at 125,000 units per
                // millisecond and divided by dclkUnitCycle. Blanking for every scan of every part
                // and refresh is then removed, and the remainder is split over the sub-fields plus
                // one per refresh. Both sides of the division are integers, so it truncates.
                // Example at 60 Hz, dclk 4, one refresh, one part, one sub-field, blanking 5 and
                // 16 scans: 511458 minus 80 is 511378, and 511378 over 17 gives 30081.
                float subFieldPeriodUnitNum = ((int)((_fieldPeriod - 0.300f) * 125.0f * 1000.00f / dclkUnitCycle) - refNumPerVs * partNumPerRef * blackTime * _scanCount)
                     / ((partNumPerRef * subfieldNumPerPart * _scanCount + 1) * refNumPerVs);

                // With those numbers, (30081 - 13) * 4 / 32 truncates to 3758.
                _minOE = (int)((subFieldPeriodUnitNum - 13) * dclkUnitCycle / 32);

                _totalUnitNumPerSubField = (int)subFieldPeriodUnitNum;
                // The scan count cancels out, so efficiency depends only on the part count and the
                // units per sub-field.
                _brightEfficiency = (float)_scanCount * (_totalUnitNumPerSubField - 13) * (7.171875f + 2 * partNumPerRef + 0.65625f * partNumPerRef) / (_scanCount * partNumPerRef * _totalUnitNumPerSubField * 3);
                return true;
            }
            catch (Exception)
            {
                // A zero denominator, such as zero refreshes per frame, throws
                // DivideByZeroException; the figures are then zeroed and false is returned.
                _minOE = 0;
                _totalUnitNumPerSubField = 0;
                _brightEfficiency = 0f;
                return false;
            }
        }
        #endregion
    }
}
