using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using LCT.Utils.Helpers;
using Xunit;

namespace Tests.LCTUtilsHelpers
{
    public class ZipInfoHelperTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zipinfo" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static List<string> EntryNames(string zip)
        {
            var names = new List<string>();
            using (var zipFile = new ZipFile(zip))
            {
                foreach (ZipEntry entry in zipFile)
                {
                    names.Add(entry.Name);
                }
            }
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        [Fact]
        public void AFolderIsPackedAndUnpackedWithItsSubfolders()
        {
            string source = NewFolder();
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");
            string zip = Path.Combine(NewFolder(), "new", "pack.zip");

            var helper = new ZipInfoHelper();
            Assert.True(helper.CreateZip(source + "/", zip));
            Assert.Equal(new List<string> { "a.txt", "sub/b.txt" }, EntryNames(zip));

            string dest = NewFolder();
            Assert.True(helper.UnZip(zip, dest));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(dest, "sub", "b.txt")));
        }

        [Fact]
        public void FoldersAreStoredUnderTheirOwnNames()
        {
            string first = Path.Combine(NewFolder(), "logs");
            Directory.CreateDirectory(Path.Combine(first, "day1"));
            File.WriteAllText(Path.Combine(first, "day1", "x.log"), "x");
            string second = Path.Combine(NewFolder(), "cfg");
            Directory.CreateDirectory(second);
            File.WriteAllText(Path.Combine(second, "c.xml"), "<c/>");
            string zip = Path.Combine(NewFolder(), "all.zip");

            Assert.True(new ZipInfoHelper().Zipfile(new[] { first, second }, zip));
            Assert.Equal(new List<string> { "cfg/c.xml", "logs/day1/x.log" }, EntryNames(zip));
        }

        [Fact]
        public void OneFileOrSeveralFilesArePackedByName()
        {
            string dir = NewFolder();
            string a = Path.Combine(dir, "a.bin");
            string b = Path.Combine(dir, "b.bin");
            File.WriteAllBytes(a, new byte[10000]);
            File.WriteAllText(b, "b");

            string single = Path.Combine(NewFolder(), "one.zip");
            Assert.True(new ZipInfoHelper(1024).Zipfile(a, single));
            Assert.Equal(new List<string> { "a.bin" }, EntryNames(single));

            string many = Path.Combine(NewFolder(), "many.zip");
            var list = new List<string> { a, b };
            Assert.True(new ZipInfoHelper().ZipMoreFiles(list, many));
            Assert.Equal(new List<string> { "a.bin", "b.bin" }, EntryNames(many));
            Assert.Empty(list);
        }

        [Fact]
        public void SeveralFilesAreNotPackedOverAnArchiveOrFromAMissingFile()
        {
            string dir = NewFolder();
            string a = Path.Combine(dir, "a.txt");
            File.WriteAllText(a, "a");
            string existing = Path.Combine(dir, "old.zip");
            File.WriteAllText(existing, "old");

            Assert.False(new ZipInfoHelper().ZipMoreFiles(new List<string> { a }, existing));
            Assert.Equal("old", File.ReadAllText(existing));
            Assert.False(new ZipInfoHelper().ZipMoreFiles(new List<string> { Path.Combine(dir, "none.txt") }, Path.Combine(dir, "n.zip")));
        }

        [Fact]
        public void AnEntryLeavingTheDestinationIsRefused()
        {
            string zip = Path.Combine(NewFolder(), "evil.zip");
            using (var zipOut = new ZipOutputStream(File.Create(zip)))
            {
                zipOut.PutNextEntry(new ZipEntry("../escaped.txt"));
                zipOut.Write(new byte[] { 1 }, 0, 1);
                zipOut.Finish();
            }
            string parent = NewFolder();
            string dest = Path.Combine(parent, "out");
            Directory.CreateDirectory(dest);

            var helper = new ZipInfoHelper();
            Assert.False(helper.UnZip(zip, dest));
            Assert.False(helper.UnZipBytes(File.ReadAllBytes(zip), dest, true));
            Assert.False(File.Exists(Path.Combine(parent, "escaped.txt")));
        }

        [Fact]
        public void AnArchiveInMemoryWithAFolderEntryIsExtractedWhole()
        {
            var bytes = new MemoryStream();
            using (var zipOut = new ZipOutputStream(bytes))
            {
                zipOut.PutNextEntry(new ZipEntry("sub/"));
                zipOut.PutNextEntry(new ZipEntry("sub/b.txt"));
                zipOut.Write(new byte[] { 7 }, 0, 1);
                zipOut.Finish();
            }
            string dest = NewFolder();

            Assert.True(new ZipInfoHelper().UnZipBytes(bytes.ToArray(), dest, true));
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(dest, "sub", "b.txt")));
        }
    }
}
