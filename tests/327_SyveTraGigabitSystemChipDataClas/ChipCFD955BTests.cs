using System;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.PropertyRunTimeTab;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCFD955B
{
    [Collection("WinForms")]
    public class ChipCFD955BTests
    {
        private static ScanBoardProperty ScanBoard(ChipCFD955BRGBVExtendProperty chip, int subFields, byte grayDepth)
        {
            var scan = new ScanBoardProperty { SubFields = subFields, GrayDepth = grayDepth, ChipPropey = chip };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_32;
            return scan;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ParameterTableCarriesTheSixRegisterGroupsWithTheScanSettings()
        {
            var chip = new ChipCFD955BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            chip.BlueProperty.CompsentionSetting = 3;
            var scan = ScanBoard(chip, 8, 16);
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // Red register 1 (0xFF2F) takes 8 subfields as code 2 in bits 13-12 and 32 scans as
            // 31 in bits 11-6: 0xE7EF, low byte first at the first group's offset 141.
            Assert.Equal(new byte[] { 0xEF, 0xE7 }, new[] { data[141], data[142] });
            // Fifth group at 344: blue's compensation setting in bits 15-14.
            Assert.Equal(3, data[344 + 5] >> 6);

            var read = new ChipCFD955BRGBVExtendProperty();
            var readScan = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref readScan));
            Assert.Same(read, readScan.ChipPropey);
            Assert.Equal(8, read.SubField);
            Assert.Equal(3, read.BlueProperty.CompsentionSetting);
            Assert.Equal(chip.GetSixthGroupBytes(), read.GetSixthGroupBytes());

            Assert.False(read.FromArray(new byte[256], ref readScan));
            byte[] small = new byte[256];
            Assert.False(chip.ToArray(scan, ref small));
        }

        [Fact]
        public void SendWritesTheShownSettingsAsSixGroupsToEveryReceivingCard()
        {
            var chip = new ChipCFD955BRGBVExtendProperty();
            chip.SetChipRegisterDefaultValue();
            var proxy = new RecordingProxy();
            var page = new UC_CFD955BExtend { ServerProxy = proxy, SelectedPortName = "COM4", ScanBdProp = ScanBoard(chip, 4, 14) };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<NumericUpDown>(page, "numericUpDown_GLowAshEnhanceUniformity").Value = 1;
                Field<CheckBox>(page, "checkBox_RScanMode").Checked = true;
                page.GetType().GetMethod("crystalBt_SendData_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal("COM4", write.PortName);
            Assert.Equal(0x1B000000u, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(48, write.Data.Length);
            // Green register 1 bits 15-14 (byte 3), red register 4 bit 2 (byte 24).
            Assert.Equal(1, write.Data[3] >> 6);
            Assert.Equal(4, write.Data[24] & 0x04);
            // Depth 14 with 4 subfields is coded 16 - 14 in bits 1-0 of register 2.
            Assert.Equal(2, write.Data[8] & 0x03);
            // The page kept what it sent.
            Assert.Equal(write.Data, ((ChipCFD955BRGBVExtendProperty)page.ScanBdProp.ChipPropey).GetSpecialGroupBytes());
        }

        [Theory]
        [InlineData(4, 12, false, 3)]
        [InlineData(4, 16, true, 1)]
        [InlineData(8, 16, false, 0)]
        [InlineData(8, 13, true, 2)]
        public void GrayDepthIsCodedByTheSubfieldCount(int subFields, byte grayDepth, bool grayStrength, int code)
        {
            var chip = new ChipCFD955BRGBVExtendProperty();
            chip.RedProperty.GrayStrength = grayStrength;
            var page = new UC_CFD955BExtend { ScanBdProp = ScanBoard(chip, subFields, grayDepth) };

            Assert.Equal(code, Field<ChipCFD955BRGBVExtendProperty>(page, "_extendProperty").GrayDepth);
            page.Dispose();
        }
    }
}
