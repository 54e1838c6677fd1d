using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipRT5965
{
    [Collection("WinForms")]
    public class ChipRT5965Tests
    {
        private static ScanBoardProperty Board()
        {
            var chip = new ChipRT5965RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 256, Height = 64, SubFields = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 16;
            return board;
        }

        [Fact]
        public void SendWritesTheThreeRegisterGroupsWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var page = new UC_RT5965Extend { ServerProxy = proxy, SelectedPortName = "COM3", ScanBdProp = Board() };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RGhostEliminationLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 5;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            var sent = new ChipRT5965RGBVExtendProperty();
            Assert.True(sent.FromSecondGroupBytes(proxy.Writes[1].Data));
            Assert.Equal(5, sent.RedProperty.GhostEliminationLevel);
        }

        [Fact]
        public void ParameterTableCarriesTheRegistersAtTheirAddresses()
        {
            var board = Board();
            var chip = (ChipRT5965RGBVExtendProperty)board.ChipPropey;
            chip.BlueProperty.OpenCircuitDetectionLevel = 2;
            var table = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(board, ref table));
            Assert.Equal(0xE0, table[0x8D]);

            var read = new ChipRT5965RGBVExtendProperty();
            var target = new ScanBoardProperty();
            Assert.True(read.FromArray(table, ref target));
            Assert.Equal(2, read.BlueProperty.OpenCircuitDetectionLevel);
            Assert.Equal(0x9189, read.GreenProperty.SecondReg);
        }

        [Fact]
        public void CloneKeepsTheVGain()
        {
            var chip = (ChipRT5965RGBVExtendProperty)Board().ChipPropey;
            chip.VRedGain = 40;

            Assert.Equal(40, ((ChipRT5965RGBVExtendProperty)chip.Clone()).VRedGain);
        }

        [Fact]
        public void SerialModuleLeavesFewerLoadableUnitsThanAParallelModule()
        {
            int Units(ScreenDriveType drive)
            {
                var board = Board();
                board.StandardLedModuleProp.ScreenDriveType = drive;
                board.StandardLedModuleProp.SerialColorNum = 3;
                var cap = new ChipRT5965ScannerCapability();
                cap.UpdateParameters(board, 60);
                return cap.TotalUnitNumPerSubField;
            }

            // 3 x (256 / 64) x 16 = 192 shift units instead of 64 take their dclk cycles from the sub-field.
            Assert.True(Units(ScreenDriveType.SerialModule) < Units(ScreenDriveType.Concurrent));
        }
    }
}
