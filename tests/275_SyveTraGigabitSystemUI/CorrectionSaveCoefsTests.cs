extern alias UI275;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionSaveCoefsTests
    {
        /// <summary>
        /// tool bar → correction → 设置新灯板参数 in demo mode on a 2 x 1 screen of COM99: a 16 x 16 module of the first
        /// card, 参考周围灯板 with one neighbour, 下一步 through 系数微调 to 保存校系数, then 固化系数: the save ends with
        /// a message (the progress box no longer waits for ever).
        /// </summary>
        [Fact]
        public void SaveCoefs_AfterNeighbourSource_EndsWithAMessage()
        {
            // No correction type, as the program starts, whatever an earlier test left.
            FieldInfo type = typeof(UC_CoefManagement).Assembly.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("CorrectionCoefType", BindingFlags.Static | BindingFlags.NonPublic);
            type.SetValue(null, System.Enum.Parse(type.FieldType, "UnKnown"));
            CorrectionWindow.Open((main, window, page) =>
            {
                List<string> shown = new List<string>();
                System.DateTime started = System.DateTime.Now;
                using (Timer boxes = CorrectionWindow.AnsweringBoxes(shown))
                {
                    // A progress box still open a minute on (the save's, which waited for ever) is closed, so the test
                    // fails instead of waiting with it.
                    boxes.Tick += (s, e) =>
                    {
                        if (System.DateTime.Now - started > System.TimeSpan.FromSeconds(60))
                        {
                            Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "Form_ProcessingEx").ToList().ForEach(f => f.Close());
                        }
                    };
                    CorrectionWindow.Click(page, "linkLabel_changeModule_LinkClicked");
                    Control changeMode = DemoScreenConfig.Field<Control>(page, "_changeMode");
                    Button next = (Button)changeMode.Controls.Find("crystalButton_nextStep", true).Single();

                    // 选择新灯板的位置: by pixel area, a 16 x 16 module inside the first card.
                    Control dest = changeMode.Controls.Find("uc_DestSelect", true).Single();
                    ((RadioButton)dest.Controls.Find("radioButton_pixelArea", true).Single()).PerformClick();
                    UC_PixelSelect pixels = (UC_PixelSelect)dest.Controls.Find("uC_PixelSelect_pixel", true).Single();
                    pixels.SelectedStartX = 16;
                    pixels.SelectedStartY = 16;
                    pixels.SelectedWidth = 16;
                    pixels.SelectedHeight = 16;
                    next.PerformClick();

                    // 选择系数来源: 参考周围灯板, one neighbour picked as a click on its grid would.
                    ((RadioButton)changeMode.Controls.Find("radioButton_nearModules", true).Single()).PerformClick();
                    Control near = changeMode.Controls.Find("uC_NearModCoefAv_modAv", true).Single();
                    RectangularGridLayout grid = CorrectionWindow.Descendants(near).OfType<RectangularGridLayout>().Single();
                    grid.AddOneSelectedGrid(grid.GridDic.Values.First(g => g.GridIsValid).Key);
                    next.PerformClick();    // the pre-processing's box is answered by the timer
                    Assert.True(changeMode.Controls.Find("uc_CoefsAdjust", true).Single().Visible, string.Join(" | ", shown));
                    next.PerformClick();    // 系数微调 → 保存校系数

                    Control upload = changeMode.Controls.Find("uc_StartUploadCoef", true).Single();
                    Assert.True(upload.Visible);
                    int before = shown.Count;
                    ((Button)upload.Controls.Find("crystalButton_saveCoefs", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => shown.Count > before, 400);
                    Assert.Equal(Frm_CorrectionConfig.GetLanguageInfo("ButtonSave") + Frm_CorrectionConfig.GetLanguageInfo("Success") + "！", shown.Last());
                }
            }, @"Scanner\0100");
        }
    }
}
