using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Nova.DeviceManager.Comm;
using Xunit;

namespace Tests.DeviceManager
{
    /// <summary>
    /// GetUpgrageFiles unpacks into the fixed temporary folder ApplicationConstants.TEMP_CONFIG_FILE;
    /// only the package itself is written to a folder of its own.
    /// </summary>
    public class ProgramHelperTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t374_" + Guid.NewGuid().ToString("N"));

        public ProgramHelperTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void GetUpgrageFiles_ReadsTheRootConfigOfAPackageThatAlsoHoldsAFolder()
        {
            string path = Path.Combine(_dir, "pkg.zip");
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Config.xml").Open()))
                    writer.Write("<DataPackage><FileInfo><FileLabel>MCU</FileLabel><FileName>m.bin</FileName><Version>1.0.0.0</Version></FileInfo>"
                        + "<FileInfo><FileLabel>FPGA</FileLabel><FileName>f.bin</FileName><Version>2.0.0.0</Version></FileInfo></DataPackage>");
                using (var writer = new StreamWriter(zip.CreateEntry("Doc/readme.txt").Open()))
                    writer.Write("x");
            }

            var files = ProgramHelper.GetUpgrageFiles(path);

            Assert.NotNull(files);
            Assert.Equal(new[] { "FPGA", "MCU" }, files.Select(r => r.FileLabel));
        }
    }
}
