extern alias UI276;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The 9868A, ICN-series and SUM2030 capability pages of the receiving-card settings.
    /// </summary>
    [Collection("WinForms")]
    public class CapabilityPageTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void PagesTakeTheSenderCardBeforeTheBoard()
        {
            using (var icn = new UC_Capability_DriverChipICNSeries())
            using (var chip9868A = new UC_Capability_DriverChip9868A())
            {
                icn.SenderProperty = new SenderProperty { FieldRate = 60 };
                chip9868A.SenderProperty = new SenderProperty { FieldRate = 60 };

                Assert.Null(icn.ScanBdProperty);
                Assert.Null(chip9868A.ScanBdProperty);
            }
        }

        [Fact]
        public void Mbi5051BMultiplierShowsTheRateTheRegistersHold()
        {
            // Rate 3 (parts per refresh 4): its upper two bits 01 in bits 7-6 of the first
            // register, its low bit 1 in bit 10 of the second.
            var chip = new Chip5051BRGBVExtendPropey { RedRegValueConfigFirst = 0x4040, RedRegValueConfigSecond = 0x0400 };
            var scan = new ScanBoardProperty();
            scan.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5051B;
            scan.ChipPropey = chip;
            using (var page = new UC_Capability_Sum2030())
            {
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                page.ScanBdProperty = scan;

                Assert.Equal(4, Field<NumericUpDown>(page, "numericUpDown_MultiFreq_MBI5051B").Value);
            }
        }
    }
}
