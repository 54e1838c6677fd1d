using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.SystemConfig;
using Xunit;

namespace Tests.SystemConfig
{
    public class SystemConfigTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "h118_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void ConfigFileSavedIsLoadedBack()
        {
            Directory.CreateDirectory(_dir);
            string file = Path.Combine(_dir, "cfg.json");
            CloudServerConfig2 cfg = new CloudServerConfig2 { UserName = "u1", ServerAddr = "127.0.0.1", RcfgxHost = "rcfgx" };

            SystemOptHelper.SaveConfigFile(cfg, file);
            CloudServerConfig2 back = SystemOptHelper.LoadConfigFile<CloudServerConfig2>(file);

            Assert.Equal("u1", back.UserName);
            Assert.Equal("127.0.0.1", back.ServerAddr);
            Assert.Equal("rcfgx", back.RcfgxHost);
            Assert.Null(back.PassWord);
        }

        [Fact]
        public void MissingConfigFileLoadsAsDefault()
        {
            Assert.Null(SystemOptHelper.LoadConfigFile<CloudServerConfig2>(Path.Combine(_dir, "none.json")));
        }

        [Fact]
        public void RecordedLinesAreReadBackAndMissingFileGivesNull()
        {
            PingBossHelper.RecordFileContext(new List<string> { "SN1", "SN2", "SN3" }, "sn.txt", _dir);

            Assert.Equal(new[] { "SN1", "SN2", "SN3" }, PingBossHelper.ReadFileContext("sn.txt", _dir));
            Assert.Null(PingBossHelper.ReadFileContext("other.txt", _dir));
        }

        [Fact]
        public void JsonRecordedWithoutAFolderIsWrittenAndReadBack()
        {
            Directory.CreateDirectory(_dir);
            string file = Path.Combine(_dir, "rec.json");
            // 437's LCTServerCacheProxy, built by another test, turns the system log off.
            SyveTra.GigabitSystem.Log.SystemLogCtrl.LogEnable = true;

            LogHelper.RecordInfo_JSON("{\"a\":1}", file);

            Assert.Equal("{\"a\":1}", LogHelper.ReadFileContext(file).Trim());
        }

        [Fact]
        public void ClearingAFolderKeepsSubfoldersButNoFiles()
        {
            string sub = Path.Combine(_dir, "sub");
            Directory.CreateDirectory(sub);
            File.WriteAllText(Path.Combine(_dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(sub, "b.dat"), "b");

            Assert.True(FileHelper.DirectoryCheckExistFiles(_dir, "b.dat", true));
            Assert.False(FileHelper.DirectoryCheckExistFiles(_dir, "b.dat"));
            Assert.True(FileHelper.DirectoryCheckExistFilesWithExtension(_dir, "dat", true));

            FileHelper.DirectoryFilesClear(_dir);

            Assert.True(Directory.Exists(sub));
            Assert.Empty(Directory.GetFiles(_dir, "*", SearchOption.AllDirectories));
        }
    }
}
