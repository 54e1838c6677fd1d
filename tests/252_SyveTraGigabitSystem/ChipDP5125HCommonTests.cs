using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Xunit;

namespace Tests.ChipDP5125HCommon
{
    [Collection("WinForms")]
    public class ChipDP5125HCommonTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void CapabilityUpdateFixesTheGclkCountAndFillsTheBoardTiming()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, BlankUnitNumPerScan = 20, SubFields = 4, GrayDepth = 14, RefNumPerVs = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            var capability = (ChipDP5125HCommonScannerCapability)new ChipDP5125HCommonInfo().ScanBdCap;

            Assert.True(capability.UpdateParameters(board, 60f));

            Assert.Equal(4096, board.TotalGclkUnitNumPerScan);
            Assert.InRange(board.TotalUnitNum, 1, 4095);
            Assert.True(board.M1TranCntNum >= 3);
            Assert.Equal(board.M1TranCntNum, board.M2TranCntNum);
        }

        [Fact]
        public void CapabilityPageKeepsTheChosenGrayDepthAndCurve()
        {
            var board = new ScanBoardProperty { GrayDepth = 12 };
            using (var page = new UC_Capability_ChipDP5125HCommon())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                var gray = Field<ComboBox>(page, "comboBox_GrayScale");
                var items = ((BindingSource)gray.DataSource).Cast<ComboBoxDataSet>().ToList();
                int square14 = items.FindIndex(i => ((GrayLightScale)i.Data).GrayBit == 14 && ((GrayLightScale)i.Data).GrayMode == GrayModeType.SQUARE);
                gray.SelectedIndex = square14;
            }

            Assert.Equal(14, board.GrayDepth);
            Assert.Equal(GrayModeType.SQUARE, board.GrayMode);
        }
    }
}
