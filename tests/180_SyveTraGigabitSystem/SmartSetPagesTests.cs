using System;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.ChipToolChainML;
using Xunit;

namespace Tests.SmartSetPages180
{
    [Collection("MLCore")]
    public class RgbMappingPageTests
    {
        private static ConfigGuid_AutomaticParm_RGB NewPage(Form host)
        {
            var page = new ConfigGuid_AutomaticParm_RGB();
            host.Controls.Add(page);
            host.CreateControl();
            page.CreateControl();
            return page;
        }

        private static void Click(Control page, string name)
        {
            ((RadioButton)page.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void EachMappingStateSendsTheRgbCodeByTheWizardsDriveType()
        {
            using (var host = new Form())
            {
                var page = NewPage(host);
                var proxy = new WriteProxy();
                page.ServerOperator = proxy;
                page.SelectedPortName = "COM4";

                Form_SmartSet.ScanBoardProp.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;
                Click(page, "radioButton_Status2");
                Form_SmartSet.ScanBoardProp.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.SerialDrive;
                Click(page, "radioButton_Status3");

                Assert.Equal(new[] { "SetRGBCode", "SetSerialRGBCode" }, proxy.Writes.ConvertAll(w => w.Tag).ToArray());
                Assert.All(proxy.Writes, w => Assert.Equal("COM4", w.PortName));
                Assert.NotEqual(proxy.Writes[0].LowAddr + (proxy.Writes[0].HighAddr << 16), proxy.Writes[1].LowAddr + (proxy.Writes[1].HighAddr << 16));
            }
        }

        [Fact]
        public void MappingIsAcceptedOnlyWhenTheFourOutputsDiffer()
        {
            using (var host = new Form())
            {
                var page = NewPage(host);
                var rgb = new ConfigGuid_AutomaticParm_RGB.RGBParam();
                Assert.True(page.GetRGBParam(ref rgb));
                Assert.Equal(new byte[] { 0, 1, 2, 3 }, new[] { rgb.M0, rgb.M1, rgb.M2, rgb.M3 });

                ((ComboBox)page.Controls.Find("comboBox_M3", true)[0]).SelectedIndex = 0;
                Assert.False(page.GetRGBParam(ref rgb));
            }
        }
    }

    public class GammaFileAndControlTests
    {
        [Fact]
        public void GammaTableFileRoundTripsAndRejectsABadEntry()
        {
            string file = Path.Combine(Path.GetTempPath(), "gamma_" + Guid.NewGuid().ToString("N") + ".gamdat");
            try
            {
                int[] table = new int[256];
                for (int i = 0; i < table.Length; i++)
                {
                    table[i] = i * 200;
                }
                Assert.True(SyveTra.GigabitSystem.UI.GammaTableInfo.SaveGammaTable(file, table));
                Assert.Equal(table, SyveTra.GigabitSystem.UI.GammaTableInfo.LoadGammaTableForFile(file));

                File.WriteAllText(file, File.ReadAllText(file).Replace(",400,", ",x,"));
                Assert.Null(SyveTra.GigabitSystem.UI.GammaTableInfo.LoadGammaTableForFile(file));
                Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0x00 }, SyveTra.GigabitSystem.UI.GammaTableInfo.GetGammaTableValue(new[] { 0x1234, 0xFF }));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ControlValuesAreClampedIntoRangeAndFlagged()
        {
            var number = new NumericUpDown { Minimum = 1, Maximum = 10 };
            bool invalid;
            ControlRestrict.SetControlValue(number, 5, out invalid);
            Assert.Equal(5, number.Value);
            Assert.False(invalid);
            ControlRestrict.SetControlValue(number, 50, out invalid);
            Assert.Equal(10, number.Value);
            Assert.True(invalid);
            var bar = new ProgressBar { Minimum = 0, Maximum = 100 };
            ControlRestrict.SetControlValue(bar, -3, out invalid);
            Assert.Equal(0, bar.Value);
            Assert.True(invalid);
        }

        [Fact]
        public void DriveTypesMatchByModeAndCountsNotByName()
        {
            var serial = new ModuleDriveTypeInfo("A", ScreenDriveType.Serial, 3, 2);
            Assert.True(serial.Equals(new ModuleDriveTypeInfo("B", ScreenDriveType.Serial, 3, 2)));
            Assert.False(serial.Equals(new ModuleDriveTypeInfo("A", ScreenDriveType.Serial, 3, 1)));
            Assert.Equal(-1, TypeConvertor.GetScanCount(ScanType.ErrorScan));
            Assert.Equal(16, TypeConvertor.GetScanCount(ScanType.Scan_16));
        }

        [Fact]
        public void GammaCurveIsScaledForTheGrayscaleAndEqualDriveTypesAreOneKey()
        {
            // Grayscale 14: entry 255 (65528) gives 65528 / 4 = 16382 -> 2047 * 32 + 6.
            int[] curve = SyveTra.GigabitSystem.UI.GammaTableInfo.CountGammaCourve(14, 1f);
            Assert.Equal(65510, curve[255]);
            Assert.Equal(2, curve[1]);
            var seen = new System.Collections.Generic.HashSet<ModuleDriveTypeInfo> { new ModuleDriveTypeInfo("A", ScreenDriveType.Serial, 3, 2) };
            Assert.Contains(new ModuleDriveTypeInfo("B", ScreenDriveType.Serial, 3, 2), seen);
        }
    }
}
