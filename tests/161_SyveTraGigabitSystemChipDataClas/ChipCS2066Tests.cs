using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipCS2066
{
    public class ChipCS2066Tests
    {
        [Fact]
        public void SpecialGroupPacksSevenRegisterGroupsAndReadsThemBack()
        {
            var chip = new ChipCS2066RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RedGain = 0x2A;
            chip.IsAdvancedMode = true;

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(56, bytes.Length);
            // Red first register 0x27FF with gain bits 5..0 = 0x2A, low byte first; VRed low byte carries advanced mode.
            Assert.Equal(new byte[] { 0xEA, 0x27 }, new[] { bytes[0], bytes[1] });
            Assert.Equal(1, bytes[6]);
            // Group 2 (green second register 0xE41E) at offset 8.
            Assert.Equal(new byte[] { 0x1E, 0xE4 }, new[] { bytes[10], bytes[11] });

            var read = new ChipCS2066RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.Equal(0x2A, read.RedGain);
            Assert.True(read.IsAdvancedMode);
            Assert.Equal((ushort)0x101C, read.BlueProperty.SeventhRegValue);
            Assert.False(read.FromSpecialGroupBytes(new byte[55]));
        }

        [Fact]
        public void GainStepsMapToCurrent()
        {
            var chip = new ChipCS2066RGBVExtendProperty();

            chip.GetDefaultGain(out int step, out int register, out float gain);
            chip.GetStepCurrentGain(1, out int step1, out float gain1);

            Assert.Equal(63, step);
            Assert.Equal(63, register);
            Assert.Equal(1.0f, gain, 4);
            // Step 1 is only the half-weight bit: (0.5 + 8.5) / 40.
            Assert.Equal(0.225f, gain1, 4);
            // 0.6 * gain * 24000 / resistance.
            Assert.Equal(144f, chip.GetCurrentFromGain(100f, gain), 2);
        }

        [Fact]
        public void ParameterTableMarksTheV4ChannelOnlyWhenLongEnough()
        {
            var chip = new ChipCS2066RGBVExtendProperty();
            var scan = new ScanBoardProperty { SubFields = 4 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(35, data[35]);
            Assert.Equal(4, chip.SubField);
            var shortData = new byte[256];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void StaticDisplayCountsGclksPerReferenceWithoutTruncatingTheRatio()
        {
            var scan = new ScanBoardProperty { ChipPropey = new ChipCS2066RGBVExtendProperty(), SubFields = 4, DclkUnitCycle = 5, GCLKRate = 8 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_static;
            var cap = new ChipCS2066ScannerCapability();

            cap.UpdateParameters(scan, 60);

            // 125 / 8 ns = 15.625 GCLKs per microsecond over a 60 Hz field.
            Assert.Equal(260417, cap.GclkNumPerRef);
        }
    }
}
