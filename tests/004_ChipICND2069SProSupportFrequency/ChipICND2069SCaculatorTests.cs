using Chip_ICND2069S_Pro.SupportFrequency2_1;
using Nova.DMLayer.Object.ScanBoard;
using Xunit;

namespace Tests.ChipICND2069S
{
    public class ChipICND2069SCaculatorTests
    {
        [Fact]
        public void UpdateCapability_FillsTheFrameWithRefreshes()
        {
            var card = new ReceiverCard();
            var cap = card.ConstData.CapabilityParam;
            cap.DclkUnitCycle = 5; // DCLK 25 MHz; P/(M×N) = 12/(3×2): GCLK 50 MHz
            cap.MaxGamma = 4096;
            var calc = new Chip_ICND2069S_Caculator();

            Assert.Equal(12, calc.GetGrayDepth(card));
            Assert.True((bool)calc.UpdateCapability<object>(card, 60f));
            // 833333 GCLKs a frame, 4096 a refresh of the one scan row
            Assert.Equal(203u, cap.RefNumPerVs);
            Assert.Equal(0.99779, cap.BrightEfficiency, 4);
        }
    }
}
