using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD855A的扫描板能力：按场周期（减去固定的SUBDIFF毫秒，125MHz参考时钟）、扫描数、每扫GCLK数与
    /// 消隐算出每场刷新数、每扫可用GCLK单元数、子场单元数与亮度效率，并写回扫描板属性。
    /// The formulas follow the CFD955C capability without its pass-through terms (placeholders: the
    /// tree gives no CFD855A timing formula); the GCLK counts come from the chip's own table.
    /// </summary>
    public class ChipCFD855AScannerCapability : IScanBoardNewCapability
    {
        private const int REFERENCE_CLOCK = 125;
        private readonly ChipCFD855ACaculator _calculator = new ChipCFD855ACaculator();
        private int _totalUnitNumPerSubField;
        private float _brightEfficiency;
        private int _gclkNumPerRef;
        private int _totalGclkUnitNumPerScan;

        public int TotalUnitNumPerSubField
        {
            get { return _totalUnitNumPerSubField; }
        }

        public int MaxLoadedPixels
        {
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

        public int TotalGclkUnitNumPerScan
        {
            get { return _totalGclkUnitNumPerScan; }
        }

        public int LightTimePerSubField
        {
            get { return 0; }
        }

        public int LightTimeNum2
        {
            get { return 0; }
        }

        public int TotalLightCdfResault
        {
            get { return 0; }
        }

        public int GclkNumPerRef
        {
            get { return _gclkNumPerRef; }
        }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            int shiftNum = scanBdProp.ShiftUnitNum;
            if (!scanBdProp.IsIrRegular)
            {
                shiftNum = CommonCaculator.CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows,
                    module.TotalPointInTable, module.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (module.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shiftNum *= module.SerialColorNum;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shiftNum /= 2;
                }
            }

            int scanCount = (int)module.ScanType;
            int dclkUnitCycle = scanBdProp.DclkUnitCycle;
            int blank = scanCount == 1 ? ChipCFD855ACore.BLACKTIME_STATIC : scanBdProp.BlankUnitNumPerScan;
            float fieldPeriod = 1000f / vsFreq;
            float fieldClocks = REFERENCE_CLOCK * (fieldPeriod - ChipCFD855ACore.SUBDIFF) * 1000;

            int gclkNumPerScan, validGclkNumPerScan, brightGclkNumPerScan;
            _calculator.GetGclkInfoByPartNumPerRef(scanBdProp, out gclkNumPerScan, out validGclkNumPerScan, out brightGclkNumPerScan);
            _gclkNumPerRef = gclkNumPerScan;

            int refNumPerVs = (int)(fieldClocks / (scanCount * (gclkNumPerScan + blank) * dclkUnitCycle));
            if (refNumPerVs < 1)
            {
                refNumPerVs = 1;
            }
            _totalGclkUnitNumPerScan = (int)(fieldClocks / refNumPerVs / scanCount / dclkUnitCycle) - blank;
            _totalUnitNumPerSubField = (int)(((fieldClocks - (31 + shiftNum) * dclkUnitCycle) / scanCount / 16) / dclkUnitCycle);
            _brightEfficiency = (fieldPeriod - ChipCFD855ACore.SUBDIFF) / fieldPeriod
                * brightGclkNumPerScan / (_totalGclkUnitNumPerScan + blank);

            scanBdProp.TotalUnitNum = _totalUnitNumPerSubField;
            scanBdProp.GclkNumPerScan = (ushort)_gclkNumPerRef;
            scanBdProp.RefNumPerVs = refNumPerVs;
            scanBdProp.BlankUnitNumPerScan = blank;
            scanBdProp.TotalGclkUnitNumPerScan = (ushort)_totalGclkUnitNumPerScan;
            scanBdProp.IsEnableTranCntNum = true;
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;
            return true;
        }
    }
}
