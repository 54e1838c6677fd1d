using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipDP3263
{
    public class ChipDP3263Tests
    {
        [Fact]
        public void ParameterTableCarriesTheModeAndDoubleEdgeFlagsBothWays()
        {
            var chip = new ChipDP3263RGBVExtendProperty { IsAdvancedMode = false, DoubleAlongCoefficient = true };
            var scan = new ScanBoardProperty();
            byte[] data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));
            Assert.Equal(new byte[] { 35, 0x55, 0 }, new[] { data[35], data[127], data[147] });

            var back = new ChipDP3263RGBVExtendProperty { DoubleAlongCoefficient = false };
            Assert.True(back.FromArray(data, ref scan));
            Assert.True(back.DoubleAlongCoefficient);
            Assert.False(back.IsAdvancedMode);
        }

        [Fact]
        public void CapabilityHalvesTheLoadWithGclkDoubling()
        {
            var chip = new ChipDP3263RGBVExtendProperty();
            var scan = new ScanBoardProperty { ChipPropey = chip, DclkUnitCycle = 10, IsIrRegular = true, ShiftUnitNum = 256, BlankUnitNumPerScan = 0, RefNumPerVs = 32, GrayDepth = 12 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var cap = new ChipDP3263Info().ScanBdCap;

            Assert.True(cap.UpdateParameters(scan, 60f));
            // (125 x 16.567 x 1000 / 10 - 30 - 264) units shared by 16 lines x 32 refreshes; 128 GCLKs a line each refresh.
            Assert.Equal(403, cap.TotalUnitNumPerSubField);
            Assert.Equal(4095, scan.MaxGammaValue);
            float single = cap.BrightEfficiency;
            Assert.InRange(single, 0.31f, 0.32f);

            chip.GCLKMutiRateEn = true;
            cap.UpdateParameters(scan, 60f);
            Assert.Equal(single / 2, cap.BrightEfficiency, 4);
        }

        [Fact]
        public void GainReadCommandReadsTheSpecialGroup()
        {
            var read = Assert.Single(new ChipDP3263RGBVExtendProperty().GetCurrentGainReadCmds());
            Assert.Equal(0x1B00, read.Address.HightAddress);
            Assert.Equal(0x0000, read.Address.LowAddress);
        }
    }
}
