extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionCabinetIdSheetTests
    {
        /// <summary>
        /// tool bar → correction → 上传系数(工厂使用) in demo mode on the 2 x 1 screen of COM99, a cabinet ID block "CABX7" in
        /// the receiving card (Scanner 300 at 0x680), tab 导出全屏数据库文件: 回读选中箱体ID, 导出全屏箱体ID文件, then 导入箱体ID
        /// of that sheet unchanged → 导入成功! (no mismatch table).
        /// </summary>
        [Fact]
        public void ImportCaseID_OfTheExportedSheet_Imports()
        {
            string file = Path.Combine(Path.GetTempPath(), "cabinetIDs_" + Guid.NewGuid().ToString("N") + ".xlsx");
            bool mismatch = false;
            try
            {
                CorrectionWindow.Open((main, window, page) =>
                {
                    CorrectionWindow.PutCabinetID("CABX7");

                    CorrectionWindow.Click(page, "linkLabel_FactoryUploadCoef_LinkClicked");
                    Control factory = DemoScreenConfig.Field<Control>(page, "_ucUploadCoefFactory");
                    Func<string, Control> find = name => factory.Controls.Find(name, true).Single();
                    ((TabControl)find("tabControl_UploadCoefs")).SelectedTab = (TabPage)find("tabPage_ExportFullScreanDB");
                    ((RadioButton)find("radioButton_ReadcabinetIDAllScreen")).Checked = true;
                    ((Button)find("Button_BackCaseIDAllScreen")).PerformClick();
                    DemoScreenConfig.WaitFor(() => find("labMsgAllScreen").Text == "2/2");
                    using (CorrectionWindow.AnsweringBoxes(new List<string>()))
                    using (Timer answer = new Timer { Interval = 100 })
                    {
                        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                        {
                            if (f.Controls.OfType<UC_ChangeCoef_View>().Any())
                            {
                                mismatch = true;
                                f.Close();
                            }
                            else
                            {
                                CorrectionWindow.AnswerFileDialog(f, file);
                            }
                        });
                        answer.Start();
                        ((Button)find("crystalButton_ExportIDToFile")).PerformClick();
                        Assert.True(File.Exists(file));
                        ((RadioButton)find("radioButton_ImportcabinetIDAllScreen")).Checked = true;
                        ((Button)find("button_ImportCaseIDAllScreen")).PerformClick();
                        DemoScreenConfig.WaitFor(() => find("labMsgAllScreen").Text.StartsWith("导入"));
                    }
                    Assert.False(mismatch);
                    Assert.Equal("导入成功!", find("labMsgAllScreen").Text);
                }, @"Scanner\300");
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// As above, but the cards are read back as "CABY8" after the sheet of "CABX7" is exported: 导入箱体ID lists the
        /// ID-only changes (same sizes, flag "0"), then takes the sheet's IDs → 导入成功! and the cards carry "CABX7".
        /// </summary>
        [Fact]
        public void ImportCaseID_WithOtherIDsOfTheSameSize_TakesTheSheetsIDs()
        {
            string file = Path.Combine(Path.GetTempPath(), "cabinetIDs_" + Guid.NewGuid().ToString("N") + ".xlsx");
            bool listed = false;
            try
            {
                CorrectionWindow.Open((main, window, page) =>
                {
                    CorrectionWindow.PutCabinetID("CABX7");
                    CorrectionWindow.Click(page, "linkLabel_FactoryUploadCoef_LinkClicked");
                    Control factory = DemoScreenConfig.Field<Control>(page, "_ucUploadCoefFactory");
                    Func<string, Control> find = name => factory.Controls.Find(name, true).Single();
                    ((TabControl)find("tabControl_UploadCoefs")).SelectedTab = (TabPage)find("tabPage_ExportFullScreanDB");
                    ((RadioButton)find("radioButton_ReadcabinetIDAllScreen")).Checked = true;
                    ((Button)find("Button_BackCaseIDAllScreen")).PerformClick();
                    DemoScreenConfig.WaitFor(() => find("labMsgAllScreen").Text == "2/2");
                    using (CorrectionWindow.AnsweringBoxes(new List<string>()))
                    using (Timer answer = new Timer { Interval = 100 })
                    {
                        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                        {
                            if (f.Controls.OfType<UC_ChangeCoef_View>().Any())
                            {
                                listed = true;
                                f.Close();
                            }
                            else
                            {
                                CorrectionWindow.AnswerFileDialog(f, file);
                            }
                        });
                        answer.Start();
                        ((Button)find("crystalButton_ExportIDToFile")).PerformClick();
                        Assert.True(File.Exists(file));
                        CorrectionWindow.PutCabinetID("CABY8");
                        find("labMsgAllScreen").Text = "";
                        ((Button)find("Button_BackCaseIDAllScreen")).PerformClick();
                        DemoScreenConfig.WaitFor(() => find("labMsgAllScreen").Text == "2/2");
                        ((RadioButton)find("radioButton_ImportcabinetIDAllScreen")).Checked = true;
                        ((Button)find("button_ImportCaseIDAllScreen")).PerformClick();
                        DemoScreenConfig.WaitFor(() => find("labMsgAllScreen").Text.StartsWith("导入"));
                    }
                    Assert.True(listed);
                    Assert.Equal("导入成功!", find("labMsgAllScreen").Text);
                    Assert.Equal("CABX7", ((UC_UploadCoefFactory)factory).LEDDisplayInfo[0].MrvID);
                }, @"Scanner\300");
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
