using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using PDLayer.License;
using Xunit;

namespace Tests.PDLayerLicense
{
    public class ZipOpreationTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zipop" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FilesPackedUnderARootUnpackWithTheirFolders()
        {
            string root = NewFolder() + "/";
            Directory.CreateDirectory(root + "sub");
            File.WriteAllText(root + "a.lic", "licence-a");
            File.WriteAllText(root + "sub/b.dat", "data-b");
            string zip = NewFolder() + "/pack.zip";

            ZipOpreration.CompressFile(new[] { root + "a.lic", root + "sub/b.dat" }, root, zip, 9);

            string outDir = NewFolder();
            Assert.True(ZipOpreration.DecompressFile(zip, outDir));
            Assert.Equal("licence-a", File.ReadAllText(Path.Combine(outDir, "a.lic")));
            Assert.Equal("data-b", File.ReadAllText(Path.Combine(outDir, "sub", "b.dat")));

            string memDir = NewFolder();
            Assert.True(ZipOpreration.DecompressFileBytes(File.ReadAllBytes(zip), "pack.zip", memDir));
            Assert.Equal("data-b", File.ReadAllText(Path.Combine(memDir, "sub", "b.dat")));
        }

        [Fact]
        public void AnEntryLeavingTheDestinationStopsTheUnpacking()
        {
            string zip = NewFolder() + "/evil.zip";
            using (var zipOut = new ZipOutputStream(File.Create(zip)))
            {
                zipOut.PutNextEntry(new ZipEntry("../escaped" + Guid.NewGuid().ToString("N") + ".txt"));
                byte[] data = { 1, 2, 3 };
                zipOut.Write(data, 0, data.Length);
                zipOut.Finish();
            }
            string parent = NewFolder();
            string outDir = Path.Combine(parent, "out");
            Directory.CreateDirectory(outDir);

            Assert.False(ZipOpreration.DecompressFile(zip, outDir));
            Assert.False(ZipOpreration.DecompressFileBytes(File.ReadAllBytes(zip), "evil.zip", outDir));
            Assert.Empty(Directory.GetFiles(parent));
        }

        [Fact]
        public void DamagedArchiveGivesFalse()
        {
            string zip = NewFolder() + "/broken.zip";
            File.WriteAllBytes(zip, new byte[] { 0x50, 0x4B, 0x03, 0x04, 0x14, 0x00, 0x00, 0x00, 0x08, 0x00 });
            Assert.False(ZipOpreration.DecompressFile(zip, NewFolder()));
        }
    }
}
