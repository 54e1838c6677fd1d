extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionResetCoefsTests
    {
        /// <summary>
        /// tool bar → correction → 重新设置校正系数 in demo mode on a 2 x 1 screen of COM99, one card picked, 固化: the
        /// store reaches the cards (Scanner 0100 at 0x01000004, 0xFF as shipped, gets the value 0), the tip
        /// 正在保存校正系数...... closes and 固化成功! or 固化失败! is shown. The click's modal tip must end: a loop
        /// still running after 60 s is ended by a quit message, so the test fails in place of hanging.
        /// </summary>
        [Fact]
        public void SaveToHardware_EndsWithItsMessage()
        {
            CorrectionWindow.Open((main, window, page) =>
            {
                CorrectionWindow.Click(page, "linkLabel_ReSetCoefs_LinkClicked");
                // 按排布图或列表选择, then the first card of the layout.
                Control picker = window.Controls.Find("uC_SelectOperatedArea_reSetCoefs", true).Single();
                ((RadioButton)picker.Controls.Find("radioButton_topology", true).Single()).PerformClick();
                RectangularGridLayout layout = picker.Controls.Find("rectangularGridLayout_scanBdLayout", true).OfType<RectangularGridLayout>().Single();
                Assert.True(layout.AddOneSelectedGrid(layout.GridDic.Keys.First()));

                List<string> shown = new List<string>();
                var stuck = new CorrectionWindow.QuitAfter(main, 60);
                using (stuck)
                using (Timer boxes = new Timer { Interval = 100 })
                {
                    boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                    {
                        shown.Add(b.Message);
                        b.DialogResult = DialogResult.Cancel;
                    });
                    boxes.Start();
                    ((Button)window.Controls.Find("crystalButton_saveHW", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => shown.Count > 0 || stuck.Fired, 2800);
                }
                Assert.False(stuck.Fired, "固化's tip never ended");
                Assert.Contains(Assert.Single(shown), new[] { "固化成功!", "固化失败!" });
                Assert.Equal(0, File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, "Scanner", "0100"))[4]);
            }, @"Scanner\200", @"Scanner\0100");
        }
    }
}
