using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6373
{
    public class ChipFM6373Tests
    {
        [Fact]
        public void RefreshesGoToTheClusterRegistersAndSetTheGreyDepth()
        {
            var chip = new ChipFM6373RGBVExtendProperty { SubField = 64, RefNumPerVs = 20 };
            var scan = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 8, GCLKRate = 8, ChipPropey = chip };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 32;
            module.ScanType = ScanType.Scan_static;

            new ChipFM6373ScannerCapability().UpdateParameters(scan, 60);

            // The refreshes go to the board and to every colour's cluster register, which holds
            // at most 128 (stored minus one); the board's refreshes x 64 sub-fields x 4 GCLKs
            // pass 32768, so the grey depth is 16 bits.
            Assert.True(scan.RefNumPerVs > 128);
            Assert.Equal(128, chip.RefNumPerVs);
            Assert.Equal(127, chip.BlueProperty.RegValue[3] & 0x7F);
            Assert.Equal(16, scan.GrayDepth);
            Assert.Equal(64, chip.GreenProperty.RegValue[7]);
        }
    }
}
