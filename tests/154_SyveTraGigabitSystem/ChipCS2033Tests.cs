using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCS2033
{
    [Collection("WinForms")]
    public class ChipCS2033Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ScanBoardProperty Board(ChipCS2033RGBVExtendProperty chip)
        {
            var board = new ScanBoardProperty { ChipPropey = chip, SubFields = 2, Width = 128, Height = 64 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            return board;
        }

        [Fact]
        public void SendWritesTheFourGroupsFromThePageSettings()
        {
            var chip = new ChipCS2033RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var panel = new UC_CS2033Extend { ScanBdProp = Board(chip), ServerProxy = proxy };

            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Field<NumericUpDown>(panel, "numericUpDown_GLowAshEnhanceUniformity").Value = 2;
                Field<CheckBox>(panel, "checkBoxn_BUnderGhost").Checked = true;
                var send = Field<Control>(panel, "crystalButton_SewndData");
                send.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(send, new object[] { EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(4, proxy.Writes.Count);
            var sent = new ChipCS2033RGBVExtendProperty();
            sent.FromFirstGroupBytes(proxy.Writes[0].Data);
            sent.FromSecondGroupBytes(proxy.Writes[1].Data);
            Assert.Equal(2, sent.GreenProperty.LowAshEnhanceUniformity);
            Assert.True(sent.BlueProperty.LineBlankEnhanceModeEn);
            Assert.Equal(2, sent.SubField);
        }

        [Fact]
        public void GclkCountsFollowTheSubfieldsAndTheMultiplyFlag()
        {
            var chip = new ChipCS2033RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.SubField = 4;
            var board = Board(chip);
            var calculator = new ChipCS2033Caculator();

            calculator.GetGclkInfoByPartNumPerRef(board, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 273, 256, 256 }, new[] { total, valid, bright });

            chip.EnGCLKMutiRate = true;
            calculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(new[] { 145, 256, 128 }, new[] { total, valid, bright });
        }

        [Fact]
        public void CapabilityFillsTheBoardTimingFromTheFrameRate()
        {
            var chip = new ChipCS2033RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.SubField = 2;
            var board = Board(chip);
            board.DclkUnitCycle = 5;
            board.GCLKRate = 5;
            board.BlankUnitNumPerScan = 20;
            var capability = new ChipCS2033ScannerCapability();

            Assert.True(capability.UpdateParameters(board, 60f));

            Assert.Equal(529, board.GclkNumPerScan);
            Assert.True(board.RefNumPerVs > 0);
            Assert.Equal(capability.RefNumPerVs, board.RefNumPerVs);
            // 512 lit GCLKs a refresh times the refreshes a field gives the gray depth.
            Assert.Equal(new ChipCS2033Caculator().GetGrayScaleByGclkNumPerRef(board, board.RefNumPerVs * 512), board.GrayDepth);
            Assert.Equal(3, board.M2TranCntNum);
        }
    }
}
