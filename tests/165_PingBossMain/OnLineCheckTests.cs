using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using PingBossMain.AsyncCard;
using PingBossMain.OnLineCheck;
using PingBossMain.SyncCard;
using Tests.HWConfigAccessor;
using Xunit;

namespace Tests.PingBossMain165
{
    public class OnLineCheckTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            OnLineCheckCfg_SyncCardArgs.ServerProxy = null;
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        [Fact]
        public void SyncCardModelHoldsTheSenderRegistersOfEachNode()
        {
            CardMemory cards = new CardMemory("COM1", 1);
            cards.Table["COM1"].FirstSenderSN = "SN1";
            cards.Preset(1, 0, 0, 0, new byte[] { 0xAB, 0xCD });
            OnLineCheckCfg_SyncCardArgs.ServerProxy = cards;

            List<SyncCardOnlineModel> models;
            OnLineCheckCfg check = OnLineCheckCfg_SyncCardArgs.GetSyncModel_BalckScreen("RULE-20001", "全屏黑屏", out models, "SN1", false);

            Assert.Equal("SN1-00", models.Single().sn);
            Assert.Equal("RULE-20001-0001", check.data.Single().data.Single().itemCode);
            Assert.StartsWith("AB CD 00", (string)models[0].data[0].itemData);
        }

        [Fact]
        public void SyncCardModelIsEmptyWhenNoDeviceHasTheSN()
        {
            OnLineCheckCfg_SyncCardArgs.ServerProxy = new CardMemory("COM1", 1);

            List<SyncCardOnlineModel> models;
            OnLineCheckCfg check = OnLineCheckCfg_SyncCardArgs.GetSyncModel_BalckScreen("RULE-20001", "", out models, "SN9", false);

            Assert.Empty(models);
            Assert.Empty(check.data);
        }

        [Fact]
        public void OfflineZipHoldsTheFolderFilesUnderTheirRelativeNames()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "data", "sub"));
            File.WriteAllText(Path.Combine(_dir, "data", "SN1.json"), "{}");
            File.WriteAllText(Path.Combine(_dir, "data", "sub", "SN1.oscfg"), "x");
            string zip = Path.Combine(_dir, "out", "SN1.zip");

            Assert.True(FrmOnLineCheck_Step1_FaultSelect.CreateZip(Path.Combine(_dir, "data"), zip));

            using (ZipArchive archive = new ZipArchive(File.OpenRead(zip)))
            {
                Assert.Equal(new[] { "SN1.json", "sub/SN1.oscfg" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
            }
        }

        [Fact]
        public void AsyncCardDataCarriesEachCommandsReplyOfTheScene()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AsyncCard");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AsyncCard\\TCardOnlineCheck.json"),
                "[{\"code\":\"RULE-10001\",\"commands\":[{\"itemCode\":\"10001-0001\",\"itemCommand\":{\"what\":1,\"type\":2,\"action\":3},\"data\":{}}]}]");

            JObject sent = JObject.Parse(new AsyncDataCollector().Start("SN1", "RULE-10001", 3, false));

            Assert.Equal(3, (int)sent["applicationType"]);
            JToken item = sent["appTroubleshootingExecuteData"]["data"].Single();
            Assert.Equal("10001-0001", (string)item["itemCode"]);
            Assert.Equal(Novc.Platform.DAL.Player.Access.PlayerDevice.NotConnected, (int)item["itemData"]["ErrorCode"]);
        }
    }
}
