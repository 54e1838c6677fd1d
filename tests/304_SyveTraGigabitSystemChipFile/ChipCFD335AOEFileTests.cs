using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFileOE
{
    [Collection("TempOEFile")]
    public class ChipCFD335AOEFileTests
    {
        [Fact]
        public void SavingLoadsTheTemporaryOETableIntoTheScanBoard()
        {
            TempOEFile.Write(new byte[] { 9, 8, 7 });
            try
            {
                ScanBoardProperty prop = new ScanBoardProperty();
                Assert.True(new ChipCFD335AOEFile().SaveAsOETableFile("unused.oe", ref prop));
                Assert.Equal(new byte[] { 9, 8, 7 }, prop.OEData);
            }
            finally
            {
                TempOEFile.Delete();
            }
        }
    }
}
