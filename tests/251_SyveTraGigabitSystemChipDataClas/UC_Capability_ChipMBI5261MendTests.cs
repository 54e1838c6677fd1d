using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5261
{
    [Collection("WinForms")]
    public class UC_Capability_ChipMBI5261MendTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ScanBoardProperty Board()
        {
            var chip = new ChipMBI5261RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 10, BlankUnitNumPerScan = 20, SubFields = 1, GrayDepth = 14 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            return board;
        }

        [Fact]
        public void SenderMayBeSetBeforeTheScanBoard()
        {
            var board = Board();
            using (var page = new UC_Capability_ChipMBI5261())
            {
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = board;
            }
            Assert.Equal(10, board.DclkUnitCycle);
        }

        [Fact]
        public void ShiftClockChangeWithAPhaseOffTheListKeepsThePhaseInRange()
        {
            var board = Board();
            board.DclkPhase = 12;   // no entry in a 10-cycle phase list
            using (var page = new UC_Capability_ChipMBI5261())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                var shift = Field<ComboBox>(page, "comboBox_ShiftClock");
                shift.SelectedIndex = shift.Items.IndexOf((125.0f / 8).ToString("f1"));
            }
            Assert.Equal(8, board.DclkUnitCycle);
            Assert.Equal(7, board.DclkPhase);
        }
    }
}
