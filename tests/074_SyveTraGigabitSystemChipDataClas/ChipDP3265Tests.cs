using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipDP3265
{
    public class ChipDP3265Tests
    {
        private static void Configure(int driverIndex)
        {
            var board = new ScanBoardProperty();
            board.StandardLedModuleProp.DriverTypePro = (byte)driverIndex;
            new ChipDP3265ScannerConfigData().ScanBoardPropertyConfigEx(ref board);
        }

        [Fact]
        public void TheConfiguredDriverPicksTheDotCorrectionRamTablesThroughTheGroupStrategy()
        {
            int before = new ChipDP3265SpecialICData().ChipMemberIndex;
            try
            {
                Configure(ChipGroupManagerCore.GetChipIndex(ChipType.Chip_DP3269));
                string dp3269 = new ChipDP3265SpecialICData().RamAStr;
                Configure(ChipGroupManagerCore.GetChipIndex(ChipType.Chip_DP3265I));
                string dp3265I = new ChipDP3265SpecialICData().RamAStr;

                Assert.StartsWith("0180800001870624018080000208", dp3269);
                Assert.StartsWith("0180800001870624018080000712", dp3265I);
            }
            finally
            {
                Configure(before);
            }
        }

        [Fact]
        public void GrayDepthFollowsTheClocksAndSubfieldsHalveTheClocksPerScan()
        {
            var caculator = new ChipDP3265Caculator();
            Assert.Equal(11, caculator.GetGrayScaleByGclkNumPerRef(null, 2047));
            Assert.Equal(13, caculator.GetGrayScaleByGclkNumPerRef(null, 4096));
            caculator.GetGclkInfoByPartNumPerRef(new ScanBoardProperty { SubFields = 3 }, out int total, out int valid, out int bright);
            Assert.Equal(new[] { 266, 256, 256 }, new[] { total, valid, bright });
        }
    }
}
