extern alias UI275;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionCoefTypeTests
    {
        /// <summary>
        /// 设置新接收卡参数 in demo mode on a 2 x 1 screen of COM99: card (1,1) → 数据库 with a V4 screen database (rows Width
        /// 256, Height 64, DatabaseDBType 1 and common, 9 words a pixel, a 2047 diagonal) → 下一步: the common coefficients are
        /// read by their row's name and reach the card (0x22A at 0x0F: uncompressed, 4 x 4 words a pixel at Scanner 700):
        /// CofeLoadOK, then 预处理完成.
        /// </summary>
        [Fact]
        public void NewReceivingCard_FromAV4Database_ReadsTheCommonRow()
        {
            string file = Path.Combine(Path.GetTempPath(), "v4coefs_" + Guid.NewGuid().ToString("N") + ".db");
            byte[] coefs = new byte[256 * 64 * 9 * 2];
            for (int word = 0; word < coefs.Length / 2; word += word % 9 == 8 ? 1 : 4)
            {
                coefs[word * 2] = 0xFF;
                coefs[word * 2 + 1] = 0x07;
            }
            CorrectionWindow.WriteV4Table(file, "Screen1", new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(256) }, { "Height", BitConverter.GetBytes(64) },
                { "DatabaseDBType", BitConverter.GetBytes(1) }, { "common", coefs } });
            string coefFlash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\700");
            // The upload writes each part through a file there, a folder the program's screen send makes.
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            try
            {
                MainWindowsBTests.WithShippedFlash(() =>
                {
                    string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
                    byte[] parameters = File.ReadAllBytes(card);
                    parameters[0x22A] = 0x0F;
                    File.WriteAllBytes(card, parameters);
                    CorrectionWindow.Open((main, window, management) =>
                    {
                        List<string> shown = new List<string>();
                        using (CorrectionWindow.AnsweringBoxes(shown))
                        {
                            MainWindowsBTests.WaitForQuiet(main.Proxy, 40);
                            CorrectionWindow.Click(management, "linkLabel_changeScanBD_LinkClicked");
                            UC_ChangeScanBD page = CorrectionWindow.Descendants(window).OfType<UC_ChangeScanBD>().Single();
                            RectangularGridLayout cards = (RectangularGridLayout)page.Controls.Find("uc_DestSelect", true).Single().Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                            cards.AddOneSelectedGrid(cards.GridDic.Values.Single(g => g.Region.X == 0).Key);
                            Button next = (Button)page.Controls.Find("crystalButton_nextStep", true).Single();
                            next.PerformClick();
                            ((RadioButton)page.Controls.Find("radioButton_database", true).Single()).Checked = true;
                            // 浏览 with the file picked: what crystalButton_openDB_Click does after its file dialog.
                            UC_CoefFromDB_New source = CorrectionWindow.Descendants(page).OfType<UC_CoefFromDB_New>().Single();
                            typeof(UC_CoefFromDB_New).Assembly.GetType("SyveTra.GigabitSystem.UI.CorrectionGlobal").GetField("IsV4DB", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, true);
                            typeof(UC_CoefFromDB_New).GetMethod("ImportV4DB", CorrectionWindow.Flags).Invoke(source, new object[] { file });
                            next.PerformClick();
                            DemoScreenConfig.WaitFor(() => shown.Any(text => text.Contains("预处理")), 1200);
                        }
                        Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK"), "更换的灯板区域系数预处理完成，可以在下一步进行微调！" }, shown);
                        // The first pixel as a 4 x 4 grid of words: 2047 on the diagonal.
                        byte[] pixel = File.ReadAllBytes(coefFlash).Take(32).ToArray();
                        Assert.Equal(new[] { 2047, 0, 0, 0, 0, 2047, 0, 0, 0, 0, 2047, 0, 0, 0, 0, 2047 }, Enumerable.Range(0, 16).Select(cell => (int)BitConverter.ToUInt16(pixel, cell * 2)));
                    });
                }, @"Scanner\200", @"Scanner\700");
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
