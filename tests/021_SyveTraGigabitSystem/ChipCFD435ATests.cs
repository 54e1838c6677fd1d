using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCFD435A
{
    [Collection("WinForms")]
    public class ChipCFD435ATests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Shown(Control panel, Action check)
        {
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                check();
                form.Close();
            }
        }

        private static ScanBoardProperty Board(ChipCFD435ARGBVExtendProperty chip)
        {
            var board = new ScanBoardProperty { ChipPropey = chip, SubFields = 2 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            return board;
        }

        [Fact]
        public void ExtendPageSavesItsSettingsIntoTheRegisterWords()
        {
            var chip = new ChipCFD435ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = Board(chip);
            var panel = new UC_CFD435AExtend { ScanBdProp = board };

            Shown(panel, () =>
            {
                Field<ComboBox>(panel, "comboBox_RCurrentGear").SelectedIndex = 2;
                Field<CheckBox>(panel, "checkBox_GRefreshUp").Checked = true;
                Field<ComboBox>(panel, "comboBox_BLineBlankStrength").SelectedIndex = 1;
                panel.SaveDataParam();
            });

            var saved = (ChipCFD435ARGBVExtendProperty)board.ChipPropey;
            Assert.Equal(2, (saved.RedProperty.ThirdRegValue >> 12) & 3);
            Assert.True(saved.GreenProperty.PerDriverEnable);
            // Line blank strength 1 is stored bit-reversed (0b100) in bits 15..13.
            Assert.Equal(4, saved.BlueProperty.SecondRegValue >> 13);
            // Scan count and subfields come from the board: 16 scans stored as 15 in bits 9..6, 2 subfields as 1 in bits 12..11.
            Assert.Equal(15, (saved.RedProperty.FirstRegValue >> 6) & 0xF);
            Assert.Equal(2, saved.SubField);
        }

        [Fact]
        public void SendWritesTheFourRegisterGroupsToTheCards()
        {
            var chip = new ChipCFD435ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var panel = new UC_CFD435AExtend { ScanBdProp = Board(chip), ServerProxy = proxy, SelectedPortName = "COM3" };

            Shown(panel, () =>
            {
                var send = Field<Control>(panel, "crystalButton_Send");
                send.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(send, new object[] { EventArgs.Empty });
            });

            var sent = (ChipCFD435ARGBVExtendProperty)panel.ScanBdProp.ChipPropey;
            Assert.Equal(4, proxy.Writes.Count);
            Assert.Equal(sent.GetFirstGroupBytes(), proxy.Writes[0].Data);
            Assert.Equal(sent.GetFourthGroupBytes(), proxy.Writes[3].Data);
            Assert.Equal("SetConfigRegisterWrite4", proxy.Writes[3].Tag);
            Assert.All(proxy.Writes, w => Assert.Equal("COM3", w.PortName));
        }

        [Fact]
        public void ParameterTableCarriesTheGroupsAtTheirOffsets()
        {
            var chip = new ChipCFD435ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = true;
            var scan = Board(chip);
            scan.GrayDepth = 14;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(3, data[0x23]);
            Assert.Equal(1, data[0x8D + 6]);
            // Blue's second word 0xD204 with gray depth 14 (16 - 14 = 2 in bits 3..2).
            Assert.Equal(new byte[] { 0x08, 0xD2 }, new[] { data[0xEA + 4], data[0xEA + 5] });

            var read = new ChipCFD435ARGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Same(read, scan.ChipPropey);
            Assert.True(read.IsAdvancedMode);
            Assert.Equal(chip.RedProperty.ThirdRegValue, read.RedProperty.ThirdRegValue);
            Assert.False(read.FromArray(new byte[300], ref scan));
            var small = new byte[256];
            Assert.False(chip.ToArray(scan, ref small));
        }

        [Fact]
        public void CapabilityStoresAPickedGclkAndKeepsADutyThatIsNotANumber()
        {
            var chip = new ChipCFD435ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = Board(chip);
            // Cycle 63 has no shift clock entry (its "2.0" belongs to cycle 64), so that box has no selection.
            board.DclkUnitCycle = 63;
            using (var page = new UC_Capability_ChipCFD435A())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                Assert.Equal(-1, Field<ComboBox>(page, "comboBox_ShiftClock").SelectedIndex);

                Field<ComboBox>(page, "comboBox_gclkFreq").SelectedIndex = 0;
                Field<ComboBox>(page, "comboBox_Occupy").Text = "";
            }

            Assert.Equal(64, board.GCLKRate);
            Assert.Equal(50, board.DclkHighRatio);
        }

        [Fact]
        public void GclkCountsFollowTheSubfieldsAndTheMultiplyFlag()
        {
            var chip = new ChipCFD435ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.SubField = 2;
            var board = new ScanBoardProperty { ChipPropey = chip };
            var calculator = new ChipCFD435ACaculator();

            calculator.GetGclkInfoByPartNumPerRef(board, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 529, 512, 512 }, new[] { total, valid, bright });

            chip.EnGCLKMutiRate = true;
            calculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(new[] { 273, 512, 256 }, new[] { total, valid, bright });
            Assert.Equal(15, calculator.GetGrayScaleByGclkNumPerRef(board, 20000));
        }
    }
}
