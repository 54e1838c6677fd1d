using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipTL3103UD
{
    public class ChipTL3103UDTests
    {
        [Fact]
        public void SpecialGroupCarriesScanAndPartCountAndReadsBack()
        {
            var chip = new ChipTL3103UDRGBVExtendProperty { ScanType = 32, PatrNumPerRef = 1 };

            byte[] bytes = chip.GetSpecialGroupBytes();

            // Green register 3 (row 3, bytes 2..3): scan 32 - 1 in bits 9..3, 2 - 1 in bits 12..11.
            Assert.Equal(120, bytes.Length);
            Assert.Equal((31 << 3) | (1 << 11), bytes[3 * 8 + 2] | bytes[3 * 8 + 3] << 8);
            var read = new ChipTL3103UDRGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(32, read.ScanType);
            Assert.Equal(1, read.PatrNumPerRef);
            Assert.False(read.FromSpecialGroupBytes(new byte[119]));

            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(new ScanBoardProperty { PointNumberPerDriver = 60 }, ref data));
            Assert.Equal(3, data[261]);
        }

        [Fact]
        public void CapabilityFitsRefreshesIntoTheFieldAndTakesTheGreyDepth()
        {
            var scan = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 8, GCLKRate = 4, SubFields = 1, BlankUnitNumPerScan = 0 };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 32;
            module.ModulePixelRows = 16;
            module.TotalPointInTable = 32;
            module.ScanType = ScanType.Scan_16;
            var capability = new ChipTL3103UDScannerCapability();

            Assert.True(capability.UpdateParameters(scan, 60));

            // (125 x (16.667 - 0.1) ms x 1000 - 248) / ((1034 x 16 x 4 + 128) + 8) = 31 refreshes
            // of 1024 GCLKs: 31744 GCLKs per refresh need 15 bits.
            Assert.Equal(31, scan.RefNumPerVs);
            Assert.Equal(15, scan.GrayDepth);
            Assert.Equal(1034, scan.GclkNumPerScan);
            Assert.Equal(31 * 1024, capability.GclkNumPerRef);
        }
    }
}
