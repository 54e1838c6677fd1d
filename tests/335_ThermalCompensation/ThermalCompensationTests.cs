using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using ThermalCompensation;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;
using static Tests.NovaGigabitController.MainWindowsB.MainWindowsBTests;

namespace Tests.ThermalCompensation
{
    [Collection("WinForms")]
    public class ThermalCompensationTests
    {
        [Fact]
        public void PercentStrengthIsMappedToTheRawValueTheCardsGet()
        {
            using (var form = new Frm_ThermalCompensation())
            {
                // As during a read-back from the cards, so nothing is sent (no screen is set up).
                form.GetType().GetField("_isLoading", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // 50 % of 255 is 127.5, which rounds to even: 128; 51 % gives 130.
                var percent = Field<NumericUpDown>(form, "uC_PercentageNumericUpDown1");
                var bar = Field<HScrollBar>(form, "hScrollBar_BrightValue");
                percent.Value = 50;
                Assert.Equal(128, bar.Value);
                percent.Value = 51;
                Assert.Equal(130, bar.Value);
            }
        }

        /// <summary>
        /// plugIn → 热力补偿 in demo mode (FormMain's handler) on a 2 x 1 screen, the demo cards' flash as the program
        /// ships it: the window takes the card for V2 from the receiving card's function table, and a strength of 60
        /// set in its box reaches the sending card (Sender 200 at 0x1FA: 0x99, 60 % of 255) with the switch on. Opened
        /// again it shows 60 with the bar at 0x99, and its switch clicked off and on sends that strength again.
        /// </summary>
        [Fact]
        public void AStrengthSet_ShowsOnReopen_AndTheSwitchSendsItAgain()
        {
            WithShippedFlash(() =>
            {
                using (FormMain main = new FormMain())
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    LCTServerProxyTest demo = EnterDemo(main);
                    List<ILEDDisplayInfo> screens = new List<ILEDDisplayInfo> { TwoByOneScreen() };
                    main.LEDDisplayInfoList = screens;
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", screens } };
                    string flash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\200");

                    OnWindow(main, window => Field<NumericUpDown>(window, "uC_PercentageNumericUpDown1").Value = 60);
                    byte[] set = File.ReadAllBytes(flash).Skip(0x1F9).Take(2).ToArray();
                    decimal shown = 0;
                    int bar = 0;
                    byte[] off = null;
                    OnWindow(main, window =>
                    {
                        shown = Field<NumericUpDown>(window, "uC_PercentageNumericUpDown1").Value;
                        bar = Field<HScrollBar>(window, "hScrollBar_BrightValue").Value;
                        Button onOff = Field<Button>(window, "crystalButton_IsOpened");
                        onOff.PerformClick();
                        off = File.ReadAllBytes(flash).Skip(0x1F9).Take(2).ToArray();
                        onOff.PerformClick();
                    });

                    Assert.Equal(new byte[] { 0x51, 0x99 }, set);
                    Assert.Equal(60, shown);
                    Assert.Equal(0x99, bar);
                    Assert.Equal(new byte[] { 0x50, 0x99 }, off);
                    Assert.Equal(new byte[] { 0x51, 0x99 }, File.ReadAllBytes(flash).Skip(0x1F9).Take(2).ToArray());
                    demo.Terminate();
                }
            }, @"Sender\200", @"Scanner\200");
        }

        /// <summary>The 热力补偿 window opened through FormMain's handler; act runs once it is shown, then it is closed.</summary>
        private static void OnWindow(FormMain main, Action<Frm_ThermalCompensation> act)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Frm_ThermalCompensation window = Application.OpenForms.OfType<Frm_ThermalCompensation>().FirstOrDefault(f => f.Visible);
                    if (window != null)
                    {
                        timer.Stop();
                        try
                        {
                            act(window);
                        }
                        finally
                        {
                            window.Close();
                        }
                    }
                };
                timer.Start();
                typeof(FormMain).GetMethod("ToolStripMenuItem_ThermalCompensation_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
            }
        }
    }
}
