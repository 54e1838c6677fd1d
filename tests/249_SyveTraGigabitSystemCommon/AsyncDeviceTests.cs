using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Novc.Platform.DAL.Player.Access;
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen;
using SyveTra.GigabitSystem.Common;
using Novc.Platform.DAL.Player.Access.Common;
using Xunit;
using NovcHit = Novc.Platform.DAL.Player.Access.SyveTra.HitScreen;
using NovcHW = Novc.Platform.DAL.Player.Access.SyveTra.HWConfig;
using NovcRes = Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution;
using NovcTest = Novc.Platform.DAL.Player.Access.SyveTra.TestScreen;
using NovcFtp = Novc.Platform.DAL.Player.Access.FtpDeviceUpdate;

namespace Tests.GigabitSystemCommon249
{
    public class AsyncDeviceTests
    {
        private static int _next;

        // A device on line at a loopback address, found by search and connected.
        private static string ConnectedDevice()
        {
            int n = Interlocked.Increment(ref _next);
            string sn = "SN249-" + n + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string ip = "127.0.49." + n;
            PlayerDevice.PutOnline(sn, ip);
            AsyncDeviceSearch.Instance.SearchSingleIP(ip, null);
            Assert.True(AsyncDeviceSearch.Instance.Connect(sn));
            return sn;
        }

        private static object Sent(string sn, string command)
        {
            return PlayerDevice.Received(sn).Last(r => r.Key == command).Value;
        }

        [Fact]
        public void SearchConnectAndDisconnectAreReported()
        {
            string sn = "SN249-search-" + Guid.NewGuid().ToString("N");
            PlayerDevice.PutOnline(sn, "127.0.49.200");
            var events = new List<string>();
            EventHandler<ConnectEventAgrs> handler = (s, e) => { if (e.SN == sn) events.Add(e.IsConnect ? "up" : "down"); };
            AsyncDeviceSearch.Instance.OnConnect += handler;
            try
            {
                bool found = false;
                AsyncDeviceSearch.Instance.SearchSingleIP("127.0.49.200", (ok, result) => found = ok && result.Sn == sn);
                Assert.True(found);
                Assert.True(AsyncDeviceSearch.Instance.IsSnSearched(sn));
                Assert.True(AsyncDeviceSearch.Instance.Connect(sn));
                Assert.True(AsyncDeviceSearch.Instance.IsConnect(sn));
                Assert.True(AsyncDeviceLogin.LogOut(sn));
                Assert.False(AsyncDeviceLogin.LogOut(sn));
                Assert.Equal(new[] { "up", "down" }, events);
            }
            finally
            {
                AsyncDeviceSearch.Instance.OnConnect -= handler;
            }
            Assert.False(AsyncDeviceSearch.Instance.Connect("SN249-nowhere", null, "127.0.49.201", 16603));
        }

        [Fact]
        public void SigningInToADeviceIsRefused()
        {
            string sn = ConnectedDevice();
            LoginResult login = null;
            AsyncDeviceLogin.Login(sn, "admin", "123456", r => login = r);
            Assert.False(login.IsSucess);
            Assert.Equal(PlayerDevice.SignInRefused, login.ErrorCode);
        }

        [Fact]
        public void RunningPointsAreSentWithTheirColoursAndModeOne()
        {
            string sn = ConnectedDevice();
            HitScreenResult result = null;
            AsyncHitScreen.ShowPointRunLine(sn,
                new ShowColorInfo { X = 1, Y = 2, Width = 64, Height = 32, ShowColor = Color.Red },
                new ShowColorInfo { Width = 8, Height = 8, ShowColor = Color.Blue },
                new Point(3, 4), new[] { new Point(5, 6), new Point(7, 8) }, r => result = r);

            Assert.True(result.IsSucess);
            var info = (NovcHit.HitScreenInfo)Sent(sn, "SetHitScreenInfo");
            Assert.Equal(1, info.SHowModel);
            Assert.Equal(Color.Red.ToArgb(), info.BackInfo.ColorArgb);
            Assert.Equal(64, info.BackInfo.Width);
            Assert.Equal(4, info.FlashPoints.Y);
            Assert.Equal(7, info.LitPoints[1].X);

            AsyncHitScreen.ShowPointRunLine(sn, new ShowColorInfo(), new ShowColorInfo(), Point.Empty, new Point[0], r => result = r);
            Assert.Null(((NovcHit.HitScreenInfo)Sent(sn, "SetHitScreenInfo")).LitPoints);
        }

