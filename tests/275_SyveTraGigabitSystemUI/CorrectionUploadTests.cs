extern alias UI275;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.UI;
using UI275::SyveTra.GigabitSystem.UI;
using Tests.NovaGigabitController;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI275
{
    [Collection("WinForms")]
    public class CorrectionUploadTests
    {
        [Fact]
        public void UploadSplitsACoefficientAreaOverTheScanBoardsItCovers()
        {
            // Two 4 x 2 boards side by side; the area covers columns 2..5, 9 coefficients a pixel.
            var display = new StandardLEDDisplayInfo
            {
                ScanBoardCols = 2,
                ScanBoardRows = 1,
                ScannerRegionList = new List<ScanBoardRegionInfo>
                {
                    new ScanBoardRegionInfo { SenderIndex = 0, X = 0, Y = 0, Width = 4, Height = 2 },
                    new ScanBoardRegionInfo { SenderIndex = 0, ConnectIndex = 1, X = 4, Y = 0, Width = 4, Height = 2 }
                }
            };
            ushort[] coefs = Enumerable.Range(0, 4 * 2 * 9).Select(i => (ushort)i).ToArray();
            var area = new WriteCoefficientInfo { areaRect = new Rectangle(2, 0, 4, 2), Coefficient = coefs };
            var result = new List<SelectedAreaCoefs>();

            SerialPortUploadCoefs.GetUploadScanBdCoefs(display, new List<WriteCoefficientInfo> { area }, ref result);

            Assert.Equal(2, result.Count);
            Assert.Equal(new Rectangle(2, 0, 2, 2), result[0].SelectedRectInScanBd);
            Assert.Equal(new Rectangle(0, 0, 2, 2), result[1].SelectedRectInScanBd);
            // The second board starts at the area's third column: coefficient (0 * 4 + 2) * 9.
            Assert.Equal(18, result[1].SelectedRectCoefs[0]);
            Assert.Equal(2 * 2 * 9, result[1].SelectedRectCoefs.Length);
        }

        [Fact]
        public void HardwarePatternGoesToEverySenderWithADviInput()
        {
            HardwareScreen.Instance.CurruntRectDVIRectInfoList = new List<SenderDVIRectInfo>
            {
                new SenderDVIRectInfo { ComPort = "COM1", SenderIndex = 0, isExsitDVI = true },
                new SenderDVIRectInfo { ComPort = "COM1", SenderIndex = 1, isExsitDVI = false }
            };
            var block = new HWDisplayParameterTemp
            {
                PatternType = DisplayPatternType.Block,
                BlockParameter = new HWDisplayParameterBlock { DisplayRectInfo = new Rectangle(8, 4, 16, 16), RedBrightValue = 255 }
            };

            Assert.True(HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(ScreenOperationMode.Normal, block, out List<SenderHWScreenParam> sent));
            SenderHWScreenParam param = Assert.Single(sent);
            Assert.Equal(0, param.senderIndex);
            Assert.Equal(DisplayPatternType.DotCorrectionPattern, param.PatternType);
            Assert.Equal(new byte[] { 0xA8, (byte)DisplayPatternType.Block, 8, 0, 0, 0, 4 }, param.DotScreenYXPParamData.Take(7));

            // A pattern without its parameters is not sent.
            Assert.False(HardwareScreen.Instance.GetSelectDisplayInfoSendParameter(ScreenOperationMode.Normal,
                new HWDisplayParameterTemp { PatternType = DisplayPatternType.Pattern }, out sent));
            HardwareScreen.Instance.CurruntRectDVIRectInfoList = null;
        }

        /// <summary>
        /// tool bar → correction in demo mode on a 2 x 1 screen of COM99, the demo card's flash as the program ships it
        /// (175's Scanner 200): the window reads the cards' function lists as it opens, and 上传系数's 从数据库 page
        /// enables 亮暗线 and 多层校正 from the receiving card's; the window's pages work on the selected port's screen.
        /// </summary>
        [Fact]
        public void FromDatabase_EnablesBrightDarkLineAndMultiLayer_OnTheDemoCard()
        {
            // The user's click on 上传系数 comes once the lists are in.
            CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
            {
                CorrectionWindow.Click(page, "linkLabel_resendCoef_LinkClicked");
                Assert.True(window.Controls.Find("radioButton_BrightDarkLineDb", true).Single().Enabled);
                Assert.True(window.Controls.Find("radioButton_MultiLayerCorrectionDb", true).Single().Enabled);

                // 擦除或重载校正系数: its picker shows the selected port's screen (256 x 64), and 重载全灰阶系数 reaches the cards.
                CorrectionWindow.Click(page, "linkLabel_eraseCoefs_LinkClicked");
                Control picker = window.Controls.Find("uC_SelectOperatedArea_erasesCoefs", true).Single();
                Assert.Contains("256W", picker.Controls.Find("label_screenSize", true).Single().Text);
                List<string> shown = new List<string>();
                using (CorrectionWindow.AnsweringBoxes(shown))
                {
                    ((Button)window.Controls.Find("crystalButton_ReloadMultiLayerCorrectionCoefs", true).Single()).PerformClick();
                    DemoScreenConfig.WaitFor(() => shown.Count > 0, 1200);
                }
                Assert.DoesNotContain(Frm_CorrectionConfig.GetLanguageInfo("GetScreenInfoFailed"), shown);
            }, @"Scanner\200");
        }

        /// <summary>
        /// 上传系数 with a V4 coefficient database (a full-screen table, 256 x 64 pixels of 9 words, a 2047 diagonal, in
        /// the layout 485's CorrectionV4DBOperation reads: rows Width, Height, DatabaseDBType and the coefficients under
        /// the type's name the page lists, common), card (1,1) picked on the layout → 上传系数: the upload completes.
        /// </summary>
        [Fact]
        public void V4Database_UploadsToCardOneOne()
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
            CorrectionWindow.OpenOnceTheListsAreRead((main, window, page) =>
            {
                Assert.Equal(new[] { Frm_CorrectionConfig.GetLanguageInfo("UploadComplete") + "！" }, CorrectionWindow.UploadDatabase(window, page, file));
            }, @"Scanner\200");
            File.Delete(file);
        }

        /// <summary>
        /// An upload through the HTTP converter in groups: the first group's request fails and the last group's succeeds,
        /// as the request thread reports them. The run stays failed.
        /// </summary>
        [Fact]
        public void HttpUpload_WithAFailedGroup_IsNotSuccessfulWhenTheLastGroupSucceeds()
        {
            Type type = typeof(Frm_CorrectionConfig).Assembly.GetType("SyveTra.GigabitSystem.UI.CoefUploadNew.AnalysisData.AnalysisDataByHttp");
            object upload = Activator.CreateInstance(type, CorrectionWindow.Flags, null, new object[] { null, null, "192.168.0.10:5201", (byte)0 }, null);
            var requests = (UI275::SyveTra.GigabitSystem.UI.CoefUploadNew.CoefUploadThread.ThreadHttpRequest)type.GetField("_threadHttpRequest", CorrectionWindow.Flags).GetValue(upload);
            var report = requests.GetType().GetMethod("OnHttpRequestResultChanged", CorrectionWindow.Flags);

            report.Invoke(requests, new object[] { requests, new UI275::SyveTra.GigabitSystem.UI.HttpRequestResultChangedEventArgs(false) });
            report.Invoke(requests, new object[] { requests, new UI275::SyveTra.GigabitSystem.UI.HttpRequestResultChangedEventArgs(true) });
            bool succeeded = (bool)type.GetField("_result", CorrectionWindow.Flags).GetValue(upload);
            type.GetMethod("ThreadStop", CorrectionWindow.Flags).Invoke(upload, null);

            Assert.False(succeeded);
        }
    }
}
