using Chip_ICND2055_ND_Pro.SupportFrequency2_1;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Xunit;

namespace Tests.ChipICND2055ND
{
    public class ChipICND2055NDCaculatorTests
    {
        [Fact]
        public void UpdateCapability_FillsTheFrameWithRefreshes()
        {
            var card = new ReceiverCard();
            card.ConstData.ChipRegisterGroups = new RegValueGroup[5];
            for (int i = 0; i < 5; i++)
            {
                card.ConstData.ChipRegisterGroups[i] = new RegValueGroup();
            }
            // P = 12, M = 3, N = 2: GCLK = DCLK × 2
            card.ConstData.ChipRegisterGroups[3].Green = 12;
            card.ConstData.ChipRegisterGroups[2].Green = 3;
            card.ConstData.ChipRegisterGroups[4].Green = 2;
            card.ConstData.CapabilityParam.DclkUnitCycle = 5; // DCLK 25 MHz
            card.ConstData.CapabilityParam.GrayDepth = 10;
            var calc = new Chip_ICND2055_ND_Caculator();

            Assert.Equal(50f, calc.GetGclkFreqNum(card, 25f));
            Assert.True((bool)calc.UpdateCapability<object>(card, 60f));
            // 50 MHz / 60 Hz = 833333 GCLKs a frame, 1024 a refresh of the one scan row
            Assert.Equal(813u, card.ConstData.CapabilityParam.RefNumPerVs);
            Assert.Equal(0.99901, card.ConstData.CapabilityParam.BrightEfficiency, 4);
            Assert.Equal(127u, calc.LittleRefNumPerVs);
        }
    }
}
