using System;
using System.Reflection;
using System.Windows.Forms;
using Nova.Message.Common;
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

        private static uint Address(PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        [Fact]
        public void ExpertViewSendKeepsTheVRedRegisters()
        {
            var proxy = new RecordingProxy();
            var board = Board();
            var chip = (ChipCFD855ARGBVExtendProperty)board.ChipPropey;
            chip.IsAdvancedMode = true;
            chip.VRedProperty.RegisterArray[2] = 0x1234;
            var page = new UC_CFD855AExtend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.GetType().GetMethod("CrystalBt_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes, w => Address(w) == 0x1B000000u);
            Assert.Equal(0x34, write.Data[2 * 8 + 6]);
            Assert.Equal(0x12, write.Data[2 * 8 + 7]);
        }

        [Fact]
        public void RemoveDeadPixelBoxWritesEachColoursProtectAndSuspendBits()
        {
            var proxy = new RecordingProxy();
            var board = Board();
            var chip = (ChipCFD855ARGBVExtendProperty)board.ChipPropey;
            chip.IsAdvancedMode = false;
            foreach (var colour in new[] { chip.RedProperty, chip.GreenProperty, chip.BlueProperty })
            {
                colour.OpenProtectEnable = false;
                colour.OpenCircuitDetectionSuspends = true;
            }
            var page = new UC_CFD855AExtend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var box = Field<CheckBox>(page, "checkBox_SetConfig");
                proxy.Writes.Clear();
                box.Checked = true;
                // red at 0x1B000300 (byte 0), green at 0x1B000308 (byte 2), blue at 0x1B000310 (byte 4)
                for (int c = 0; c < 3; c++)
                {
                    var w = Assert.Single(proxy.Writes, x => Address(x) == 0x1B000300u + (uint)(c * 8));
                    Assert.Equal(0x10, w.Data[c * 2] & 0x10);   // open protection on
                    Assert.Equal(0, w.Data[c * 2] & 0x08);      // detection suspend cleared
                }

                proxy.Writes.Clear();
                box.Checked = false;
                for (int c = 0; c < 3; c++)
                {
                    var w = Assert.Single(proxy.Writes, x => Address(x) == 0x1B000300u + (uint)(c * 8));
                    Assert.Equal(0, w.Data[c * 2] & 0x10);      // open protection off
                }
                form.Close();
            }
        }

        [Fact]
        public void ResetToDefaultsKeepsTheGrayDepthFieldOfTwoSubFields()
        {
            var board = Board();
            var chip = (ChipCFD855ARGBVExtendProperty)board.ChipPropey;
            chip.IsAdvancedMode = false;
            chip.SubField = 2;
            var page = new UC_CFD855AExtend { ServerProxy = new RecordingProxy(), SelectedPortName = "COM6", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var working = Field<ChipCFD855ARGBVExtendProperty>(page, "_extendProperty");
                Assert.Equal(0, working.GrayDepth);   // 14 - 14, as the ScanBdProp setter computes it
                page.GetType().GetMethod("crystalBt_SetDefaultVaule_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, working.SubField);
                Assert.Equal(0, working.GrayDepth);
                form.Close();
            }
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
