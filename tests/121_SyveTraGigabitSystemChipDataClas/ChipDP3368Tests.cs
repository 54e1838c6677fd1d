using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipDP3368
{
    [Collection("WinForms")]
    public class ChipDP3368Tests
    {
        private static ChipDP3368RGBVExtendProperty Chip()
        {
            var chip = new ChipDP3368RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SendWritesTheShownSettingsInTheRegisterBlockThenTheGammaTables()
        {
            var proxy = new AckProxy("COM3");
            var scan = new ScanBoardProperty { ChipPropey = Chip(), GammaValue = 28 };
            var page = new UC_MBI5762Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_REliminateShadowLevel").Value = 5;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020000F5, 0x1B000000, 0x05000000, 0x05000200, 0x05000400 },
                proxy.Writes.Select(AckProxy.Address).ToArray());
            Assert.All(proxy.Writes, w => Assert.Equal("COM3", w.PortName));
            // Register 9 (bytes 72-73, red first): the shadow-elimination level in bits 4-0 over the default 0xB88.
            byte[] block = proxy.Writes[1].Data;
            Assert.Equal(112, block.Length);
            Assert.Equal(new byte[] { 0x85, 0x0B, 0x8B, 0x0B }, block.Skip(72).Take(4).ToArray());
            Assert.Equal(5, ((ChipDP3368RGBVExtendProperty)page.ScanBdProp.ChipPropey).RedProperty.EliminateShadowLevel);
        }

        [Fact]
        public void CapabilityCapsTheRefreshAtSixtyFourAndTakesTheGrayDepthFromIt()
        {
            var chip = Chip();
            chip.RedProperty.EliminateShadowMoment = chip.GreenProperty.EliminateShadowMoment = chip.BlueProperty.EliminateShadowMoment = 0;
            chip.RedProperty.EliminateShadowTime = chip.GreenProperty.EliminateShadowTime = chip.BlueProperty.EliminateShadowTime = 0;
            chip.LineGraydepth = 15;
            chip.GclkFrequencyCoefficient = 0;
            chip.HighGrayIndependentRefresh = 0;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true, ShiftUnitNum = 256, BlankUnitNumPerScan = 0 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipDP3368ScannerCapability().UpdateParameters(scan, 60f));

            // (2 + 2 + 4 * 16) GCLKs a scan; about 199 refreshes fit a 60 Hz field, kept to 64.
            Assert.Equal(68, scan.GclkNumPerScan);
            Assert.Equal(64, scan.RefNumPerVs);
            Assert.Equal(64, chip.DisplayRefreshRate);
            Assert.Equal(4 * 15 * 64 - 1, scan.MaxGammaValue);
            Assert.Equal(12, scan.GrayDepth);
        }

        [Fact]
        public void WizardStepsRunFromTheColourOrderToThePointTableAndEnd()
        {
            var factory = new ChipDP3368AutoSetProperty();
            var steps = new[] { AutoSetStepType.Step_BaseInfo, AutoSetStepType.Step_ColorOrder, AutoSetStepType.Step_PointEx,
                AutoSetStepType.Step_Scan, AutoSetStepType.Step_RowCtrlByDataGroup, AutoSetStepType.Step_PointDistribute };
            var next = steps.Select(s => { factory.GetNextStep(s, out AutoSetStepType n); return n; }).ToArray();

            Assert.Equal(new[] { AutoSetStepType.Step_ColorOrder, AutoSetStepType.Step_PointEx, AutoSetStepType.Step_Scan,
                AutoSetStepType.Step_RowCtrlByDataGroup, AutoSetStepType.Step_PointDistribute, AutoSetStepType.Step_AutoEnd }, next);
            Assert.Equal(ChipType.Chip_DP3368, factory.ChipType);
        }
    }
}
