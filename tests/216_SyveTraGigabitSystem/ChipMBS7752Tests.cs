using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMBS7752
{
    [Collection("WinForms")]
    public class ChipMBS7752Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ChipMBS7752RGBVExtendProperty Chip()
        {
            var chip = new ChipMBS7752RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void SendWritesTheRegisterBlockWithTheShownSettings()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_MBS7752Extend { ServerProxy = proxy, SelectedPortName = "COM2", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_DarkBlockCompensationOne_G").Value = 3;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal("SendRegistorDataToHW", write.Tag);
            var sent = new ChipMBS7752RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(3, sent.GreenProperty.DarkBlockCompensationOne);
            Assert.Same(board.ChipPropey, page.ScanBdProp.ChipPropey);
        }

        [Fact]
        public void RefreshCountFollowsTheLargestColourField()
        {
            var chip = Chip();
            chip.GreenProperty.RegisterArray[0] = (ushort)((chip.GreenProperty.RegisterArray[0] & ~0x0C) | (2 << 2));
            chip.RedProperty.RegisterArray[0] &= unchecked((ushort)~0x0C);
            chip.BlueProperty.RegisterArray[0] &= unchecked((ushort)~0x0C);
            var board = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 9, BlankUnitNumPerScan = 25 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipMBS7752ScannerCapability().UpdateParameters(board, 60f));

            Assert.Equal(64, board.RefNumPerVs);   // 2^(4 + 2)
            Assert.True(board.TotalUnitNum > 0);
            Assert.Equal(25, board.BlankUnitNumPerScan);
        }

        [Fact]
        public void ScanTypeStepMultipliesTheShiftCountBySerialColours()
        {
            var board = new ScanBoardProperty { ChipPropey = Chip(), ModuleCols = 2, ModuleRows = 3 };
            board.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.eIncSerial1;
            board.StandardLedModuleProp.SerialColorNum = 3;
            var param = new AutoSetParam { IsNornalModule = false, DriverNumPerColor = 4, ScanType = ScanType.Scan_8 };

            var autoSet = new ChipMBS7752AutoSetProperty();
            Assert.True(autoSet.FileAutoStepScanTypeScanBoardPropContent(param, ref board));

            int points = new ChipMBS7752Info().ChannelNumPerChip * 4 / 3;
            Assert.Equal(points, board.StandardLedModuleProp.TotalPointInTable);
            Assert.Equal(points * 3, board.LogicalShiftUnitNum);         // the module rows
            Assert.Equal(points * 3 * 3, board.ShiftUnitNum);            // times the serial colours
        }
    
        [Fact]
        public void CapabilityPageKeepsTheSubfieldsInTheBoardAndZeroBasedInTheChip()
        {
            var chip = Chip();
            var board = new ScanBoardProperty { ChipPropey = chip };
            using (var page = new UC_Capability_ChipMBS7752())
            {
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = board;
                var parts = Field<ComboBox>(page, "comboBox_partNumPerRef");
                parts.SelectedIndex = parts.Items.Count - 1;
                Field<NumericUpDown>(page, "numericUpDown_DIV").Value = 2;
            }

            Assert.Equal(chip.SubField + 1, board.SubFields);
            Assert.True(board.SubFields > 1);
            Assert.Equal(2, chip.DIV);
        }

        [Fact]
        public void SingleScanKeepsOneRefreshPerField()
        {
            var board = new ScanBoardProperty { ChipPropey = Chip(), DclkUnitCycle = 9 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_1;
            Assert.True(new ChipMBS7752ScannerCapability().UpdateParameters(board, 60f));
            Assert.Equal(1, board.RefNumPerVs);
        }
    }
}
