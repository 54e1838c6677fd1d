using Nova.Correct.QuickViewCorrect;
using Nova.Correct.QuickViewCorrectCommon;
using Xunit;

namespace Tests.QuickViewCorrect
{
    public class GammaTableTests
    {
        [Fact]
        public void GetGamma_MapsEachPositionThroughThePowerCurve()
        {
            var table = GammaTable.GetGamma(2.2f, 255, 65535);
            Assert.Equal(256, table.Count);
            Assert.Equal(0, table[0]);
            Assert.InRange(table[128], 14385, 14387);
            Assert.Equal(65535, table[255]);
        }

        [Fact]
        public void ReverseGamma_InvertsGetGamma()
        {
            var forward = GammaTable.GetGamma(2.2f, 255, 2457);
            var reverse = GammaTable.ReverseGamma(2.2f, 2457, 255);
            Assert.Equal(2458, reverse.Count);
            Assert.Equal(200, reverse[forward[200]]);
        }

        [Fact]
        public void GetGammaNew_HoldsValuesOutsideTheInputRangeAndFallsBackOnABadRange()
        {
            var table = GammaTable.GetGammaNew(1f, 10, 200, 100, 1100);
            Assert.Equal(256, table.Count);
            Assert.Equal(100, table[5]);
            Assert.Equal(598, table[105]);
            Assert.Equal(1096, table[250]);

            var fallback = GammaTable.GetGammaNew(1f, 200, 10, 5, 3);
            Assert.Equal(0, fallback[0]);
            Assert.Equal(65280, fallback[255]);
        }

        [Fact]
        public void ReverseGammaNew_CoversOnlyTheInputRange()
        {
            var table = GammaTable.ReverseGammaNew(1f, -1, 5000, 0, 999);
            Assert.Equal(2049, table.Count);
            Assert.Equal(128, table[1024]);
        }

        [Fact]
        public void ReverseGammaNew_StaysInsideTheOutputRange()
        {
            // 256 * (2048 / 2049)^(1 / 2.2) is 255.94, which must not round up to 256.
            var table = GammaTable.ReverseGammaNew(2.2f, 0, 2048, 0, 255);
            Assert.Equal(255, table[2048]);
        }

        [Fact]
        public void ChangeView_ListsTheValuesInKeyOrder()
        {
            var table = new SerializableQuickDictionary<int, int> { { 0, 7 }, { 1, 9 }, { 2, 4 } };
            Assert.Equal(new[] { 7, 9, 4 }, GammaTable.ChangeView(table));
        }
    }
}
