using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipLS9930
{
    [Collection("WinForms")]
    public class ChipLS9930Tests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void GrayDepthAndScanClocksFollowTheRefreshCount()
        {
            var caculator = new ChipLS9930Caculator();
            var board = new ScanBoardProperty { RefNumPerVs = 2 };

            Assert.Equal(14, caculator.GetGrayScaleByGclkNumPerRef(board, 5000));
            Assert.Equal(10, caculator.GetGrayScaleByGclkNumPerRef(board, 512));
            int total, valid, bright;
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright));
            Assert.Equal(new[] { 522, 512, 512 }, new[] { total, valid, bright });
            board.RefNumPerVs = 8;
            caculator.GetGclkInfoByPartNumPerRef(board, out total, out valid, out bright);
            Assert.Equal(138, total);
            Assert.Equal(4 * 32, caculator.CaculateShiftUnitNum(64, 32, 32, DataDirectionType.LeftToRight, 256, 128));
        }

        [Fact]
        public void ZeroRefreshCountFailsTheUpdateAndClearsTheOldFigures()
        {
            var board = new ScanBoardProperty { IsIrRegular = true, ShiftUnitNum = 64 };
            board.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var capability = new ChipLS9930ScannerCapability();
            Assert.True(capability.UpdateParameters(board, 60));
            Assert.NotEqual(0, capability.MinimumOE);

            board.RefNumPerVs = 0;

            Assert.False(capability.UpdateParameters(board, 60));
            Assert.Equal(0, capability.MinimumOE);
            Assert.Equal(0, capability.TotalUnitNumPerSubField);
        }

        [Fact]
        public void PageShowsTheLeakageAndGrayPresetsAndThe6618PcbVersion()
        {
            var chip = new ChipLS9930ExtendProperty { IsNewPcbVersion = true, GammaMaxValue = 4095, GammaShift = 1,
                CurLeakageTotal = 3, CurLeakageIndex = 2, CurGrayTotal = 2, CurGrayIndex = 1 };
            var page = new UC_LS9930Extend();
            var board = new ScanBoardProperty { ChipPropey = chip };
            board.StandardLedModuleProp.DecType = DecodeType.DEC_6618_3IN1;
            page.ScanBdProp = board;

            page.Initilize(chip);

            Assert.True(Field<CheckBox>(page, "checkBox_IsNewPcbVersion").Checked);
            Assert.Equal("Del2", Field<ComboBox>(page, "comboBox_LeakageTotal").Text);
            Assert.Equal("Gray1", Field<ComboBox>(page, "comboBox_GraySelect").Text);
            Assert.Equal(ChipType.Chip_LS9930, new UC_LS9930AutoSetStepHome().SelectChipType);
        }
    }
}
