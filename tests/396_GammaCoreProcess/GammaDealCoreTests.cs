using GammaCoreProcess;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.GammaCoreProcess
{
    public class GammaDealCoreTests
    {
        [Fact]
        public void GrayScaleFollowsThePowerOfTwoBandOfTheMaxGamma()
        {
            Assert.Equal(11, GammaDealCore.GetGrayScaleByGclkNumPerRef(1000));
            Assert.Equal(12, GammaDealCore.GetGrayScaleByGclkNumPerRef(4095));
            Assert.Equal(13, GammaDealCore.GetGrayScaleByGclkNumPerRef(4096));
            Assert.Equal(16, GammaDealCore.GetGrayScaleByGclkNumPerRef(65536));
            Assert.Equal(12, GammaDealCore.GetGrayScaleByGclkNumPerRef(70000));
        }

        [Fact]
        public void WithoutTheNativeGammaLibraryNoTableIsMadeAndTheBoardKeepsItsTable()
        {
            ScanBoardProperty board = new ScanBoardProperty();
            board.RedGammaTable[0] = 7;

            Assert.False(GammaDealCore.GenerateGammaTable(out int[] table, board));
            Assert.False(GammaDealCore.GenerateGammaTable(out table, true, board, 22, 8));

            byte[] bytes;
            Assert.False(GammaDealCore.ChangeGammaTo1(10, out bytes, ref board));
            Assert.Null(bytes);
            Assert.Equal(7, board.RedGammaTable[0]);
        }
    }
}
