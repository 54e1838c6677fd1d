using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Xunit;

namespace Tests.ChipDP5125H
{
    [Collection("WinForms")]
    public class ChipDP5125HTests
    {
        [Fact]
        public void GainWriteKeepsTheOtherRegisterBitsAndSendsAllFourChannelsAtOnce()
        {
            var rgbv = new ChipDP5125HRGBVExtendProperty();
            rgbv.RedProperty.FirstRegValue = 0x0100;
            rgbv.RedGain = 5;
            rgbv.VRedGain = 3;

            var cmd = Assert.Single(rgbv.GetCurrentGainSendCmds());

            Assert.Equal(new byte[] { 0x05, 0x01, 0, 0, 0, 0, 0x03, 0 }, cmd.RegisterData);
            Assert.Equal(0x8D, cmd.Address.LowAddress);
            var back = new ChipDP5125HRGBVExtendProperty();
            Assert.True(back.FromSpecialGroupBytes(cmd.RegisterData));
            Assert.Equal(5, back.RedGain);
            Assert.Equal(3, back.VRedGain);
        }

        [Fact]
        public void CalculatorHalvesTheClocksPerScanAsSubfieldsGrowAndFitsTheGrayDepth()
        {
            var calc = new ChipDP5125HInfo().CommonCaculator;
            var board = new ScanBoardProperty { SubFields = 4 };

            Assert.True(calc.GetGclkInfoByPartNumPerRef(board, out int total, out int valid, out int bright));
            Assert.Equal(new[] { 266, 256, 256 }, new[] { total, valid, bright });
            Assert.Equal(12, calc.GetGrayScaleByGclkNumPerRef(board, 3000));
            Assert.Equal(11, calc.GetGrayScaleByGclkNumPerRef(board, 2048));
        }

        [Fact]
        public void CapabilityUpdateDerivesTheClocksAndLightTimeFromTheSubfieldUnits()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, SubFields = 16, GrayDepth = 14, RefNumPerVs = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            board.ChipPropey = new ChipDP5125HRGBVExtendProperty();

            new ChipDP5125HScannerCapability().UpdateParameters(board, 60f);

            int unitsPerSubField = board.TotalGclkUnitNumPerScan + 5;
            Assert.True(unitsPerSubField > 5);
            Assert.Equal(2 * unitsPerSubField * 10 - 32, board.TotalLightCdfResault);
            Assert.Equal(3, board.M1TranCntNum);
        }

        [Fact]
        public void CapabilityUsesTheFieldMarginOfTheCurrentClearBlankLineMode()
        {
            var cap = new ChipDP5125HScannerCapability();
            cap.UpdateParameters(SmallBoard(true), 60f);
            var board = SmallBoard(false);
            cap.UpdateParameters(board, 60f);
            int first = board.TotalLightCdfResault;
            cap.UpdateParameters(board, 60f);

            Assert.Equal(board.TotalLightCdfResault, first);
        }

        private static ScanBoardProperty SmallBoard(bool clearBlankLine)
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, SubFields = 1, GrayDepth = 14, RefNumPerVs = 1, IsOpenClearBlankLine = clearBlankLine };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            board.ChipPropey = new ChipDP5125HRGBVExtendProperty();
            return board;
        }

        [Fact]
        public void ChoosingSpiOnTheCapabilityPageStoresItAndNarrowsTheGrayDepths()
        {
            var board = new ScanBoardProperty { Width = 128, Height = 64, DclkUnitCycle = 10, SubFields = 16, GrayDepth = 14, RefNumPerVs = 4 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            board.StandardLedModuleProp.ModulePixelCols = 64;
            board.StandardLedModuleProp.ModulePixelRows = 32;
            board.StandardLedModuleProp.TotalPointInTable = 64;
            using (var page = new UC_Capability_ChipDP5125H())
            {
                page.ScanBdProperty = board;
                page.SenderProperty = new SenderProperty { FieldRate = 60 };
                var realize = Field<ComboBox>(page, "comboBox_grayRealType");
                realize.SelectedIndex = realize.Items.Cast<object>().ToList().FindIndex(i => (GrayRealizeType)i.GetType().GetProperty("GrayRealizeType").GetValue(i) == GrayRealizeType.STC_SPI);
                var gray = Field<ComboBox>(page, "comboBox_GrayScale");
                var bits = ((System.Collections.IEnumerable)gray.DataSource).Cast<ComboBoxDataSet>().Select(i => (int)((GrayLightScale)i.Data).GrayBit).ToList();

                Assert.Equal(GrayRealizeType.STC_SPI, board.GrayRealize);
                Assert.DoesNotContain(16, bits);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void SmartModeByteIsTwoOnlyWhenSmartSettingIsOn()
        {
            var config = new ChipDP5125HScannerConfigData();

            Assert.Equal(2, config.GetSmartMode(true, ScreenDriveType.Concurrent));
            Assert.Equal(0, config.GetSmartMode(false, ScreenDriveType.Concurrent));
        }

        [Fact]
        public void WizardWalksFromTheFileStepToColourCalibration()
        {
            var autoSet = new ChipDP5125HAutoSetProperty();
            var step = AutoSetStepType.File;
            var seen = new System.Collections.Generic.List<AutoSetStepType>();
            for (int i = 0; i < 6; i++)
            {
                autoSet.GetNextStep(step, out step);
                seen.Add(step);
            }

            Assert.Equal(new[] { AutoSetStepType.PointGray, AutoSetStepType.PointScan, AutoSetStepType.PointDistribute,
                AutoSetStepType.PointAdjust, AutoSetStepType.Smart, AutoSetStepType.ColorCalibration }.Select(x => (int)x), seen.Select(x => (int)x));
        }
    }
}
