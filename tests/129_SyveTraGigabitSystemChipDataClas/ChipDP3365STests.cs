using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDP3365S
{
    [Collection("WinForms")]
    public class ChipDP3365STests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        // The page records the module's chip (0 DP3365S, 1 its DP3367S variant in group 376) for the chip's group strategy.
        private static UC_DP3365SExtend Page(RecordingProxy proxy, int driverTypePro)
        {
            var chip = new ChipDP3365SRGBVExtendProperty();
            var scan = new ScanBoardProperty { ChipPropey = chip };
            scan.StandardLedModuleProp.DriverTypePro = (byte)driverTypePro;
            var page = new UC_DP3365SExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = scan };
            chip.SetChipRegisterDefaultValue();
            page.ScanBdProp = scan;
            return page;
        }

        [Fact]
        public void SendWritesTheFourthGroupThenTheRegisterBlockWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var page = Page(proxy, 0);
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<NumericUpDown>(page, "numericUpDown_REliminateShadowLevel").Value = 5;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020000F5, 0x1B000000 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal("SendRegistorDataToHW", proxy.Writes[1].Tag);
            // Register 9 (bytes 72-73, red): the shadow-elimination level in bits 4-0 over the DP3365S default 0x0B28.
            Assert.Equal(new byte[] { 0x25, 0x0B }, proxy.Writes[1].Data.Skip(72).Take(2).ToArray());
        }

        [Fact]
        public void TheDp3367sVariantTakesItsOwnDefaultsAndSendsRegisterTenInIndependentRefresh()
        {
            var proxy = new RecordingProxy();
            Page(proxy, 1);
            var variant = new ChipDP3365SRGBVExtendProperty();
            variant.SetChipRegisterDefaultValue();
            variant.HighGrayIndependentRefresh = 0;
            var table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(variant.ToArray(new ScanBoardProperty { ChipPropey = variant }, ref table));

            Page(proxy, 0);
            var plain = new ChipDP3365SRGBVExtendProperty();
            plain.SetChipRegisterDefaultValue();

            Assert.Equal(0x0C2C, variant.RedProperty.RegValue[10]);
            Assert.Equal(0x0C54, plain.RedProperty.RegValue[10]);
            // Bits 7-6 go out as 2 (independent refresh) for the variant only.
            Assert.Equal(0xAC, table[344]);
        }

        [Fact]
        public void CapabilityKeepsSixtyFourRefreshesAndTakesTheGrayDepthFromThem()
        {
            var chip = new ChipDP3365SRGBVExtendProperty();
            chip.LineGraydepth = 15;
            chip.GclkFrequencyCoefficient = 0;
            chip.HighGrayIndependentRefresh = 0;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true, BlankUnitNumPerScan = 0 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            int moment = Math.Max(chip.RedProperty.EliminateShadowMoment, Math.Max(chip.GreenProperty.EliminateShadowMoment, chip.BlueProperty.EliminateShadowMoment));
            int time = Math.Max(chip.RedProperty.EliminateShadowTime, Math.Max(chip.GreenProperty.EliminateShadowTime, chip.BlueProperty.EliminateShadowTime));

            Assert.True(new ChipDP3365SInfo().ScanBdCap.UpdateParameters(scan, 60f));

            Assert.Equal(2 * (moment + 1) + 2 * (time + 1) + 4 * 16, scan.GclkNumPerScan);
            Assert.Equal(64, scan.RefNumPerVs);
            Assert.Equal(4 * 15 * 64 - 1, scan.MaxGammaValue);
            Assert.Equal(12, scan.GrayDepth);
        }

        [Fact]
        public void ToArrayRefusesATableTooShortForByte356AndCloneKeepsTheGammaSettings()
        {
            var chip = new ChipDP3365SRGBVExtendProperty();
            chip.GammaStepSize = 3;
            chip.GammaMaxRatio = 2.5;
            chip.RegValue300[2] = 0x1234;
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var shortTable = new byte[300];

            Assert.False(chip.ToArray(scan, ref shortTable));
            Assert.False(chip.FromArray(shortTable, ref scan));

            var copy = (ChipDP3365SRGBVExtendProperty)chip.Clone();
            Assert.Equal(3, copy.GammaStepSize);
            Assert.Equal(2.5, copy.GammaMaxRatio);
            Assert.Equal(0x1234, copy.RegValue300[2]);
            Assert.NotSame(chip.RegValue300, copy.RegValue300);
        }
    }
}
