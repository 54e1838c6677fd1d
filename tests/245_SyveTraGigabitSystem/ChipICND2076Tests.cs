using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipICND2076
{
    public class ChipICND2076Tests
    {
        [Fact]
        public void SpecialGroupPacksEachRegisterWithIndexAndChecksum()
        {
            var chip = new ChipICND2076RGBVExtendProperty();

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, bytes.Length);
            // reg0 = 0x1F_1D02_0204: bits 39..32, index 0 and checksum 6, then bits 31..16 and 15..0.
            Assert.Equal(new byte[] { 0x1F, 0x60, 0x02, 0x1D, 0x04, 0x02, 0, 0 }, Sub(bytes, 0));
            // reg4 = 0x00_4211_07F0 with index 4 and checksum 0xA.
            Assert.Equal(new byte[] { 0x00, 0xA4, 0x11, 0x42, 0xF0, 0x07, 0, 0 }, Sub(bytes, 32));

            chip.RShadowEliminationTime = 7;
            var read = new ChipICND2076RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(chip.GetSpecialGroupBytes()));
            Assert.Equal(chip.RegisterList, read.RegisterList);
            Assert.Equal(7, read.RShadowEliminationTime);
            Assert.False(read.FromSpecialGroupBytes(new byte[95]));
        }

        [Fact]
        public void ScanBoardArrayCarriesRemovePointAmplitudesAndMaxGamma()
        {
            var chip = new ChipICND2076RGBVExtendProperty { RRemovePointCurrentAmplitude = 5 };
            var scan = new ScanBoardProperty { MaxGammaValue = 0x2280 };
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            Assert.Equal(35, data[35]);
            // G (16, checksum 1) and B (16, checksum 0xF) words, then R (5, checksum 1) after a zero byte.
            Assert.Equal(new byte[] { 0x30, 0x00, 0xF0, 0x01, 0x00, 0x25, 0x00 }, Sub(data, 106, 7));
            Assert.Equal(new byte[] { 0x80, 0x22 }, Sub(data, 93, 2));

            var read = new ChipICND2076RGBVExtendProperty();
            var back = new ScanBoardProperty();
            Assert.True(read.FromArray(data, ref back));
            Assert.Equal(5, read.RRemovePointCurrentAmplitude);
            Assert.Equal(16, read.GRemovePointCurrentAmplitude);
            Assert.Equal(16, read.BRemovePointCurrentAmplitude);
            Assert.Equal(0x2280, back.MaxGammaValue);
            Assert.False(read.FromArray(new byte[400], ref back));
        }

        [Fact]
        public void RegisterFieldsFollowTheChipLayout()
        {
            var chip = new ChipICND2076RGBVExtendProperty();

            // Shadow elimination level is stored inverted in bits 14..10.
            chip.GShadowEliminationLevel = 5;
            Assert.Equal(26UL, (chip.RegisterList[6] >> 10) & 0x1F);
            Assert.Equal(5, chip.GShadowEliminationLevel);

            // A smaller GCLK count goes into bits 7..0 and 31..24 and lowers coupling optimisation one.
            chip.CouplingOptimizationOne = 30;
            chip.GclkNumPerScan = 20;
            Assert.Equal(20UL, chip.RegisterList[1] & 0xFF);
            Assert.Equal(20UL, (chip.RegisterList[1] >> 24) & 0xFF);
            Assert.Equal(20, chip.CouplingOptimizationOne);

            // The 2-bit GCLK N code 3 stands for 4.
            chip.GclkFreqN = 4;
            Assert.Equal(3UL, (chip.RegisterList[0] >> 16) & 0x3);
            Assert.Equal(4, chip.GclkFreqN);
        }

        [Fact]
        public void ScannerCapabilityDerivesRefreshCountGrayDepthAndMaxGamma()
        {
            var scan = new ScanBoardProperty
            {
                Width = 128,
                Height = 64,
                DclkUnitCycle = 10,
                BlankUnitNumPerScan = 25,
                GclkFreqP = 12,
                GclkFreqM = 3,
                GclkFreqN = 2,
            };
            scan.StandardLedModuleProp.DriverChipType = ChipType.ICND2076;
            scan.ChipPropey = new ChipICND2076RGBVExtendProperty();
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.TotalPointInTable = 64;
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftUp;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;
            var cap = new ChipICND2076ScannerCapability();

            Assert.True(cap.UpdateParameters(scan, 60));

            // 4 modules x 64 points shift 256 clocks; the default registers give 68 DCLKs per
            // refresh line, so (2070833 - 3130) / ((68 + 25) * 16 * 10 * 2 + 128) = 69 refreshes.
            Assert.Equal(69, scan.RefNumPerVs);
            Assert.Equal(32, scan.GclkNumPerScan);
            Assert.Equal(69 * 32 * 4, scan.MaxGammaValue);
            // 8832 gray levels need 14 bits.
            Assert.Equal(14, scan.GrayDepth);
            Assert.Equal(161, scan.TotalGclkUnitNumPerScan);
        }

        private static byte[] Sub(byte[] data, int offset, int length = 8)
        {
            var part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }

        [Fact]
        public void ScannerCapabilityWithAnotherChipPropertyUsesDefaults()
        {
            var scan = new ScanBoardProperty
            {
                Width = 128,
                Height = 64,
                DclkUnitCycle = 10,
                BlankUnitNumPerScan = 25,
                GclkFreqP = 12,
                GclkFreqM = 3,
                GclkFreqN = 2,
            };
            scan.StandardLedModuleProp.DriverChipType = ChipType.ICND2076;
            scan.ChipPropey = new ChipBaseExtendPropey();
            scan.StandardLedModuleProp.ModulePixelCols = 32;
            scan.StandardLedModuleProp.ModulePixelRows = 16;
            scan.StandardLedModuleProp.TotalPointInTable = 64;
            scan.StandardLedModuleProp.DataDirectType = DataDirectionType.LeftUp;
            scan.StandardLedModuleProp.ScreenDriveType = ScreenDriveType.Concurrent;
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_16;

            Assert.True(new ChipICND2076ScannerCapability().UpdateParameters(scan, 60));

            // The default registers give the same refresh count as an ICND2076 property.
            Assert.Equal(69, scan.RefNumPerVs);
            Assert.Equal(65535, scan.MaxGammaValue);
        }
    }
}
