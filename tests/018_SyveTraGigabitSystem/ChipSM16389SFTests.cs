using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipSM16389SF
{
    [Collection("WinForms")]
    public class ChipSM16389SFTests
    {
        private static ChipSM16389SFRGBVExtendProperty Chip()
        {
            var chip = new ChipSM16389SFRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            return chip;
        }

        [Fact]
        public void CapabilityFitsTheLittlePeriodsIntoTheFieldAndSetsTheGrayDepth()
        {
            var chip = Chip();
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 4, BlankUnitNumPerScan = 10, IsIrRegular = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;

            Assert.True(new ChipSM16389SFScannerCapability().UpdateParameters(scan, 60f));

            // Defaults: pass-scan 5, VPSW 32, magnification 3 / (1 * 1); one period over 32 scans
            // takes ((10 + 128 + 3) / 3 + 10) * 32 * 4 + 264 = 7560 of 2070701 cycles: 273.
            Assert.Equal(273, scan.RefNumPerVs);
            Assert.Equal(273 - 256, chip.LittlePeriodCount);
            Assert.Equal(128 * 273, scan.MaxGammaValue);
            Assert.Equal(16, scan.GrayDepth);
        }

        [Fact]
        public void ExtendPageWritesTheSpecialBlockFromTheNormalView()
        {
            var proxy = new RecordingProxy();
            var board = new ScanBoardProperty { ChipPropey = Chip(), GammaValue = 255 };
            var page = new UC_SM16389SFExtend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = board };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                ((NumericUpDown)page.GetType().GetField("numericUpDown_BlankingGrade1_G", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Value = 9;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var block = proxy.Writes.First();
            Assert.Equal(0x1B000000u, ((uint)block.HighAddr << 16) | block.LowAddr);
            Assert.Equal("SendRegistorDataToHW", block.Tag);
            Assert.Equal(776, block.Data.Length);
            // Register 25, green chip, bits 4..0.
            Assert.Equal(9, block.Data[25 * 8 + 2] & 0x1F);
            var saved = (ChipSM16389SFRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(saved.GetSpecialGroupBytes(), block.Data);
        }

        [Fact]
        public void CapabilitySaveKeepsACustomCoefficientAndADutyThatIsNotANumber()
        {
            var chip = Chip();
            // 1 / (3 * 1) is not in the coefficient list.
            chip.RefreshMagnificationP1 = 3;
            chip.RefreshMagnificationP2 = 1;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 4, DclkHighRatio = 50, DclkHigh = 2 };
            using (var page = new UC_Capability_ChipSM16389SF())
            {
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = scan;
                ((ComboBox)page.GetType().GetField("comboBox_Occupy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text = "x";
                page.SaveParameter();
            }

            Assert.Equal(3, chip.RefreshMagnificationP1);
            Assert.Equal(1, chip.RefreshMagnificationP2);
            Assert.Equal(50, scan.DclkHighRatio);
            Assert.Equal(2, scan.DclkHigh);
        }

        [Fact]
        public void RamDGainBlocksUseTheRegisterAddressesOfRamA()
        {
            // Part 177 carries a class of the same name, so this part's is taken from its own assembly.
            var data = (ChipSpecialICDataBase)Activator.CreateInstance(typeof(ChipSM16389SFRGBVExtendProperty).Assembly.GetType("SyveTra.GigabitSystem.ChipDataClass.ChipSM16389SFSpecialICData"));
            // Blocks 2..6 (8 bytes each): register address 0x808005, 09, 0A, 0B, 0C and its word.
            for (int i = 2; i <= 6; i++)
            {
                Assert.Equal(data.RamAStr.Substring(i * 16 + 2, 14), data.RamDStr.Substring(i * 16 + 2, 14));
            }
        }
    }
}
