using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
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
    public class FormMainStartTests
    {
        private static readonly string LangDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");

        private static ToolStripMenuItem LanguageMenu(FormMain main)
        {
            MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
            return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "ToolStripMenuItem_language");
        }

        [Fact]
        public void ProgramMain_ShowsFormMainWithItsMenus_AndKeepsItsLanguage()
        {
            Directory.CreateDirectory(Path.Combine(LangDir, "zh-CN"));
            string hardwareFile = Path.Combine(Application.StartupPath, "config", "HardwareInfo.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(hardwareFile));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Resource"));
            File.WriteAllText(hardwareFile, "<ArrayOfHardwareInfo />");
            Config.SetSetting("MonitorCallbackTime", "30");
            string[] menus = null;
            string[] checkedLanguages = null;
            string notice = null;
            // Ticks on this thread, in its message loop (and in a modal dialog's).
            System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 200 };
            watch.Tick += (s, e) =>
            {
                // A load failure shows the error notice modally: it is closed so the test ends.
                Form errorNotice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Form_ErrorNotice");
                if (errorNotice != null)
                {
                    notice = errorNotice.Text;
                    errorNotice.Close();
                    return;
                }
                FormMain main = Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => f.Visible);
                if (main == null)
                {
                    return;
                }
                watch.Stop();
                menus = main.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                checkedLanguages = LanguageMenu(main).DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked).Select(i => (string)i.Tag).ToArray();
                // Close would run FormMain_FormClosing, which ends the process (Environment.Exit); disposing
                // the main form ends Program.Main's message loop without it.
                main.Dispose();
            };
            watch.Start();
            try
            {
                // Main runs on this thread; the load's tasks go to the default scheduler, as in the program
                // (not to the test runner's, which would leave the load's Task.WaitAll waiting).
                MethodInfo programMain = typeof(FormMain).Assembly.GetType("Nova.GigabitController.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                Task start = new Task(() => programMain.Invoke(null, null));
                start.RunSynchronously(TaskScheduler.Default);
                start.GetAwaiter().GetResult();
            }
            finally
            {
                File.Delete(hardwareFile);
            }

            Assert.Null(notice);
            Assert.Equal(new[] { "system", "control", "setting", "user", "language", "plugIn", "help" }, menus);
            Assert.Equal(new[] { "zh-CN" }, checkedLanguages);
            Assert.Equal("zh-CN", File.ReadAllText(ConstValue.CONFIG_FOLDER + "Lang.txt"));
        }

        [Fact]
        public void LiteLanguageMenu_OffersOnlyChineseAndEnglish()
        {
            foreach (string lang in new[] { "zh-CN", "en", "ko-KR" })
            {
                Directory.CreateDirectory(Path.Combine(LangDir, lang));
            }
            using (FormMain main = new FormMain())
            {
                typeof(FormMain).GetMethod("AddLaguaageItemLite", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);

                Assert.Equal(new[] { "en", "zh-CN" }, LanguageMenu(main).DropDownItems.Cast<ToolStripItem>().Select(i => (string)i.Tag).OrderBy(t => t));
            }
            Directory.Delete(Path.Combine(LangDir, "ko-KR"));
        }
    }
}
