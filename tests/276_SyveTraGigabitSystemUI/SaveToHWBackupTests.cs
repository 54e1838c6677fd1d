extern alias UI276;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.MonitorClientManager;
using Tests.MonitorClientManager;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// 固化 in demo mode, the backup question answered OK: the system configuration is written as a backup
    /// archive, also with a driver chip whose extend property is a built-in one (ICN2053's), and the demo
    /// (synchronous) device is not asked to release an asynchronous device's search. The backup takes its
    /// monitoring part from out/'s monitor program, which runs beside on a port of its own, as FormMain's
    /// start opens it. The demo cards' flash is the one the program ships.
    /// </summary>
    [Collection("WinForms")]
    public class SaveToHWBackupTests
    {
        [Fact]
        public void SaveToHWWritesTheBackupArchive_WithICN2053Chosen()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "out", "MonitorManager", "NovaMonitorManager.exe")))
            {
                root = root.Parent;
            }
            string port = MonitorLinkTests.FreePort();
            string folder = Path.Combine(Path.GetTempPath(), "SaveToHW" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string log = Path.Combine(folder, "Log", "Monitor_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The demo cards' flash as the program ships it (the demo start copies it to %AppData%).
            string shipped = Path.Combine(root.FullName, "out", "CommonData", "Demonstrate");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH, file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
            string backups = Path.Combine(ConstValue.TEMP_FOLDER, DataExportor.FOLDER);
            DateTime start = DateTime.Now.AddSeconds(-1);
            bool saved = false;
            string ownPort = Environment.GetEnvironmentVariable("MONITORING_SERVER_PORT");
            using (Process monitor = MonitorLinkTests.StartMonitor(folder, port))
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                try
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    EnterDemo(main);
                    boxes.Tick += (s, e) =>
                    {
                        Application.OpenForms.OfType<CustomMessageBox>().ToList().ForEach(b => b.DialogResult = b.Message.Contains("是否备份") ? DialogResult.OK : DialogResult.Cancel);
                        Application.OpenForms.OfType<Form_SaveResultSucess_Solidify>().ToList().ForEach(f => { saved = true; f.DialogResult = DialogResult.OK; });
                    };
                    boxes.Start();
                    Func<bool> ready = () => File.Exists(log) && File.ReadAllText(log).Contains("monitoring client login=True");
                    WaitFor(ready, 2400);
                    Assert.True(ready());
                    // The program's monitoring client, made anew, joins this monitor.
                    Environment.SetEnvironmentVariable("MONITORING_SERVER_PORT", port);
                    MonitorClient.Instance().Dispose();
                    MonitorClient.Instance().OpenMonitor(false);

                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
                    screen.SetScreenSbColsAndRows(1, 1);
                    screen.ScannerRegionList[0].Width = 128;
                    screen.ScannerRegionList[0].Height = 64;
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
                    TabControl tabs = Field<TabControl>(config, "tabControl_LEDSCreenConfig");
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    // The page reads the first card whole after the screen send: the demo card answers that read
                    // and every later one (a zero-length read ended its reply thread).
                    UC_ScanBoard page = Field<UC_ScanBoard>(config, "UC_ScanBoardConfig");
                    Field<Button>(page, "crystalButton_ReadFromHW").PerformClick();
                    WaitFor(() => Field<Label>(page, "label_Result").Text == "");
                    Assert.Equal("", Field<Label>(page, "label_Result").Text);
                    // The receiving-card page's chip, as its chip choice sets it: ICN2053's extend property is a built-in one.
                    page.ScanBoardProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_ICN2053;

                    Field<Button>(config, "crystalButton_saveToHW").PerformClick();
                    Assert.True(saved);
                    Assert.Single(Directory.GetFiles(backups, "*.oscfg").Where(f => File.GetLastWriteTime(f) >= start));
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    main.Proxy?.Terminate();
                    MonitorClient.Instance().Dispose();
                    Environment.SetEnvironmentVariable("MONITORING_SERVER_PORT", ownPort);
                    if (!monitor.HasExited)
                    {
                        monitor.Kill();
                        monitor.WaitForExit();
                    }
                    Directory.Delete(folder, true);
                    if (Directory.Exists(backups)) Directory.Delete(backups, true);
                    Directory.Delete(SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH, true);
                }
            }
        }
    }
}
