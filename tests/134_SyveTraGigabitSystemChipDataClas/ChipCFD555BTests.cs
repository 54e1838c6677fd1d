using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.ChipCFD555B
{
    [Collection("WinForms")]
    public class ChipCFD555BTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static ChipCFD555BRGBVExtendProperty Chip()
        {
            var chip = new ChipCFD555BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.IsAdvancedMode = false;
            return chip;
        }

        [Fact]
        public void SendWritesTheShownBlankingIntervalInTheRegisterBlock()
        {
            var proxy = new AckProxy("COM6");
            var page = new UC_CFD555BExtend { ServerProxy = proxy, SelectedPortName = "COM6", ScanBdProp = new ScanBoardProperty { ChipPropey = Chip() } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_LIER").Value = 2;
                page.GetType().GetMethod("CrystalBt_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B000000u, AckProxy.Address(write));
            Assert.Equal((byte)DeviceTypes.Scanner, write.DeviceType);
            // Register 1, red (bytes 8-9): the column blanking interval in bits 9-8.
            Assert.Equal(2, write.Data[9] & 0x03);
        }

        [Fact]
        public void CapabilityTakesFourTimesTheShiftClockOnTheDllFourSetting()
        {
            var chip = Chip();
            chip.RedProperty.GclkSelection = chip.GreenProperty.GclkSelection = chip.BlueProperty.GclkSelection = 1;
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            using (var form = new Form())
            using (var page = new UC_Capability_ChipCFD555B())
            {
                form.Controls.Add(page);
                form.Show();
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                Assert.Equal("50.0", Field<TextBox>(page, "comboBox_gclkFreq").Text);
                Assert.Equal(2, scan.GCLKRate);
                // The GCLKs of a scan follow the subfields and the multiplier: (1024 / subfields + 8) / 4.
                Assert.Equal((1024 / chip.SubField + 8) / 4, scan.GclkNumPerScan);
                form.Close();
            }
        }

        [Theory]
        [InlineData(0, ScanType.Scan_64)]   // CFD555B itself
        [InlineData(1, ScanType.Scan_32)]   // its CFD535A variant (group 322, member 1)
        public void WizardDefaultsTakeTheScanCountOfTheGroupMember(int member, ScanType scanType)
        {
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.DriverTypePro = (byte)member;
            var param = new AutoSetParam { ScanType = ScanType.Scan_16 };

            Assert.True(new SyveTra.GigabitSystem.ChipDataClass.ChipCFD555B.智能设置.ChipCFD555BAutoSetProperty().FillScanBdPropDefaultContent(param, ref scan));

            Assert.Equal(scanType, scan.StandardLedModuleProp.ScanType);
        }
    }
}
