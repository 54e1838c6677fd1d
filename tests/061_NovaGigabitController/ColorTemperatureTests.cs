using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.NovaGigabitController.ColorTemperature
{
    [Collection("WinForms")]
    public class ColorTemperatureTests
    {
        /// <summary>
        /// control → screenEffectAdjust with two screens on COM99 (the first page shows its colour group), its colour
        /// temperature box: a temperature + Enter computes R/G/B from the LED primaries of the program folder's
        /// CommonData\ColorData.txt and sends R/G/B/V (V = R) to the receiving cards (Scanner 200 bytes 2-5). At
        /// 6500 K no byte is 0 and one channel is at full; at 1700 K, the warmest the box takes, blue is lower
        /// still and has not wrapped to 255. Without the file the search for R/G/B never ended: the test aborts
        /// the stuck thread after 30 s.
        /// </summary>
        [Fact]
        public void ScreenEffectAdjust_AColourTemperatureEntered_SendsItsRGBVToTheCards()
        {
            WithShippedColorData(() =>
            {
                MainWindowsBTests.WithShippedFlash(() =>
                {
                    using (FormMain main = new FormMain())
                    {
                        Assert.NotEqual(IntPtr.Zero, main.Handle);
                        EnterDemo(main);
                        typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
                        string flash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
                        byte[] warm = null, neutral = null;
                        string stuck = null;
                        MainWindowsBTests.OnEffectPage(main, window =>
                        {
                            TabControl screens = (TabControl)window.Controls.Find("tabControl_ScreenCtrl", true).Single();
                            Control colour = screens.TabPages[0].Controls.Find("uC_BColorManager1", true).Single();
                            Nova.Control.NumberTextBox box = (Nova.Control.NumberTextBox)colour.Controls.Find("numberTextBox_ColorTemp", true).Single();
                            // The send runs on a task: each press waits until the card's bytes 2-5 change (at most 5 s).
                            byte[] before = File.ReadAllBytes(flash).Skip(2).Take(4).ToArray();
                            stuck = Enter(box, "6500");
                            Pump(() => stuck != null || !File.ReadAllBytes(flash).Skip(2).Take(4).SequenceEqual(before), 200);
                            neutral = File.ReadAllBytes(flash).Skip(2).Take(4).ToArray();
                            stuck = stuck ?? Enter(box, "1700");
                            Pump(() => stuck != null || !File.ReadAllBytes(flash).Skip(2).Take(4).SequenceEqual(neutral), 200);
                            warm = File.ReadAllBytes(flash).Skip(2).Take(4).ToArray();
                        }, TwoByOneScreen(), TwoByOneScreen());

                        Assert.Null(stuck);
                        Assert.All(neutral.Take(3), b => Assert.InRange(b, 1, 254));
                        Assert.Equal(neutral[0], neutral[3]);
                        Assert.InRange(neutral.Take(3).Max(), 250, 254);
                        Assert.InRange(warm[2], 0, neutral[2] - 1);
                        Assert.Equal(warm[0], warm[3]);
                    }
                }, @"Scanner\200", @"Sender\200");
            });
        }

        /// <summary>
        /// Runs act with the shipped LED primaries (CommonData\ColorData.txt) in the program folder, where the program reads
        /// them (the test host's folder is not out/), or with none there where none ships; what was there is put back after.
        /// </summary>
        internal static void WithShippedColorData(Action act)
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", "ColorData.txt");
            string used = Path.Combine(Application.StartupPath, "CommonData", "ColorData.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(used));
            byte[] held = File.Exists(used) ? File.ReadAllBytes(used) : null;
            if (File.Exists(shipped)) File.Copy(shipped, used, true); else File.Delete(used);
            try
            {
                act();
            }
            finally
            {
                if (held == null) File.Delete(used); else File.WriteAllBytes(used, held);
            }
        }

        /// <summary>
        /// Types the temperature and presses Enter in the box; null once the handler has returned, else (after 30 s,
        /// the handler stuck and its thread aborted) what was stuck.
        /// </summary>
        private static string Enter(Nova.Control.NumberTextBox box, string temperature)
        {
            box.Text = temperature;
            return WithinThirtySeconds(() => typeof(Control).GetMethod("OnKeyDown", Flags).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) }),
                temperature + " K + Enter had not ended after 30 s");
        }

        /// <summary>
        /// Runs act on this (the UI) thread; null once it has returned, else stuck (after 30 s, the thread aborted).
        /// </summary>
        internal static string WithinThirtySeconds(Action act, string stuck)
        {
            Thread ui = Thread.CurrentThread;
            object gate = new object();
            bool running = true;
            using (new System.Threading.Timer(s => { lock (gate) { if (running) ui.Abort(); } }, null, 30000, Timeout.Infinite))
            {
                try
                {
                    act();
                    lock (gate)
                    {
                        running = false;
                    }
                    return null;
                }
                catch (Exception) when ((ui.ThreadState & ThreadState.AbortRequested) != 0)
                {
                    Thread.ResetAbort();
                    return stuck;
                }
            }
        }
    }
}
