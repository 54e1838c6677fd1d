extern alias UI275;
using System;
using System.Collections.Generic;
using System.Linq;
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
                var stuck = new CorrectionWindow.QuitAfter(main, 60);
                using (stuck)
                using (CorrectionWindow.AnsweringBoxes(shown))
                {
                    ((Button)flash.Controls.Find("crystalButton_CheckCoef", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => shown.Count > 0 || stuck.Fired, 2800);
                }
                Assert.False(stuck.Fired, "Flash系数校验's tip never ended");
                Assert.NotEmpty(Assert.Single(shown));
                Assert.True(window.Enabled && Application.OpenForms.OfType<Form>().All(f => !f.Modal || !f.Visible), "the window stays disabled");
            });
        }
    }
}
