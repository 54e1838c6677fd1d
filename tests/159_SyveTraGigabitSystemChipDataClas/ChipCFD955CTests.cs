using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCFD955C
{
    public class ChipCFD955CTests
    {
        private static ScanBoardProperty ScanBoard(ChipCFD955CRGBVExtendProperty chip)
        {
            var scan = new ScanBoardProperty { SubFields = 8, ChipPropey = chip };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            return scan;
        }

        [Fact]
        public void ParameterTableCarriesTheRegisterGroupsAndBadPointFlag()
        {
            var chip = new ChipCFD955CRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenProperty.OpenProtectEn = true;
            var scan = ScanBoard(chip);
            var data = new byte[512];

            Assert.True(chip.ToArray(scan, ref data));

            // Red register 0 (0xFF2F) takes 8 subfields as 2 in bits 13-12 and 32 scans as 31 in
            // bits 11-6: 0xE7EF, low byte first at the first group address 141.
            Assert.Equal(new byte[] { 0xEF, 0xE7 }, new[] { data[141], data[142] });
            // Green register 1 bit 4 is the bad-point enable.
            Assert.Equal(5, data[425]);
            Assert.Equal(5, scan.BadPointEn);
            // Fourth group: red register 3 (21859) at 245.
            Assert.Equal(21859, data[245] | (data[246] << 8));

            chip.GreenProperty.OpenProtectEn = false;
            chip.ToArray(scan, ref data);
            Assert.Equal(4, data[425]);
        }

        [Fact]
        public void ShortParameterTableIsRefused()
        {
            var chip = new ChipCFD955CRGBVExtendProperty();
            var data = new byte[256];

            Assert.False(chip.ToArray(ScanBoard(chip), ref data));
            Assert.All(data, b => Assert.Equal(0, b));
        }

        [Fact]
        public void SpecialGroupRoundTripsIntoAnotherChipProperty()
        {
            var chip = new ChipCFD955CRGBVExtendProperty { IsAdvancedMode = true, GclkToDclkNum = 9, PLLFreqDoubling = 5 };
            chip.RedProperty.CoupOptimizationStrength = 17;
            chip.BlueProperty.LowGrayCompsentionTime = 3;

            var copy = new ChipCFD955CRGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));

            Assert.True(copy.IsAdvancedMode);
            Assert.Equal(9, copy.GclkToDclkNum);
            Assert.Equal(5, copy.PLLFreqDoubling);
            Assert.Equal(17, copy.RedProperty.CoupOptimizationStrength);
            Assert.Equal(3, copy.BlueProperty.LowGrayCompsentionTime);
            Assert.False(copy.FromSpecialGroupBytes(new byte[47]));
        }

        [Fact]
        public void CloneKeepsEveryChannelsRegisters()
        {
            var chip = new ChipCFD955CRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.VRedProperty.RegisterArray[3] = 0x1234;

            var clone = (ChipCFD955CRGBVExtendProperty)chip.Clone();
            chip.RedProperty.RegisterArray[1] = 0;

            Assert.Equal(chip.GetFirstGroupBytes(), clone.GetFirstGroupBytes());
            Assert.Equal(51329, clone.RedProperty.RegisterArray[1]);
            Assert.Equal(0x1234, clone.VRedProperty.RegisterArray[3]);
        }

        [Fact]
        public void SubFieldCountIsCodedInTwoBits()
        {
            var chip = new ChipCFD955CRGBVExtendProperty { SubField = 4 };
            Assert.Equal(4, chip.SubField);
            Assert.Equal(1, chip.GreenProperty.RegisterArray[0] >> 12);

            // Any count other than 2, 4 or 8 is stored as 16.
            chip.SubField = 5;
            Assert.Equal(16, chip.SubField);
        }

        [Fact]
        public void UnitsPerSubfieldFollowTheFieldTime()
        {
            var scan = new ScanBoardProperty { DclkUnitCycle = 4 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            var caculator = new ChipCFD955CCaculator();

            // 60 Hz, 256 shift units, DCLK cycle 4, 32 scans: about 1009.5 units, cut to 1009.
            caculator.UpdateCalParameters(scan, 60f, 256);
            Assert.Equal(1009, caculator.GetTotalUnitNumPerSubfield());

            scan.IsOpenClearBlankLine = true;
            caculator.UpdateCalParameters(scan, 60f, 256);
            Assert.True(caculator.GetTotalUnitNumPerSubfield() > 1009);
        }

        [Fact]
        public void BrightEfficiencyUsesTheClearBlankLineWaitTime()
        {
            var scan = new ScanBoardProperty { DclkUnitCycle = 4, IsOpenClearBlankLine = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            var caculator = new ChipCFD955CCaculator();
            caculator.UpdateCalParameters(scan, 60f, 256);

            // With no per-scan total computed yet, the 25 blank units as bright units give a unit
            // ratio, leaving (16.667 - 0.03) / 16.667 of the field.
            Assert.Equal(1 - 0.03f * 60 / 1000, caculator.GetBrightEfficiency(new ChipCFD955CRGBVExtendProperty(), 25), 4);
        }
    }
}
