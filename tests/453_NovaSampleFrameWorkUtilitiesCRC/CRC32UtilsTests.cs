using System.Text;
using Nova.SampleFrameWork.Utilities.CRC;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilitiesCRC
{
    public class CRC32UtilsTests
    {
        [Fact]
        public void GivesStandardCrc32AcrossSeveralCalls()
        {
            var whole = new CRC32Utils();
            whole.Crc(Encoding.ASCII.GetBytes("123456789"));
            var parts = new CRC32Utils();
            parts.Crc(Encoding.ASCII.GetBytes("1234"));
            parts.Crc(Encoding.ASCII.GetBytes("56789"));

            Assert.Equal(0xCBF43926u, whole.Value);
            Assert.Equal(whole.Value, parts.Value);
            Assert.Equal(0u, new CRC32Utils().Value);
        }
    }
}
