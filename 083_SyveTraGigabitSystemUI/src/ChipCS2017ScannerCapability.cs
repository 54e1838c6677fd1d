using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2017的扫描板能力：芯片即SUM2017TD（194的旧芯片组合表），其能力由179的ScannerCapability2017TD
    /// 计算（双时钟2117的计算，装载点数按两点一次加倍）；该计算按芯片号查最小OE表，只认SUM2017TD，
    /// 所以计算时模组以SUM2017TD出现。GclkNumPerRef不适用于这颗通用芯片，为0。
    /// </summary>
    public class ChipCS2017ScannerCapability : IScanBoardNewCapability
    {
        private readonly ScannerCapability2017TD _capability = new ScannerCapability2017TD();

        public int TotalUnitNumPerSubField { get { return _capability.TotalUnitNumPerSubField; } }

        public int MaxLoadedPixels { get { return _capability.MaxLoadedPixels; } }

        public float BrightEfficiency { get { return _capability.BrightEfficiency; } }

        public bool IsHasMinimumOE { get { return _capability.IsHasMinimumOE; } }

        public int MinimumOE { get { return _capability.MinimumOE; } }

        public int TotalGclkUnitNumPerScan { get { return _capability.TotalGclkUnitNumPerScan; } }

        public int LightTimePerSubField { get { return _capability.LightTimePerSubField; } }

        public int LightTimeNum2 { get { return _capability.LightTimeNum2; } }

        public int TotalLightCdfResault { get { return _capability.TotalLightCdfResault; } }

        public int GclkNumPerRef { get { return 0; } }

        public bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq)
        {
            LEDModuleProperty module = scanBdProp.StandardLedModuleProp;
            LEDModuleProperty asSum2017TD = (LEDModuleProperty)module.Clone();
            asSum2017TD.DriverChipType = ChipType.Chip_SUM2017TD;
            scanBdProp.StandardLedModuleProp = asSum2017TD;
            try
            {
                return _capability.UpdateParameters(scanBdProp, vsFreq);
            }
            finally
            {
                scanBdProp.StandardLedModuleProp = module;
            }
        }
    }
}
