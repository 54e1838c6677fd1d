extern alias UI276;
using System;
using System.Collections.Generic;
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

namespace Tests.NovaGigabitController.ConnectionPanel
{
    /// <summary>
    /// FormMain's connection panel in demo mode: a screen configured on the screen page and sent there
    /// (FormMain's LED handler, the port dialog's Next, the page's own send button) reaches FormMain through
    /// the window's ScreenInfoChangedEvent, and the panel shows it instead of the "no screen" panel.
    /// </summary>
    [Collection("WinForms")]
    public class ConnectionPanelTests
    {
        [Fact]
        public void AScreenSentOnTheScreenPage_ShowsInFormMainsConnectionPanel()
        {
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                // Shown without its load (which starts the server programs), so the panels' visibility is the user's.
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, typeof(FormMain).GetMethod("FormMain_Load", Flags));
                main.Show();
                var demo = EnterDemo(main);
                AnswerNo(boxes);
                Panel noScreen = Field<Panel>(main, "panel_noScreenInfo");
                try
                {
                    // The fresh demo card holds no screen: "no screen, please design" covers the connection panel.
                    Assert.True(noScreen.Visible);
                    // The no-screen panel's link, the way in it offers.
                    LinkLabel link = Field<LinkLabel>(main, "label_noScreenInfo");
                    Form_LEDScreenConfig config = OpenScreenConfig(main, () => typeof(LinkLabel).GetMethod("OnLinkClicked", Flags).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                    StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
                    screen.SetScreenSbColsAndRows(2, 1);
                    for (ushort i = 0; i < 2; i++)
                    {
                        screen.ScannerRegionList[i].ConnectIndex = i;
                        screen.ScannerRegionList[i].X = (ushort)(i * 128);
                        screen.ScannerRegionList[i].Width = 128;
                        screen.ScannerRegionList[i].Height = 128;
                    }
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
                    TabControl tabs = Field<TabControl>(config, "tabControl_LEDSCreenConfig");
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    UC_LEDScreen_Multiply page = Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
                    Field<Button>(page, "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    Field<Button>(config, "crystalButton_saveToHW").PerformClick();
                    Field<Button>(config, "crystalButton_closeFrm").PerformClick();
                    Application.DoEvents();
                    Assert.Equal((ushort)2, Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(main.AllCommPortLedDisplayDic["COM99"])).ScanBoardCols);
                    Assert.False(noScreen.Visible);
                    Assert.True(Field<Panel>(main, "panel_Syn").Visible);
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
