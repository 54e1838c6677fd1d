using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.CapabilitySCL8080
{
    [Collection("WinForms")]
    public class CapabilitySCL8080Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void IcNumberAndLineBlankGoToTheBoardAndBoundTheAfterglowEnd()
        {
            var chip = new ChipSCL8080RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty { DclkUnitCycle = 8 };
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_SCL8080;
            scan.ChipPropey = chip;   // the chip type's setting drops the board's chip property
            using (var page = new UC_Capability_ChipSCL8080())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty();

                Field<NumericUpDown>(page, "numericUpDown_IcNumber").Value = 5;
                Field<NumericUpDown>(page, "numericUpDown_lineBlank").Value = 20;
                page.SaveParameter();

                Assert.Equal(5, scan.ICNumber);
                Assert.Equal(20, scan.BlankUnitNumPerScan);
                Assert.Equal("(1~19)", Field<Label>(page, "label_ctrlEndPointMax").Text);
            }
        }

        [Fact]
        public void AStoredPhaseBeyondTheDivisorBecomesTheLastPhaseWhenTheShiftClockChanges()
        {
            var chip = new ChipSCL8080RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var scan = new ScanBoardProperty { DclkUnitCycle = 8, DclkPhase = 9 };
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_SCL8080;
            scan.ChipPropey = chip;
            using (var page = new UC_Capability_ChipSCL8080())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty();

                ComboBox shiftClock = Field<ComboBox>(page, "comboBox_ShiftClock");
                shiftClock.SelectedIndex = shiftClock.Items.IndexOf((125.0f / 10).ToString("f1"));

                Assert.Equal(10, scan.DclkUnitCycle);
                Assert.Equal(9, scan.DclkPhase);
            }
        }
    }
}
