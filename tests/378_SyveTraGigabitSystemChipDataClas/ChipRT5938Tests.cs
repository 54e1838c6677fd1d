using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipRT5938
{
    public class ChipRT5938Tests
    {
        [Fact]
        public void CapabilityCountsUnitsPerSubFieldFromTheFieldPeriod()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 8, RefNumPerVs = 1, SubFields = 16, BlankUnitNumPerScan = 0, GrayDepth = 14 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 32;
            module.ScanType = ScanType.Scan_16;
            var capability = new ChipRT5938SSScannerCapability();

            capability.UpdateParameters(scan, 60);

            // (125 x (16.667 - 0.05) ms x 1000 - 4 x (3 x 16 x 16 + 16)) / 8 = 259243 clocks,
            // less 17 blanking/refresh units, over 2 x 16 x 16 + 1 = 513.
            Assert.Equal(505, scan.TotalUnitNum);
            Assert.Equal(502, capability.MaxLoadedPixels);
            Assert.Equal(2 * 505 * 8 - 32, scan.TotalLightCdfResault);
            Assert.Equal(500, scan.TotalGclkUnitNumPerScan);
        }
    }
}
