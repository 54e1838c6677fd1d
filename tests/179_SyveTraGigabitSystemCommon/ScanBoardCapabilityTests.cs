using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.ScanBoardCapability179
{
    public class ScanBoardCapabilityTests
    {
        [Fact]
        public void SubFieldsPerRefreshFollowTheGrayBits()
        {
            // Traditional mode, 12 bits, gray mode 1: bit 15 in 8 subfields, then 4, 2, 1 and one
            // subfield for each of the 8 lower bits.
            Assert.Equal(23, ScanBoard5036Capability.GetSubFieldNumPerRef(12, GrayModeType.GrayMode1,
                GrayRealizeType.Traditional, LowGrayQueryMode.None, new List<OEDiscriptionItem>()));

            byte grayBits;
            GrayModeType grayMode;
            Assert.True(ScanBoard5036Capability.GetGrayScaleAndMode(23, out grayBits, out grayMode));
            Assert.Equal(12, grayBits);
            Assert.Equal(GrayModeType.GrayMode1, grayMode);
            Assert.False(ScanBoard5036Capability.GetGrayScaleAndMode(5, out grayBits, out grayMode));
        }

        [Fact]
        public void DescriptionFileModeTakesTheSubFieldsOfItsItem()
        {
            var item = new OEDiscriptionItem
            {
                GrayRealize = GrayRealizeType.Video25Gray,
                GrayBitMode = 14,
                GrayMode = GrayModeType.GrayMode2,
                TotalSubFieldsNum = 300,
            };
            var items = new List<OEDiscriptionItem> { item };

            Assert.Equal(300, ScanBoard5036Capability.GetSubFieldNumPerRef(14, GrayModeType.GrayMode2,
                GrayRealizeType.Video25Gray, LowGrayQueryMode.None, items));
        }

        [Fact]
        public void GrayEnhancedMBI5125ATakesItsLightTimeFromTheGrayTable()
        {
            var capability = new ScannerCapability5125();
            var scanBdProp = new ScanBoardProperty { GrayDepth = 12, SubFields = 4, Mbi5166GrayEnhanced = true };
            scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5125A;

            Assert.True(capability.UpdateParameters(scanBdProp, 60));

            // The table for 12 bits in 4 parts holds four 1023-GCLK high parts and a 3-GCLK low
            // part; the units per subfield come from it, and the light time is (units - 2) clocks.
            Assert.NotEqual(810, scanBdProp.LightTime);
            Assert.Equal((capability.TotalUnitNumPerSubField - 1) * scanBdProp.DclkUnitCycle, scanBdProp.LightTime);

            var plain = new ScanBoardProperty { GrayDepth = 12, SubFields = 4 };
            plain.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5125A;
            new ScannerCapability5125().UpdateParameters(plain, 60);
            Assert.Equal(810, plain.LightTime);
        }

        [Fact]
        public void DoubleLatchDataGrayTakesItsLightTimesFromTheZoneTable()
        {
            var scanBdProp = new ScanBoardProperty { GrayDepth = 12, SubFields = 32, GrayRealize = GrayRealizeType.DataGray };
            scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2038S;

            Assert.True(new ScanBoard2038SCapability().UpdateParameters(scanBdProp, 60));

            // 12 bits in 32 parts: 7 high bits shown in each part (127 GCLK at most) and 5 low
            // bits (31 GCLK), 32 * 127 + 31 = 4095 in all. Each light time is its zone's share of
            // the total CDF.
            int total = scanBdProp.TotalLightCdfResault;
            Assert.True(total > 0);
            Assert.Equal(total * 127 / 4095, scanBdProp.LightTime);
            Assert.Equal(total * 31 / 4095, scanBdProp.LightTimeNum2);
        }

        [Fact]
        public void DescriptionFileModeTakesEfficiencyAndMinimumOEFromItsItem()
        {
            var item = new OEDiscriptionItem
            {
                GrayRealize = GrayRealizeType.Video25Gray,
                GrayBitMode = 12,
                GrayMode = GrayModeType.GrayMode1,
                TotalSubFieldsNum = 40,
            };
            item.BitSubFieldsInfoList.Add(new EachBitSubFieldsInfo(15, 16));
            item.BitSubFieldsInfoList.Add(new EachBitSubFieldsInfo(4, 1));
            var saved = ScanBoard5036Capability.OEDiscriptionItemList;
            ScanBoard5036Capability.OEDiscriptionItemList = new List<OEDiscriptionItem> { item };
            try
            {
                var scanBdProp = new ScanBoardProperty { GrayDepth = 12, GrayMode = GrayModeType.GrayMode1, GrayRealize = GrayRealizeType.Video25Gray, SubFields = 4 };
                var capability = new ScanBoard5036Capability();

                Assert.True(capability.UpdateParameters(scanBdProp, 60));

                // Efficiency: bit 15's 16 subfields, twice, over the 40 of the table. Minimum OE:
                // bit 4 in one subfield needs 16 * 2^(4 - 15) = 1/128 of a full subfield.
                Assert.Equal(0.8f, capability.BrightEfficiency, 5);
                int units = capability.TotalUnitNumPerSubField + 1;
                Assert.Equal((int)((units - 2) * scanBdProp.DclkUnitCycle / 128f) * 8, capability.MinimumOE);
            }
            finally
            {
                ScanBoard5036Capability.OEDiscriptionItemList = saved;
            }
        }
    }
}
