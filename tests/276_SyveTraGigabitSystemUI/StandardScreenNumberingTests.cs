extern alias UI276;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control.PopButtonPannel;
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
    /// a port with no card in the grid numbers its cards on after the port's other screens only, and the screens are sent together;
    /// a fast line wires a dragged block only while the grid still shows it.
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
                    UC_LEDScreen_Multiply multiply = ShowOneScreenOfTwoCards(config);
                    UC_LEDScreen_Standard standard = StandardPage(multiply, 0);
                    ScannerDataGridView grid = Field<ScannerDataGridView>(standard, "scannerDataGridView_scannerCollection");

                    // 全部重置, then each cell clicked.
                    Field<Button>(standard, "crystalButton_Clear").PerformClick();
                    List<ushort> numbers = new List<ushort>();
                    for (int col = 0; col < 2; col++)
                    {
                        ClickCell(grid, col);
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

        [Fact]
        public void ASecondScreenOnThePortStartsEmptyNumbersOnAfterTheFirstAndIsSentWithIt()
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
                    // 屏1: 2 x 1 cards on port 1, 1-1-1 and 1-1-2.
                    UC_LEDScreen_Multiply multiply = ShowOneScreenOfTwoCards(config);

                    // Two screens (the count box, 重新配屏), then 屏2's tab: a screen with nothing stored shows no card.
                    Field<ComboBox>(multiply, "comboBox_LEDDisplayCount").SelectedIndex = 1;
                    Field<Button>(multiply, "crystalButton_Update").PerformClick();
                    Field<List<Button>>(multiply, "_screenTabButtons").Find(b => Equals(b.Tag, 1)).PerformClick();
                    UC_LEDScreen_Standard standard = StandardPage(multiply, 1);
                    ScannerDataGridView grid = Field<ScannerDataGridView>(standard, "scannerDataGridView_scannerCollection");
                    ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                    grid.GetScannerRegionInfo(0, 0, ref info);
                    Assert.Equal(new[] { 1, 0 }, new int[] { grid.ScannerCols, info.ConnectIndex });

                    // 2 columns, each cell clicked: the cards go on after 屏1's on port 1.
                    Field<TextBox>(standard, "numberTextBox_scannerCols").Text = "2";
                    typeof(Control).GetMethod("OnValidating", Flags).Invoke(Field<TextBox>(standard, "numberTextBox_scannerCols"), new object[] { new System.ComponentModel.CancelEventArgs() });

                    // A left drag from the first cell to the second (its click included) selects both and chains no card;
                    // 快速连线 then wires the block on after 屏1's too, whatever the grid holds selected (.NET's, MultiSelect
                    // off: the last cell only); then 全部重置 for the clicks.
                    Drag(grid);
                    ushort[] dragged = RowOne(grid);
                    Assert.Equal(new[] { 2, 0, 0 }, new int[] { grid.GetCellCount(DataGridViewElementStates.Selected), dragged[0], dragged[1] });
                    grid.ClearSelection();
                    grid[1, 0].Selected = true;
                    ChooseFastLine(standard, FastLineType.TopLeftRight);
                    Assert.Equal(new ushort[] { 3, 4 }, RowOne(grid));
                    Field<Button>(standard, "crystalButton_Clear").PerformClick();
                    for (int col = 0; col < 2; col++)
                    {
                        ClickCell(grid, col);
                    }

                    // 发送 with 屏2 shown: FormMain takes both screens once the send is answered.
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    Field<Button>(multiply, "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    List<ILEDDisplayInfo> sent = main.AllCommPortLedDisplayDic["COM99"];
                    Assert.Equal(2, sent.Count);
                    Assert.Equal(new ushort[] { 0, 1, 2, 3 }, new[] { sent[0][0].ConnectIndex, sent[0][1].ConnectIndex, sent[1][0].ConnectIndex, sent[1][1].ConnectIndex });
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        [Fact]
        public void AnArrowStepAKeyThatMovesTheGridsSelectionOrAClickOnTheGridsEmptyAreaAfterADragLeavesTheFastLineForTheNextDrag()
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
                    UC_LEDScreen_Standard standard = StandardPage(ShowOneScreenOfTwoCards(config), 0);
                    ScannerDataGridView grid = Field<ScannerDataGridView>(standard, "scannerDataGridView_scannerCollection");

                    // A 2 x 2 grid, 全部重置.
                    Field<TextBox>(standard, "numberTextBox_scannerRows").Text = "2";
                    typeof(Control).GetMethod("OnValidating", Flags).Invoke(Field<TextBox>(standard, "numberTextBox_scannerRows"), new object[] { new System.ComponentModel.CancelEventArgs() });
                    Field<Button>(standard, "crystalButton_Clear").PerformClick();

                    // Row 1 dragged, then 自动连屏's down arrow (a card in row 2, the only cell shown), then 快速连线:
                    // row 1 is no longer held and is left unwired.
                    Drag(grid);
                    typeof(Control).GetMethod("OnClick", Flags).Invoke(Field<Button>(standard, "popButton_down"), new object[] { EventArgs.Empty });
                    ChooseFastLine(standard, FastLineType.TopLeftRight);
                    Assert.Equal(new ushort[] { 0, 0 }, RowOne(grid));

                    // The fast line pressed again (none), row 1 dragged again, then the grid's own Down key (a KeyDown) or
                    // Tab (a dialog key), pressed as the message loop hands a key over, moves its selection to one cell, then
                    // 快速连线: row 1 is left unwired again; likewise after a click on the grid's grey area (nothing shown).
                    foreach (Keys key in new[] { Keys.Down, Keys.Tab })
                    {
                        ChooseFastLine(standard, FastLineType.None);
                        grid.CurrentCell = grid[0, 0];
                        Drag(grid);
                        Message press = Message.Create(grid.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                        if (grid.PreProcessControlMessage(ref press) != PreProcessControlState.MessageProcessed)
                        {
                            typeof(Control).GetMethod("WndProc", Flags).Invoke(grid, new object[] { press });
                        }
                        Assert.Equal(1, grid.GetCellCount(DataGridViewElementStates.Selected));
                        Assert.NotEqual(grid[0, 0], grid.CurrentCell);
                        ChooseFastLine(standard, FastLineType.TopLeftRight);
                        Assert.Equal(new ushort[] { 0, 0 }, RowOne(grid));
                    }
                    ChooseFastLine(standard, FastLineType.None);
                    Drag(grid);
                    typeof(Control).GetMethod("OnMouseDown", Flags).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, grid.Width - 2, grid.Height - 2, 0) });
                    ChooseFastLine(standard, FastLineType.TopLeftRight);
                    Assert.Equal(new ushort[] { 0, 0 }, RowOne(grid));
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        [Fact]
        public void TheEmptyComplexPageTakesOverTheStandardScreensCardsUnderTheirOwnNumbers()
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
                    UC_LEDScreen_Multiply multiply = ShowOneScreenOfTwoCards(config);
                    UC_LEDScreen ledScreen = (UC_LEDScreen)typeof(UC_LEDScreen_Multiply).GetMethod("TryGetLedScreen", Flags).Invoke(multiply, new object[] { 0 });

                    // 复杂屏 chosen: the complex page, still empty, takes the grid's 1-1-1 and 1-1-2, stored as 0-0-0 and 0-0-1.
                    foreach (Control radio in Field<Panel>(ledScreen, "panel_Type").Controls)
                    {
                        if (radio is RadioButton && Equals(radio.Tag, LEDDisplyType.ComplexType))
                        {
                            ((RadioButton)radio).Checked = true;
                        }
                    }
                    UC_LEDScreen_Complex complex = (UC_LEDScreen_Complex)ledScreen.UcLedScreenDic.Value[LEDDisplyType.ComplexType];
                    Assert.True(complex.UpdateValueToLedInfo());
                    ILEDDisplayInfo taken = complex.LEDDisplayInf;
                    Assert.Equal(2, taken.ScannerCount);
                    Assert.Equal(new int[] { 0, 0, 0, 0, 0, 1 }, new int[] { taken[0].SenderIndex, taken[0].PortIndex, taken[0].ConnectIndex, taken[1].SenderIndex, taken[1].PortIndex, taken[1].ConnectIndex });
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>The screen page shows one screen of 2 x 1 cards on port 1, numbered 1-1-1 and 1-1-2 in the grid.</summary>
        private static UC_LEDScreen_Multiply ShowOneScreenOfTwoCards(Form_LEDScreenConfig config)
        {
            StandardLEDDisplayInfo screen = TwoByOneScreen();
            config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
            Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
            return Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
        }

        internal static UC_LEDScreen_Standard StandardPage(UC_LEDScreen_Multiply multiply, int screenIndex)
        {
            UC_LEDScreen ledScreen = (UC_LEDScreen)typeof(UC_LEDScreen_Multiply).GetMethod("TryGetLedScreen", Flags).Invoke(multiply, new object[] { screenIndex });
            return (UC_LEDScreen_Standard)ledScreen.UcLedScreenDic.Value[LEDDisplyType.StandardType];
        }

        /// <summary>A cell clicked as the user does: selected, then its click.</summary>
        internal static void ClickCell(ScannerDataGridView grid, int col)
        {
            grid.ClearSelection();
            grid[col, 0].Selected = true;
            CellMouse(grid, "OnCellMouseClick", col);
        }

        /// <summary>A left drag from the first cell of row 0 to the second, its click included.</summary>
        private static void Drag(ScannerDataGridView grid)
        {
            CellMouse(grid, "OnCellMouseDown", 0);
            CellMouse(grid, "OnCellMouseMove", 1);
            CellMouse(grid, "OnCellMouseClick", 1);
            CellMouse(grid, "OnCellMouseUp", 1);
        }

        /// <summary>The card numbers of the first two cells of row 0.</summary>
        private static ushort[] RowOne(ScannerDataGridView grid)
        {
            ScanBoardRegionInfo first = new ScanBoardRegionInfo(), second = new ScanBoardRegionInfo();
            grid.GetScannerRegionInfo(0, 0, ref first);
            grid.GetScannerRegionInfo(1, 0, ref second);
            return new[] { first.ConnectIndex, second.ConnectIndex };
        }

        /// <summary>A direction chosen (None: taken back) on the 快速连线 panel.</summary>
        private static void ChooseFastLine(UC_LEDScreen_Standard standard, FastLineType type)
        {
            typeof(UC_LEDScreen_Standard).GetMethod("ponButtonPanel1_OnSelectChange", Flags).Invoke(standard, new object[] { null, new SelectFastLineEventArgs(PopType.PopType_FastLine, type) });
        }

        /// <summary>The grid's left-button mouse event (OnCellMouseDown, ...Move, ...Click, ...Up) over a cell of row 0.</summary>
        private static void CellMouse(ScannerDataGridView grid, string on, int col)
        {
            typeof(DataGridView).GetMethod(on, Flags).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(col, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }
    }
}
