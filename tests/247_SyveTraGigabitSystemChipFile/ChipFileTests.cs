using System;
using System.IO;
using SyveTra.GigabitSystem.ChipFile;
using Xunit;

namespace Tests.ChipFile
{
    public class ChipFileTests
    {
        private static string TempDir()
        {
            return Path.Combine(Path.GetTempPath(), "ChipFile_" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void TheDefaultOETableIs512BytesWithF0AndE0AndTheFolderIsMade()
        {
            string dir = TempDir();
            string file = Path.Combine(dir, "sub", "oe.bin");
            try
            {
                new ChipOEFileBase().WriteDefaultOETable(file);

                byte[] data = File.ReadAllBytes(file);
                Assert.Equal(512, data.Length);
                Assert.Equal(0xF0, data[0]);
                Assert.Equal(0xE0, data[2]);
                Assert.Equal(0, data[1]);
                Assert.Equal(0, data[511]);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RegisterDataIsReadFromAFileIntoTheRequestedLength()
        {
            string file = Path.Combine(Path.GetTempPath(), "Reg_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            try
            {
                byte[] data;
                Assert.True(ChipRegisterFile.ReadRegisterDataFromFile(file, 8, out data));
                Assert.Equal(new byte[] { 1, 2, 3, 0, 0, 0, 0, 0 }, data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AMissingRegisterFileGivesFalseAndAZeroedArray()
        {
            byte[] data;
            Assert.False(ChipRegisterFile.ReadRegisterDataFromFile(Path.Combine(TempDir(), "none.bin"), 4, out data));
            Assert.Equal(new byte[4], data);
        }

        [Fact]
        public void RegisterDataCompareNeedsEqualLengthAndBytesAndRejectsEmpty()
        {
            Assert.True(ChipRegisterFile.CompareGegisterData(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(ChipRegisterFile.CompareGegisterData(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.False(ChipRegisterFile.CompareGegisterData(new byte[] { 1, 2 }, new byte[] { 1, 2, 0 }));
            Assert.False(ChipRegisterFile.CompareGegisterData(new byte[0], new byte[0]));
            Assert.False(ChipRegisterFile.CompareGegisterData(null, new byte[] { 1 }));
        }

        [Fact]
        public void AFullLengthRegisterFileIsReadToItsLastByte()
        {
            string file = Path.Combine(Path.GetTempPath(), "Reg_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5 });
            try
            {
                byte[] data;
                Assert.True(ChipRegisterFile.ReadRegisterDataFromFile(file, 4, out data));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, data);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheDefaultOETableIsWrittenForAFileNameWithoutAFolder()
        {
            string file = "OE_" + Guid.NewGuid().ToString("N") + ".bin";
            try
            {
                new ChipOEFileBase().WriteDefaultOETable(file);

                Assert.Equal(512, File.ReadAllBytes(file).Length);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
