extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.NovaGigabitController.NcpSender
{
    [Collection("WinForms")]
    public class NcpSenderTests
    {
        /// <summary>
        /// NCP下发 (tool bar) in demo mode once a 2 x 1 screen is sent from the screen configuration: the modal
        /// window lists the port's screen and holds the receiving card FormMain holds; 参数调节 with the receiving
        /// card light off, sent card by card (按箱体选择) to the screen's cards, reaches the demo card.
        /// </summary>
        [Fact]
        public void TheNcpWindowListsTheScreenSentOnThePortAndSendsToItsCards()
        {
            CreateFlashFiles();
            string flash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            using (FileStream fs = new FileStream(flash, FileMode.Open))
            {
                fs.Seek(0x99, SeekOrigin.Begin);
                fs.WriteByte(0);
            }
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                AnswerNo(boxes);
                try
                {
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    StandardLEDDisplayInfo screen = TwoByOneScreen();
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    config.Close();

                    // The window is shown modally: a timer reads it once shown and closes it.
                    Dictionary<string, ILEDDisplayInfo> listed = null;
                    ScanBoardProperty card = null;
                    using (System.Windows.Forms.Timer inspect = new System.Windows.Forms.Timer() { Interval = 200 })
                    {
                        inspect.Tick += (s, e) =>
                        {
                            FrmNCPSenderNew ncp = Application.OpenForms.OfType<FrmNCPSenderNew>().FirstOrDefault(f => f.Visible);
                            if (ncp != null)
                            {
                                inspect.Stop();
                                UC_TopologicalTransmission select = Field<UC_TopologicalTransmission>(ncp.ncpSenderNew, "ucScannerSelect");
                                listed = new Dictionary<string, ILEDDisplayInfo>(select.KeyValues);
                                card = ncp.ncpSenderNew.scanBoardProperty;
                                Field<RadioButton>(select, "rdbBox").Checked = true;
                                Field<TabControl>(ncp.ncpSenderNew, "tabMenuSelect").SelectedIndex = 1;
                                Field<CheckBox>(ncp.ncpSenderNew, "chkScannerLight").Checked = true;
                                Field<Button>(ncp.ncpSenderNew, "btnSendToScanner").PerformClick();
                                ncp.Close();
                            }
                        };
                        inspect.Start();
                        typeof(FormMain).GetMethod("toolStripButton_NCPSender_Click", Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    }

                    KeyValuePair<string, ILEDDisplayInfo> listedScreen = Assert.Single(listed);
                    Assert.Equal("显示屏1", listedScreen.Key);
                    Assert.Equal((ushort)2, Assert.IsType<StandardLEDDisplayInfo>(listedScreen.Value).ScanBoardCols);
                    Assert.Same(Field<ScanBoardProperty>(main, "_scanBoardProp"), card);
                    Assert.Equal(0xFE, File.ReadAllBytes(flash)[0x99]);
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }
    }
}
