extern alias UI276;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The standard screen's grid in the screen configuration, opened in demo mode through FormMain's own handler:
    /// a port with no card in the grid numbers its cards on after the port's other screens only.
    /// </summary>
    [Collection("WinForms")]
    public class StandardScreenNumberingTests
    {
        [Fact]
        public void AfterResetAllTheOnlyScreenOfThePortNumbersItsClickedCellsFromOne()
        {
            CreateFlashFiles();
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                AnswerNo(boxes);
                try
                {
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    // One screen of 2 x 1 cards on port 1, numbered 1-1-1 and 1-1-2 in the grid.
                    StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
                    screen.SetScreenSbColsAndRows(2, 1);
                    for (ushort i = 0; i < 2; i++)
                    {
                        screen.ScannerRegionList[i].ConnectIndex = i;
                        screen.ScannerRegionList[i].X = (ushort)(i * 128);
                        screen.ScannerRegionList[i].Width = 128;
                        screen.ScannerRegionList[i].Height = 64;
                    }
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    UC_LEDScreen_Multiply multiply = Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
                    UC_LEDScreen ledScreen = (UC_LEDScreen)typeof(UC_LEDScreen_Multiply).GetMethod("TryGetLedScreen", Flags).Invoke(multiply, new object[] { 0 });
                    UC_LEDScreen_Standard standard = (UC_LEDScreen_Standard)ledScreen.UcLedScreenDic.Value[LEDDisplyType.StandardType];
                    ScannerDataGridView grid = Field<ScannerDataGridView>(standard, "scannerDataGridView_scannerCollection");

                    // 全部重置, then each cell clicked as the user does (selected, then its click).
                    Field<Button>(standard, "crystalButton_Clear").PerformClick();
                    List<ushort> numbers = new List<ushort>();
                    for (int col = 0; col < 2; col++)
                    {
                        grid.ClearSelection();
                        grid[col, 0].Selected = true;
                        typeof(DataGridView).GetMethod("OnCellMouseClick", Flags).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                        ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                        grid.GetScannerRegionInfo(col, 0, ref info);
                        numbers.Add(info.ConnectIndex);
                    }
                    Assert.Equal(new ushort[] { 1, 2 }, numbers);
                    config.Close();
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
