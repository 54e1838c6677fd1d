extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.NovaGigabitController.QuickConfig
{
    /// <summary>
    /// 快速配屏 in demo mode: FormMain's tool-bar handler opens the quick window on the selected port; its own
    /// buttons load a receiving-card configuration file and send a screen of cabinets of that size, which the
    /// screen configuration then reads back from the demo cards; 高级设置 hands the loaded card to FormMain.
    /// </summary>
    [Collection("WinForms")]
    public class QuickConfigTests
    {
        /// <summary>A timer presses the accept button of the first modal window the action shows.</summary>
        private static void AcceptModal(Action open)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer accept = new System.Windows.Forms.Timer() { Interval = 200 })
            {
                accept.Tick += (s, e) =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f) && f.AcceptButton != null);
                    if (shown != null)
                    {
                        accept.Stop();
                        shown.AcceptButton.PerformClick();
                    }
                };
                accept.Start();
                open();
            }
        }

        [Fact]
        public void QuickConfigLoadsTheCardFile_SendsTheCabinetScreen_AndTheScreenConfigReadsItBack()
        {
            CreateFlashFiles();
            // A receiving-card configuration file of 128 x 64 pixels (the archive names its parts by the last '\').
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            string rcfgx = Path.Combine(Path.GetTempPath(), "quick" + Guid.NewGuid().ToString("N") + ".rcfgx").Replace('/', '\\');
            Assert.True(RcfgxOperation.SaveScanProToFile(rcfgx, new ScanBoardProperty() { Width = 128, Height = 64 }));
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                AnswerNo(boxes);
                try
                {
                    // The port the connection panel selects.
                    main.SelectedPortName = "COM99";
                    typeof(FormMain).GetMethod("toolStripButton_QuickScreenConfig_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    Frm_SmartConfigScreen quick = Field<Frm_SmartConfigScreen>(main, "_quickScreenConfig");
                    Assert.True(quick.Visible);
                    Assert.Equal("COM99", quick.SelectedPortName);
                    // The send takes the port's DVI info FormMain holds (read from the card, edited on the sending-card page).
                    Assert.Same(Field<GraphicsDVIPortInfo>(main, "_graphicsDVIPortInfo"), quick.GraphicsDVIInfo);

                    Field<OpenFileDialog>(quick, "openFileDialog_ConfigFile").FileName = rcfgx;
                    AcceptModal(() => Field<Button>(quick, "crystalButton_LoadConfigFile").PerformClick());
                    Assert.Equal(128, quick.ScanBoardProp.Width);
                    Field<NumericUpDown>(quick, "numericUpDown_Cols").Value = 3;
                    Field<NumericUpDown>(quick, "numericUpDown_Rows").Value = 2;
                    Label result = Field<Label>(quick, "label_Result");
                    Field<Button>(quick, "crystalButton_Send").PerformClick();
                    WaitFor(() => !result.Text.StartsWith("正在"), 600);
                    Assert.Equal("发送成功！", result.Text);

                    // 高级设置: FormMain takes the loaded card and opens the full window.
                    Field<Button>(quick, "crystalButton_Advanced").PerformClick();
                    Assert.Equal(128, Field<ScanBoardProperty>(main, "_scanBoardProp").Width);
                    Form_LEDScreenConfig config = Field<Form_LEDScreenConfig>(main, "_ledScreenConfig");
                    Assert.True(config.Visible);
                    Assert.False(quick.Visible);
                    config.Close();

                    // The screen configuration entered anew reads the screen from the demo cards.
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>();
                    StandardLEDDisplayInfo read = Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(OpenScreenConfig(main).LEDDisplayInfo));
                    Assert.Equal((ushort)3, read.ScanBoardCols);
                    Assert.Equal((ushort)2, read.ScanBoardRows);
                    // Row by row from the top left, the second row back from the right.
                    Assert.Equal(new ushort[] { 0, 1, 2, 5, 4, 3 }, read.ScannerRegionList.Select(r => r.ConnectIndex).ToArray());
                    Assert.Equal((ushort)256, read[2, 1].X);
                    Assert.Equal((ushort)64, read[2, 1].Y);
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                    File.Delete(rcfgx.Replace('\\', '/'));
                    // The demo device starts fresh, as FormMain's load leaves it at every start.
                    Directory.Delete(SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH, true);
                }
            }
        }
    }
}
