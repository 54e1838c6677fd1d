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
    }
}
