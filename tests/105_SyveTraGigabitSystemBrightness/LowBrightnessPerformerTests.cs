using System.Collections.Generic;
using SyveTra.GigabitSystem.Brightness;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Xunit;

namespace Tests.Brightness
{
    public class LowBrightnessPerformerTests
    {
        private static OneLowBrightnessInfo Mode(string name, float efficiency)
        {
            return new OneLowBrightnessInfo
            {
                Name = name,
                BrightnessEfficiency = efficiency,
                ScanBoardProp = new ScanBoardProperty(),
                SenderProp = new SenderProperty()
            };
        }

        [Fact]
        public void PicksFirstModeReachingBrightnessAndScalesRegister()
        {
            var modes = new List<OneLowBrightnessInfo> { Mode("full", 100), Mode("low", 20), Mode("mid", 50) };
            int reg;
            int index = new LowBrightnessPerformer(null).GetSelModeByBrightness(0.3f, modes, out reg);
            Assert.Equal(2, index);   // "mid": 0.5 is the first normalized efficiency >= 0.3, index in the caller's order
            Assert.Equal(153, reg);   // 255 * 0.3 / 0.5
        }

        [Fact]
        public void NoModesGivesMinusOneAndFullRegister()
        {
            int reg;
            Assert.Equal(-1, new LowBrightnessPerformer(null).GetSelModeByBrightness(0.3f, new List<OneLowBrightnessInfo>(), out reg));
            Assert.Equal(255, reg);
        }

        [Fact]
        public void RecordsEachModesPacketsWithoutSending()
        {
            var performer = new LowBrightnessPerformer(null) { IsRecordNoSend = true };
            List<LowBrightRecordNoSendParams> records;
            Assert.True(performer.GetLowBrightRecordNoSendParams(new List<OneLowBrightnessInfo> { Mode("low", 30), Mode("full", 120) }, out records));

            Assert.Equal(2, records.Count);
            Assert.Equal(1f, records[0].NormalizedBright);      // strongest mode first
            Assert.Equal(0.25f, records[1].NormalizedBright);   // 30 / 120
            List<ScanBdRecordNoSendParams> packets = records[0].ScanBdRDNoSendParamsList;
            Assert.NotEmpty(packets);
            Assert.Equal(25, packets[0].DelayMillisecond);      // the lock command comes first
        }

        [Fact]
        public void RecordingCarriesTheCardParametersRightAfterTheLock()
        {
            var performer = new LowBrightnessPerformer(null) { IsRecordNoSend = true };
            List<LowBrightRecordNoSendParams> records;
            Assert.True(performer.GetLowBrightRecordNoSendParams(new List<OneLowBrightnessInfo> { Mode("low", 30) }, out records));

            ScanBdRecordNoSendParams parameters = records[0].ScanBdRDNoSendParamsList[1];
            Assert.Equal(0x02000000u, parameters.ScanBdAddr);   // the card's normal parameter block
            Assert.Equal(255, parameters.ParamsData.Length);
        }

        [Fact]
        public void RecordingWithoutModesFails()
        {
            List<LowBrightRecordNoSendParams> records;
            Assert.False(new LowBrightnessPerformer(null).GetLowBrightRecordNoSendParams(new List<OneLowBrightnessInfo>(), out records));
            Assert.Null(records);
        }

        [Fact]
        public void SendingWithoutModesIsRefused()
        {
            var performer = new LowBrightnessPerformer(null) { IsRecordNoSend = true };

            Assert.False(performer.SendLowBrightnessMode("COM1", 0, 0, 0, new List<OneLowBrightnessInfo>(), 0.3f, null));
            // The refusal leaves the performer free for the next send.
            Assert.True(performer.SendLowBrightnessMode("COM1", 0, 0, 0, new List<OneLowBrightnessInfo> { Mode("low", 30) }, 0.3f, null));
        }
    }
}
