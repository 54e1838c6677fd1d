extern alias UI275;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.Correction.CorrectionCoefAnalysis;
using SyveTra.GigabitSystem.Common;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionExportScreenDatabaseTests
    {
        /// <summary>
        /// tool bar → correction → 上传系数(工厂使用) in demo mode on the 2 x 1 screen of COM99 (cards of 128 x 128 here), tab
        /// 导出全屏数据库文件: two cabinets with their IDs on the screen's cards (where 回读全屏箱体ID keeps them) and a cabinet
        /// database each in one folder (文件夹: "ID.db"), 导出全屏数据库文件 → one screen database of 256 x 128 that holds each
        /// cabinet's coefficients (9 words a pixel) at the cabinet's place.
        /// </summary>
        [Fact]
        public void ExportAllScreenData_WritesOneScreenDatabaseOfTheCabinets()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cabinets_" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(folder, "screen.db");
            Directory.CreateDirectory(folder);
            var cabinets = new List<ushort[]>();
            var shown = new List<string>();
            try
            {
                CorrectionWindow.Open((main, window, page) =>
                {
                    CorrectionWindow.Click(page, "linkLabel_FactoryUploadCoef_LinkClicked");
                    UC_UploadCoefFactory factory = DemoScreenConfig.Field<UC_UploadCoefFactory>(page, "_ucUploadCoefFactory");
                    var screen = (StandardLEDDisplayInfo)factory.LEDDisplayInfo;
                    for (int i = 0; i < 2; i++)
                    {
                        ScanBoardRegionInfo card = screen.ScannerRegionList[i];
                        card.Height = 128;
                        card.MrvID = "CAB" + (i + 1);
                        card.IsHasMrvID = true;
                        var random = new Random(i);
                        cabinets.Add(Enumerable.Range(0, 128 * 128 * 9).Select(n => (ushort)random.Next(4096)).ToArray());
                        WriteCabinetDb(Path.Combine(folder, card.MrvID + ".db"), card.MrvID, cabinets[i]);
                    }
                    factory.LEDDisplayInfo = screen;
                    window.Controls.Find("tabControl_UploadCoefs", true).OfType<TabControl>().Single().SelectedTab =
                        window.Controls.Find("tabPage_ExportFullScreanDB", true).OfType<TabPage>().Single();
                    window.Controls.Find("checkBox_FolderAllScreen", true).OfType<CheckBox>().Single().Checked = true;
                    window.Controls.Find("textBox_DbPathAllScreen", true).Single().Text = folder;
                    using (Timer answer = new Timer { Interval = 100 })
                    {
                        answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                        {
                            if (f is CustomMessageBox)
                            {
                                shown.Add(((CustomMessageBox)f).Message);
                                f.Close();
                            }
                            else
                            {
                                CorrectionWindow.AnswerFileDialog(f, file);
                            }
                        });
                        answer.Start();
                        ((Button)window.Controls.Find("Button_ExportAllScreenData", true).Single()).PerformClick();
                    }
                    Assert.Empty(shown);
                    Assert.Equal(Frm_CorrectionConfig.GetLanguageInfo("ExportSuccess"), window.Controls.Find("labMsgAllScreen", true).Single().Text);
                }, @"Scanner\200");

                Assert.True(CorrectionV4DBOperation.OpenDB(file));
                Assert.True(CorrectionV4DBOperation.GetDBInfo(out CommonDBInfo info, string.Empty));
                Assert.Equal(DatabaseDBType.Screen, info.DatabaseDBType);
                Assert.Equal(256, info.Width);
                Assert.Equal(128, info.Height);
                Assert.Equal(CoefType.common, Assert.Single(info.TypeList));
                Assert.True(CorrectionV4DBOperation.ReadCoefs(Assert.Single(info.ScreenList), CoefType2.CommonCorrection, 0, 0, 256, 128, out ushort[] all));
                // Row y of the screen: cabinet 1's row y, then cabinet 2's.
                for (int y = 0; y < 128; y++)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        Assert.Equal(cabinets[i].Skip(y * 128 * 9).Take(128 * 9), all.Skip((y * 256 + i * 128) * 9).Take(128 * 9));
                    }
                }
            }
            finally
            {
                CorrectionV4DBOperation.CloseDB();
                SQLiteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A cabinet database in the layout CorrectionV4DBOperation reads: a table for the ID, its 128 x 128 common coefficients.</summary>
        private static void WriteCabinetDb(string path, string id, ushort[] coefs)
        {
            byte[] data = new byte[coefs.Length * 2];
            Buffer.BlockCopy(coefs, 0, data, 0, data.Length);
            CorrectionWindow.WriteV4Table(path, id, new Dictionary<string, byte[]> { { "common", data }, { "Width", BitConverter.GetBytes(128) }, { "Height", BitConverter.GetBytes(128) } });
        }
    }
}
