using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCFD855A
{
    [Collection("WinForms")]
    public class ChipCFD855ATests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ScanBoardProperty Board()
        {
            var chip = new ChipCFD855ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, Width = 128, Height = 64, DclkUnitCycle = 10, BlankUnitNumPerScan = 20, SubFields = 4, GrayDepth = 14 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            return board;
        }

        [Fact]
        public void SendWritesTheSixRegisterGroupsWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var board = Board();
            ((ChipCFD855ARGBVExtendProperty)board.ChipPropey).IsAdvancedMode = false;   // the normal view's controls are saved
            var page = new UC_CFD855AExtend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_PreDriverStrengthR").Value = 2;
                page.GetType().GetMethod("CrystalBt_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            var sent = new ChipCFD855ARGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(2, sent.RedProperty.PreDriverStrength);
        }

        [Fact]
        public void CapabilityPageHalvesTheGclksPerScanForTheDll2Width()
        {
            var board = Board();
            var chip = (ChipCFD855ARGBVExtendProperty)board.ChipPropey;
            using (var page = new UC_Capability_ChipCFD855A())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                int g = chip.GrayDepth;
                int full = ChipGclks(g, 0);
                Field<ComboBox>(page, "numericUpDown_CouplingOptimizationSettingR").SelectedIndex = 1;   // Dll2

                Assert.Equal(1, chip.GreenProperty.GclkSelection);
                Assert.Equal(ChipGclks(g, 1), board.GclkNumPerScan);
                Assert.True(board.GclkNumPerScan * 2 >= full - 1);
                Assert.True(board.RefNumPerVs > 0);
                Assert.True(board.TotalGclkUnitNumPerScan >= board.GclkNumPerScan);
            }
        }

        private static int ChipGclks(int depthSelect, int widthSelect)
        {
            var board = new ScanBoardProperty { ChipPropey = new ChipCFD855ARGBVExtendProperty() };
            ((ChipCFD855ARGBVExtendProperty)board.ChipPropey).GrayDepth = (byte)depthSelect;
            ((ChipCFD855ARGBVExtendProperty)board.ChipPropey).RedProperty.GclkSelection = (byte)widthSelect;
            new ChipCFD855AInfo().CommonCaculator.GetGclkInfoByPartNumPerRef(board, out int total, out int valid, out int bright);
            return total;
        }
    }
}
