using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.SmartBright;
using Monitor.BLL.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Xunit;
using LightSensorData = Monitor.BLL.BaseService.SmartBright.LightSensorData;

namespace Tests.MonitorBLLBaseService
{
    public class MonitorBLLBaseServiceTests
    {
        [Fact]
        public void TheSmartBrightnessGammaTableRunsFromBlackToFullAlongTheGammaCurve()
        {
            int[] curve = new GammaService().GetGamma(22);

            Assert.Equal(256, curve.Length);
            Assert.Equal(new[] { 0, 65535 }, new[] { curve[0], curve[255] });
            Assert.InRange(curve[128], 14000, 14500);   // 65535 * (128/255)^2.2
            Assert.Equal(32896, new GammaService().GetGamma(10)[128]);
            byte[] table = GammaServiceHelper.GetGammaTable(curve);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, new[] { table[510], table[511] });
        }

        [Fact]
        public void TheSensorBrightnessIsTheMeanOfTheEnabledSamplesInTheWindow()
        {
            LightSensorDataStore store = new LightSensorDataStore(new SmartBrightFeatures { AutoBrightReadLuxCnt = 3, AutoAdjustPeriod = 3600 });
            double percent;
            Assert.False(store.GetBrightValue(out percent));

            store.Updata(new LightSensorData { BrightPercent = 40, IsEnable = true });
            store.Updata(new LightSensorData { BrightPercent = 99, IsEnable = false });
            store.Updata(new LightSensorData { BrightPercent = 60, IsEnable = true });
            Assert.False(store.IsNeedReadLightSensor());
            store.Updata(new LightSensorData { BrightPercent = 80, IsEnable = true });

            Assert.True(store.GetBrightValue(out percent));
            Assert.Equal(70, percent);
        }

        [Fact]
        public void AWindowOfZeroSamplesKeepsTheNewestSample()
        {
            LightSensorDataStore store = new LightSensorDataStore(new SmartBrightFeatures { AutoBrightReadLuxCnt = 0, AutoAdjustPeriod = 3600 });
            store.Updata(new LightSensorData { BrightPercent = 40, IsEnable = true });
            store.Updata(new LightSensorData { BrightPercent = 60, IsEnable = true });

            double percent;
            Assert.True(store.GetBrightValue(out percent));
            Assert.Equal(60, percent);
        }

        [Fact]
        public void TheScreensSmartBrightnessSettingsSurviveTheServiceModel()
        {
            var hw = new global::Monitor.HWAccesser.Common.SmartBright.DisplaySmartBrightEasyConfigBase { IsSmartEnable = true, IsBrightGradualEnable = true, AutoAdjustPeriod = 60, AutoBrightReadLuxCnt = 3 };

            var back = SmartBrightConfigHelper.GetSmartBrightConfigHW(SmartBrightConfigHelper.GetSmartBrightConfig(hw, new ScreenAddress { SN = "S1" }));

            Assert.Equal(new object[] { true, true, 60, (byte)3 }, new object[] { back.IsSmartEnable, back.IsBrightGradualEnable, back.AutoAdjustPeriod, back.AutoBrightReadLuxCnt });
        }

        [Fact]
        public void TheServicesShareOneScreenInfoServiceThroughTheContainer()
        {
            IScreenInfoGet screens = global::Monitor.Ioc.Ioc.Get<IScreenInfoGet>();

            Assert.IsType<ScreenInfoService>(screens);
            Assert.Same(screens, global::Monitor.Ioc.Ioc.Get<IScreenInfoRead>());
            Assert.Same(screens, global::Monitor.Ioc.Ioc.Get<ScreenInfoService>());
            Assert.IsType<SenderInfoService>(global::Monitor.Ioc.Ioc.Get<ISenderInfoGet>());
        }

        [Fact]
        public void ASmartScreenIsAdjustedAutomaticallyAndAnyOtherToItsSetBrightness()
        {
            ScreenAddress address = new ScreenAddress { SN = "S1" };

            SmartLightConfigInfo smart = SmartBrightConfigHelper.GetSmartLightConfigInfo(new DisplaySmartBrightEasyConfigBase { IsSmartEnable = true }, address);
            SmartLightConfigInfo fixedBright = SmartBrightConfigHelper.GetSmartLightConfigInfo(new DisplaySmartBrightEasyConfigBase { IsSmartEnable = false }, address);

            Assert.Equal(new object[] { "S1", BrightAdjustType.AUTO, BrightnessHWExecType.Default }, new object[] { smart.ScreenSN, smart.AdjustType, smart.HwExecTypeValue });
            Assert.Equal(new object[] { BrightAdjustType.None, BrightnessHWExecType.SetBright }, new object[] { fixedBright.AdjustType, fixedBright.HwExecTypeValue });
        }
    }
}
