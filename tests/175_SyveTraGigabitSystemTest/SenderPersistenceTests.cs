using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace Tests.SyveTraGigabitSystemTest
{
    /// <summary>
    /// The screen configuration's sending-card tab on the demo controller: the input (DVI) selection the
    /// tab's presenter sets through 025's SenderPropertyAccessor and the port backups the window's save
    /// sends through 125's RedundancyInfoAccessor are kept by the demo cards and read back by the same
    /// accessors.
    /// </summary>
    public class SenderPersistenceTests
    {
        [Fact]
        public void TheSendingCardsInputSelectionAndPortBackupsReadBackFromTheDemoCards()
        {
            string[] files = { "0010", "0018", "0019", "001d", "500" };
            Directory.CreateDirectory(LCTServerProxyTest.APPDATA_PATH + "Sender");
            foreach (string name in files)
            {
                File.WriteAllBytes(LCTServerProxyTest.APPDATA_PATH + "Sender\\" + name, new byte[0]);
            }
            LCTServerProxyTest demo = new LCTServerProxyTest(false, Path.GetTempPath());
            demo.Initalize();
            try
            {
                AutoResetEvent done = new AutoResetEvent(false);
                SenderPropertyAccessor sender = new SenderPropertyAccessor(demo, "COM99");
                HDMIConfigCallBackInfo set = new HDMIConfigCallBackInfo(ReadConfigRes.Succeed) { DviSelected = DviSelectMode.HDMI2 };
                WriteConfigRes written = WriteConfigRes.CommunicateError;
                Assert.True(sender.SetHDMISetting(0xff, set, (res, token) => { written = res; done.Set(); }, null));
                Assert.True(done.WaitOne(5000));
                Assert.Equal(WriteConfigRes.Succeed, written);
                HDMIConfigCallBackInfo read = null;
                Assert.True(sender.GetHDMISetting(0, (info, token) => { read = info; done.Set(); }, null));
                Assert.True(done.WaitOne(5000));
                Assert.Equal(ReadConfigRes.Succeed, read.ReadRes);
                Assert.Equal(DviSelectMode.HDMI2, read.DviSelected);

                RedundancyInfoAccessor redundancy = new RedundancyInfoAccessor(demo, "COM99");
                List<SenderRedundancyInfo> backups = new List<SenderRedundancyInfo>() { new SenderRedundancyInfo(0, 0, 0, 1) };
                Assert.Equal(HWSoftwareSpaceRes.OK, redundancy.SaveReduInfoToHW(backups, (s, args) => done.Set()));
                Assert.True(done.WaitOne(5000));
                CommonInfoCompeleteArgs loaded = null;
                Assert.Equal(HWSoftwareSpaceRes.OK, redundancy.LoadReduInfoFromHW((s, args) => { loaded = args; done.Set(); }));
                Assert.True(done.WaitOne(5000));
                Assert.Equal(CommonInfoCompeleteResult.Success, loaded.Result);
                Assert.Equal(backups, Assert.IsType<RedundancyInfoObject>(loaded.SoftwareSpaceObj).SenderReduInfoList);
            }
            finally
            {
                demo.Terminate();
                foreach (string name in files)
                {
                    File.Delete(LCTServerProxyTest.APPDATA_PATH + "Sender\\" + name);
                }
            }
        }

        /// <summary>
        /// A package in the sending card's software space (125's NewSoftSpaceBasicAccessor, packed with LZMA)
        /// whose file list was cut short, its lengths and checksums made to match: unpacking it fails, and the
        /// accessor's own error path logs the data and refuses the read.
        /// </summary>
        [Fact]
        public void ATruncatedSoftSpacePackageIsRefused()
        {
            string file = LCTServerProxyTest.APPDATA_PATH + "Sender\\500";
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012", "Config", "LogInfo", "SystemLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Directory.CreateDirectory(LCTServerProxyTest.APPDATA_PATH + "Sender");
            File.WriteAllBytes(file, new byte[0]);
            LCTServerProxyTest demo = new LCTServerProxyTest(false, Path.GetTempPath());
            demo.Initalize();
            try
            {
                AutoResetEvent done = new AutoResetEvent(false);
                NewSoftSpaceBasicAccessor space = new NewSoftSpaceBasicAccessor(demo, new DeviceBaseInfo("COM99", 0));
                Assert.True(space.AddNewFileInfo(new FileObject { FileType = "ScreenDataType", Version = "1001", Data = new byte[600] }));
                CommonInfoCompeleteArgs result = null;
                space.BeginWriteSoftSpaceData((s, args) => { result = args; done.Set(); });
                Assert.True(done.WaitOne(5000));
                Assert.Equal(CommonInfoCompeleteResult.Success, result.Result);

                byte[] card = File.ReadAllBytes(file);
                int cut = BitConverter.ToInt32(card, 12) / 2;
                ushort sum = 0x55AA;
                for (int i = 0; i < cut; i++) sum += card[0x400 + i];
                BitConverter.GetBytes(cut).CopyTo(card, 12);
                BitConverter.GetBytes(sum).CopyTo(card, 20);
                sum = 0x55AA;
                for (int i = 6; i < 0x200; i++) sum += card[i];
                BitConverter.GetBytes(sum).CopyTo(card, 4);
                File.WriteAllBytes(file, card);
                // 437's LCTServerCacheProxy, built by another test, turns the system log off.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.LogEnable = true;
                long logged = File.Exists(log) ? File.ReadAllText(log).Length : 0;

                space.BeginReadSoftSpaceData((s, args) => { result = args; done.Set(); });
                Assert.True(done.WaitOne(5000));

                Assert.Equal(CommonInfoCompeleteResult.ParseFileFaild, result.Result);
                Assert.Contains("数据 srcDataPtr:", File.ReadAllText(log).Substring((int)logged));
            }
            finally
            {
                demo.Terminate();
                File.Delete(file);
            }
        }
    }
}
