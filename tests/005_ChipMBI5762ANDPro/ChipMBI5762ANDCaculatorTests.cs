using Chip_MBI5762A_ND_Pro.SupportFrequency2_1;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ScanBoard;
using Xunit;

namespace Tests.ChipMBI5762AND
{
    public class ChipMBI5762ANDCaculatorTests
    {
        [Fact]
        public void RefNumPerVsAndGclkRatio_FromTheRegisters()
        {
            var card = new ReceiverCard();
            card.ConstData.ChipRegisterGroups = new RegValueGroup[4];
            for (int i = 0; i < 4; i++)
            {
                card.ConstData.ChipRegisterGroups[i] = new RegValueGroup();
            }
            card.ConstData.ChipRegisterGroups[0].Red = 0x8;    // line_sel 2: 64 decode zones
            card.ConstData.ChipRegisterGroups[3].Green = 8;    // 8 refreshes more
            card.ConstData.ChipRegisterGroups[3].Blue = 1;     // 2 chips cascaded
            card.ConstData.ChipRegisterGroups[1].Red = 0x800;  // M = 12 + 2 × 2
            card.ConstData.ChipRegisterGroups[0].Blue = 0x100; // DIV = 2
            var calc = new Chip_MBI5762A_ND_Caculator();

            Assert.Equal(144, calc.GetRefNumPerVs(card));
            Assert.Equal(8f, calc.GetR(card));
            Assert.Equal(16, card.ConstData.CapabilityParam.GclkFreqM);
        }
    }
}
