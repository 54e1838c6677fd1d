using System.Collections.Generic;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.ScanBoard.Mode;
using Nova.DMLayer.Object.TemperatureCalibration;
using Xunit;

namespace Tests.NovaDMLayerObject
{
    public class CloneAndTemperatureTests
    {
        [Fact]
        public void TemperatureBytesGiveBackNegativeThreshold()
        {
            var data = new byte[80];
            data[47] = 0xD2; // -46, low byte first
            data[48] = 0xFF;
            var info = new TemperatureCalibrationInfoNew();

            Assert.True(info.BytesToTemperatureCalibrationInfoNew(data));

            Assert.Equal(-46, info.InLumLossRatioByTempB);
        }

        [Fact]
        public void ModeCalibrationCloneKeepsModesAndCoefficients()
        {
            var mode = new OneMutiModePreciseGrayscaleCoef { ModeName = "A" };
            mode.PreciseGrayscaleCoefsList.Add(new PreciseGrayscaleCoef());
            var info = new MutiModeCalibrationInfo();
            info.PreciseGrayscaleCoefsList.Add(mode);

            Assert.Single(info.Clone().PreciseGrayscaleCoefsList);
            Assert.Single(mode.Clone().PreciseGrayscaleCoefsList);
        }

        [Fact]
        public void NcpSpaceCopyKeepsValidFlagBrightnessAndExactFunctionBlock()
        {
            var source = new NcPSoftSpaceMode
            {
                NcpValid = true,
                PeakBrightness = 1200,
                MaxBrightness = 800,
                ReceivingCardFunction = new byte[] { 1, 2 },
            };
            var target = new NcPSoftSpaceMode { ReceivingCardFunction = new byte[] { 9, 9, 9, 9 } };

            Assert.True(source.CopyTo(target));

            Assert.True(target.NcpValid);
            Assert.Equal(1200, target.PeakBrightness);
            Assert.Equal(800, target.MaxBrightness);
            Assert.Equal(new byte[] { 1, 2 }, target.ReceivingCardFunction);
        }

        [Fact]
        public void ModeOverdriveCloneIsItsOwnCopy()
        {
            var mode = new OneMutiModeBrightnessOverDive { ModeName = "60Hz" };
            mode.BrightnessOverDive.BrightnessPre = 10;

            var copy = mode.Clone();
            copy.BrightnessOverDive.BrightnessPre = 20;

            Assert.Equal(10, mode.BrightnessOverDive.BrightnessPre);
            Assert.Equal(20, copy.BrightnessOverDive.BrightnessPre);
        }

        [Fact]
        public void ReceiverCard02InfoCloneKeepsTimingRegisters()
        {
            var info = new ReceiverCard02Info
            {
                DataTimeCntNumReg = new ushort[] { 5, 6 },
                BadPointData = new byte[] { 3 },
                DrivedDclkModeContinuation = 2,
            };

            var copy = info.Clone();

            Assert.Equal(new ushort[] { 5, 6 }, copy.DataTimeCntNumReg);
            Assert.Equal(new byte[] { 3 }, copy.BadPointData);
            Assert.Equal(2, copy.DrivedDclkModeContinuation);
        }
    }
}
