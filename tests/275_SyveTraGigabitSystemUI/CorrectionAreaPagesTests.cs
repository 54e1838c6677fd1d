extern alias UI275;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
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
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
            List<string> shown = new List<string>();
            MainWindowsBTests.WithShippedFlash(() =>
            {
                using (FormMain main = new FormMain())
                {
                    Assert.NotEqual(System.IntPtr.Zero, main.Handle);
                    DemoScreenConfig.EnterDemo(main);
                    typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                    typeof(FormMain).GetField("_selectedPortName", Flags).SetValue(main, "COM99");
                    typeof(FormMain).GetMethod("toolStripButton_correction_Click", Flags).Invoke(main, new object[] { null, System.EventArgs.Empty });
                    Form window = DemoScreenConfig.Field<Form>(main, "_correctionFrm");
                    try
                    {
                        UC_CoefManagement page = window.Controls.OfType<UC_CoefManagement>().Single();
                        typeof(UC_CoefManagement).GetMethod("linkLabel_coefAdjust_LinkClicked", Flags).Invoke(page, new object[] { null, null });
                        Application.DoEvents();
                        UC_AdjustAreaCoef adjust = DemoScreenConfig.Field<UC_AdjustAreaCoef>(page, "_adjustAreaCoef");
                        Control area = adjust.Controls.Find("uc_DestSelect", true).Single();
                        ((RadioButton)area.Controls.Find("radioButton_topology", true).Single()).PerformClick();
                        Nova.Control.RectangularGridLayout cards = (Nova.Control.RectangularGridLayout)area.Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                        Assert.True(cards.AddOneSelectedGrid(cards.GridDic.Keys.First()));
                        using (Timer boxes = new Timer { Interval = 100 })
                        {
                            boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                            {
                                shown.Add(b.Controls.Find("lblMessage", true).Single().Text);
                                b.Close();
                            });
                            boxes.Start();
                            ((Button)adjust.Controls.Find("crystalButton_nextStep", true).Single()).PerformClick();
                            Application.DoEvents();
                        }
                        Assert.Empty(shown);
                        Assert.True(adjust.Controls.Find("uc_AdjustMode", true).Single().Visible);
                    }
                    finally
                    {
                        window.Close();
                    }
                }
            }, @"Scanner\200");
        }
    }
}
