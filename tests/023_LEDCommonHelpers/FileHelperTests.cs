using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LED.Common.Helpers;
using Xunit;

namespace Tests.LEDCommonHelpers
{
    public class FileHelperTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "FileHelperTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        private string Write(string relative, string text)
        {
            string path = Path.Combine(_dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void BytesAndTextSurviveCompressAndDecompress()
        {
            byte[] data = Encoding.ASCII.GetBytes(new string('a', 500) + "xyz");
            byte[] packed = FileHelper.Compress(data);
            Assert.True(packed.Length < data.Length);
            Assert.Equal(data, FileHelper.Decompress(packed));

            string packedText = FileHelper.Compress("screen 1, sender 2");
            Assert.Equal("screen 1, sender 2", FileHelper.Decompress(packedText));
            Assert.Throws<Exception>(() => FileHelper.Compress((string)null));
        }

        [Fact]
        public void WriteAppendAndReadText()
        {
            string file = Path.Combine(_dir, "sub", "log.txt");
            FileHelper.WriteFile(file, "old");
            FileHelper.WriteFile(file, "first");
            FileHelper.AppendFileText(file, "second");
            Assert.Equal("first" + "second\r\n", FileHelper.ReadFileN(file));
            Assert.Null(FileHelper.ReadFileN(Path.Combine(_dir, "none.txt")));
        }

        [Fact]
        public void TitleLineIsWrittenReadAndSkipped()
        {
            string file = Path.Combine(_dir, "data.json");
            Directory.CreateDirectory(_dir);
            FileHelper.WriteFileTitle(file, "{\"title\":1}");
            FileHelper.WriteFileTitle(file, "body");
            Assert.Equal("{\"title\":1}", FileHelper.ReadFileTitle(file));
            Assert.Equal("body" + Environment.NewLine, FileHelper.ReadFile(file));
            Assert.Null(FileHelper.ReadFileTitle(Path.Combine(_dir, "none")));
            Assert.Null(FileHelper.ReadFile(Path.Combine(_dir, "none")));
        }

        [Fact]
        public void ReadFileToLineGivesTheRequestedLine()
        {
            string file = Write("lines.txt", "one\ntwo\nthree\n");
            Assert.Equal("two", FileHelper.ReadFileToLine(file, 2));
            Assert.Equal("one", FileHelper.ReadFileToLine(file));
            Assert.Null(FileHelper.ReadFileToLine(file, 9));
            Assert.Equal(string.Empty, FileHelper.ReadFileToLine(file, 0));
            Assert.Null(FileHelper.ReadFileToLine(Path.Combine(_dir, "none.txt"), 1));
        }

        [Fact]
        public void ReadDataFileReadsFloats()
        {
            string file = Path.Combine(_dir, "data.bin");
            Directory.CreateDirectory(_dir);
            byte[] bytes = new[] { 1.5f, -2f, 100.25f }.SelectMany(BitConverter.GetBytes).ToArray();
            File.WriteAllBytes(file, bytes);
            Assert.Equal(new double[] { 1.5, -2, 100.25 }, FileHelper.ReadDataFile(file));
            Assert.Empty(FileHelper.ReadDataFile(Path.Combine(_dir, "none.bin")));
        }

        [Fact]
        public void ListsFilesByPatternAndDepth()
        {
            string top = Write("Log1.xml", "");
            string other = Write("a.txt", "");
            string child = Write(Path.Combine("c1", "Log2.xml"), "");
            string grandChild = Write(Path.Combine("c1", "c2", "Log3.xml"), "");
            string deep = Write(Path.Combine("c1", "c2", "c3", "Log4.xml"), "");

            Assert.Equal(new[] { other, top }.OrderBy(s => s), FileHelper.GetFileNames(_dir).OrderBy(s => s));
            Assert.Equal(new[] { top }, FileHelper.GetFileNames(_dir, "Log*.xml", false));
            Assert.Equal(new[] { top, child, grandChild, deep }.OrderBy(s => s), FileHelper.GetFileNames(_dir, "Log*.xml", true).OrderBy(s => s));

            // GetAllFilePath stops after the grandchildren.
            Assert.Equal(new[] { top, other, child, grandChild }.OrderBy(s => s), FileHelper.GetAllFilePath(_dir).OrderBy(s => s));
            Assert.Empty(FileHelper.GetAllFilePath(Path.Combine(_dir, "missing")));

            List<string> all = new List<string>();
            FileHelper.GetPathFiles(_dir, ref all);
            Assert.Contains(deep, all);
            Assert.Contains(Path.Combine(_dir, "c1", "c2", "c3"), all);
            Assert.True(all.IndexOf(deep) < all.IndexOf(Path.Combine(_dir, "c1", "c2", "c3")));
        }

        [Fact]
        public void MissingFolderIsReportedAsFileNotFound()
        {
            string missing = Path.Combine(_dir, "missing");
            Assert.Throws<FileNotFoundException>(() => FileHelper.GetFileNames(missing));
            Assert.Throws<FileNotFoundException>(() => FileHelper.GetFileNames(missing, "*", true));
        }

        [Fact]
        public void CopyAndMoveFiles()
        {
            string source = Write("src.txt", "payload");
            string target = Path.Combine(_dir, "bak") + Path.DirectorySeparatorChar;
            Assert.True(FileHelper.CopyToFile(source, target));
            Assert.Equal("payload", File.ReadAllText(Path.Combine(target, "src.txt")));
            Assert.False(FileHelper.CopyToFile(Path.Combine(_dir, "none.txt"), target));

            string moved = Path.Combine(_dir, "moved");
            FileHelper.MoveDirectory(Path.Combine(_dir, "bak"), moved);
            Assert.True(File.Exists(Path.Combine(moved, "src.txt")));
            Assert.False(Directory.Exists(Path.Combine(_dir, "bak")));
            FileHelper.MoveDirectory(Path.Combine(_dir, "none"), Path.Combine(_dir, "other"));
            Assert.False(Directory.Exists(Path.Combine(_dir, "other")));
        }

        [Fact]
        public void UnknownDriveHasNoFreeSpace()
        {
            Assert.Equal(0, FileHelper.GetHardDiskFreeSpace("NoSuchDrive"));
        }
    }
}
