extern alias UI275;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Windows.Forms;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionFlashCheckTests
    {
        /// <summary>
        /// tool bar → correction → 灯板Flash in demo mode on a 2 x 1 screen of COM99, both cards (按拓扑图发送, 全屏),
        /// Flash系数校验: the check ends on the window's thread inside the tip's modal loop, closes the tip and shows its
        /// error box (the demo's flash cannot be parsed). The click must return with that box and the window enabled: a
        /// loop still running after 60 s is ended by a quit message, so the test fails in place of hanging.
        /// </summary>
        [Fact]
        public void FlashCoefCheck_EndsWithItsBox()
        {
            CorrectionWindow.Open((main, window, page) =>
            {
                CorrectionWindow.Click(page, "linkLabel_ModuleFlash_LinkClicked");
                Control flash = DemoScreenConfig.Field<Control>(page, "_ucLightPlankFlash");
                TabControl tabs = (TabControl)flash.Controls.Find("tabControl_ModeSelect", true).Single();
                tabs.SelectedTab = tabs.TabPages["tabPage_topology"];

                List<string> shown = new List<string>();
                bool stuck = false;
                DateTime end = DateTime.Now.AddSeconds(60);
                using (Timer boxes = CorrectionWindow.AnsweringBoxes(shown))
                using (Timer quit = new Timer { Interval = 500 })
                {
                    quit.Tick += (s, e) =>
                    {
                        if (DateTime.Now > end && !stuck)
                        {
                            // A modal loop whose form was disposed inside it runs on until a WM_QUIT comes: one is
                            // posted to FormMain, on this thread.
                            stuck = true;
                            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                                .Invoke(null, new object[] { main.Handle, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero });
                        }
                    };
                    quit.Start();
                    ((Button)flash.Controls.Find("crystalButton_CheckCoef", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => shown.Count > 0 || stuck, 2800);
                }
                Assert.False(stuck, "Flash系数校验's tip never ended");
                Assert.NotEmpty(Assert.Single(shown));
                Assert.True(window.Enabled && Application.OpenForms.OfType<Form>().All(f => !f.Modal || !f.Visible), "the window stays disabled");
            });
        }
    }
}
