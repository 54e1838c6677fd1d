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
    public class CorrectionDatabasePlaceTests
    {
        /// <summary>
        /// tool bar → correction in demo mode on a 2 x 1 screen of COM99 (128 x 64 cards, 0x22A at 0x0F: base 0x07000000,
        /// Scanner 700) → 设置新接收卡参数, card (1,2) → 数据库 with a V4 screen database of 256 x 128 whose pixels' words
        /// are their x → 下一步: the common coefficients are read by their row's name (CofeLoadOK, then 预处理完成) and the
        /// card gets the database's x 128-255, its own place on the screen.
        /// </summary>
        [Fact]
        public void NewReceivingCard_FromAScreenDatabase_GetsItsOwnPlace()
        {
            string file = Path.Combine(Path.GetTempPath(), "v4place_" + Guid.NewGuid().ToString("N") + ".db");
            byte[] coefs = new byte[256 * 128 * 9 * 2];
            for (int word = 0; word < coefs.Length / 2; word++)
            {
                coefs[word * 2] = (byte)(word / 9 % 256);
            }
            CorrectionWindow.WriteV4Table(file, "Screen1", new Dictionary<string, byte[]> { { "Width", BitConverter.GetBytes(256) }, { "Height", BitConverter.GetBytes(128) },
                { "DatabaseDBType", BitConverter.GetBytes(1) }, { "common", coefs } });
            string coefFlash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\700");
            try
            {
                MainWindowsBTests.WithShippedFlash(() =>
                {
                    CorrectionWindow.SetCardByte(0x22A, 0x0F);
                    // The card writes go through files in Temp, which the screen's 发送 makes (Temp\IrrgularFile).
                    Directory.CreateDirectory(SyveTra.GigabitSystem.Common.ConstValue.TEMP_FOLDER);
                    CorrectionWindow.OpenOnceTheListsAreRead((main, window, management) =>
                    {
                        List<string> shown = new List<string>();
                        List<System.Threading.Thread> readOn = new List<System.Threading.Thread>();
                        using (CorrectionWindow.AnsweringBoxes(shown))
                        {
                            CorrectionWindow.Click(management, "linkLabel_changeScanBD_LinkClicked");
                            UC_ChangeScanBD page = CorrectionWindow.Descendants(window).OfType<UC_ChangeScanBD>().Single();
                            RectangularGridLayout cards = (RectangularGridLayout)page.Controls.Find("uc_DestSelect", true).Single().Controls.Find("rectangularGridLayout_scanBdLayout", true).Single();
                            cards.AddOneSelectedGrid(cards.GridDic.Values.Single(g => g.Region.X == 128).Key);
                            Button next = (Button)page.Controls.Find("crystalButton_nextStep", true).Single();
                            next.PerformClick();
                            CorrectionWindow.ImportV4(page, file);
                            // The database is read on a pool thread; the page's handler changes controls, so the result comes on the window's.
                            CorrectionWindow.Descendants(page).OfType<UC_CoefsSource>().Single().CompletedGetCoefsEvent += (sender, e) => readOn.Add(System.Threading.Thread.CurrentThread);
                            next.PerformClick();
                            DemoScreenConfig.Pump(() => shown.Count == 2 || shown.Any(text => text.Contains("失败")), 1200);
                        }
                        Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK"), "更换的灯板区域系数预处理完成，可以在下一步进行微调！" }, shown);
                        Assert.Equal(System.Threading.Thread.CurrentThread, Assert.Single(readOn));
                        byte[] written = File.ReadAllBytes(coefFlash);
                        // The demo card's old scheme: 32 bytes a pixel, row by row, the first the low byte of word 0.
                        Assert.Equal(Enumerable.Range(0, 128 * 64).Select(i => (byte)(128 + i % 128)), Enumerable.Range(0, 128 * 64).Select(i => written[i * 32]));
                    });
                }, @"Scanner\200", @"Scanner\700");
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 数据库 with an SQLite database open (its type and password), then 浏览 with an Access file (header 0, 1): the
        /// file is refused and the open database keeps the type and password its reads take.
        /// </summary>
        [Fact]
        public void RefusedAccessFile_LeavesTheOpenDatabasesTypeAndPassword()
        {
            string file = Path.Combine(Path.GetTempPath(), "access_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllBytes(file, new byte[] { 0, 1, 0, 0 });
            try
            {
                using (UC_CoefFromDB_New source = new UC_CoefFromDB_New())
                {
                    var password = typeof(UC_CoefFromDB_New).GetField("_dataBasePassWord", CorrectionWindow.Flags);
                    password.SetValue(source, "<sqlite-password>");

                    Assert.False(source.GetDatabaseInfo(file, "", out _, out _, out _, out _, out _, out _));

                    Assert.Equal("Sqlite", typeof(UC_CoefFromDB_New).GetField("_fileType", CorrectionWindow.Flags).GetValue(source).ToString());
                    Assert.Equal("<sqlite-password>", password.GetValue(source));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// A cabinet database's common coefficients read for an area the cabinet file does not give (here: not open): the
        /// read ends with an error report, not a NullReferenceException on the reading thread.
        /// </summary>
        [Fact]
        public void CabinetReadThatFails_IsReportedAsAnError()
        {
            using (UC_CoefFromDB_New source = new UC_CoefFromDB_New())
            {
                Assert.NotEqual(IntPtr.Zero, source.Handle);
                var create = typeof(UC_CoefFromDB_New).GetMethod("CreateDBObject", CorrectionWindow.Flags);
                create.Invoke(source, new[] { Enum.Parse(create.GetParameters()[0].ParameterType, "Sqlite") });
                typeof(UC_CoefFromDB_New).GetField("_cabinetID", CorrectionWindow.Flags).SetValue(source, "CAB1");
                typeof(UC_CoefFromDB_New).GetField("_readCoefsInfoList", CorrectionWindow.Flags).SetValue(source, new List<SyveTra.GigabitSystem.Common.WriteCoefficientInfo>());
                typeof(UC_CoefFromDB_New).GetField("_readSbSelectedAreaList", CorrectionWindow.Flags).SetValue(source, new List<SyveTra.GigabitSystem.UI.ScanBoardSelectedAreaInfo>
                {
                    new SyveTra.GigabitSystem.UI.ScanBoardSelectedAreaInfo(new SyveTra.GigabitSystem.Common.ScanBoardRegionInfo(), new List<System.Drawing.Rectangle> { new System.Drawing.Rectangle(0, 0, 4, 2) }, System.Drawing.Point.Empty)
                });
                List<ReadCoefsError> reported = new List<ReadCoefsError>();
                source.CompletedGetCoefsEvent += (sender, e) => reported.Add(e.Result);

                typeof(UC_CoefFromDB_New).GetMethod("ReadCabinetCoefsCallBack", CorrectionWindow.Flags).Invoke(source, new object[] { SyveTra.GigabitSystem.Common.CoefType.common });

                Assert.NotEqual(ReadCoefsError.SUCCEED, Assert.Single(reported));
            }
        }
    }
}
