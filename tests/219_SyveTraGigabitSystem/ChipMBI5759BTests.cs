using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.ExtendCapability;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBI5759B
{
    [Collection("WinForms")]
    public class ChipMBI5759BTests
    {
        [Fact]
        public void SendWritesTheShownSettingsAsTheSpecialGroup()
        {
            var proxy = new RecordingProxy();
            var chip = new ChipMBI5759BExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = false;   // the simple page's controls are saved
            var page = new UC_MBI5759BExtend { ServerProxy = proxy, SelectedPortName = "COM5", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RLowGrayCompsentionOne", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 7;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = proxy.Writes.Single(w => (((uint)w.HighAddr << 16) | w.LowAddr) == 0x1B000000u);
            var sent = new ChipMBI5759BExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(7, sent.GRGBExtendProperty.RLowGrayCompsentionOne);
        }

        [Fact]
        public void StaticPanelCountsGclksFromTheExactGclkRate()
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipMBI5759BExtendProperty(), DclkUnitCycle = 9, GCLKRate = 3 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            var cap = new ChipMBI5759BScannerCapability();
            Assert.True(cap.UpdateParameters(board, 60f));
            Assert.Equal(694444, cap.GclkNumPerRef);   // 125 / 3 MHz over 1/60 s
        }
    }
}
