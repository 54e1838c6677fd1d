using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipCS2017
{
    [Collection("WinForms")]
    public class ChipCS2017Tests
    {
        [Fact]
        public void CapabilityPageRaisesTheSubFieldsAndMarksThemWithoutMinimumOeData()
        {
            var scan = new ScanBoardProperty { SubFields = 8 };
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_CS2017;
            var module = scan.StandardLedModuleProp;
            using (var page = new UC_Capability_DriverChipCS2017())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                // Below 16 sub-fields the module is unstable, so 16 are set and the refresh rates
                // are multiples of 60 Hz x 16.
                Assert.Equal(16, scan.SubFields);
                Assert.Equal(960f, Field<ComboBox>(page, "comboBox_RefreshRate").Items[0]);
                var gray = Field<ComboBox>(page, "comboBox_GrayScale");
                Assert.Equal("正常 4096", gray.GetItemText(gray.Items[0]));
                // No CommonData/cdfDataInfo.cdf ships, so the 2017TD capability finds no minimum OE.
                Assert.False(page.ScanBdCapability.UpdateParameters(scan, 60));
                Assert.Equal(Color.Red, Field<ComboBox>(page, "comboBox_partNumPerRef").ForeColor);
                Assert.Same(module, scan.StandardLedModuleProp);
                Assert.Equal(ChipType.Chip_CS2017, module.DriverChipType);
            }
        }

        [Fact]
        public void FirstEliminationEntryOfA7266DecoderStoresModeThree()
        {
            var scan = new ScanBoardProperty { SubFields = 8, EliminateMode = 4 };
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_CS2017;
            scan.StandardLedModuleProp.DecType = DecodeType.DecType7266_New;
            using (var page = new UC_Capability_DriverChipCS2017())
            {
                page.ScanBdProperty = scan;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };

                // The 7266 supports only modes 3 to 6, so entry "1" is mode 3.
                Field<ComboBox>(page, "comboBox_EliminationMode").SelectedIndex = 0;
                Assert.Equal(3, scan.EliminateMode);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
