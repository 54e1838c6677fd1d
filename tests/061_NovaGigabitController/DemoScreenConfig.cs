extern alias UI276;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.Test;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.NovaGigabitController
{
    /// <summary>
    /// What the screen-configuration tests (ScreenConfig, QuickConfig, 276 ScanBoardPage) share: FormMain put in
    /// demo mode beside its load, the port dialog passed with its own Next, the questions answered no.
    /// </summary>
    internal static class DemoScreenConfig
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Pumps the window messages until done, at most tries x 25 ms; whether it is done.</summary>
        internal static bool Pump(Func<bool> done, int tries)
        {
            for (int i = 0; i < tries && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            return done();
        }

        /// <summary>Pumps the window messages until done, at most tries x 25 ms; fails the test when it is not done by then.</summary>
        internal static void WaitFor(Func<bool> done, int tries = 400)
        {
            Assert.True(Pump(done, tries), "not done after " + tries * 25 + " ms");
        }

        /// <summary>The demo cards' shipped data folders, which the demo controller lists as it starts (the build's out/ has them).</summary>
        internal static void CreateDemoFolders()
        {
            foreach (string card in new[] { "Scanner", "Sender", "FunCard" })
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "CommonData", "Demonstrate", card));
            }
        }

        /// <summary>One screen of 2 x 1 receiving cards, 128 x 64 each, connected in turn from the left.</summary>
        internal static StandardLEDDisplayInfo TwoByOneScreen()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(2, 1);
            for (ushort i = 0; i < 2; i++)
            {
                screen.ScannerRegionList[i].ConnectIndex = i;
                screen.ScannerRegionList[i].X = (ushort)(i * 128);
                screen.ScannerRegionList[i].Width = 128;
                screen.ScannerRegionList[i].Height = 64;
            }
            return screen;
        }

        /// <summary>The demo cards keep what is written only in flash files that exist (175 ships them empty).</summary>
        internal static void CreateFlashFiles()
        {
            foreach (string file in new[] { @"Sender\500", @"Scanner\200", @"Scanner\300" })
            {
                string path = Path.Combine(LCTServerProxyTest.APPDATA_PATH, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                if (!File.Exists(path))
                {
                    File.WriteAllBytes(path, new byte[0]);
                }
            }
        }

        /// <summary>
        /// What FormMain's load sets up beside the window (the re-register timer, the receiving card's properties,
        /// the chip table), then FormMain's own demo entry and the message window on the demo controller; returned
        /// once the entry's read of the cards has published the dictionary it filled (a later answer would put
        /// back what the cards held before the test's sends).
        /// </summary>
        internal static LCTServerProxyTest EnterDemo(FormMain main)
        {
            CreateDemoFolders();
            typeof(FormMain).GetField("_reRegisterTimer", Flags).SetValue(main, new System.Threading.Timer(s => { }, null, Timeout.Infinite, Timeout.Infinite));
            typeof(FormMain).GetField("_scanBoardProp", Flags).SetValue(main, new ScanBoardProperty());
            typeof(FormMain).GetField("_chipInherentPropertyDict", Flags).SetValue(main, new ChipInherentProperty().ChipInherentPropertyDict);
            typeof(FormMain).GetMethod("ToolStripMenuItem_enterDemo_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
            LCTServerProxyTest demo = Assert.IsType<LCTServerProxyTest>(main.Proxy);
            typeof(FormMain).GetField("_commuMessageForm", Flags).SetValue(main, new Form_CommunicationMessage(demo));
            EndWith(main);
            WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, Field<object>(main, "_tempCommPortLedDisplayDict")));
            return demo;
        }

        /// <summary>
        /// What a test starts beside FormMain in demo mode ends when the test disposes FormMain, also after a failure:
        /// the demo controller's reply thread, the message window the test made, and the monitoring client that
        /// FormMain's handlers made (FormMain's closing ends it, which the test does not run).
        /// </summary>
        internal static void EndWith(FormMain main)
        {
            main.Disposed += (s, e) =>
            {
                main.Proxy.Terminate();
                Field<Form>(main, "_commuMessageForm")?.Dispose();
                MonitorClient.Instance().Dispose();
            };
        }

        /// <summary>From now on the timer answers the message boxes (e.g. the save's "back up the configuration?") no.</summary>
        internal static void AnswerNo(System.Windows.Forms.Timer boxes)
        {
            boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().ToList().ForEach(b => b.DialogResult = DialogResult.Cancel);
            boxes.Start();
        }

        /// <summary>The user's way in (a FormMain handler); a timer presses the port dialog's Next once it is shown.</summary>
        internal static Form_LEDScreenConfig OpenScreenConfig(FormMain main, Action open)
        {
            using (System.Windows.Forms.Timer next = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                next.Tick += (s, e) =>
                {
                    FrmSysConfigMode dialog = Application.OpenForms.OfType<FrmSysConfigMode>().FirstOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        next.Stop();
                        Field<Button>(dialog, "crystalButton_NextStep").PerformClick();
                    }
                };
                next.Start();
                open();
            }
            return Field<Form_LEDScreenConfig>(main, "_ledScreenConfig");
        }

        /// <summary>control → screenConfig: FormMain's own handler.</summary>
        internal static Form_LEDScreenConfig OpenScreenConfig(FormMain main)
        {
            return OpenScreenConfig(main, () => typeof(FormMain).GetMethod("ToolStripMenuItem_screenConfig_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty }));
        }
    }
}
