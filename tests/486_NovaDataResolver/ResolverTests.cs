using System.Text;
using Nova.Data.Resolver;
using Xunit;

namespace Tests.DataResolver
{
    public class ResolverTests
    {
        private static readonly Packer Boxer = new Packer(new Coder(Coder.EncodingMothord.UTF8), "!##!");

        [Fact]
        public void PackedString_IsFoundAndUnpacked()
        {
            byte[] one = Boxer.GetPackedString("CMD_001,5,100");
            byte[] two = Boxer.GetPackedString("next");
            byte[] buffer = new byte[one.Length + two.Length];
            one.CopyTo(buffer, 0);
            two.CopyTo(buffer, one.Length);

            var resolver = new ResolverKMP(Boxer, "!##!");
            int find = 0, len = 0;
            Assert.True(resolver.Resolve(buffer, buffer.Length, 0, ref find, ref len));
            Assert.Equal(0, find);
            Assert.Equal(one.Length, len);
            Assert.Equal("CMD_001,5,100", Boxer.GetUnpackedString(buffer, find, len));
            Assert.True(resolver.Resolve(buffer, buffer.Length, one.Length, ref find, ref len));
            Assert.Equal("next", Boxer.GetUnpackedString(buffer, find, len));
        }

        [Fact]
        public void Resolve_FindsATagAfterAFalseStart_AndReportsAnUnfinishedTail()
        {
            var resolver = new ResolverKMP(Boxer, "!##!");
            byte[] data = Encoding.UTF8.GetBytes("ab!#!##!cd!#");
            int find = 0, len = 0;
            Assert.True(resolver.Resolve(data, data.Length, 0, ref find, ref len));
            Assert.Equal(8, len);
            Assert.False(resolver.Resolve(data, data.Length, 8, ref find, ref len));
            Assert.Equal(8, find);
            Assert.Equal(4, len);
        }

        [Fact]
        public void FileInfo_RoundTrips_WithSeparatorsInTheAddedInfo()
        {
            byte[] packed = Boxer.GetPackedFileInfo("9", "a.bin", 300000, "ABCD", "x|y", "WholeFile", "0");
            string id = "", path = "", md5 = "", added = "", mode = "", checkLen = "";
            long len = 0;
            Boxer.GetUnpackedFileInfo(packed, 0, packed.Length, ref id, ref path, ref len, ref md5, ref added, ref mode, ref checkLen);
            Assert.Equal(new[] { "9", "a.bin", "ABCD", "x|y", "WholeFile", "0" }, new[] { id, path, md5, added, mode, checkLen });
            Assert.Equal(300000, len);
        }
    }
}
