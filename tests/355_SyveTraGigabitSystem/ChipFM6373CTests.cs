using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFM6373C
{
    public class ChipFM6373CTests
    {
        private static ChipFM6373CRGBVExtendProperty Chip(int refNumPerVs, int subField)
        {
            var chip = new ChipFM6373CRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.RefNumPerVs = (ushort)refNumPerVs;
            chip.SubField = (byte)subField;
            return chip;
        }

        [Theory]
        [InlineData(8, 32, 11)]     // 8 * 128 = 1024
        [InlineData(64, 32, 14)]    // 8192
        [InlineData(128, 255, 16)]  // 130560, capped at 65535
        public void GrayDepthFollowsRefreshesTimesSubfields(int refNumPerVs, int subField, int depth)
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(refNumPerVs, subField), RefNumPerVs = refNumPerVs };

            Assert.Equal(depth, new ChipFM6373CCaculator().GetGrayScaleByGclkNumPerRef(scan, 0));
        }

        [Theory]
        [InlineData(32, 128)]
        [InlineData(200, 512)]   // above 128 subfields the clocks per scan stay at 512
        public void GclksPerScanAreFourPerSubfieldAndValidIsTwice(int subField, int perScan)
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(16, subField) };

            Assert.True(new ChipFM6373CCaculator().GetGclkInfoByPartNumPerRef(scan, out int gclk, out int valid, out int bright));
            Assert.Equal(new[] { perScan, 2 * perScan, 2 * perScan }, new[] { gclk, valid, bright });
        }

        [Fact]
        public void ARefreshThatDoesNotFitTheFieldStillLeavesOneRefreshPerFrame()
        {
            // 32 scans of 255 subfields at a divisor of 64 take longer than one 120 Hz field.
            var scan = new ScanBoardProperty { ChipPropey = Chip(16, 255), DclkUnitCycle = 64, IsIrRegular = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;

            Assert.True(new ChipFM6373CScannerCapability().UpdateParameters(scan, 120));
            Assert.Equal(1, scan.RefNumPerVs);
        }

        [Fact]
        public void RegisterBlockInterleavesTheColoursAndReadsBack()
        {
            var chip = Chip(16, 32);
            chip.RedProperty.RegValue[1] = 0x1234;
            chip.VRedProperty.RegValue[1] = 0xABCD;
            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(new byte[] { 0x34, 0x12 }, block.Skip(8).Take(2).ToArray());
            Assert.Equal(new byte[] { 0xCD, 0xAB }, block.Skip(14).Take(2).ToArray());

            var copy = new ChipFM6373CRGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(block));
            Assert.Equal(chip.GreenProperty.RegValue, copy.GreenProperty.RegValue);
            Assert.Equal(0xABCD, copy.VRedProperty.RegValue[1]);
        }

        [Fact]
        public void GainStepsMapToCurrentThroughTheResistor()
        {
            var chip = new ChipFM6373CRGBVExtendProperty();
            chip.GetStepCurrentGain(124, out int step, out float gain);
            Assert.Equal(124, step);
            Assert.Equal(1.2636f, gain, 4);
            chip.GetStepCurrentGain(300, out step, out gain);
            Assert.Equal(171, step);

            Assert.Equal(909.8f, chip.GetCurrentFromGain(20, 1.2636f), 1);
            Assert.Equal(1.2636f, chip.GetGainFromCurrent(20, chip.GetCurrentFromGain(20, 1.2636f)), 3);
        }

        [Fact]
        public void WizardRunsFromModuleThroughDataGroupToTheEnd()
        {
            var wizard = new ChipFM6373CAutoSetProperty();
            var steps = new[] { AutoSetStepType.AS_NolmalModule }.ToList();
            while (steps.Last() != AutoSetStepType.AS_SetEnd && steps.Count < 12)
            {
                wizard.GetNextStep(steps.Last(), out AutoSetStepType next);
                steps.Add(next);
            }

            Assert.Equal(new[] { AutoSetStepType.AS_NolmalModule, AutoSetStepType.AS_ScanType, AutoSetStepType.AS_PointDistribute,
                AutoSetStepType.AS_PointSet, AutoSetStepType.AS_LineSet, AutoSetStepType.AS_RGB, AutoSetStepType.AS_DataGroup,
                AutoSetStepType.AS_SetEnd }, steps.ToArray());
        }
    }
}
