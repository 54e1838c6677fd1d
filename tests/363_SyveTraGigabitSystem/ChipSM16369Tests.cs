using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16369
{
    [Collection("WinForms")]
    public class ChipSM16369Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Theory]
        [InlineData(1024, 10)]
        [InlineData(1025, 11)]
        [InlineData(20000, 15)]
        [InlineData(100000, 16)]
        public void GrayDepthFollowsTheGclksPerRefresh(int gclks, int depth)
        {
            Assert.Equal(depth, new ChipSM16369Caculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty(), gclks));
        }

        [Theory]
        [InlineData(4, 259, 259)]
        [InlineData(16, 67, 64)]
        public void GclksPerScanFollowTheSubfields(int subFields, int perScan, int valid)
        {
            Assert.True(new ChipSM16369Caculator().GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = subFields }, out int gclk, out int v, out int bright));
            Assert.Equal(new[] { perScan, valid, perScan }, new[] { gclk, v, bright });
        }

        [Fact]
        public void RegisterBlockReadsBackWithTheVRedSlot()
        {
            var chip = new ChipSM16369RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.GreenExtendProperty.RegisterArray[2] = 0x1234;
            chip.VRedExtendProperty.RegisterArray[2] = 0x5678;
            byte[] block = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, block.Length);
            Assert.Equal(new byte[] { 0x34, 0x12 }, block.Skip(2 * 8 + 2).Take(2).ToArray());
            var copy = new ChipSM16369RGBVExtendProperty();
            Assert.True(copy.FromSpecialGroupBytes(block));
            Assert.Equal(chip.RedExtendProperty.RegisterArray, copy.RedExtendProperty.RegisterArray);
            Assert.Equal(0x1234, copy.GreenExtendProperty.RegisterArray[2]);
            Assert.Equal(0x5678, copy.VRedExtendProperty.RegisterArray[2]);
        }

        [Fact]
        public void SendWritesModeAndGainGradeThenTheRegisterBlock()
        {
            var chip = new ChipSM16369RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = false;
            chip.CurrentGainGrade = 2;
            var board = new ScanBoardProperty { ChipPropey = chip, RedGammaTable = null };
            var proxy = new RecordingProxy();
            var page = new UC_SM16369Extend { ScanBdProp = board, ServerProxy = proxy, SelectedPortName = "COM7" };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<NumericUpDown>(page, "numericUpDown_gShadowEliminationLevel_2").Value = 3;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x02000093, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(new byte[] { 0, 2 }, proxy.Writes[0].Data);
            var sent = new ChipSM16369RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(proxy.Writes[1].Data));
            Assert.Equal(3, sent.GreenExtendProperty.ShadowEliminationLevel_2);
            Assert.Equal("WriteRegistorData", proxy.Writes[1].Tag);
        }

        [Fact]
        public void WizardChainsItsStepsAndFallsBackToTheDefaultContent()
        {
            var wizard = new ChipSM16369AutoSetProperty();
            wizard.GetNextStep(AutoSetStepType.BrightnessAndRGB, out AutoSetStepType next);
            Assert.Equal(AutoSetStepType.OENegationAndDataNegation, next);
            wizard.GetNextStep(AutoSetStepType.ScanCodeAndTranslateCode, out next);
            Assert.Equal(AutoSetStepType.FillScanBoardDefaultContent, next);
        }
    }
}