        [Fact]
        public void ARequestToADeviceNotConnectedComesBackAsAFailure()
        {
            SetConfigResult result = null;
            AsyncSetConfig.SetAcquisitionConfig("SN249-offline", new AcquisitionConfig { DataPeriod = 5 }, r => result = r);
            Assert.False(result.IsSucess);
            Assert.Equal(PlayerDevice.NotConnected, result.ErrorCode);
            Assert.Equal("SN249-offline", result.Sn);
        }

        [Fact]
        public void HardwareMonitoringSettingsAreCopiedAndEmptyTablesSentAsNull()
        {
            string sn = ConnectedDevice();
            var config = new HWConfig
            {
                SN = "RC1",
                MonitoringType = 1,
                ConfigTable = new[]
                {
                    new HWConfig.ParameterMonitoringConfig { ConfigType = 2, MonitoringEnable = true, ParamType = 3, GeneralParam = 50, ExtendParam = 9,
                        AdvParam = new[] { new HWConfig.ParameterExtendedConfig { ReceiveCardId = "R7", ParamContent = 42 } } },
                    new HWConfig.ParameterMonitoringConfig { ConfigType = 3, AdvParam = new HWConfig.ParameterExtendedConfig[0] }
                }
            };
            SetConfigResult result = null;
            AsyncSetConfig.SetHWConfig(sn, config, r => result = r);
            config.ConfigTable[0].GeneralParam = 0;

            Assert.True(result.IsSucess);
            var sent = (NovcHW.HWConfigInfo)Sent(sn, "SetHWConfigInfo");
            Assert.Equal("RC1", sent.SN);
            Assert.Equal(50, sent.ConfigTable[0].GeneralParam);
            Assert.Equal(9, sent.ConfigTable[0].ExtendParam);
            Assert.Equal("R7", sent.ConfigTable[0].AdvParam[0].ReceiveCardId);
            Assert.Null(sent.ConfigTable[1].AdvParam);

            AsyncSetConfig.SetHWConfig(sn, new HWConfig { ConfigTable = new HWConfig.ParameterMonitoringConfig[0] }, null);
            Assert.Null(((NovcHW.HWConfigInfo)Sent(sn, "SetHWConfigInfo")).ConfigTable);
        }

        [Fact]
        public void AResolutionReplyWithoutDataReadsAsStatusMinusFive()
        {
            string sn = ConnectedDevice();
            SetScreenConfigResult result = null;
            AsyncSetConfig.SetScreenResolution(sn, new NovcRes.Resolution(), r => result = r);
            Assert.Equal(-5, result.Status);

            PlayerDevice.SetReply(sn, "SetResolutionInfo", new NovcRes.ResolutionResult { Status = 0, Message = "ok", Side = new NovcRes.Side { Width = 1920, Height = 1080 } });
            AsyncSetConfig.SetScreenResolution(sn, new NovcRes.Resolution(), r => result = r);
            Assert.Equal(0, result.Status);
            Assert.Equal(1920, result.Side.Width);
            Assert.Equal("ok", result.Description);
        }

        [Fact]
        public void TestPatternColoursAreSentAsPureColours()
        {
            string sn = ConnectedDevice();
            TestScreenResult result = null;
            AsyncTestScreen.SetSolidColorInfo(sn, new TestSolidColorInfo { Color = Color.Green, GrayScale = 128, Auto = true, AutoSpeed = 3 }, r => result = r);
            Assert.True(result.IsSucess);
            var solid = (NovcTest.SolidColorInfo)Sent(sn, "SetSolidColor");
            Assert.Equal(Color.FromArgb(255, 0, 255, 0).ToArgb(), solid.Color);
            Assert.Equal(128, solid.GrayScale);

            var orange = Color.FromArgb(255, 250, 120, 10);
            AsyncTestScreen.SetGridColorInfo(sn, new TestGridColorInfo { Color = Color.Turquoise, BgColor = orange, MixtureModColors = new[] { 1, 2 }, Start = true }, null);
            var grid = (NovcTest.GridColorInfo)Sent(sn, "SetGridColor");
            Assert.Equal(Color.FromArgb(255, 0, 255, 255).ToArgb(), grid.Color);
            Assert.Equal(orange.ToArgb(), grid.BgColor);
            Assert.True(grid.IsRuning);
            Assert.Equal(new[] { 1, 2 }, grid.MixtureModColors);
        }

