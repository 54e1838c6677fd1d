using System;
using System.IO;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Language;
using Xunit;

namespace Tests.GigabitSystemLanguage
{
    public class ProtocalLanguageParserTests
    {
        private static string WriteLanguageFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "lang268_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path,
                "<Language>" +
                "<Form><Name>Protocol_Interface</Name><Controls><Control name=\"ReadScanner\" text=\"Read receiving card\" /></Controls></Form>" +
                "<Form><Name>PackageResults</Name><Controls><Control name=\"ok\" text=\"No error\" /><Control name=\"timeOut\" text=\"Package timed out\" /></Controls></Form>" +
                "<Form><Name>CommResults</Name><Controls><Control name=\"TimeOut\" text=\"No answer\" /></Controls></Form>" +
                "<Form><Name>AckResults</Name><Controls><Control name=\"unknownCmd\" text=\"Unknown command\" /></Controls></Form>" +
                "</Language>");
            return path;
        }

        private static PackageBase Package(PackageResults pack, CommResults comm, byte ack)
        {
            return new PackageBase { PackResult = pack, CommResult = comm, AckCode = ack };
        }

        [Fact]
        public void InterfaceNameIsTranslatedCaseInsensitivelyOrKept()
        {
            string path = WriteLanguageFile();
            try
            {
                var parser = new ProtocalLanguageParser(path);
                Assert.Equal("Read receiving card", parser.GetProtocalParseString("READSCANNER"));
                Assert.Equal("WriteScanner", parser.GetProtocalParseString("WriteScanner"));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PackageResultReportsSuccessOrTheFirstFailingStage()
        {
            string path = WriteLanguageFile();
            try
            {
                var parser = new ProtocalLanguageParser(path);
                Assert.Equal("No error", parser.GetPackageResultInfo(Package(PackageResults.ok, CommResults.Ok, 0)));
                Assert.Equal("Package timed out", parser.GetPackageResultInfo(Package(PackageResults.timeOut, CommResults.TimeOut, 4)));
                Assert.Equal("No answer", parser.GetPackageResultInfo(Package(PackageResults.ok, CommResults.TimeOut, 4)));
                Assert.Equal("Unknown command", parser.GetPackageResultInfo(Package(PackageResults.ok, CommResults.Ok, 4)));
                Assert.Equal("77", parser.GetPackageResultInfo(Package(PackageResults.ok, CommResults.Ok, 77)));
                Assert.Equal("", parser.GetPackageResultInfo(null));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void MissingLanguageFileGivesTheUntranslatedNames()
        {
            var parser = new ProtocalLanguageParser(Path.Combine(Path.GetTempPath(), "none268_" + Guid.NewGuid().ToString("N") + ".xml"));
            Assert.Equal("SetBright", parser.GetProtocalEnumParseString("SetBright"));
            Assert.Equal("timeOut", parser.GetPackageResultInfo(Package(PackageResults.timeOut, CommResults.Ok, 0)));
        }
    }
}
