extern alias UI275;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    /// <summary>
    /// tool bar → correction in demo mode on a 2 x 1 screen of COM99 (128 x 64 cards): the coefficient page's
    /// 设置新接收卡参数, its receiving card (1,1) picked whole, as a user replacing a card picks it.
    /// </summary>
    [Collection("WinForms")]
    public class CorrectionReplacementTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void NewReceivingCard_PickedWhole_GoesOnToItsNeighbouringCards()
        {
            OnNewReceivingCardPage((page, shown) =>
            {
                Assert.Empty(shown);
                Assert.True(page.Controls.Find("uc_CoefsSource", true).Single().Visible);
                Assert.True(page.Controls.Find("radioButton_nearSbAv", true).Single().Visible);
            });
        }

        /// <summary>
        /// The correction window on the demo's 2 x 1 screen, its 设置新接收卡参数 page with card (1,1) picked → 下一步; act
        /// gets the page and the texts of the message boxes shown (each answered OK) until then and while it runs.
        /// </summary>
        private static void OnNewReceivingCardPage(Action<UC_ChangeScanBD, List<string>> act)
        {
            using (FormMain main = new FormMain())
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                DemoScreenConfig.EnterDemo(main);
                typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
                main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                typeof(FormMain).GetField("_selectedPortName", Flags).SetValue(main, "COM99");
                typeof(FormMain).GetMethod("toolStripButton_correction_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                Form window = DemoScreenConfig.Field<Form>(main, "_correctionFrm");
                List<string> shown = new List<string>();
                using (Timer boxes = new Timer { Interval = 100 })
                {
                    boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                    {
                        shown.Add(b.Controls.Find("lblMessage", true).Single().Text);
                        b.Close();
                    });
                    boxes.Start();
                    try
                    {
                        // The window's own reads of the cards answered first.
                        MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                        UC_CoefManagement management = window.Controls.OfType<UC_CoefManagement>().Single();
                        typeof(UC_CoefManagement).GetMethod("linkLabel_changeScanBD_LinkClicked", Flags).Invoke(management, new object[] { null, null });
                        Application.DoEvents();
                        UC_ChangeScanBD page = Descendants(window).OfType<UC_ChangeScanBD>().Single();
                        RectangularGridLayout cards = (RectangularGridLayout)page.Controls.Find("uc_DestSelect", true).Single().Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                        cards.AddOneSelectedGrid(cards.GridDic.Values.Single(g => g.Region.X == 0).Key);
                        ((Button)page.Controls.Find("crystalButton_nextStep", true).Single()).PerformClick();
                        Application.DoEvents();
                        act(page, shown);
                    }
                    finally
                    {
                        window.Close();
                    }
                }
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
