using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDP3264
{
    [Collection("WinForms")]
    public class ChipDP3264Tests
    {
        private static ChipDP3264RGBVExtendProperty Chip()
        {
            var chip = new ChipDP3264RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void ParameterTableCarriesTheRefreshGroupsAndTheIndependentHighGrayRefresh()
        {
            var chip = Chip();
            chip.HighGrayDataIndependentRefresh = 3;
            chip.RefreshNum = 0x0140;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(new ScanBoardProperty { MaxGammaValue = 0x3FFF }, ref data));

            Assert.Equal(0x23, data[35]);
            Assert.Equal(new byte[] { 0x40, 0x01 }, data.Skip(39).Take(2));
            Assert.Equal(new byte[] { 0xFF, 0x3F }, data.Skip(93).Take(2));
            Assert.Equal(0x55, data[350]);
            Assert.Equal(0, data[130]);
            Assert.Equal(chip.GetGroupBytes(0), data.Skip(141).Take(chip.GetGroupBytes(0).Length));
            Assert.Equal(chip.GetGroupBytes(1), data.Skip(234).Take(chip.GetGroupBytes(1).Length));

            chip.HighGrayDataIndependentRefresh = 0;
            chip.ToArray(new ScanBoardProperty(), ref data);
            Assert.Equal(0x00, data[350]);
            Assert.Equal(0x02, data[130]);
        }

        [Fact]
        public void ParameterTableReadsBackTheExtraRedGain()
        {
            var chip = Chip();
            chip.ErrVRedGain = 5;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            Assert.True(chip.ToArray(new ScanBoardProperty(), ref data));

            var read = Chip();
            var scan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.Equal(5, read.ErrVRedGain);
        }

        [Theory]
        [InlineData(2047, 11)]
        [InlineData(5000, 13)]
        [InlineData(65536, 16)]
        public void GrayDepthFollowsTheLargestGammaValue(int gamma, int depth)
        {
            Assert.Equal(depth, new ChipDP3264Caculator().GetGrayScaleByGclkNumPerRef(null, gamma));
        }

        [Fact]
        public void GclksPerScanHalveWithEachDoublingOfTheSubfields()
        {
            var caculator = new ChipDP3264Caculator();
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 2 }, out int perScan, out int valid, out int bright);
            Assert.Equal(new[] { 522, 512, 512 }, new[] { perScan, valid, bright });
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 8 }, out perScan, out valid, out bright);
            Assert.Equal(new[] { 138, 128, 128 }, new[] { perScan, valid, bright });
        }

        [Fact]
        public void SendWritesTheRefreshSwitchTheFourthGroupAndTheSpecialBlock()
        {
            var proxy = new RecordingProxy();
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_DP3264Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((CheckBox)page.GetType().GetField("checkBox_HighGrayDataIndependentRefresh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Checked = true;
                page.GetType().GetMethod("crystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var saved = (ChipDP3264RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(new uint[] { 0x0200015E, 0x020000F5, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            Assert.Equal(new byte[] { 0x55 }, proxy.Writes[0].Data);
            Assert.Equal(saved.GetFourthGroupBytes(), proxy.Writes[1].Data);
            Assert.Equal(saved.GetSpecialGroupBytes(), proxy.Writes[2].Data);
            Assert.Equal("SendRegistorDataToHW", proxy.Writes[2].Tag);
        }
    }
}
