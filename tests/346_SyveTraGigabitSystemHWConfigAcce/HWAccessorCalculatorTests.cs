using System.Collections.Generic;
using SyveTra.GigabitSystem.HWConfigAccessorBase;
using Xunit;

namespace Tests.HWConfigAccessorBase
{
    public class HWAccessorCalculatorTests
    {
        [Fact]
        public void AutoRefreshRateBlockPutsEachRateInItsSlotLowByteFirst()
        {
            var param = new AutoAdjustRefreshRateParameters
            {
                AdjustRateType = AutoAdjustRefreshRateType.R_60_P10,
                TotalUnitNum = 0x1234,
                RefNumPerVs = 0x0102,
                GCLKRate = 7,
                IsEnableTranCntNum = true,
                LightTime = 0x0A0B,
            };

            byte[] block = HWAccessorCalculator.GetAutoRefreshRateBytesSeq(new List<AutoAdjustRefreshRateParameters> { param });

            Assert.Equal(128 * 16, block.Length);
            int slot = 65 * 16;
            Assert.Equal(new byte[] { 0x34, 0x12 }, new[] { block[slot], block[slot + 1] });
            Assert.Equal(0x02, block[slot + 4]);
            Assert.Equal(0x02, block[slot + 5]); // high byte shifted left by one
            Assert.Equal(7, block[slot + 6]);
            Assert.Equal(0x55, block[slot + 7]);
            Assert.Equal(new byte[] { 0x0B, 0x0A }, new[] { block[slot + 10], block[slot + 11] });
            Assert.Equal(0, block[0]);
        }

        [Fact]
        public void AutoRateBlockPacksClockParameters()
        {
            var param = new AutoRateParameters
            {
                AdjustRateType = AutoAdjustRefreshRateType.R_50,
                DclkUnitCycle = 3,
                TotalGclkUnitNumPerScan = 0x0203,
                M = 9,
                G = 4,
            };

            byte[] block = HWAccessorCalculator.GetAutoRefreshRateBytesSeqs(new List<AutoRateParameters> { param });

            Assert.Equal(128 * 16, block.Length);
            Assert.Equal(3, block[0]);
            Assert.Equal(new byte[] { 0x03, 0x02 }, new[] { block[5], block[6] });
            Assert.Equal(9, block[11]);
            Assert.Equal(4, block[14]);
        }
    }
}
