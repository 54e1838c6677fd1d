using SyveTra.GigabitSystem.UI;
using Tests.UINewChip094;
using Xunit;

namespace Tests.UI359
{
    public class UC_MBI5254ExtendTests
    {
        [Fact]
        public void RegisterBytesGoToEveryReceivingCardOnThePortAtTheirAddress()
        {
            var proxy = new RecordingProxy();
            using (var page = new UC_MBI5254Extend { ServerProxy = proxy, SelectedPortName = "COM3" })
            {
                Assert.True(page.SendRegDataToHW(0x02000130, new byte[] { 7, 8 }, "MBI5254"));
            }
            var write = Assert.Single(proxy.Writes);
            Assert.Equal("COM3", write.PortName);
            Assert.Equal((ushort)0x0200, write.HighAddr);
            Assert.Equal((ushort)0x0130, write.LowAddr);
            Assert.Equal(new byte[] { 7, 8 }, write.Data);
        }
    }
}
