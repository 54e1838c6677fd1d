using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCNS7253
{
    public class ChipCNS7253Tests
    {
        [Fact]
        public void RegisterGroupsGoToTheParameterTableAndBack()
        {
            var chip = new ChipCNS7253RGBVExtendProperty { ScanType = 16 };
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // First group at 0x8D, red word low byte first: scan 16 - 1 in bits 12..8.
            Assert.Equal(15, data[0x8E] & 0x1F);
            var read = new ChipCNS7253RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(16, read.ScanType);
            Assert.False(read.FromArray(new byte[511], ref scan));
        }

        [Fact]
        public void CapabilityFitsReferencePointsIntoTheField()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 8, GCLKRate = 4, SubFields = 1, BlankUnitNumPerScan = 0, ChipPropey = new ChipCNS7253RGBVExtendProperty() };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 32;
            module.ScanType = ScanType.Scan_16;

            Assert.True(new ChipCNS7253ScannerCapability().UpdateParameters(scan, 60));

            // Reference point 1 is 1034 GCLKs: (125 x 16.567 ms x 1000 - 251) / ((1034 x 4 + 10) x 16 + 9) = 31,
            // and 31 x 2 x 1024 GCLKs per refresh need 16 bits.
            Assert.Equal(1034, scan.GclkNumPerScan);
            Assert.Equal(31, scan.RefNumPerVs);
            Assert.Equal(16, scan.GrayDepth);
            Assert.Equal(31 * (1034 - 10), scan.MaxGammaValue);
        }

        [Fact]
        public void VGainOfTheSecondGroupComesBackFromTheParameterTable()
        {
            var chip = new ChipCNS7253RGBVExtendProperty { RedGain = 20, VRedGain = 100 };
            var scan = new ScanBoardProperty();
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(scan, ref data));

            var read = new ChipCNS7253RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(new[] { 20, 100 }, new[] { read.RedGain, read.VRedGain });
        }
    }
}
