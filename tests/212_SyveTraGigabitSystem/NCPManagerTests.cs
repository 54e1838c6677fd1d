using System.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.NCPManager;
using Xunit;

namespace Tests.NCPManager212
{
    public class NCPManagerTests
    {
        [Fact]
        public void GammaFileHoldsTheCurveAsLittleEndianWords()
        {
            string file = NCPArgsAdjustHelper.GetGammaFile(new ScanBoardProperty(), 22);

            byte[] table = File.ReadAllBytes(file);
            Assert.Equal(512, table.Length);
            Assert.Equal(new byte[] { 0, 0 }, new[] { table[0], table[1] });
            Assert.Equal(new byte[] { 0xFF, 0xFF }, new[] { table[510], table[511] });
        }

        [Fact]
        public void CabinetBinWithAWrongChecksumIsNotSent()
        {
            byte[] bin = new byte[100];
            bin[70] = 5;
            ScanBoardPosition card = new ScanBoardPosition { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 };

            Assert.False(NCPFileHelper.ScannerBinFileSend(false, null, "COM1", card, bin));
        }

        [Fact]
        public void PackageThatIsNoZipIsRejected()
        {
            string ncp = Path.Combine(Path.GetTempPath(), "h212_broken.ncp");
            File.WriteAllText(ncp, "not a package");

            Assert.Throws<ICSharpCode.SharpZipLib.Zip.ZipException>(() => NCPFileHelper.NCPFileMain(ncp, out _, out _, out _));
        }
    }
}
