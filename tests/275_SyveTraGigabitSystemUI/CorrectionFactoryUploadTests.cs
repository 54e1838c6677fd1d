extern alias UI275;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Test;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionFactoryUploadTests
    {
        /// <summary>
        /// tool bar → correction → 上传系数(工厂使用) in demo mode on a 2 x 1 screen of COM99, a cabinet ID block in the
        /// receiving card (Scanner 300 at 0x680: flag 05, a GUID, "CAB1" in UTF-16) and a cabinet database with table CAB1:
        /// 回读全屏箱体ID, card (1,1), 上传系数 finds the card's coefficients by its ID and the upload ends with its message.
        /// </summary>
        [Fact]
        public void UploadCoef_AfterReadingTheCabinetIDs_FindsTheCardsDatabase()
        {
            string db = Path.Combine(Path.GetTempPath(), "cabinet_" + Guid.NewGuid().ToString("N") + ".db");
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE CAB1 (Name TEXT, Data BLOB)", connection).ExecuteNonQuery();
                // The reader names the row by the coefficient type (CoefType2's name; its aliases can give another).
                var rows = new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(128) } };
                foreach (string name in new[] { "CommonCorrection", UI275::SyveTra.GigabitSystem.UI.CoefType2.CommonCorrection.ToString() })
                {
                    rows[name] = Enumerable.Repeat(new byte[] { 0x00, 0x10 }, 128 * 128).SelectMany(b => b).ToArray();
                }
                foreach (var row in rows)
                {
                    var insert = new SQLiteCommand("INSERT INTO CAB1 (Name, Data) VALUES (@n, @d)", connection);
                    insert.Parameters.AddWithValue("@n", row.Key);
                    insert.Parameters.AddWithValue("@d", row.Value);
                    insert.ExecuteNonQuery();
                }
            }
            SQLiteConnection.ClearAllPools();
            try
            {
                CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
                {
                    byte[] block = new byte[0x680 + 81];
                    for (int i = 0; i < 0x680; i++) block[i] = 0xFF;
                    block[0x680] = 0x05;
                    Guid.NewGuid().ToByteArray().CopyTo(block, 0x681);
                    Encoding.Unicode.GetBytes("CAB1").CopyTo(block, 0x691);
                    File.WriteAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\300"), block);

                    CorrectionWindow.Click(page, "linkLabel_FactoryUploadCoef_LinkClicked");
                    Control factory = DemoScreenConfig.Field<Control>(page, "_ucUploadCoefFactory");
                    List<string> shown = new List<string>();
                    using (CorrectionWindow.AnsweringBoxes(shown))
                    {
                        ((Button)factory.Controls.Find("crystalButton_ReadMrvID", true).Single()).PerformClick();
                        DemoScreenConfig.WaitFor(() => factory.Controls.Find("labMsg", true).Single().Text == "2/2");
                        factory.Controls.Find("textBox_DbPath", true).Single().Text = db;
                        RectangularGridLayout grid = CorrectionWindow.Descendants(factory).OfType<RectangularGridLayout>().First(g => g.Visible);
                        grid.AddOneSelectedGrid(grid.GridDic.Values.Where(g => g.GridIsValid).OrderBy(g => g.Region.Y).ThenBy(g => g.Region.X).First().Key);
                        ((Button)factory.Controls.Find("crystalButton_uploadCoef", true).Single()).PerformClick();
                        DemoScreenConfig.WaitFor(() => shown.Count > 0, 1200);
                    }
                    // The upload's own end (CoefUploadResultHandle): success, or its failure box while the stable upload
                    // still stops further on (issue 124's coefficient type names); not GetDBFail before it starts.
                    string failed = Frm_CorrectionConfig.GetLanguageInfo("Upload") + " " + Frm_CorrectionConfig.GetLanguageInfo("Failure") + "!";
                    Assert.Contains(shown.Single(), new[] { Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK"), failed });
                }, @"Scanner\200", @"Scanner\300");
            }
            finally
            {
                File.Delete(db);
            }
        }
    }
}
