extern alias UI275;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionAreaPagesTests
    {
        /// <summary>
        /// tool bar → correction in demo mode on a 2 x 1 screen of COM99: 系数调整(全屏部分区域颜色不一致) with one card
        /// picked (按排布图或列表选择) goes on from its area step to 调整模式选择, with no message box; the window works
        /// on one logic screen (Normal), which the area check knows.
        /// </summary>
        [Fact]
        public void CoefAdjust_WithACardPicked_GoesToItsNextStep()
        {
            List<string> shown = new List<string>();
            CorrectionWindow.Open((main, window, page) =>
            {
                CorrectionWindow.Click(page, "linkLabel_coefAdjust_LinkClicked");
                UC_AdjustAreaCoef adjust = DemoScreenConfig.Field<UC_AdjustAreaCoef>(page, "_adjustAreaCoef");
                Control area = adjust.Controls.Find("uc_DestSelect", true).Single();
                ((RadioButton)area.Controls.Find("radioButton_topology", true).Single()).PerformClick();
                Nova.Control.RectangularGridLayout cards = (Nova.Control.RectangularGridLayout)area.Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                Assert.True(cards.AddOneSelectedGrid(cards.GridDic.Keys.First()));
                using (CorrectionWindow.AnsweringBoxes(shown))
                {
                    ((Button)adjust.Controls.Find("crystalButton_nextStep", true).Single()).PerformClick();
                    Application.DoEvents();
                }
                Assert.Empty(shown);
                Assert.True(adjust.Controls.Find("uc_AdjustMode", true).Single().Visible);
            }, @"Scanner\200");
        }
    }
}