        [Fact]
        public void ABackgroundImageIsUploadedToTheTerminalPathBeforeTheLocationIsSet()
        {
            string sn = ConnectedDevice();
            PlayerDevice.SetReply(sn, "GetTerminalPathInfo", new TerminalPathInfo { TerminalPath = "/data/test/" });
            AsyncDeviceFtp.Instance.InitService("127.0.49.1", sn);
            AsyncDeviceFtp.Instance.RunFtp();
            string image = Path.Combine(Path.GetTempPath(), "bg" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(image, new byte[] { 1, 2, 3, 4 });

            TestScreenResult result = null;
            var done = new ManualResetEventSlim();
            AsyncTestScreen.SetLocationInfo(sn, new TestLocationInfo { BgType = 1, BgImageUrl = image, FontSize = 12 }, r => { result = r; done.Set(); });

            Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            Assert.True(result.IsSucess);
            string remote = "/data/test/" + Path.GetFileName(image);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, PlayerDevice.ReceivedFile(sn, remote));
            var location = (NovcTest.LocationInfo)Sent(sn, "SetLocation");
            Assert.Equal(remote, location.BgImageUrl);
            Assert.Equal(12, location.FontSize);
        }

        [Fact]
        public void AnUploadNeedsTheFtpServiceRunning()
        {
            string sn = ConnectedDevice();
            string file = Path.Combine(Path.GetTempPath(), "up" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[10]);
            AsyncDeviceFtp.Instance.InitService("127.0.49.2", sn);
            AsyncDeviceFtp.Instance.StopFtp();
            Assert.Equal(-1, AsyncDeviceFtp.Instance.UpLoad(file, "/x.bin"));
            AsyncDeviceFtp.Instance.RunFtp();
            Assert.Equal(10, AsyncDeviceFtp.Instance.UpLoad(file, "/x.bin"));
        }

        [Fact]
        public void ALostConnectionLateInAnUpdateReadsAsFinished()
        {
            string sn = ConnectedDevice();
            PlayerDevice.SetReply(sn, "GetUpdateState", new NovcFtp.UpdateState { progress = 60, stage = 2 });
            ResultInfo<NovcFtp.UpdateState> state = null;
            FtpDeviceUpdateHelper.GetUpdateState(sn, new NovcFtp.GetProgressData(), r => state = r);
            Assert.Equal(60, state.obj.progress);

            PlayerDevice.TakeOffline(sn);
            FtpDeviceUpdateHelper.GetUpdateState(sn, new NovcFtp.GetProgressData(), r => state = r);
            Assert.Equal(0, state.ErrorCode);
            Assert.Equal(100, state.obj.progress);
            Assert.Equal(3, state.obj.stage);
        }

        [Fact]
        public void TerminalPathAndScreenBackupResultsCarryTheDeviceAnswer()
        {
            string sn = ConnectedDevice();
            PlayerDevice.SetReply(sn, "GetTerminalPathInfo", new TerminalPathInfo { TerminalPath = "/data/recover/" });
            AsyFilePathResult path = null;
            AsyncTerminalPath.GetTerminalPath(sn, Pathype.RecoverScreen, r => path = r);
            Assert.True(path.IsSucess);
            Assert.Equal("/data/recover/", path.TerminalPathAddr);
            Assert.Equal(Pathype.RecoverScreen, Sent(sn, "GetTerminalPathInfo"));

            AsyFilePathResult backup = null;
            AsyncRecoverScreen.SetBackUpScreen(sn, new TerminalPath { TerminalPathAddr = "/data/recover/a.rcfgx" }, r => backup = r);
            Assert.True(backup.IsSucess);
            Assert.Equal("/data/recover/a.rcfgx", ((TerminalPathInfo)Sent(sn, "SetBackups")).TerminalPath);

            object notified = null;
            AsyncNotifyScreenConfig.NotifyScreenConfig("SN249-offline", r => notified = r);
            Assert.False(((AsyFilePathResult)notified).IsSucess);
        }
    }
}
