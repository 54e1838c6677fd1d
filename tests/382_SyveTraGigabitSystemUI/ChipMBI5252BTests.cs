using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipMBI5252B
{
    [Collection("WinForms")]
    public class ChipMBI5252BTests
    {
        [Fact]
        public void CouplingLevelChosenOnThePageGoesToTheChipAsItsAddedGclks()
        {
            var chip = new ChipMBI5252BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, SubFields = 4 };
            board.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5252B;
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            var page = new UC_Capability_ChipMBI5252B();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = board;
                var combo = (ComboBox)typeof(UC_Capability_ChipMBI5252B).GetField("comboBox_AddedGclkNum", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                combo.SelectedItem = "12";
                form.Close();
            }

            var chosen = (ChipMBI5252BRGBVExtendProperty)board.ChipPropey;
            Assert.Equal(12, chosen.GclkAddedNumer);
            Assert.Equal(12, ((ChipMBI5252BRGBVExtendProperty)chosen.Clone()).GclkAddedNumer);   // kept through the chip's copies
        }

        [Fact]
        public void DataClockChangeKeepsAStoredPhaseThatThePhaseListLacks()
        {
            var chip = new ChipMBI5252BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, DclkPhase = 12 };
            board.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5252B;
            var page = new UC_Capability_ChipMBI5252B();
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = board;
                var clock = (ComboBox)typeof(UC_Capability_ChipMBI5252B).GetField("comboBox_ShiftClock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                clock.SelectedItem = "5.0";   // unit cycle 25, whose phases 0 to 24 hold 12
                form.Close();
            }

            Assert.Equal(25, board.DclkUnitCycle);
            Assert.Equal(12, board.DclkPhase);
        }
    }
}
