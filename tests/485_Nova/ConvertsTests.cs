using Nova;
using Xunit;

namespace Tests.NovaRoot
{
    public class ConvertsTests
    {
        [Fact]
        public void Bytes_BecomeSpacedUpperCaseHex_UpToTheGivenCount()
        {
            byte[] data = { 0xAA, 0x55, 0x01, 0xFF };
            Assert.Equal("AA 55 01 FF", Converts.ByteArrayToHexString(data));
            Assert.Equal("AA 55", Converts.ByteArrayToHexString(data, 2));
            Assert.Equal("", Converts.ByteArrayToHexString(null));
        }
    }
}
