using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipSCL8081
{
    public class ChipSCL8081Tests
    {
        [Fact]
        public void ParameterTableCarriesTheShiftCountFromTheICNumber()
        {
            var chip = new ChipSCL8081RGBVExtendProperty();
            var scan = new ScanBoardProperty { ICNumber = 10, ChipPropey = chip };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            data[130] = 0x55;

            Assert.True(chip.ToArray(scan, ref data));

            // 10 ICs of 16 points: 160 shift units, low byte first at 50.
            Assert.Equal(160, scan.ShiftUnitNum);
            Assert.Equal(new byte[] { 0xA0, 0x00 }, new[] { data[50], data[51] });
            Assert.Equal(0, data[130]);
            Assert.Equal(10, data[368]);

            var read = new ScanBoardProperty();
            Assert.True(chip.FromArray(data, ref read));
            Assert.Equal(10, read.ICNumber);
            Assert.False(chip.FromArray(new byte[368], ref read));
        }

        [Fact]
        public void SpecialGroupRoundTripsIntoAnotherChipProperty()
        {
            var chip = new ChipSCL8081RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.VRedProperty.RegArray[3] = 0x12345678;
            chip.ScanCount = 32;

            byte[] bytes = chip.GetSpecialGroupBytes();
            // Red register 0 keeps its high half first: 0x87c0007f with 31 in bits 27-22.
            Assert.Equal(chip.RedProperty.RegArray[0] >> 16, (uint)(bytes[0] | (bytes[1] << 8)));

            var copy = new ChipSCL8081RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(bytes));
            Assert.Equal(32, copy.ScanCount);
            Assert.Equal(0x12345678u, copy.VRedProperty.RegArray[3]);
            Assert.Equal(chip.BlueProperty.RegArray[2], copy.BlueProperty.RegArray[2]);
            Assert.False(copy.FromSpecialGroupBytes(new byte[63]));
        }

        [Fact]
        public void RegisterEditorWordsRoundTrip()
        {
            var chip = new ChipSCL8081RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            ushort[] words = chip.GetRegistorGroupUshorts();
            // Red register 0 (0x87c0007f) is the first pair, low half first.
            Assert.Equal(new ushort[] { 0x007f, 0x87c0 }, new[] { words[0], words[1] });

            var copy = new ChipSCL8081RGBVExtendProperty();
            copy.FromGroupUshorts(words);
            Assert.Equal(chip.GetSpecialGroupBytes(), copy.GetSpecialGroupBytes());

            // Fewer than 32 words change nothing.
            copy.FromGroupUshorts(new ushort[31]);
            Assert.Equal(chip.GetSpecialGroupBytes(), copy.GetSpecialGroupBytes());
        }

        [Fact]
        public void CloneKeepsEveryColoursRegisters()
        {
            var chip = new ChipSCL8081RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();

            var clone = (ChipSCL8081RGBVExtendProperty)chip.Clone();
            chip.GreenProperty.RegArray[1] = 0;

            Assert.Equal(0x0ff63f10u, clone.GreenProperty.RegArray[1]);
        }

        [Fact]
        public void ICCountIsOnePerTwentyPointsAlongTheData()
        {
            var caculator = new ChipSCL8081Caculator();
            var scan = new ScanBoardProperty { Width = 320, Height = 160 };
            scan.StandardLedModuleProp.ModulePixelCols = 128;
            scan.StandardLedModuleProp.ModulePixelRows = 32;
            scan.StandardLedModuleProp.TotalPointInTable = 41;

            // Forward data: 320 / 128 = 2 modules of 41 points, 82 points, so 5 ICs.
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.Horizontal;
            Assert.Equal(5, caculator.GetICNumber(scan));
            Assert.Equal(82, caculator.CaculateShiftUnitNum(128, 32, 41, DataDirectionType.Horizontal, 320, 160));

            // Otherwise down the cabinet: 160 / 32 = 5 modules, 205 points, 11 ICs.
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.Vertical;
            Assert.Equal(11, caculator.GetICNumber(scan));
        }

        [Fact]
        public void WizardStepsRunFromUnlockToTheVirtualRedCurrent()
        {
            var autoSet = new ChipSCL8081AutoSetProperty();

            Assert.True(autoSet.GetNextStep(AutoSetStepType.eATUnlockDataCorrectionPara, out AutoSetStepType next));
            Assert.Equal(AutoSetStepType.eATWireData, next);
            autoSet.GetNextStep(AutoSetStepType.eATInitingPCSB, out next);
            Assert.Equal(AutoSetStepType.eATInitingPCSVR, next);
            autoSet.GetNextStep(AutoSetStepType.eATInitingPCSVR, out next);
            Assert.Equal(AutoSetStepType.eATSleeping, next);
        }
    }
}
