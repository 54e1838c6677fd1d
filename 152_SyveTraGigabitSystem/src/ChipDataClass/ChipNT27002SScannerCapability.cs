using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The scan-board figures of the NT27002S, after its NT27003 sibling (369): the shift count
    /// from the module geometry, three shift-in/out clocks and the lit share of the field, the
    /// chip's gray steps times its GCLK rate factor (2^F_gclk, in the place of the sibling's GCKF:
    /// a placeholder) and the scans, at 160 clocks per microsecond.
    /// </summary>
    public class ChipNT27002SScannerCapability : IScanBoardNewCapability
    {
        private float _brightEfficiency;

        /// <summary>The sibling's fixed unit count per sub-field.</summary>
        public int TotalUnitNumPerSubField { get { return 33120; } }

        public int MaxLoadedPixels { get { return TotalUnitNumPerSubField - 3; } }

        public float BrightEfficiency { get { return _brightEfficiency; } }

        public bool IsHasMinimumOE { get { return true; } }

        public int MinimumOE { get; private set; }

        public int LightTimePerSubField { get; private set; }

        public int TotalLightCdfResault { get; private set; }

        public int LightTimeNum2 { get; private set; }

        public int TotalGclkUnitNumPerScan { get; private set; }

        public int GclkNumPerRef { get; private set; }

        public int RefNumPerVs { get; private set; }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            if (!scanBdProp.IsIrRegular)
            {
                int shift = CommonCaculator.CaculateShiftUnitNum(module.ModulePixelCols, module.ModulePixelRows,
                    module.TotalPointInTable, module.DataDirectType, scanBdProp.Width, scanBdProp.Height);
                if (module.ScreenDriveType == ScreenDriveType.Serial)
                {
                    shift = module.SerialColorNum * shift;
                }
                if (scanBdProp.IsSymmetricalOutputMode)
                {
                    shift = shift / 2;
                }
                scanBdProp.ShiftUnitNum = shift;
            }
            scanBdProp.M1TranCntNum = 3;
            scanBdProp.M2TranCntNum = 3;
            RefNumPerVs = scanBdProp.RefNumPerVs;

            ChipNT27002SRGBVExtendProperty chip = scanBdProp.ChipPropey as ChipNT27002SRGBVExtendProperty ?? new ChipNT27002SRGBVExtendProperty();
            float fieldPeriod = 1000 / vsFreq;
            _brightEfficiency = (float)(Math.Pow(2, chip.F_gclk) * chip.GetTrueGraySteps * chip.ScanType) / (fieldPeriod * 160 * 1000);
            return true;
        }
    }
}
