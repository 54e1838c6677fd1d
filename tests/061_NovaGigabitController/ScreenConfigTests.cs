extern alias UI276;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using Tests.SyveTraGigabitSystemUI276;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.NovaGigabitController.ScreenConfig
{
    /// <summary>
    /// control → screenConfig (or the "no screen" panel's link) in demo mode: FormMain's own handler opens
    /// the port dialog, whose Next opens the screen configuration; what is changed there and saved to the
    /// demo cards reads back when the window is opened again. The screen sent switches FormMain's "no
    /// screen" panel to the connection panel. The 通用异形屏 page lists the receiving cards added there.
    /// </summary>
    [Collection("WinForms")]
    public class ScreenConfigTests
    {
        [Fact]
        public void ScreenConfigOpensThroughThePortDialog_AndWhatIsSavedToTheDemoCardsReadsBack()
        {
            CreateFlashFiles();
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
                    // In through the way that panel offers, its link; the second time through the control menu's item.
                    LinkLabel link = Field<LinkLabel>(main, "label_noScreenInfo");
                    Form_LEDScreenConfig config = OpenScreenConfig(main, () => typeof(LinkLabel).GetMethod("OnLinkClicked", Flags).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
                    Assert.True(config.Visible);
                    Assert.Equal("COM99", config.SelectedPortName);

                    // Screen: one screen of 2 x 1 receiving cards on port 1.
                    StandardLEDDisplayInfo screen = TwoByOneScreen();
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
                    // Sent from the screen page, which takes the screen from its grid.
                    TabControl tabs = Field<TabControl>(config, "tabControl_LEDSCreenConfig");
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    // FormMain takes the port's screens once the send is answered.
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_SendToScanBd").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    // Receiving card: the module size, sent to the cards with the page's own button.
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    UC_ScanBoard scanBoard = Field<UC_ScanBoard>(config, "UC_ScanBoardConfig");
                    Label sendResult = Field<Label>(scanBoard, "label_Result");
                    Field<NumericUpDown>(scanBoard, "numericUpDown_ModuleWidth").Value = 64;
                    Field<NumericUpDown>(scanBoard, "numericUpDown_ModuleHeight").Value = 32;
                    Field<Button>(scanBoard, "crystalButton_SendToHW").PerformClick();
                    WaitFor(() => sendResult.Text.StartsWith("发送"));
                    Assert.Equal("发送成功！", sendResult.Text);
                    // The send switches the cards' thermal correction off: 0x50 in byte 0x1F9 of their parameter table.
                    Assert.Equal(0x50, File.ReadAllBytes(Path.Combine(SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH, @"Scanner\200")).ElementAtOrDefault(0x1F9));

                    Field<Button>(config, "crystalButton_saveToHW").PerformClick();
                    // 回读 on the screen page reads the saved screen back from the cards (025 ScreenInfoAccessorNew).
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_lastSetting").PerformClick();
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    Assert.Equal((ushort)2, Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(main.AllCommPortLedDisplayDic["COM99"])).ScanBoardCols);
                    Field<Button>(config, "crystalButton_closeFrm").PerformClick();
                    Assert.False(config.Visible);
                    Assert.False(noScreen.Visible);
                    Assert.True(Field<Panel>(main, "panel_Syn").Visible);

                    // FormMain's copies are put back to other values: what shows again is read from the cards.
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>();
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    scanBoard.ScanBoardProp.StandardLedModuleProp.ModulePixelCols = 1;
                    config = OpenScreenConfig(main);
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    Field<Button>(scanBoard, "crystalButton_ReadFromHW").PerformClick();
                    // The read began (正在读取…); its answer puts the page's result in place of that text.
                    Assert.StartsWith("正在", sendResult.Text);
                    WaitFor(() => !sendResult.Text.StartsWith("正在"));

                    StandardLEDDisplayInfo read = Assert.IsType<StandardLEDDisplayInfo>(Assert.Single(config.LEDDisplayInfo));
                    Assert.Equal((ushort)2, read.ScanBoardCols);
                    // Each cabinet back in its own cell (X, Width).
                    Assert.Equal(new ushort[] { 0, 128, 128, 128 }, new[] { read[0, 0].X, read[0, 0].Width, read[1, 0].X, read[1, 0].Width });
                    Assert.Equal(64, scanBoard.ScanBoardProp.StandardLedModuleProp.ModulePixelCols);
                    Assert.Equal(32, scanBoard.ScanBoardProp.StandardLedModuleProp.ModulePixelRows);

                    // 复杂屏 on this screen with cards opens with its virtual-pixel pictures (out/resource/VirtualLed).
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    UC_LEDScreen screenPage = Field<List<UC_LEDScreen>>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "_ledScreenList")[0];
                    screenPage.RadioButtonDic.Value[LEDDisplyType.ComplexType].Checked = true;
                    Assert.NotEmpty(Field<Dictionary<int, Image>>(screenPage.UcLedScreenDic.Value[LEDDisplyType.ComplexType], "_imageList"));

                    // 通用异形屏: receiving cards added through the page's dialog (its OK) are listed with their numbers; a
                    // second card (connect index 2, X 128) is a row of its own and leaves the first as it was.
                    screenPage.RadioButtonDic.Value[LEDDisplyType.CommonIrregularType].Checked = true;
                    object irregular = screenPage.UcLedScreenDic.Value[LEDDisplyType.CommonIrregularType];
                    Queue<int[]> typed = new Queue<int[]>(new[] { new[] { 1, 0 }, new[] { 2, 128 }, new[] { 1, 0, 64 } });
                    // Each dialog gets its connect index and X (and a width, if given) typed, then OK; one still open later (refused) is cancelled.
                    boxes.Tick += (s, e) => Application.OpenForms.OfType<Frm_ComplexSetting_CommonIrregular>().ToList().ForEach(f =>
                    {
                        if (f.Tag != null) { f.CancelButton.PerformClick(); return; }
                        f.Tag = typed.Dequeue();
                        Field<NumericUpDown>(f, "_connect").Value = ((int[])f.Tag)[0];
                        Field<NumericUpDown>(f, "_x").Value = ((int[])f.Tag)[1];
                        if (((int[])f.Tag).Length > 2) Field<NumericUpDown>(f, "_width").Value = ((int[])f.Tag)[2];
                        // Pressed from the message loop, so this timer still answers a refusal's message box.
                        f.BeginInvoke((Action)f.AcceptButton.PerformClick);
                    });
                    Field<Button>(irregular, "crystalButton_addScanBoardCP").PerformClick();
                    Field<Button>(irregular, "crystalButton_addScanBoardCP").PerformClick();
                    DataGridView cards = Field<DataGridView>(irregular, "dataGridView_scanBdInfo");
                    Assert.Equal(new[] { "1", "1", "0", "1", "2", "128" }, cards.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells["PortIndex"], r.Cells["ConnectIndex"], r.Cells["X"] }).Select(c => c.FormattedValue.ToString()));
                    // 编辑 of the first card to width 64: the page hands on to send what its drawing holds (UpdateValueToLedInfo).
                    cards.CurrentCell = cards.Rows[0].Cells["X"];
                    Field<Button>(irregular, "crystalButton_editScanBoardCP").PerformClick();
                    Assert.True(((I_UC_LEDScreen)irregular).UpdateValueToLedInfo());
                    Assert.Equal(64, ((I_UC_LEDScreen)irregular).LEDDisplayInf[0].Width);
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>
        /// 复杂屏 takes over the standard screen's cabinets where that screen places them: 屏1's 2 x 1 cells, clicked
        /// in as 1-1-1 and 1-1-2, at X 0 and 128. One control serves every screen of the page: 屏2's tab then shows
        /// 屏2 (standard, 1-1-3 and 1-1-4) and its 复杂屏 takes over 屏2's cabinets only; back on 屏1, its 复杂屏 is as it was.
        /// </summary>
        [Fact]
        public void ComplexTakesOverTheCabinetsWhereTheStandardScreenPlacesThem_OnEachScreenItsOwn()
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
                    StandardLEDDisplayInfo second = TwoByOneScreen();
                    second[0].ConnectIndex = 2;
                    second[1].ConnectIndex = 3;
                    config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { TwoByOneScreen(), second };
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    UC_LEDScreen_Multiply multiply = Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
                    UC_LEDScreen screenPage = Field<List<UC_LEDScreen>>(multiply, "_ledScreenList")[0];
                    UC_LEDScreen_Standard standard = (UC_LEDScreen_Standard)screenPage.UcLedScreenDic.Value[LEDDisplyType.StandardType];
                    Field<Button>(standard, "crystalButton_Clear").PerformClick();
                    for (int col = 0; col < 2; col++)
                    {
                        StandardScreenNumberingTests.ClickCell(Field<ScannerDataGridView>(standard, "scannerDataGridView_scannerCollection"), col);
                    }
                    screenPage.RadioButtonDic.Value[LEDDisplyType.ComplexType].Checked = true;
                    Assert.Equal(new[] { "0@0", "1@128" }, ComplexCabinets(screenPage));

                    Field<List<Button>>(multiply, "_screenTabButtons").Find(b => Equals(b.Tag, 1)).PerformClick();
                    Assert.Same(screenPage, Field<List<UC_LEDScreen>>(multiply, "_ledScreenList")[1]);
                    Assert.Equal(LEDDisplyType.StandardType, screenPage.LEDDisplayType);
                    screenPage.RadioButtonDic.Value[LEDDisplyType.ComplexType].Checked = true;
                    Assert.Equal(new[] { "2@0", "3@128" }, ComplexCabinets(screenPage));

                    Field<List<Button>>(multiply, "_screenTabButtons").Find(b => Equals(b.Tag, 0)).PerformClick();
                    Assert.Equal(new[] { "0@0", "1@128" }, ComplexCabinets(screenPage));
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>The connect index (from 0) and X of each cabinet that the screen's 复杂屏 page sends.</summary>
        private static string[] ComplexCabinets(UC_LEDScreen screenPage)
        {
            I_UC_LEDScreen complex = screenPage.UcLedScreenDic.Value[LEDDisplyType.ComplexType];
            Assert.True(complex.UpdateValueToLedInfo());
            return ((ComplexLEDDisplayInfo)complex.LEDDisplayInf).ScanBoardRegionInfoList.Select(c => c.ConnectIndex + "@" + c.X).ToArray();
        }

        /// <summary>
        /// The screen page's Mapping开 opens the demo receiving cards' mapping; the answer is shown and the button turns
        /// to close (Mapping关), whose click closes it again.
        /// </summary>
        [Fact]
        public void MappingOpensThenClosesAndTheButtonFollowsTheCardsAnswer()
        {
            CreateFlashFiles();
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                List<string> shown = new List<string>();
                boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                {
                    shown.Add(b.Controls.Find("lblMessage", true).Single().Text);
                    b.DialogResult = DialogResult.Cancel;
                });
                boxes.Start();
                try
                {
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                    Button mapping = Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_Mapping");
                    mapping.PerformClick();
                    Assert.False(mapping.Enabled);
                    WaitFor(() => mapping.Enabled);
                    Assert.Equal("Mapping关", mapping.Text);
                    mapping.PerformClick();
                    WaitFor(() => mapping.Enabled);
                    Assert.Equal("Mapping开", mapping.Text);
                    Assert.Equal(new[] { "Mapping开启成功！", "Mapping关闭成功！" }, shown);
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>
        /// The sending-card tab shows the DVI size the window holds (FormMain's, which the port dialog reads from the
        /// card) as it is when the tab is shown; the size edited there is the one the window's backup takes
        /// (createCareParam) and FormMain keeps. Its DVI选择 offers the inputs of the sending card's type alone: the
        /// demo card's (MCTRL4K) has none in the presenter's card-type list, where every mode was offered (External
        /// stored as 01 and read back as SDI).
        /// </summary>
        [Fact]
        public void TheSendingCardTabEditsTheDviSizeTheWindowSaves()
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
                    TabControl tabs = Field<TabControl>(config, "tabControl_LEDSCreenConfig");
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_ReceiveCard");
                    // As a port dialog's read on the next opening does: the tab shows the size as it is when shown.
                    config.GraphicsDVIInfo.GraphicsWidth = 1280;
                    tabs.SelectedTab = Field<TabPage>(config, "tabPage_SendCard");
                    NumericUpDown width = Field<NumericUpDown>(Field<UC_SendCard>(config, "UC_SendCardConfig"), "numericUpDown_DviWidth");
                    Assert.Equal(1280m, width.Value);
                    Assert.Empty(Field<ComboBox>(Field<UC_SendCard>(config, "UC_SendCardConfig"), "comboBox_DviSelect").Items);

                    width.Value = 1920;
                    BackUpFromParam backup = (BackUpFromParam)typeof(Form_LEDScreenConfig).GetMethod("createCareParam", Flags).Invoke(config, null);
                    Assert.Equal(1920, backup.GraphicsDVI.GraphicsWidth);
                    Assert.Equal(1920, Field<GraphicsDVIPortInfo>(main, "_graphicsDVIPortInfo").GraphicsWidth);
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                }
            }
        }

        /// <summary>
        /// 发送 on the screen page asks the sending card whether it routes freely (its function table at 0x02020020,
        /// byte 4 bit 6: the demo's Sender 200 from 0x20) and writes the screen's free-route areas to it only then:
        /// the demo card as shipped offers it, and once the card's bit is cleared the next send writes none.
        /// </summary>
        [Fact]
        public void TheScreenSendWritesFreeRouteAreasOnlyWhereTheSendingCardOffersFreeRoute()
        {
            MainWindowsB.MainWindowsBTests.WithShippedFlash(() =>
            {
                CreateFlashFiles();
                using (FormMain main = new FormMain())
                using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    var demo = EnterDemo(main);
                    AnswerNo(boxes);
                    List<string> answered = new List<string>();
                    demo.BroadcastRecvedReplyEvent1 += (s, e) => { lock (answered) answered.Add(e.Request.Tag); };
                    try
                    {
                        Form_LEDScreenConfig config = OpenScreenConfig(main);
                        config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { TwoByOneScreen() };
                        Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
                        Func<int> send = () =>
                        {
                            lock (answered) answered.Clear();
                            main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                            Field<Button>(Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply"), "crystalButton_SendToScanBd").PerformClick();
                            WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                            lock (answered) return answered.Count(tag => tag == "SenderAreaFreeRout");
                        };
                        Assert.NotEqual(0, send());

                        string flash = Path.Combine(SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH, @"Sender\200");
                        byte[] card = File.ReadAllBytes(flash);
                        card[0x24] &= 0xBF;
                        File.WriteAllBytes(flash, card);
                        Assert.Equal(0, send());
                        config.Close();
                    }
                    finally
                    {
                        boxes.Stop();
                        demo.Terminate();
                    }
                }
            }, @"Sender\200");
        }
    }
}
