using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using PDLayer.LibManage;
using PDLayer.LibManage.ScanProvider;
using Xunit;

namespace Tests.LibManage
{
    /// <summary>
    /// The program library is one process-wide list; the import folder points at a temporary
    /// folder and the imported programs are taken off the list afterwards.
    /// </summary>
    public class ProgramImportTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t377p_" + Guid.NewGuid().ToString("N"));
        private readonly string _scanFilePath = LibCommon.ScanFilePath;

        public ProgramImportTests()
        {
            Directory.CreateDirectory(_dir);
            LibCommon.ScanFilePath = Path.Combine(_dir, "Scan") + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            Operation.GetInstance().fileOp.ScanFiles.RemoveAll(r => r.FileName.StartsWith("t377p"));
            LibCommon.ScanFilePath = _scanFilePath;
            Directory.Delete(_dir, true);
        }

        private string Zip(string name, bool withIni)
        {
            string path = Path.Combine(_dir, name + ".zip");
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Config.xml").Open()))
                    writer.Write("<DataPackage/>");
                if (withIni)
                    using (var writer = new StreamWriter(zip.CreateEntry(name + ".ini").Open(), Encoding.UTF8))
                        writer.Write("{}");
            }
            return path;
        }

        [Fact]
        public void Improt_SavesThePackageWithItsIniAndListsIt()
        {
            string msg = null;
            Assert.True(Operation.GetInstance().Improt(new[] { Zip("t377p_A", true) }, ref msg, false, true, "7"));

            var file = Operation.GetInstance().fileOp.ScanFiles.Single(r => r.FileName == "t377p_A");
            Assert.True(File.Exists(file.FilePath));
            Assert.StartsWith(LibCommon.ScanFilePath, file.FilePath);
            Assert.True(File.Exists(file.FileIniPath));
            Assert.Equal("7", file.FolderId);
            Assert.Equal("t377p_A", Operation.GetInstance().GetPrograms(Operation.GetInstance().fileOp.ScanFiles).Last().ProgramName);
        }

        [Fact]
        public void Improt_RefusesAKnownProgramUnlessCoveredAndAPackageWithoutIni()
        {
            string msg = null;
            string known = Zip("t377p_B", true);
            Assert.True(Operation.GetInstance().Improt(new[] { known }, ref msg, false, true, null));

            Assert.False(Operation.GetInstance().Improt(new[] { known }, ref msg, false, true, null));
            Assert.Contains("t377p_B", msg);
            Assert.True(Operation.GetInstance().Improt(new[] { known }, ref msg, true, true, null));

            Assert.False(Operation.GetInstance().Improt(new[] { Zip("t377p_C", false) }, ref msg, false, true, null));
            Assert.DoesNotContain(Operation.GetInstance().fileOp.ScanFiles, r => r.FileName == "t377p_C");
        }
    }
}
