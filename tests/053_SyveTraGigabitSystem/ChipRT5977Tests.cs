extern alias Chip053;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Chip053::SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using UC_RT5967Extend = Chip053::SyveTra.GigabitSystem.UI.UC_RT5967Extend;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipRT5977
{
    [Collection("WinForms")]
    public class ChipRT5977Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static uint Address(Nova.Message.Common.PackageRequestWriteData w) => ((uint)w.HighAddr << 16) | w.LowAddr;

        private static UC_RT5967Extend OpenPage(RecordingProxy proxy, Action<UC_RT5967Extend> act)
        {
            var page = new UC_RT5967Extend { ServerProxy = proxy, SelectedPortName = "COM4" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipRT5977RGBVExtendProperty() };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                act(page);
                form.Close();
            }
            return page;
        }

        [Fact]
        public void ExtendPageSendsTheEditedRegistersAsOneBlock()
        {
            var proxy = new RecordingProxy();
            var page = OpenPage(proxy, p =>
            {
                Field<NumericUpDown>(p, "numericUpDown_OffColourAdjustmentR").Value = 100;
                p.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, new object[] { null, EventArgs.Empty });
            });

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x1B100000u, Address(write));
            var sent = new ChipRT5977RGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(write.Data));
            Assert.Equal(100, sent.RedProperty.OffColourAdjustment);
            Assert.Equal(100, ((ChipRT5977RGBVExtendProperty)page.ScanBdProp.ChipPropey).RedProperty.OffColourAdjustment);
        }

        [Fact]
        public void BadSpotDetectionSwitchWritesItsGroupsThenTheEnableByte()
        {
            var proxy = new RecordingProxy();
            OpenPage(proxy, p => Field<CheckBox>(p, "checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit").Checked = true);

            Assert.Equal(new uint[] { 0x1B100097, 0x1B100300, 0x1B100308, 0x020001A9 }, proxy.Writes.Select(Address).ToArray());
            Assert.Equal(new byte[] { 5 }, proxy.Writes.Last().Data);
        }

        [Fact]
        public void NewChipPropertyGivesTheDefaultGainTable()
        {
            var chip = new ChipRT5977RGBVExtendProperty();
            int step, reg;
            float gain, max, min;
            chip.GetDefaultGain(out step, out reg, out gain);
            chip.GetGainRange(out max, out min);

            Assert.Equal(0.5f, gain);
            Assert.Equal(1.5f, max);
        }

        [Fact]
        public void DefaultBoardShiftsEachSerialColourSeparatelyInHdADrive()
        {
            var auto = new ChipRT5977AutoSetProperty();
            var serial = new ScanBoardProperty();
            var normal = new ScanBoardProperty();
            Assert.True(auto.FillScanBdPropDefaultContent(new AutoSetParam { ChipInfo = new ChipRT5977Info(), ScrDriveType = ScreenDriveType.HD_A }, ref serial));
            Assert.True(auto.FillScanBdPropDefaultContent(new AutoSetParam { ChipInfo = new ChipRT5977Info(), ScrDriveType = ScreenDriveType.Normal }, ref normal));

            Assert.Equal(864, serial.ShiftUnitNum);
            Assert.Equal(288, normal.ShiftUnitNum);
            Assert.Equal(ScanType.Scan_16, normal.StandardLedModuleProp.ScanType);
        }
    }
}
