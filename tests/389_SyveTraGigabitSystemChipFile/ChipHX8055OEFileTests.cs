using System;
using System.IO;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFileOE
{
    [Collection("TempOEFile")]
    public class ChipHX8055OEFileTests
    {
        [Fact]
        public void SavingKeepsTheTableAlreadyAtTheTemporaryPath()
        {
            TempOEFile.Write(new byte[] { 0xF0, 0, 0xE0 });
            try
            {
                ScanBoardProperty prop = new ScanBoardProperty();
                Assert.True(new ChipHX8055OEFile().SaveAsOETableFile("unused.oe", ref prop));
                Assert.Equal(new byte[] { 0xF0, 0, 0xE0 }, prop.OEData);
            }
            finally
            {
                TempOEFile.Delete();
            }
        }

        [Fact]
        public void TheSpecialChipTableHasNoDataSoNothingIsWritten()
        {
            string file = Path.Combine(Path.GetTempPath(), "HX8055_" + Guid.NewGuid().ToString("N") + ".oe");
            Assert.False(new ChipHX8055OEFile().SaveSpecialChipOE(file));
            Assert.False(File.Exists(file));
        }
    }
}
