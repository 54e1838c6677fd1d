using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Nova.SampleFrameWork.Utilities;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class ZipUtilsTests
    {
        [Fact]
        public void ArchiveOfNamedEntriesReadsBack()
        {
            var data = new Dictionary<string, byte[]>
            {
                { "a.txt", Encoding.UTF8.GetBytes("hello") },
                { "dir/b.bin", new byte[5000] }
            };
            byte[] zip = ZipUtils.CompressionData(data, "pw");

            var back = ZipUtils.DecompressionData(zip, "pw");
            Assert.Equal("hello", Encoding.UTF8.GetString(back["a.txt"]));
            Assert.Equal(5000, back["dir/b.bin"].Length);
            Assert.Equal(new List<string> { "a.txt", "dir/b.bin" }, ZipUtils.DecompressionName(zip, "pw"));
        }

        [Fact]
        public void GZipRoundTripsBytesAndObjects()
        {
            var bytes = Encoding.UTF8.GetBytes(new string('x', 1000));
            Assert.Equal(bytes, GZipUtils.Decompress(GZipUtils.Compress(bytes)));
            Assert.Equal(new List<int> { 7, 8 }, GZipUtils.Decompress<List<int>>(GZipUtils.Compress(new List<int> { 7, 8 })));
        }

        [Fact]
        public void UnZipWritesEntriesToFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
            string zipFile = dir + ".zip";
            File.WriteAllBytes(zipFile, ZipUtils.CompressionData(new Dictionary<string, byte[]> { { "c.txt", Encoding.UTF8.GetBytes("content") } }));

            Assert.True(ZipUtils.UnZip(zipFile, dir));
            Assert.Equal("content", File.ReadAllText(Path.Combine(dir, "c.txt")));
            Directory.Delete(dir, true);
            File.Delete(zipFile);
        }
    }
}
