using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipICND3065
{
    [Collection("WinForms")]
    public class ChipICND3065Tests
    {
        private static ChipICND3065RGBVExtendProperty Chip()
        {
            var chip = new ChipICND3065RGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Theory]
        [InlineData(64, 2, 16, 14)]    // 64 * 4 = 256, kept to 255; 255 * 16 * 4 = 16320
        [InlineData(128, 0, 8, 12)]    // 128 * 8 * 4 = 4096
        [InlineData(200, 1, 128, 16)]  // 255 * 512, kept to 65535
        public void GrayDepthFollowsTheGclksOfARefresh(int gclkNumber, int q, int clusters, int depth)
        {
            var chip = Chip();
            chip.RedProperty.GclkNumber = gclkNumber;
            chip.RedProperty.Q = (byte)q;
            chip.RedProperty.RefreshTheNumberOfClusters = (ushort)clusters;

            Assert.Equal(depth, new ChipICND3065Caculator().GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { ChipPropey = chip }, 0));
        }

        [Fact]
        public void GclksPerScanComeFromTheSubfieldsUnlessTheGclkNumberIsSet()
        {
            var chip = Chip();
            chip.GclkNumberEn = false;
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 2 };
            var caculator = new ChipICND3065Caculator();

            caculator.GetGclkInfoByPartNumPerRef(scan, out int perScan, out int valid, out int bright);
            Assert.Equal(new[] { 522, 512, 512 }, new[] { perScan, valid, bright });

            chip.GclkNumberEn = true;
            chip.RedProperty.GclkNumber = 100;
            caculator.GetGclkInfoByPartNumPerRef(scan, out perScan, out valid, out bright);
            Assert.Equal(new[] { 400, 400, 400 }, new[] { perScan, valid, bright });
        }

        [Fact]
        public void ParameterTableCarriesSubfieldsClockAndMaximumGray()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip, SubFields = 4, MaxGammaValue = 0x3FFF };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(0x23, data[35]);
            Assert.Equal(4, data[59]);
            Assert.Equal(new byte[] { chip.RedProperty.GclkFreqP, chip.RedProperty.GclkFreqM, chip.RedProperty.GclkFreqN }, data.Skip(60).Take(3));
            Assert.Equal(new byte[] { 0xFF, 0x3F }, data.Skip(93).Take(2));
            var shortTable = new byte[255];
            Assert.False(chip.ToArray(scan, ref shortTable));
        }

        [Fact]
        public void UpdateWithAnotherChipsPropertyTakesTheDefaults()
        {
            var scan = new ScanBoardProperty { ChipPropey = new ChipBaseExtendPropey(), IsIrRegular = true, ShiftUnitNum = 64 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipICND3065ScannerCapability().UpdateParameters(scan, 60));
            Assert.Equal(65535, scan.MaxGammaValue);
        }

        [Fact]
        public void EditsAfterASaveReachTheBoardOnlyWithTheNextSave()
        {
            var chip = Chip();
            chip.BadPointEnhanceModeEn = false;
            var scan = new ScanBoardProperty { ChipPropey = chip };
            var page = new UC_ICND3065Extend { ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                page.SaveDataParam();
                ((CheckBox)page.GetType().GetField("checkBox_EnableEnhancedMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Checked = true;

                Assert.False(((ChipICND3065RGBVExtendProperty)scan.ChipPropey).BadPointEnhanceModeEn);
                page.SaveDataParam();
                Assert.True(((ChipICND3065RGBVExtendProperty)scan.ChipPropey).BadPointEnhanceModeEn);
                form.Close();
            }
        }

        [Fact]
        public void SendWritesTheSpecialGroupToEveryReceivingCard()
        {
            var proxy = new AckProxy("COM7");
            var scan = new ScanBoardProperty { ChipPropey = Chip() };
            var page = new UC_ICND3065Extend { ServerProxy = proxy, SelectedPortName = "COM7", ScanBdProp = scan };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_RLowGrayEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 2;
                form.Controls.Remove(page);   // no wait window: the command runs on the caller
                page.GetType().GetMethod("CrystalButton_Send_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = proxy.Writes.Single();
            Assert.Equal(0x1B000000u, AckProxy.Address(write));
            Assert.Equal("SendSpecialRegToHW", write.Tag);
            Assert.Equal((byte)DeviceTypes.Scanner, write.DeviceType);
            var saved = (ChipICND3065RGBVExtendProperty)scan.ChipPropey;
            Assert.Equal(2, saved.RedProperty.LowGray);
            Assert.Equal(saved.GetSpecialGroupBytes(), write.Data);
        }
    }
}
