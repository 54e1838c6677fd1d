using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipRT5967
{
    [Collection("WinForms")]
    public class ChipRT5967Tests
    {
        private static ChipRT5967RGBVExtendProperty Chip()
        {
            var chip = new ChipRT5967RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void GrayDepthIsCodedIntoBitsSixToFiveOfEveryColourAndTheSpecialGroup()
        {
            var chip = Chip();
            Assert.Equal(13, chip.GrayDepth);   // default 0xFEE1: code 3

            chip.GrayDepth = 11;                 // code 2

            Assert.Equal(new byte[] { 0xC1, 0xFE, 0xC1, 0xFE, 0xC1, 0xFE, 0x00, 0x00 }, chip.GetSpecialGroupBytes().Take(8));
            Assert.Equal(40, chip.GetSpecialGroupBytes().Length);
            chip.GrayDepth = 15;                 // no code: written as 1, read back as 14
            Assert.Equal(14, chip.GrayDepth);
        }

        [Theory]
        [InlineData(13, false, 68)]
        [InlineData(13, true, 36)]
        [InlineData(12, false, 36)]
        [InlineData(11, true, 12)]
        public void GclksPerScanFollowTheDepthAndTheGrayCut(int depth, bool cut, int gclks)
        {
            var chip = Chip();
            chip.GrayDepth = (byte)depth;
            chip.RedProperty.GrayCut = (byte)(cut ? 1 : 0);

            Assert.True(new ChipRT5967Caculator().GetGclkInfoByPartNumPerRef(new ScanBoardProperty { ChipPropey = chip }, out int perScan, out int valid, out int bright));
            Assert.Equal(new[] { gclks, gclks, gclks }, new[] { perScan, valid, bright });
        }

        [Fact]
        public void BoardsWithoutTheChipTakeThirtySixGclksAndDepthFollowsThePowersOfTwo()
        {
            var caculator = new ChipRT5967Caculator();
            Assert.False(caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty(), out int perScan, out _, out _));
            Assert.Equal(36, perScan);
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(null, 8192));
            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(null, 8193));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(null, 1024));
            Assert.Equal(16, caculator.GetGrayScaleByGclkNumPerRef(null, 70000));
        }

        [Fact]
        public void WizardGoesFromTheDataGroupsThroughRgbAndScanTypeToTheFeatures()
        {
            var wizard = new ChipRT5967AutoSetProperty();
            var steps = new[] { AutoSetStepType.EnumAutoSetStepStart }.ToList();
            while (steps.Last() != AutoSetStepType.EnumAutoSetStepEnd && steps.Count < 10)
            {
                wizard.GetNextStep(steps.Last(), out AutoSetStepType next);
                steps.Add(next);
            }

            Assert.Equal(new[] { AutoSetStepType.EnumAutoSetStepStart, AutoSetStepType.DataGroupType, AutoSetStepType.IrregularDataGroupType,
                AutoSetStepType.RGBOrder, AutoSetStepType.ScanType, AutoSetStepType.Feature, AutoSetStepType.EnumAutoSetStepEnd }, steps.ToArray());
            Assert.Equal(260, wizard.ChipType.ChipCode);
        }

        [Fact]
        public void SendWritesThePageSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_RT5967Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_BlankingGradeR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 6;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = proxy.Writes.Single();
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendExtendData", write.Tag);
            Assert.Equal(new byte[] { 0x0D, 0xFC }, write.Data.Skip(8).Take(2));
            Assert.Equal(((ChipRT5967RGBVExtendProperty)scan.ChipPropey).GetSpecialGroupBytes(), write.Data);
        }

        [Fact]
        public void GclkDutySavedAtTwentyFivePercentReadsBackAndIsKept()
        {
            var scan = new ScanBoardProperty { ChipPropey = Chip(), GCLKRate = 22, GCLKDuty = 6 };   // 25 % of 22, rounded up
            var page = new UC_Capability_ChipRT5967();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = scan;
                Assert.Equal("25", page.Controls.Find("comboBoxWithTooltip_GCLKOccupy", true).Single().Text);
                page.SaveParameter();
                form.Close();
            }

            Assert.Equal(6, scan.GCLKDuty);
        }
    }
}
