using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipMY9758A
{
    [Collection("WinForms")]
    public class ChipMY9758ATests
    {
        private static ChipMY9758ARGBVExtendProperty Chip()
        {
            var chip = new ChipMY9758ARGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Theory]
        // 60 Hz at GCLK rate 10 less the 20000 ns frame read: 208083 GCLKs; a 16-scan pass at
        // refresh code 1 takes (512 + 30) * 16 = 8672, so 23 passes: log2(23) = 4.52.
        [InlineData(2, 0, 15)]   // + (10 - 1) + 2
        [InlineData(8, 0, 13)]   // + (10 - 3) + 2
        [InlineData(2, 1, 16)]   // 16.52, kept to 16
        public void CapabilityWorksOutTheGrayDepthFromTheSegmentsOfAField(byte subFields, byte elevate, int depth)
        {
            var chip = Chip();
            chip.RedExtendProperty.RefreshRate = 1;
            chip.RedExtendProperty.VanishingShadowTime = 0;
            chip.RedExtendProperty.CompensateTime = 0;
            chip.RedExtendProperty.GCKDoubFrequency = 0;
            chip.GrayScaleElevate = elevate;
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = subFields, GCLKRate = 10, DclkUnitCycle = 8 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            new ChipMY9758AScannerCapability().MY9758UpdateParameters(scan, 60f, 20000);

            Assert.Equal(depth, scan.GrayDepth);
            Assert.Equal(depth == 16 ? 0xFFFF : 0xFFFE, scan.MaxGammaValue);
        }

        [Fact]
        public void BoardsWithoutTheChipSettingsKeepTwelveBitsAndGclksFollowTheSubfields()
        {
            var caculator = new ChipMY9758ACaculator();
            var scan = new ScanBoardProperty { SubFields = 4 };

            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(scan, 0));
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out int gclk, out int valid, out int bright));
            Assert.Equal(new[] { 256, 256, 256 }, new[] { gclk, valid, bright });
            scan.SubFields = 1;
            caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out bright);
            Assert.Equal(1024, gclk);
        }

        [Fact]
        public void GroupCommandsCarryTheBytesTheParameterTableHoldsAtTheirAddresses()
        {
            var chip = Chip();
            chip.RedExtendProperty.TimeSharing = 0x5A;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(new ScanBoardProperty { ChipPropey = chip }, ref data));

            foreach (var cmd in new[] { chip.GetFirstGroupCmdInfo(), chip.GetSecondGroupCmdInfo(), chip.GetThirdGroupCmdInfo() })
            {
                Assert.Equal(0x0200, cmd.Address.HightAddress);
                Assert.Equal(data.Skip(cmd.Address.LowAddress).Take(cmd.RegisterData.Length), cmd.RegisterData);
            }
            Assert.Equal(0xEA, chip.GetSecondGroupCmdInfo().Address.LowAddress);
        }

        [Fact]
        public void ThirdGroupSendsRegisterZeroLikeTheTableWhenTheScanOrderIsNotEdited()
        {
            var chip = Chip();
            chip.EditScanningSequence = false;
            chip.RedExtendProperty.RegisterArray[0] = 0x7E41;
            chip.RedExtendProperty.RegisterArray[6] = 0x0001;

            Assert.Equal(chip.GetFirstGroupBytes(), chip.GetThirdGroupBytes());
        }

        [Fact]
        public void SavingASixteenScanBoardStoresFifteenAndReadsBackSixteen()
        {
            var chip = Chip();
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var page = new UC_MY9758AExtend { ServerProxy = new RecordingProxy(), SelectedPortName = "COM7", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.SaveDataParam();
                form.Close();
            }

            var saved = (ChipMY9758ARGBVExtendProperty)board.ChipPropey;
            Assert.Equal(16, saved.ScanCount);
            Assert.Equal(15, UShortOperation.GetBitsValue(saved.RedExtendProperty.RegisterArray[0], 14, 10));
        }

        [Fact]
        public void SendWritesTheGroupsAndTheSpecialBlockLast()
        {
            var chip = Chip();
            var proxy = new RecordingProxy();
            var page = new UC_MY9758AExtend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = new ScanBoardProperty { ChipPropey = chip } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                Field<NumericUpDown>(page, "numericUpDown_RTimeSharing").Value = 9;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var saved = (ChipMY9758ARGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(9, saved.RedExtendProperty.TimeSharing);
            Assert.Equal(new uint[] { 0x0200008D, 0x020000EA, 0x02000071, 0x020000F5, 0x020000F2, 0x1B000000 },
                proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(saved.GetFirstGroupBytes(), proxy.Writes[0].Data);
            Assert.Equal(saved.GetSpecialGroupBytes(), proxy.Writes.Last().Data);
            Assert.Equal("WriteRegistorData", proxy.Writes.Last().Tag);
        }
    }
}
