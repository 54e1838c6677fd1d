using Nova.DMLayer.Object.CapabilityParam;
using Nova.DMLayer.Object.ChipCommonData;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.ModuleFlash;
using Xunit;

namespace Tests.NovaDMLayerObject
{
    public class CurrentGainStepInfoTests
    {
        [Fact]
        public void AboveEveryStepTheHighestStepIsUsedWhateverTheInsertOrder()
        {
            var info = new CurrentGainStepInfo();
            info.GainStepMapping.Add(30, new RegistorGainMapping { RegistorValue = 3 });
            info.GainStepMapping.Add(10, new RegistorGainMapping { RegistorValue = 1 });

            Assert.Equal(3, info.CurrentGainToRegValue(40));
            Assert.Equal(30, info.RegValueToCurrentGain(5));
        }
    }

    public class GammaTableParamTests
    {
        [Fact]
        public void TwelveBitSourceGetsASixteenthSlope()
        {
            var param = new Nova.DMLayer.Object.ChipManager.Gamma().GetGammaTableParam(new GammaParameter { Bit = SourceBitDepth.Bit12 });

            Assert.Equal(0.0625, param.Slope);
            Assert.Equal(12, param.InputMode);
        }
    }

    public class ParamCloneTests
    {
        [Fact]
        public void CapabilityCloneKeepsGclkFrequencyAndBrightnessCorrection()
        {
            var source = new CapabilityParam { GclkFreqP = 7, GclkFreqM = 5, GclkFreqN = 4, Max2053Gamma = 0.75f, LightGroupNum = 3 };

            var copy = source.Clone();

            Assert.Equal(7, copy.GclkFreqP);
            Assert.Equal(5, copy.GclkFreqM);
            Assert.Equal(4, copy.GclkFreqN);
            Assert.Equal(0.75f, copy.Max2053Gamma);
            Assert.Equal(3u, copy.LightGroupNum);
        }

        [Fact]
        public void FlashCloneWithoutTopologyKeepsTheAdvancedFlag()
        {
            var copy = new ModuleFlashInfo { IsEnableFlashAdvance = true }.Clone();

            Assert.True(copy.IsEnableFlashAdvance);
            Assert.Null(copy.FlashMessages);
        }
    }
}
