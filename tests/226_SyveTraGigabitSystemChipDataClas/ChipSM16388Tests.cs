using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16388
{
    [Collection("WinForms")]
    public class ChipSM16388Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SendWritesTheModeAndTheRegisterBlock()
        {
            var chip = new ChipSM16388RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = false;   // the normal view's controls are saved
            // Gamma 255 leaves the gamma tables out of the send.
            var board = new ScanBoardProperty { ChipPropey = chip, GammaValue = 255 };
            var proxy = new RecordingProxy();
            var panel = new UC_SM16388Extend { ScanBdProp = board, ServerProxy = proxy };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Field<NumericUpDown>(panel, "numericUpDown_gShadowEliminationLevel_2").Value = 3;
                Field<CheckBox>(panel, "checkBox_bShadowEliminationEnable_2").Checked = true;
                var send = Field<Control>(panel, "crystalButton_Send");
                send.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(send, new object[] { EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x02000093, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr));
            var sent = new ChipSM16388RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(proxy.Writes[1].Data));
            Assert.Equal(3, sent.GreenExtendProperty.ShadowEliminationLevel_2);
            Assert.True(sent.BlueExtendProperty.ShadowEliminationEnable_2);
            Assert.Equal("WriteRegistorData", proxy.Writes[1].Tag);
        }

        [Fact]
        public void CapabilityFillsTheBoardTimingForTheSubfields()
        {
            var chip = new ChipSM16388RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var board = new ScanBoardProperty { ChipPropey = chip, SubFields = 8, Width = 128, Height = 64, DclkUnitCycle = 5, GCLKRate = 5, BlankUnitNumPerScan = 20 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var capability = new ChipSM16388ScannerCapability();

            Assert.True(capability.UpdateParameters(board, 60f));

            Assert.True(board.RefNumPerVs > 0);
            Assert.Equal(capability.RefNumPerVs, board.RefNumPerVs);
            Assert.Equal(capability.TotalUnitNumPerSubField, board.TotalUnitNum);
            // 131 valid GCLKs a scan at 8 subfields, times the refreshes a field, give the gray depth.
            Assert.Equal(new ChipSM16388Caculator().GetGrayScaleByGclkNumPerRef(board, board.RefNumPerVs * 131), board.GrayDepth);
        }

        [Fact]
        public void ReadBackKeepsTheSecondRedGroupAndTheGainReadIsBuilt()
        {
            var chip = new ChipSM16388RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.VRedExtendProperty.RegisterArray[2] = 0x1234;
            var read = new ChipSM16388RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal((ushort)0x1234, read.VRedExtendProperty.RegisterArray[2]);
            Assert.Equal((ushort)0x1B00, Assert.Single(read.GetCurrentGainReadCmds()).Address.HightAddress);
        }

        [Fact]
        public void BadPointRemovalSendsTheGradeGainInEachColour()
        {
            var chip = new ChipSM16388RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var panel = new UC_SM16388Extend { ScanBdProp = new ScanBoardProperty { ChipPropey = chip, GammaValue = 255 }, ServerProxy = proxy };
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Field<NumericUpDown>(panel, "numericUpDown_CurrentGainGrade").Value = 1;   // gain 48
                var button = Field<Control>(panel, "crystalButton_SetConfig");
                button.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
                form.Close();
            }
            byte[] sent = proxy.Writes.Single(w => w.Tag == "RemoveBadPointCmd").Data;
            Assert.Equal(new[] { 48, 48, 48 }, new[] { sent[0] & 0x3F, sent[2] & 0x3F, sent[4] & 0x3F });
        }
    }
}
