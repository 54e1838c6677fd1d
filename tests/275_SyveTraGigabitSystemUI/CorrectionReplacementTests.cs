extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Test;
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
        /// 参考周围接收卡 with card (1,2) → 下一步: the page asks the cards for the neighbour's average and sets it on the
        /// new card (area operation 2 at 0x01000024, Scanner 0100's 0x24). The demo card computes no average: the test puts
        /// there the one a card would give (2047 on the diagonal, 0x02000110, Scanner 200's 0x110). 系数微调's 亮度 moved
        /// sets the adjusted average on the card the same way.
        /// </summary>
        [Fact]
        public void FineTune_SetsTheAdjustedCoefficientsOnTheNewCard()
        {
            byte[] average = new byte[32];
            foreach (int cell in new[] { 0, 5, 10, 15 })
            {
                average[cell * 2] = 0xFF;
                average[cell * 2 + 1] = 0x07;
            }
            string area = Path.Combine(LCTServerProxyTest.APPDATA_PATH, "Scanner", "0100");
            MainWindowsBTests.WithShippedFlash(() =>
            {
                string table = Path.Combine(LCTServerProxyTest.APPDATA_PATH, "Scanner", "200");
                byte[] bytes = File.ReadAllBytes(table);
                Array.Copy(average, 0, bytes, 0x110, 32);
                File.WriteAllBytes(table, bytes);
                OnNewReceivingCardPage((page, shown) =>
                {
                    ((RadioButton)page.Controls.Find("radioButton_nearSbAv", true).Single()).Checked = true;
                    RectangularGridLayout near = CorrectionWindow.Descendants(page.Controls.Find("uC_NearSBCoefAv_sbAv", true).Single()).OfType<RectangularGridLayout>().Single();
                    near.AddOneSelectedGrid(near.GridDic.Values.Single(g => g.GridIsValid).Key);
                    ((Button)page.Controls.Find("crystalButton_nextStep", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => page.Controls.Find("uc_CoefsAdjust", true).Single().Visible, 1200);
                    byte[] set = File.ReadAllBytes(area).Skip(0x24).Take(41).ToArray();
                    Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 128, 0, 64, 0 }, set.Take(9));
                    Assert.Equal(average, set.Skip(9));

                    NumericUpDown intensity = (NumericUpDown)page.Controls.Find("numericUpDown_intensityInChroma", true).Single();
                    intensity.Value = intensity.Value / 2;
                    DemoScreenConfig.WaitFor(() => !File.ReadAllBytes(area).Skip(0x24).Take(41).SequenceEqual(set));
                    byte[] adjusted = File.ReadAllBytes(area).Skip(0x24).Take(41).ToArray();
                    Assert.Equal(set.Take(9), adjusted.Take(9));
                    // Red at half its intensity (Rr, and its copy in the last cell); green and blue as they were.
                    Assert.InRange(BitConverter.ToUInt16(adjusted, 9), 1023, 1024);
                    Assert.Equal(BitConverter.ToUInt16(adjusted, 9), BitConverter.ToUInt16(adjusted, 9 + 30));
                    Assert.Equal(set.Skip(9 + 10).Take(12), adjusted.Skip(9 + 10).Take(12));
                });
            }, @"Scanner\200", @"Scanner\0100");
        }

        /// <summary>
        /// The correction window on the demo's 2 x 1 screen, its 设置新接收卡参数 page with card (1,1) picked → 下一步; act
        /// gets the page and the texts of the message boxes shown (each answered OK) until then and while it runs.
        /// </summary>
        private static void OnNewReceivingCardPage(Action<UC_ChangeScanBD, List<string>> act)
        {
            CorrectionWindow.Open((main, window, management) =>
            {
                List<string> shown = new List<string>();
                using (CorrectionWindow.AnsweringBoxes(shown))
                {
                    // The window's own reads of the cards answered first.
                    MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                    CorrectionWindow.Click(management, "linkLabel_changeScanBD_LinkClicked");
                    UC_ChangeScanBD page = CorrectionWindow.Descendants(window).OfType<UC_ChangeScanBD>().Single();
                    RectangularGridLayout cards = (RectangularGridLayout)page.Controls.Find("uc_DestSelect", true).Single().Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                    cards.AddOneSelectedGrid(cards.GridDic.Values.Single(g => g.Region.X == 0).Key);
                    ((Button)page.Controls.Find("crystalButton_nextStep", true).Single()).PerformClick();
                    Application.DoEvents();
                    act(page, shown);
                }
            });
        }
    }
}
