using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.NovaGigabitController.B
{
    /// <summary>
    /// The main program as Program.Main starts it (on the test's own thread), with the files its load
    /// reads from the program folder in the form 061's project ships them into out/.
    /// </summary>
    [Collection("WinForms")]
    public class FormMainStartTests
    {
        private static readonly string LangDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");

        private static ToolStripMenuItem LanguageMenu(FormMain main)
        {
            MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
            return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "ToolStripMenuItem_language");
        }

        /// <summary>
        /// The README's start: the program runs from out/ in a process of its own (its close path and its
        /// exception handlers end the process, so it is not run inside the test host) and loads FormMain.
        /// </summary>
        [Fact]
        public void ProgramStartsFromOutAndLoadsFormMain()
        {
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "out", "Nova.GigabitController.061.exe")))
            {
                root = root.Parent;
            }
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012", "Config", "LogInfo", "SystemLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            long start = File.Exists(log) ? new FileInfo(log).Length : 0;
            // The program starts the message server (and the monitor) as processes of their own, which outlive the
            // kill below: they write to /dev/null, not to the test runner's pipe. Nor to a pipe of the test host's:
            // Mono's reader of it, still reading once the process is disposed, reads from the next file opened under
            // the pipe's number (the next test's FormMain then read a torn machine.config).
            ProcessStartInfo info = new ProcessStartInfo("sh", "-c \"exec mono out/Nova.GigabitController.061.exe >/dev/null 2>&1\"")
            {
                WorkingDirectory = root.FullName,
                UseShellExecute = false
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            string loaded = null;
            bool exited;
            using (Process program = Process.Start(info))
            {
                for (int i = 0; i < 240 && loaded == null && !program.HasExited; i++)
                {
                    Thread.Sleep(500);
                    if (File.Exists(log))
                    {
                        using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            stream.Seek(start, SeekOrigin.Begin);
                            loaded = new StreamReader(stream).ReadToEnd().Split('\n').FirstOrDefault(l => l.Contains("FormMain_Load finished"));
                        }
                    }
                }
                exited = program.HasExited;
                if (!exited)
                {
                    program.Kill();
                }
            }
            // The server and the monitor that the start path runs from out/ end with the test too.
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                int pid;
                try
                {
                    string cmdline = File.ReadAllText(Path.Combine(proc, "cmdline"));
                    if (int.TryParse(Path.GetFileName(proc), out pid)
                        && new[] { "MarsServerProvider", "MonitorManager" }.Any(d => cmdline.Contains(Path.Combine(root.FullName, "out", d))))
                    {
                        Process.GetProcessById(pid).Kill();
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is InvalidOperationException)
                {
                    // gone meanwhile, or not a process
                }
            }
            Assert.False(exited);
            Assert.NotNull(loaded);
        }

        /// <summary>
        /// system → 进入演示模式: the menu item's own handler replaces the proxy by the demo system's
        /// (175's LCTServerProxyTest), registers it, and its controller COM99 is in the equipment table.
        /// The load creates the re-register timer beside the server it starts; the test host has no
        /// server folder, so the test creates that timer as the load does.
        /// </summary>
        [Fact]
        public void EnteringDemoModeRegistersTheDemoProxyWithItsController()
        {
            DemoScreenConfig.CreateDemoFolders();
            using (FormMain main = new FormMain())
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(FormMain).GetField("_reRegisterTimer", flags).SetValue(main, new System.Threading.Timer(s => { }, null, Timeout.Infinite, Timeout.Infinite));
                MethodInfo enterDemo = typeof(FormMain).GetMethod("ToolStripMenuItem_enterDemo_Click", flags);
                enterDemo.Invoke(main, new object[] { null, EventArgs.Empty });
                DemoScreenConfig.EndWith(main);

                var demo = Assert.IsType<SyveTra.GigabitSystem.Test.LCTServerProxyTest>(main.Proxy);
                Assert.True(demo.IsRegisted);
                Assert.True(demo.EquipmentTable.ContainsKey("COM99"));
                Assert.Equal(Nova.Lct.Framework.Common.SystemType.DemoSystem, typeof(FormMain).GetField("_curSystemType", flags).GetValue(main));
                demo.Terminate();
            }
        }

        [Fact]
        public void FormMainHasItsMenus_AndTheLiteLanguageMenuOffersOnlyChineseAndEnglish()
        {
            foreach (string lang in new[] { "zh-CN", "en", "ko-KR" })
            {
                Directory.CreateDirectory(Path.Combine(LangDir, lang));
            }
            using (FormMain main = new FormMain())
            {
                Assert.Equal(new[] { "system", "control", "setting", "user", "language", "plugIn", "help" },
                    main.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
                typeof(FormMain).GetMethod("AddLaguaageItemLite", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);

                Assert.Equal(new[] { "en", "zh-CN" }, LanguageMenu(main).DropDownItems.Cast<ToolStripItem>().Select(i => (string)i.Tag).OrderBy(t => t));
            }
            Directory.Delete(Path.Combine(LangDir, "ko-KR"));
        }
    }
}
