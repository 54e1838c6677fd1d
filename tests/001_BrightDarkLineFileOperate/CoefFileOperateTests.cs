using System;
using System.IO;
using System.Linq;
using BrightDarkLineFileOperate;
using BrightDarkLineFileOperate.Log;
using Xunit;

namespace Tests.BrightDarkLineFileOperate
{
    public class CoefFileOperateTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "coef_" + Guid.NewGuid().ToString("N"));
        private readonly CoefFileOperate _op = new CoefFileOperate { FileVersion = 3 };

        public CoefFileOperateTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string NewScreenFile(int width, int height)
        {
            string file = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".coef");
            Assert.Equal(0, _op.InitCoefFile(file, width, height, false));
            return file;
        }

        [Fact]
        public void InitWritesTheHeaderAndFullBrightnessForEveryPixel()
        {
            string file = NewScreenFile(4, 3);
            CoefFileHeader header = _op.ReadCoefFileHeaderFromFile(file);
            Assert.Equal(3, header.fileVersion);
            Assert.Equal(4, header.screenWidth);
            Assert.Equal(3, header.screenHeight);
            Assert.Equal(24, header.len);
            Assert.Equal(17 + 24, new FileInfo(file).Length);

            Assert.Equal(0, _op.ReadCoefFromFile(file, 0, 0, 4, 3, out ushort[] all, false));
            Assert.Equal(Enumerable.Repeat((ushort)1, 12), all);
        }

        [Fact]
        public void BlockWrittenIsReadBackInPlace()
        {
            string file = NewScreenFile(4, 3);
            Assert.Equal(0, _op.WriteCoefToFile(file, 1, 1, 2, 2, new ushort[] { 10, 11, 300, 65535 }, false));
            Assert.Equal(0, _op.ReadCoefFromFile(file, 1, 1, 2, 2, out ushort[] block, false));
            Assert.Equal(new ushort[] { 10, 11, 300, 65535 }, block);

            Assert.Equal(0, _op.ReadCoefFromFile(file, 0, 0, 4, 3, out ushort[] all, false));
            Assert.Equal(new ushort[] { 1, 1, 1, 1, 1, 10, 11, 1, 1, 300, 65535, 1 }, all);

            // A block as wide as the screen is one contiguous run.
            Assert.Equal(0, _op.WriteCoefToFile(file, 0, 2, 4, 1, new ushort[] { 7, 8, 9, 6 }, false));
            Assert.Equal(0, _op.ReadCoefFromFile(file, 0, 1, 4, 2, out ushort[] rows, false));
            Assert.Equal(new ushort[] { 1, 10, 11, 1, 7, 8, 9, 6 }, rows);
        }

        [Fact]
        public void BadRequestsReturnTheirResultCodes()
        {
            string file = NewScreenFile(2, 2);
            string missing = Path.Combine(_dir, "none.coef");
            Assert.Equal(-1, _op.WriteCoefToFile(missing, 0, 0, 1, 1, new ushort[1], false));
            Assert.Equal(-1, _op.ReadCoefFromFile(missing, 0, 0, 1, 1, out ushort[] coefs, false));
            Assert.Equal(-1, _op.ReadAreaCoefFromFile(missing, 0, 0, 1, 1, out coefs));
            Assert.Equal(-2, _op.WriteCoefToFile(file, 1, 0, 2, 1, new ushort[2], false));
            Assert.Equal(-2, _op.ReadCoefFromFile(file, 0, 1, 1, 2, out coefs, false));
            Assert.Null(coefs);
            Assert.Equal(-3, _op.WriteCoefToFile(file, 0, 0, 2, 2, new ushort[5], false));
            Assert.Equal(-4, _op.WriteCoefToFile(file, 0, 0, 2, 2, new ushort[3], false));
        }

        [Fact]
        public void EncryptionWithoutItsNativeLibraryFails()
        {
            Assert.Equal(-7, _op.InitCoefFile(Path.Combine(_dir, "enc.coef"), 2, 2));
        }

        [Fact]
        public void AreaFileHoldsItsRegionAndReadsBySubBlock()
        {
            string file = Path.Combine(_dir, "area.coef");
            ushort[] area = { 1, 2, 3, 4, 5, 6 };
            Assert.Equal(0, _op.CreateAreaCoefFile(file, 10, 20, 12, 21, area));
            AreaCoefFileHeader header = _op.ReadAreaCoefFileHeaderFromFile(file);
            Assert.Equal(new[] { 10, 20, 12, 21 }, new[] { header.startX, header.startY, header.endX, header.endY });
            Assert.Equal(12, header.len);
            Assert.Equal(24 + 12, new FileInfo(file).Length);

            Assert.Equal(0, _op.ReadAreaCoefFromFile(file, 11, 20, 2, 2, out ushort[] block));
            Assert.Equal(new ushort[] { 2, 3, 5, 6 }, block);
            Assert.Equal(0, _op.ReadAreaCoefFromFile(file, 10, 21, 3, 1, out ushort[] row));
            Assert.Equal(new ushort[] { 4, 5, 6 }, row);
        }
    }

    public class BaseLogTests : IDisposable
    {
        private class DayLog : BaseLog
        {
            public DayLog(string root) : base(root, "Log") { }
            public void Line(string file, string level, string text) { WriteLine(file, level, text); }
            public void Text(string file, string text) { WriteText(file, text); }
        }

        private readonly string _root = Path.Combine(Path.GetTempPath(), "bdlog_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_root + "\\Log")) Directory.Delete(_root + "\\Log", true);
        }

        [Fact]
        public void LinesAreAppendedAndOldDayFilesPruned()
        {
            DayLog log = new DayLog(_root);
            string folder = _root + "\\Log";
            Assert.True(Directory.Exists(folder));
            string old = Path.Combine(folder, DateTime.Now.AddDays(-30).ToString("yyyyMMdd") + ".log");
            string recent = Path.Combine(folder, DateTime.Now.AddDays(-28).ToString("yyyyMMdd") + ".log");
            string other = Path.Combine(folder, "notes.log");
            File.WriteAllText(old, "");
            File.WriteAllText(recent, "");
            File.WriteAllText(other, "");

            string today = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
            log.Line(today, "Info ", "started");
            log.Text(today, "stack");

            // Encoding.Default is the ANSI code page on Windows; Mono's UTF-8 adds a mark per write.
            string[] lines = File.ReadAllText(today).Replace("\uFEFF", "").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.StartsWith("[Info  ", lines[0]);
            Assert.EndsWith("] started ", lines[0]);
            Assert.Equal("stack", lines[1]);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(other));
        }
    }
}
