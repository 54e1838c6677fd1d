using System;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipMBI5850
{
    public class ChipMBI5850Tests
    {
        [Fact]
        public void SpecialGroupHoldsTheRegistersThenTheICVLEDTable()
        {
            var chip = new ChipMBI5850RGBVExtendProperty();
            chip.ChipMBI5850ExtendProperty.EnDoubleRefresh = true;

            byte[] bytes = chip.GetSpecialGroupBytes();

            Assert.Equal(chip.SpecialDataLen, bytes.Length);
            // REG0 0xDF2F with bit 7 (double refresh) set, low byte first; then REG1 0x1F7F.
            Assert.Equal(new byte[] { 0xAF, 0xDF, 0x7F, 0x1F }, Sub(bytes, 0, 4));
            // ICVLED entry 0 (0x04030201) goes out as its low half then its high half, each high byte first.
            Assert.Equal(new byte[] { 0x02, 0x01, 0x04, 0x03 }, Sub(bytes, 48, 4));

            var read = new ChipMBI5850RGBVExtendProperty();
            Assert.True(read.FromSpecialGroupBytes(bytes));
            Assert.True(read.ChipMBI5850ExtendProperty.EnDoubleRefresh);
            Assert.Equal(chip.ChipMBI5850CustomExtendProperty.MBI5759ICVLED, read.ChipMBI5850CustomExtendProperty.MBI5759ICVLED);
            Assert.False(read.FromSpecialGroupBytes(new byte[48]));
        }

        [Fact]
        public void CloneKeepsAShortICVLEDTable()
        {
            var chip = new ChipMBI5850RGBVExtendProperty();
            chip.ChipMBI5850CustomExtendProperty.ICVLEDNumber = 8;

            var clone = (ChipMBI5850RGBVExtendProperty)chip.Clone();

            Assert.Equal(8, clone.ChipMBI5850CustomExtendProperty.ICVLEDNumber);
            Assert.Equal(chip.GetSpecialGroupBytes(), clone.GetSpecialGroupBytes());
        }

        [Fact]
        public void AutoRefreshBlockReadsBackTheRegistersOfEachMode()
        {
            var chip = new ChipMBI5850RGBVExtendProperty();
            chip.ChipMBI5850CustomExtendProperty.ICVLEDNumber = 40;   // a board with more LEDs than the default 32
            var written = new ChipMBI5850AutoRefreshRataParam();
            written.InitialRefrehRateParam(chip);

            var read = new ChipMBI5850AutoRefreshRataParam();
            read.InitialRefrehRateParam(chip);   // as the board's own parameters are set up before a read
            Assert.True(read.FromAutoAdjustParamBytes(written.GetAutoAdjustParamBytes()));

            foreach (var mode in read.ChipAutoRefreshRateParamList)
            {
                var property = (ChipMBI5850RGBVExtendProperty)mode.RefreshRateParam;
                Assert.Equal(chip.GetSpecialGroupBytes(), property.GetSpecialGroupBytes());
            }
        }

        [Fact]
        public void ScanParameterPacketClearsTheSyncPolarityBits()
        {
            var chip = new ChipMBI5850RGBVExtendProperty();

            var cmd = Assert.Single(chip.GetScanParamSendPackageList());

            Assert.Equal(0x1B00, cmd.Address.HightAddress);
            Assert.Equal(0x03D0, cmd.Address.LowAddress);
            Assert.Equal(48, cmd.ScanParamDataBytes.Length);
            // Bytes 13/25/37 (0xFC) and 17/29/41 (0xFF) lose bit 7.
            Assert.Equal(0x7C, cmd.ScanParamDataBytes[13]);
            Assert.Equal(0x7F, cmd.ScanParamDataBytes[17]);
            Assert.Equal(0x7C, cmd.ScanParamDataBytes[37]);
        }

        [Fact]
        public void ScanBoardArrayCarriesLineLatchAndAdvancedMode()
        {
            var chip = new ChipMBI5850RGBVExtendProperty { IsAdvancedMode = true };
            var scan = new ScanBoardProperty { PointNumberPerDriver = 16 };
            scan.StandardLedModuleProp.ScanType = ScanType.Scan_8;
            var data = new byte[MaxValueInfo.MAX_PARAMETER_TABLE_LEN];

            Assert.True(chip.ToArray(scan, ref data));

            // 16 points x 3 colours x 8 scans = 384 = 0x0180.
            Assert.Equal(new byte[] { 0x80, 0x01 }, Sub(data, 47, 2));
            Assert.Equal(0x0F, data[35]);
            var read = new ChipMBI5850RGBVExtendProperty();
            Assert.True(read.FromArray(data, ref scan));
            Assert.True(read.IsAdvancedMode);
            var shortData = new byte[100];
            Assert.False(chip.ToArray(scan, ref shortData));
        }

        [Fact]
        public void CaculatorCountsShiftClocksChipsAndGclks()
        {
            var scan = new ScanBoardProperty { Width = 256, Height = 128, ChipPropey = new ChipMBI5850RGBVExtendProperty() };
            var module = scan.StandardLedModuleProp;
            module.ModulePixelCols = 64;
            module.ModulePixelRows = 32;
            module.TotalPointInTable = 64;
            module.DataDirectType = DataDirectionType.HorizontalDirection;
            module.ScreenDriveType = ScreenDriveType.DriveType32;
            module.SerialColorNum = 3;
            var caculator = new ChipMBI5850Caculator();

            // 256 / 64 = 4 modules of 64 points, sent once per colour in serial drive.
            Assert.Equal(4 * 64 * 3, caculator.GetShiftNumPerSubField(scan));
            Assert.Equal(4 * 64 / 4, caculator.GetICNumber(scan));

            int gclk, valid, bright;
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out bright));
            Assert.Equal(1024, gclk);
            ((ChipMBI5850RGBVExtendProperty)scan.ChipPropey).ChipMBI5850ExtendProperty.EnDoubleRefresh = true;
            Assert.True(caculator.GetGclkInfoByPartNumPerRef(scan, out gclk, out valid, out bright));
            Assert.Equal(512, gclk);
            Assert.Equal(1024, valid);
        }

        [Fact]
        public void GrayDepthFollowsTheRefreshCount()
        {
            var caculator = new ChipMBI5850Caculator();

            Assert.Equal(11, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { RefNumPerVs = 479 }, 0));
            Assert.Equal(12, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { RefNumPerVs = 480 }, 0));
            Assert.Equal(15, caculator.GetGrayScaleByGclkNumPerRef(new ScanBoardProperty { RefNumPerVs = 3900 }, 0));
        }

        [Fact]
        public void AutoSetStepsEndAfterTheRgbPointStep()
        {
            var autoSet = new ChipMBI5850AutoSetProperty();
            var step = AutoSetStepType.ScanTypeStep;
            var seen = new System.Collections.Generic.List<AutoSetStepType>();

            while (step != AutoSetStepType.NullStep && seen.Count < 10)
            {
                seen.Add(step);
                Assert.True(autoSet.GetNextStep(step, out step));
            }

            Assert.Equal(new[] { AutoSetStepType.ScanTypeStep, AutoSetStepType.DataGroupPointSetDataGroupStep,
                AutoSetStepType.DataGroupPointSetIrregularDataGroupStep, AutoSetStepType.DataGroupPointSetScanTypeStep,
                AutoSetStepType.DataGroupPointSetRGBLineStep, AutoSetStepType.DataGroupPointSetRgbStep }, seen.ToArray());
        }

        private static byte[] Sub(byte[] data, int offset, int length)
        {
            var part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }
    }
}
