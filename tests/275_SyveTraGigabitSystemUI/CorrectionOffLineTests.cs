extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionOffLineTests
    {
        /// <summary>
        /// tool bar → correction → 离线校正 in demo mode on the 2 x 1 screen, start 0/0, 64 x 32 (card (1,1)), 获取平均系数: the page
        /// has the card compute the area's average (0x01000024) and reads it (0x02000110, Scanner 200's 0x110, where the test
        /// puts nine values as a card keeps them: three rows of 8 bytes, a word a value) into A11…A33. A read that never ends
        /// is cut by a quit message after 60 s, so the test fails in place of hanging.
        /// </summary>
        [Fact]
        public void GetAverageCoefficients_ShowsTheCardsValues()
        {
            ushort[] values = { 1001, 1002, 1003, 1004, 1005, 1006, 1007, 1008, 1009 };
            MainWindowsBTests.WithShippedFlash(() =>
            {
                string table = Path.Combine(LCTServerProxyTest.APPDATA_PATH, "Scanner", "200");
                byte[] bytes = File.ReadAllBytes(table);
                for (int i = 0; i < 9; i++)
                {
                    BitConverter.GetBytes(values[i]).CopyTo(bytes, 0x110 + i / 3 * 8 + i % 3 * 2);
                }
                File.WriteAllBytes(table, bytes);
                CorrectionWindow.Open((main, window, management) =>
                {
                    UC_OffLineCorrection page = CorrectionWindow.Descendants(window).OfType<UC_OffLineCorrection>().Single();
                    TabControl tabs = (TabControl)page.Parent.Parent;
                    tabs.SelectedTab = (TabPage)page.Parent;
                    MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                    MainWindowsBTests.Find<NumericUpDown>(page, "numericUpDown_displayWidth").Value = 64;
                    MainWindowsBTests.Find<NumericUpDown>(page, "numericUpDown_displayHeight").Value = 32;

                    List<string> shown = new List<string>();
                    var stuck = new CorrectionWindow.QuitAfter(main, 60);
                    using (stuck)
                    using (CorrectionWindow.AnsweringBoxes(shown))
                    {
                        MainWindowsBTests.Find<Button>(page, "crystalButton_getAverCoefs").PerformClick();
                    }
                    Assert.False(stuck.Fired, "获取平均系数 never ended");
                    Assert.Equal(new[] { "GetSpecifiedRectAverCoefs----GetSpecifiedRectAverCoefsSucceed" }, shown);
                    string[] cells = { "A11", "A12", "A13", "A21", "A22", "A23", "A31", "A32", "A33" };
                    Assert.Equal(values.Select(v => v.ToString()), cells.Select(c => page.Controls.Find("label_averCoefs" + c, true).Single().Text));
                });
            }, @"Scanner\200");
        }
    }
}
