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

        [Fact]
        public void DescriptionFileModeWithoutItsItemGivesNoSubFields()
        {
            var none = new List<OEDiscriptionItem>();
            Assert.Equal(0, ScanBoard5036Capability.GetSubFieldNumPerRef(14, GrayModeType.GrayMode2,
                GrayRealizeType.Video25Gray, LowGrayQueryMode.None, none));
            Assert.Equal(0, ScanBoard9866CommonCapability.GetSubFieldNumPerRef(14, GrayModeType.GrayMode2,
                GrayRealizeType.ENUM_INTENSE, LowGrayQueryMode.None, none));
        }

        [Fact]
        public void GrayEnhancementOnAChipWithoutAGrayTableKeepsTheFixedLightTime()
        {
            var scanBdProp = new ScanBoardProperty { GrayDepth = 12, SubFields = 4, Mbi5166GrayEnhanced = true };
            scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5153;

            Assert.True(new ScannerCapability5166().UpdateParameters(scanBdProp, 60));
            Assert.Equal(810, scanBdProp.LightTime);
        }

        [Fact]
        public void MBI6030FieldIsCountedInReferenceClocksOverTheDivisor()
        {
            var capability = new ScannerCapabilityMBI6030();
            capability.UpdateParameters(new ScanBoardProperty { DclkUnitCycle = 20 }, 60);

            // 125 / 20 clocks per microsecond over a 60 Hz field, less 200: 103966 clocks, 1856
            // units of 56, 3 of them kept back.
            Assert.Equal(1853, capability.MaxLoadedPixels);
        }

        [Fact]
        public void GclkCountsPerRefreshFollowTheClockAndTheFrameRate()
        {
            // SCL8060 at DCLK 2 and 60 Hz: 125 / 2 * 4 * 1000 / 60 = 4167 GCLKs, 13 bits.
            var scl = new ScanBoardProperty { DclkUnitCycle = 2 };
            scl.StandardLedModuleProp.DriverChipType = ChipType.Chip_SCL8060;
            new ScannerCapabilitySCL8060().UpdateParameters(scl, 60);
            Assert.Equal(13, scl.GrayDepth);

            // A static MY9266 module at GCLK cycle 3: 125 / 3 MHz over a 60 Hz field, with or
            // without blank-line clearing.
            foreach (bool clear in new[] { true, false })
            {
                var my = new ScanBoardProperty { GCLKRate = 3, IsOpenClearBlankLine = clear };
                my.StandardLedModuleProp.DriverChipType = ChipType.Chip_MY9266;
                my.StandardLedModuleProp.ScanType = ScanType.Scan_static;
                var capability = new ScannerCapabilityMY9266();
                capability.UpdateParameters(my, 60);
                Assert.Equal(694444, capability.GclkNumPerRef);
            }
        }

        [Fact]
        public void MultiScanGclkCycleIsHeldAtTheByteLimit()
        {
            // Two scans, one refresh, DCLK 2 at 60 Hz: the sub-field time over 1027 is about 658,
            // more than the byte holds.
            var scanBdProp = new ScanBoardProperty { DclkUnitCycle = 2, RefNumPerVs = 1, OperatingMode = ChipOperatingMode.COLOR_DIMMING };
            scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5043;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_2;

            new ScannerCapability5043().UpdateParameters(scanBdProp, 60);
            Assert.Equal(255, scanBdProp.GCLKRate);
        }

        [Fact]
        public void SM16359WaitTimeFollowsBlankLineClearingOnEveryCall()
        {
            var capability = new ScanBoardCapability16359();
            var cleared = new ScanBoardProperty { IsOpenClearBlankLine = true };
            cleared.StandardLedModuleProp.DriverChipType = ChipType.Chip_SM16359;
            capability.UpdateParameters(cleared, 60);
            var plain = new ScanBoardProperty();
            plain.StandardLedModuleProp.DriverChipType = ChipType.Chip_SM16359;
            capability.UpdateParameters(plain, 60);

            var fresh = new ScanBoardCapability16359();
            var freshProp = new ScanBoardProperty();
            freshProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_SM16359;
            fresh.UpdateParameters(freshProp, 60);
            Assert.Equal(fresh.TotalUnitNumPerSubField, capability.TotalUnitNumPerSubField);
        }

        [Fact]
        public void MBI505xBoardGetsTheGclkTotalLessThePreDriverClock()
        {
            // The pre-driver adds the last GCLK itself, so the board and the capability both hold
            // the computed total less one.
            var capability = new ScannerCapability5052();
            var scanBdProp = new ScanBoardProperty();
            scanBdProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5052;
            scanBdProp.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(capability.UpdateParameters(scanBdProp, 60));
            Assert.True(capability.TotalGclkUnitNumPerScan > 0);
            Assert.Equal(capability.TotalGclkUnitNumPerScan, scanBdProp.TotalGclkUnitNumPerScan);
        }
    }
}
