using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD455J
{
    public class ChipCFD455JTests
    {
        [Fact]
        public void RegisterGroupsRoundTripIntoAnotherChipProperty()
        {
            var chip = new ChipCFD455JRGBVExtendProperty { RedGain = 40, GreenGain = 21 };
            chip.RedProperty.OpenProtectEnable = true;

            var copy = new ChipCFD455JRGBVExtendProperty();
            Assert.True(copy.FromGroupBytes(chip.GetGroupBytes(1), 1));
            Assert.True(copy.FromGroupBytes(chip.GetGroupBytes(2), 2));

            Assert.Equal(40, copy.RedGain);
            Assert.Equal(21, copy.GreenGain);
            Assert.True(copy.RedProperty.OpenProtectEnable);
            // the gain sits in bits 5..0 of red's first word, sent low byte first
            Assert.Equal(40, chip.GetGroupBytes(1)[0] & 0x3F);
        }

        [Fact]
        public void ParameterTableCarriesTheFirstGclkAdjustAndTheScanSettings()
        {
            var chip = new ChipCFD455JRGBVExtendProperty();
            var scan = new ScanBoardProperty { FirstGclkScanAdjust = 7, SubFields = 8 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(3, data[35]);
            Assert.Equal(7, data[458]);
            Assert.Equal(8, chip.SubField);
            Assert.Equal(16, chip.ScanType);

            var readScan = new ScanBoardProperty();
            Assert.True(chip.FromArray(data, ref readScan));
            Assert.Equal(7, readScan.FirstGclkScanAdjust);
            Assert.False(chip.FromArray(new byte[400], ref readScan));
        }
    }
}
