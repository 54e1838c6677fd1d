using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipHX8964
{
    [Collection("WinForms")]
    public class ChipHX8964Tests
    {
        [Fact]
        public void RegisterBlock_IsSentWholeAt0x1B00_AndIsReadBack()
        {
            var chip = new ChipHx8964RgbvExtendProperty();
            chip.RedProperty.RegisterArray[1] = 0x0185;
            chip.VRedProperty.RegisterArray[12] = 0xA55A;

            var cmds = chip.GetCurrentGainSendCmds();

            Assert.Single(cmds);
            Assert.Equal(0x1B00, (int)cmds[0].Address.HightAddress);
            Assert.Equal(RegisterGroupType.SpecialGroup, cmds[0].RegisterType);
            byte[] block = cmds[0].RegisterData;
            Assert.Equal(104, block.Length);
            Assert.Equal(new byte[] { 0x85, 0x01 }, new[] { block[8], block[9] });
            var read = new ChipHx8964RgbvExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(block));
            Assert.Equal(0x0185, read.RedProperty.RegisterArray[1]);
            Assert.Equal(0xA55A, read.VRedProperty.RegisterArray[12]);
            Assert.False(read.FromSpecialGroupBytes(new byte[103]));
        }

        [Fact]
        public void GrayDepth_FollowsTheUnitsPerSubField_AndSetsTheMaxGammaValue()
        {
            var calc = new ChipHX8964Caculator();
            var scan = new ScanBoardProperty { SubFields = 4, RefNumPerVs = 32 };

            Assert.Equal(13, calc.GetGrayScaleByGclkNumPerRef(scan, 0));
            Assert.Equal(65528, (int)scan.MaxGammaValue);
            scan.RefNumPerVs = 64;
            Assert.Equal(14, calc.GetGrayScaleByGclkNumPerRef(scan, 0));
            Assert.Equal(256, calc.GetGclkNumPerScan(4));
        }

        [Fact]
        public void ExtendPageGivesTheAssignedBoardTheChipsClockFactors()
        {
            var chip = new ChipHx8964RgbvExtendProperty();
            chip.P = 10;
            chip.M = 2;
            chip.N = 4;
            var board = new ScanBoardProperty { ChipPropey = chip };

            using (var page = new UC_HX8964Extend())
            {
                page.ScanBdProp = board;
            }

            Assert.Equal(10, board.GclkFreqP);
            Assert.Equal(2, board.GclkFreqM);
            Assert.Equal(4, board.GclkFreqN);
        }
    }
}
