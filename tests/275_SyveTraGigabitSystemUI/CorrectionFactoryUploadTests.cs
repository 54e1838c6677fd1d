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
    [Collection("WinForms")]
    public class CorrectionFactoryUploadTests
    {
        /// <summary>
        /// tool bar → correction → 上传系数(工厂使用) in demo mode on a 2 x 1 screen of COM99, a cabinet ID block in the
        /// receiving card (Scanner 300 at 0x680: flag 05, a GUID, "CAB1" in UTF-16) and a cabinet database with table CAB1
        /// in the layout 485's CorrectionV4DBOperation reads (rows common, 128 x 64 pixels of 9 words, Width and Height), the card's
        /// 0x22A at 0x0F (uncompressed coefficients, base 0x07000000: Scanner 700): 回读全屏箱体ID, card (1,1), 上传系数
        /// sends the coefficients read by the card's ID, and the upload ends with its success message.
        /// </summary>
        [Fact]
        public void UploadCoef_AfterReadingTheCabinetIDs_FindsTheCardsDatabase()
        {
            string db = Path.Combine(Path.GetTempPath(), "cabinet_" + Guid.NewGuid().ToString("N") + ".db");
            CorrectionWindow.WriteV4Table(db, "CAB1", new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(128) }, { "Height", BitConverter.GetBytes(64) },
                { "common", Enumerable.Repeat(new byte[] { 0x34, 0x02 }, 128 * 64 * 9).SelectMany(b => b).ToArray() } });
            string coefFlash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\700");
            try
            {
                MainWindowsBTests.WithShippedFlash(() =>
                {
                    CorrectionWindow.SetCardByte(0x22A, 0x0F);
                    CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
                    {
                        CorrectionWindow.PutCabinetID("CAB1");

                        CorrectionWindow.Click(page, "linkLabel_FactoryUploadCoef_LinkClicked");
                        Control factory = DemoScreenConfig.Field<Control>(page, "_ucUploadCoefFactory");
                        List<string> shown = new List<string>();
                        using (CorrectionWindow.AnsweringBoxes(shown))
                        {
                            ((Button)factory.Controls.Find("crystalButton_ReadMrvID", true).Single()).PerformClick();
                            DemoScreenConfig.WaitFor(() => factory.Controls.Find("labMsg", true).Single().Text == "2/2");
                            factory.Controls.Find("textBox_DbPath", true).Single().Text = db;
                            ((RadioButton)factory.Controls.Find("radioButton_topology", true).Single()).Checked = true;
                            RectangularGridLayout grid = CorrectionWindow.Descendants(factory).OfType<RectangularGridLayout>().Single(g => g.Visible);
                            grid.AddOneSelectedGrid(grid.GridDic.Values.Where(g => g.GridIsValid).OrderBy(g => g.Region.Y).ThenBy(g => g.Region.X).First().Key);
                            ((Button)factory.Controls.Find("crystalButton_uploadCoef", true).Single()).PerformClick();
                            DemoScreenConfig.WaitFor(() => shown.Count > 0, 1200);
                        }
                        Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK") }, shown);
                        Assert.Contains((byte)0x34, File.ReadAllBytes(coefFlash));
                    });
                }, @"Scanner\200", @"Scanner\300", @"Scanner\700");
            }
            finally
            {
                File.Delete(db);
            }
        }
    }
}
