using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFileOE
{
    [Collection("TempOEFile")]
    public class ChipCFD455AOEFileTests
    {
        [Fact]
        public void SavingLoadsTheTemporaryOETableIntoTheScanBoard()
        {
            TempOEFile.Write(new byte[] { 1, 2, 3, 4, 5 });
            try
            {
                ScanBoardProperty prop = new ScanBoardProperty();
                Assert.True(new ChipCFD455AOEFile().SaveAsOETableFile("unused.oe", ref prop));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, prop.OEData);
            }
            finally
            {
                TempOEFile.Delete();
            }
        }

        [Fact]
        public void WithoutATemporaryFileTheOETableStaysAndSavingStillSucceeds()
        {
            TempOEFile.Delete();
            ScanBoardProperty prop = new ScanBoardProperty();
            byte[] before = prop.OEData;
            Assert.True(new ChipCFD455AOEFile().SaveAsOETableFile("unused.oe", ref prop));
            Assert.Same(before, prop.OEData);
        }
    }
}
