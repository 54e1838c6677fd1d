using System.Drawing;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using Xunit;

namespace Tests.BitErrorRateDetection
{
    public class BitErrorRateTests
    {
        private static Color StateColor(MonitorBitErrorRateData data)
        {
            Color color = Color.Empty;
            GetMonitorColorAndValue.GetSBStatusColorAndStr(data, ref color);
            return color;
        }

        [Fact]
        public void CardColourFollowsItsBitErrorState()
        {
            Assert.Equal(Color.Green, StateColor(new MonitorBitErrorRateData { IsSuccessRequest = true, IsSupportBER = true }));
            Assert.Equal(Color.Yellow, StateColor(new MonitorBitErrorRateData { IsSuccessRequest = true, IsSupportBER = true, BitErrorRate = 3 }));
            Assert.Equal(Color.Red, StateColor(new MonitorBitErrorRateData { IsSuccessRequest = false, IsSupportBER = true }));
            Assert.Equal(Color.Gray, StateColor(new MonitorBitErrorRateData { IsSuccessRequest = true, IsSupportBER = false }));
            Assert.Equal(Color.Gray, StateColor(null));
        }

        [Fact]
        public void NoticeOfACardWithErrorsAddsTheCount()
        {
            var withErrors = GetMonitorColorAndValue.GetSBStatusNoticeStr(
                new MonitorBitErrorRateData { IsSuccessRequest = true, IsSupportBER = true, BitErrorRate = 7 });
            var normal = GetMonitorColorAndValue.GetSBStatusNoticeStr(
                new MonitorBitErrorRateData { IsSuccessRequest = true, IsSupportBER = true });

            Assert.Equal(2, withErrors.Count);
            Assert.EndsWith(":7", withErrors[1]);
            Assert.Single(normal);
            Assert.NotEqual(withErrors[0], normal[0]);
        }

        [Fact]
        public void NoiseRatioRowShowsTenthsOrASlashWhenUnsupported()
        {
            var row = new ScanbdNoiseRatioInfo { ComPort = "COM1", SenderIndex = 0, PHY1CH1 = 20, PHY2CH4 = -30 };
            row.IsSupportNoiseRatio = true;
            row.RefreshUI();
            Assert.Equal("2", row.PHY1CH1String);
            Assert.Equal("-3", row.PHY2CH4String);
            Assert.Equal("COM1-" + row.SenderString, row.SenderAddString);
            Assert.NotNull(row.BitmapState);

            row.IsSupportNoiseRatio = false;
            row.RefreshUI();
            Assert.Equal("/", row.PHY1CH1String);
            Assert.NotNull(row.BitmapState);
        }
    }
}
