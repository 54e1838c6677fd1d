using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ChipSM16380
{
    [Collection("WinForms")]
    public class ChipSM16380Tests
    {
        [Fact]
        public void ExtendPageTakesTheScanCountAndMultiplierFromTheBoard()
        {
            var scan = new ScanBoardProperty { ChipPropey = new ChipSM16380RGBVExtendProperty(), SubFields = 3 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var page = new UC_SM16380Extend { ScanBdProp = scan };

            var chip = (ChipSM16380RGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(16, chip.ScanCount);
            // Multipliers round up to the next code: 3 sub-fields run as x4.
            Assert.Equal(4, chip.MutiRate);
        }

        [Fact]
        public void RegisterGroupsGoIntoTheParameterTableAndBack()
        {
            var chip = new ChipSM16380RGBVExtendProperty { IsAdvancedMode = false, MutiRate = 8 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];
            var scan = new ScanBoardProperty();
            Assert.True(chip.ToArray(scan, ref data));

            var read = new ChipSM16380RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.False(read.IsAdvancedMode);
            // Byte 7 of the first group carries red's raw multiplier code (x8 is code 3).
            Assert.Equal(3, data[read.FirstRegisterAddr + 7]);
            Assert.Equal(chip.GetSecondGroupBytes(), read.GetSecondGroupBytes());
            Assert.Same(read, scan.ChipPropey);
        }
    }
}
