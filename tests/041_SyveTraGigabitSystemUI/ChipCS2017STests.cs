using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipCS2017S
{
    [Collection("WinForms")]
    public class ChipCS2017STests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ExtendPageSendsTheChipRegistersAsTheFirstGroup()
        {
            var proxy = new RecordingProxy();
            var page = new UC_CS2017SExtend { ServerProxy = proxy, SelectedPortName = "COM2" };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Field<ComboBox>(page, "comboBox_GSetCurrentPosition").SelectedIndex = 3;
                Field<NumericUpDown>(page, "numericUpDown_BShadowEliminationLevel").Value = 5;
                Field<CheckBox>(page, "checkBox_rIsElimateShadow").Checked = true;
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(0x0200008Du, ((uint)write.HighAddr << 16) | write.LowAddr);
            Assert.Equal(page.ExtendProperty.GetFirstGroupBytes(), write.Data.Take(8));
            Assert.Equal(3, page.ExtendProperty.GreenProperty.SetCurrentPosition);
            Assert.Equal(5, page.ExtendProperty.BlueProperty.ShadowEliminationLevel);
            Assert.True(page.ExtendProperty.RedProperty.LineEliminationEnable);
            var sent = new ChipCS2017SRGBVExtendProperty();
            Assert.True(sent.FromFirstGroupBytes(write.Data));
            Assert.Equal(3, sent.GreenProperty.SetCurrentPosition);
            Assert.Equal(5, sent.BlueProperty.ShadowEliminationLevel);
        }

        [Fact]
        public void ResponseSpeedListsShowTheTranslatedNames()
        {
            var page = new UC_CS2017SExtend { LanguageTable = new System.Collections.Hashtable { { "slowly", "Slow" }, { "quickly", "Fast" } } };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                var combo = Field<ComboBox>(page, "comboBox_BResponseSpeed");
                Assert.Equal(new[] { "Slow", "Fast" }, combo.Items.Cast<object>().Select(combo.GetItemText));
                form.Close();
            }
        }

        [Fact]
        public void CapabilityPageSplitsTheSubfieldsOverTheChosenParts()
        {
            var scan = new ScanBoardProperty { GrayDepth = 14, GrayMode = GrayModeType.Normallight, GrayRealize = GrayRealizeType.Traditional };
            using (var page = new UC_Capability_DriverChipCS2017S())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty();
                Field<ComboBox>(page, "comboBox_partNumPerRef").SelectedItem = 4;

                Assert.Equal(4, scan.SubFields);
                Assert.True(scan.SubFieldPart.Take(4).All(p => p > 0));
                Assert.True(scan.SubFieldPart.Skip(4).All(p => p == 0));
            }
        }
    }
}
