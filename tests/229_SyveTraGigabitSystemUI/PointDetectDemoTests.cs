using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.PointDetectUI229
{
    /// <summary>
    /// 点检 through FormMain's handler in demo mode with a 2 x 1 screen: the page reads the first card's chip and its
    /// NCP capability from the demo controller and answers within seconds.
    /// </summary>
    [Collection("WinForms")]
    public class PointDetectDemoTests
    {
        [Fact]
        public void PointDetectReadsTheFirstCardOfTheScreenFromTheDemoController()
        {
            CreateFlashFiles();
            string file = LCTServerProxyTest.APPDATA_PATH + "Scanner\\200";
            byte[] kept = File.ReadAllBytes(file);
            File.WriteAllBytes(file, new ScanBoardProperty().ToArray());
            using (FormMain main = new FormMain())
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                LCTServerProxyTest demo = EnterDemo(main);
                try
                {
                    StandardLEDDisplayInfo screen = TwoByOneScreen();
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>() { { "COM99", new List<ILEDDisplayInfo>() { screen } } };
                    typeof(FormMain).GetMethod("toolStripButton_pointDetect_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    Form window = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmPointDetect");
                    Label info = (Label)window.Controls.Find("label_infoShow", true).Single();
                    // Until the card answers, the page shows its designer text (无法获取驱动芯片信息); the card's chip
                    // supports point detection, so the text goes.
                    WaitFor(() => (string)info.Tag != "CannotGetChipInfo");
                    Assert.Equal("", info.Tag);
                    window.Close();
                }
                finally
                {
                    demo.Terminate();
                    File.WriteAllBytes(file, kept);
                }
            }
        }
    }
}
