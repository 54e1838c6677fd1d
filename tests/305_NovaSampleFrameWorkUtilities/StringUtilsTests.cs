using Nova.SampleFrameWork.Utilities;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class StringUtilsTests
    {
        [Fact]
        public void FmtTakesPrintfAndNetFormats()
        {
            Assert.Equal("tag=0x0000001a length=3 value=ABCD...", StringUtils.Fmt("tag=0x%08x length=%d value=%s...", 26u, (ushort)3, "ABCD"));
            Assert.Equal("    { a }  100%", StringUtils.Fmt("    { %s }%5d%%", "a", 100));
            Assert.Equal("Cabinet 数据已被其他业务修改", StringUtils.Fmt("{0} 数据已被其他业务修改", "Cabinet"));
        }

        [Fact]
        public void MacStringsAreLowerHexPairs()
        {
            var mac = new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F, 0x99 };
            Assert.Equal("0a:1b:2c:3d:4e:5f", EtherMacStringUtils.MacString(mac));
            Assert.Equal("5f:4e:3d:2c:1b:0a", EtherMacStringUtils.MacStringForBigEndian(mac));
        }

        [Fact]
        public void ByteStringsAreLowByteFirstHex()
        {
            Assert.Equal("78563412", StringUtils.To4BytesStr(0x12345678));
            Assert.Equal("3412", StringUtils.To2BytesStr(0x1234));
        }
    }
}
