using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.NovaGigabitController.MainWindowsB
{
    /// <summary>
    /// Windows FormMain opens from its menus and tool bar, each through FormMain's own handler, in demo
    /// mode (175's LCTServerProxyTest, controller COM99).
    /// </summary>
    [Collection("WinForms")]
    public class MainWindowsBTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>FormMain in demo mode, entered through its own menu handler (as BTests does).</summary>
        private static FormMain DemoMain()
        {
            DemoScreenConfig.CreateDemoFolders();
            FormMain main = new FormMain();
            Assert.NotEqual(IntPtr.Zero, main.Handle);
            typeof(FormMain).GetField("_reRegisterTimer", Flags).SetValue(main, new System.Threading.Timer(s => { }, null, Timeout.Infinite, Timeout.Infinite));
            Invoke(main, "ToolStripMenuItem_enterDemo_Click");
            // What FormMain's load sets before any module window is shown: the message list and the font.
            typeof(FormMain).GetField("_commuMessageForm", Flags).SetValue(main, new Form_CommunicationMessage(main.Proxy));
            typeof(FormMain).GetField("_softwareFont", Flags).SetValue(main, main.Font);
            DemoScreenConfig.EndWith(main);
            return main;
        }

        /// <summary>Pumps the window messages until the demo controller has had no request queued for more than polls polls.</summary>
        internal static void WaitForQuiet(object demo, int polls)
        {
            int idle = 0;
            DemoScreenConfig.WaitFor(() => (idle = DemoScreenConfig.Field<System.Collections.ICollection>(demo, "_packageList").Count == 0 ? idle + 1 : 0) > polls);
        }

        private static void Invoke(FormMain main, string handler)
        {
            typeof(FormMain).GetMethod(handler, Flags).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        internal static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs act once a visible form of type T is open (also inside a modal loop); disposing the timer it gives
        /// stops the wait, so none is left to act on a later test's form.
        /// </summary>
        private static System.Windows.Forms.Timer WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// tool bar → OEM配置 (PingBoss Config): the dialog shows the switches of PingBossHWConfig.json and
        /// saves what the user sets, which the switches' readers (SystemConfigHelper) then answer.
        /// </summary>
        [Fact]
        public void PingBossConfig_SavesTheSwitchesTheUserSets()
        {
            string file = Path.Combine(ConstValue.TEMP_FOLDER, "PingBossHWConfig.json");
            Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                using (FormMain main = DemoMain())
                {
                    using (WhenShown<FrmPingBossHWConfig>(dialog =>
                    {
                        Find<ComboBox>(dialog, "comboBox_EnableSaveBackUpAfterToHW").SelectedItem = "AND";
                        Find<Button>(dialog, "crystalButton_Save").PerformClick();
                    }))
                    {
                        Invoke(main, "toolStripButton_selfConfig_Click");
                    }

                    Assert.True(SystemConfigHelper.EnableSaveBackUpAfterToHW_AND);
                    Assert.Equal("成功", ((FrmPingBossHWConfig)typeof(FormMain).GetField("_PingBossConfig", Flags).GetValue(main)).PiontHashtable["result_var"]);
                    Assert.Contains("\"EnableSaveBackUpAfterToHW\":\"AND\"", File.ReadAllText(file));
                    ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)main.Proxy).Terminate();
                }
            }
            finally
            {
                if (before == null) File.Delete(file); else File.WriteAllText(file, before);
                // Without a file LoadConfigFile keeps the model it has: the defaults are put back first.
                Type opt = typeof(SystemConfigHelper).Assembly.GetType("SyveTra.GigabitSystem.SystemConfig.SystemConfigOpt");
                opt.GetField("configModel").SetValue(null, Activator.CreateInstance(opt.GetField("configModel").FieldType));
                opt.GetMethod("LoadConfigFile").Invoke(null, null);
            }
        }

        /// <summary>
        /// tool bar → OEM配置 closed with Cancel: the dialog did nothing, so FormMain has nothing to report.
        /// </summary>
        [Fact]
        public void PingBossConfig_CancelledReportsNothing()
        {
            using (FormMain main = DemoMain())
            {
                using (WhenShown<FrmPingBossHWConfig>(dialog => Find<Button>(dialog, "crystalButton_Cancel").PerformClick()))
                {
                    Invoke(main, "toolStripButton_selfConfig_Click");
                }

                Assert.Null(((FrmPingBossHWConfig)typeof(FormMain).GetField("_PingBossConfig", Flags).GetValue(main)).PiontHashtable);
                ((LCTServerProxyTest)main.Proxy).Terminate();
            }
        }

        /// <summary>
        /// plug-in → EquiSet (发送卡状态): the network ports of the demo sending card as its link register
        /// answers them (here ports 1 and 3 of the first group linked).
        /// </summary>
        [Fact]
        public void SenderState_ListsThePortLinksTheSendingCardAnswers()
        {
            string file = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\200");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            byte[] link = new byte[512];
            link[0x1F] = 0x05;
            File.WriteAllBytes(file, link);
            try
            {
                using (FormMain main = DemoMain())
                {
                    string[][] rows = null;
                    using (WhenShown<SenderStateForm>(window =>
                    {
                        Label result = Find<Label>(window, "label_Result");
                        for (int i = 0; i < 100 && result.Text == ""; i++)
                        {
                            Application.DoEvents();
                            Thread.Sleep(50);
                        }
                        rows = Find<DataGridView>(window, "dataGridView_Sender").Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
                        window.Close();
                    }))
                    {
                        Invoke(main, "EquiSetToolStripMenuItem_Click");
                    }

                    Assert.Equal(new[] { "COM99", "1", "1", "已连接" }, rows[0]);
                    Assert.Equal(new[] { "COM99", "1", "2", "未连接" }, rows[1]);
                    Assert.Equal("已连接", rows[2][3]);
                    ((LCTServerProxyTest)main.Proxy).Terminate();
                }
            }
            finally
            {
                if (before == null) File.Delete(file); else File.WriteAllBytes(file, before);
            }
        }

        /// <summary>
        /// plug-in → 扫描板总控 with a screen on COM99: the window opens on the port's screen, one page each.
        /// </summary>
        [Fact]
        public void ScanBoardRelay_ShowsTheScreensOfThePort()
        {
            using (FormMain main = DemoMain())
            {
                main.AllCommPortLedDisplayDic["COM99"] = new List<ILEDDisplayInfo> { new SimpleLEDDisplayInfo { ScanBdCols = 2, ScanBdRows = 1 } };
                Invoke(main, "ToolStripMenuItem_ScanBoardRelay_Click");
                Frm_ScanBdRelay window = Application.OpenForms.OfType<Frm_ScanBdRelay>().Single();

                TabControl pages = Find<TabControl>(window, "tabControl_LedScreenInfo");
                Assert.True(pages.Visible);
                Assert.IsType<UC_OneScreenScanBdRelay>(Assert.Single(pages.TabPages.Cast<TabPage>()).Controls[0]);
                window.Close();
                ((LCTServerProxyTest)main.Proxy).Terminate();
            }
        }

        /// <summary>
        /// control → screenEffectAdjust with a 2 x 1 screen on COM99 (handed to FormMain as the screen
        /// configuration's save hands it): the window takes its page's size, the tab control's 1284 less the
        /// sections the screen does not show, and the page shows its sections whole and its first message in
        /// the Info grid; a click on sender low delay reaches the demo sending card.
        /// </summary>
        [Fact]
        public void ScreenEffectAdjust_OpensAtThePagesSize()
        {
            using (FormMain main = DemoMain())
            {
                StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
                screen.SetScreenSbColsAndRows(2, 1);
                main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { screen } } };
                string lowDelay = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\0020");
                File.WriteAllBytes(lowDelay, new byte[0]);
                int clientHeight = 0, room = 0;
                Dictionary<string, int> bottoms = null;
                string firstInfo = null;
                using (WhenShown<Form_ScreenEffectAdjust>(window =>
                {
                    clientHeight = window.ClientSize.Height;
                    Panel sections = Find<Panel>(window, "panel_ParameterSetting");
                    room = sections.ClientSize.Height;
                    bottoms = sections.Controls.Cast<Control>().Where(c => c.Visible).ToDictionary(c => c.Name, c => c.Bottom);
                    DataGridView info = Find<DataGridView>(window, "dataGridView_NetInfo");
                    firstInfo = info.Rows.Count > 0 ? info[0, 0].FormattedValue as string : null;
                    typeof(CheckBox).GetMethod("OnClick", Flags).Invoke(Find<CheckBox>(window, "checkBox_SenderLowDelay"), new object[] { EventArgs.Empty });
                    for (int i = 0; i < 100 && new FileInfo(lowDelay).Length <= 0x3000; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    window.Close();
                }))
                {
                    Invoke(main, "ToolStripMenuItem_screenEffectAdjust_Click");
                }

                Assert.InRange(clientHeight, 1, 900);
                Assert.Contains("groupBox_Info", bottoms.Keys);
                Assert.All(bottoms.Values, bottom => Assert.InRange(bottom, 1, room));
                Assert.False(string.IsNullOrEmpty(firstInfo));
                Assert.Equal((byte)LowDelayMode.LowDelay, File.ReadAllBytes(lowDelay).ElementAtOrDefault(0x3000));
                ((LCTServerProxyTest)main.Proxy).Terminate();
            }
        }

        /// <summary>
        /// Runs act with the demo cards' flash files named as the program ships them (its demo start copies
        /// them from the program folder the build makes, out/, and keeps a copy already there), then puts back
        /// what was there.
        /// </summary>
        internal static void WithShippedFlash(Action act, params string[] files)
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "out", "CommonData", "Demonstrate");
            Dictionary<string, byte[]> before = new Dictionary<string, byte[]>();
            foreach (string name in files)
            {
                string file = Path.Combine(LCTServerProxyTest.APPDATA_PATH, name);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                before[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
                File.Copy(Path.Combine(shipped, name), file, true);
            }
            try
            {
                act();
            }
            finally
            {
                foreach (KeyValuePair<string, byte[]> file in before)
                {
                    if (file.Value == null) File.Delete(file.Key); else File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }

        /// <summary>control → screenEffectAdjust on the screens given of COM99 (a 2 x 1 screen where none is given), its page answered before act runs.</summary>
        internal static void OnEffectPage(FormMain main, Action<Form_ScreenEffectAdjust> act, params ILEDDisplayInfo[] screens)
        {
            if (screens.Length == 0)
            {
                StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
                screen.SetScreenSbColsAndRows(2, 1);
                screens = new ILEDDisplayInfo[] { screen };
            }
            main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo>(screens) } };
            using (WhenShown<Form_ScreenEffectAdjust>(window =>
            {
                // The window's own requests answered first (the demo card answers in turn, a send waits 2 s): none
                // queued for a second.
                WaitForQuiet(main.Proxy, 40);
                act(window);
                window.Close();
            }))
            {
                Invoke(main, "ToolStripMenuItem_screenEffectAdjust_Click");
            }
        }

        /// <summary>
        /// control → screenEffectAdjust, its new HDR section (the demo receiving card reports HDR mode): a content
        /// maximum brightness typed with its overwrite box ticked and sent with hdrSend goes to the sending card's
        /// rewrite field, its plain field keeping what it held, and is the rewrite value the window reads back when it
        /// is opened again; 固化 answers 固化成功!.
        /// </summary>
        [Fact]
        public void ScreenEffectAdjust_NewHDRSend_ReadsTheContentMaxBrightnessBack()
        {
            WithShippedFlash(() =>
            {
                using (FormMain main = DemoMain())
                {
                    // The demo entry's read of the cards publishes what they hold (no screen) once it is answered.
                    DemoScreenConfig.WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, DemoScreenConfig.Field<object>(main, "_tempCommPortLedDisplayDict")));
                    decimal readBack = 0;
                    bool overwrite = false;
                    List<string> info = new List<string>();
                    // The sending card's HDR block (Sender 220 at 0x140): content maximum brightness at 0x141, the
                    // overwrite flag at 0x143 and its rewrite value at 0x144, each brightness low byte first.
                    string senderFile = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\220");
                    byte[] plainBefore = File.ReadAllBytes(senderFile).Skip(0x141).Take(2).ToArray();
                    OnEffectPage(main, window =>
                    {
                        Find<CheckBox>(window, "checkBox_contentMaxBrightness").Checked = true;
                        Find<NumericUpDown>(window, "numericUpDown_contentMaxBrightness").Value = 1234;
                        Find<Nova.Control.CrystalButton>(window, "crystalButton_hdrSend").PerformClick();
                        Find<Nova.Control.CrystalButton>(window, "crystalButton_solidify").PerformClick();
                        Application.DoEvents();
                        info.AddRange(Find<DataGridView>(window, "dataGridView_NetInfo").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue as string));
                    });
                    OnEffectPage(main, window =>
                    {
                        readBack = Find<NumericUpDown>(window, "numericUpDown_contentMaxBrightness").Value;
                        overwrite = Find<CheckBox>(window, "checkBox_contentMaxBrightness").Checked;
                    });

                    byte[] block = File.ReadAllBytes(senderFile);
                    Assert.Equal(1234, block[0x144] | block[0x145] << 8);
                    Assert.Equal(0x01, block[0x143]);
                    Assert.Equal(plainBefore, block.Skip(0x141).Take(2).ToArray());
                    Assert.Equal(1234, readBack);
                    Assert.True(overwrite);
                    Assert.Contains(info, text => text != null && text.Contains("固化成功!"));
                    ((LCTServerProxyTest)main.Proxy).Terminate();
                }
            }, @"Sender\220", @"Sender\200", @"Scanner\200");
        }

        /// <summary>
        /// control → screenEffectAdjust, the colour gamut's Save, whose progress box is modal over the window until the
        /// card has saved: the 18-bit and low-delay boxes are then enabled as the demo cards report them (Mono disables
        /// the window's controls under a modal box, and a binding that wrote that into the VM kept them greyed).
        /// </summary>
        [Fact]
        public void ScreenEffectAdjust_AModalBoxOverTheWindow_LeavesTheBoxesEnabledAsTheCardsReport()
        {
            WithShippedFlash(() =>
            {
                using (FormMain main = DemoMain())
                {
                    DemoScreenConfig.WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, DemoScreenConfig.Field<object>(main, "_tempCommPortLedDisplayDict")));
                    string[] names = { "checkBox_Enable18BitModel", "checkBox_SenderLowDelay", "checkBox_ScanLowDelay" };
                    bool[] before = null, after = null;
                    bool modal = false;
                    OnEffectPage(main, window =>
                    {
                        before = names.Select(name => Find<CheckBox>(window, name).Enabled).ToArray();
                        using (WhenShown<Form_ProcessingEx>(box => modal = !window.Enabled))
                        {
                            // ShowDialog returns once the card's answer closes the progress box.
                            typeof(Control).GetMethod("OnClick", Flags).Invoke(Find<Nova.Control.CrystalButton>(window, "crystalButton_Save"), new object[] { EventArgs.Empty });
                        }
                        Application.DoEvents();
                        after = names.Select(name => Find<CheckBox>(window, name).Enabled).ToArray();
                    });

                    Assert.Equal(new[] { true, true, true }, before);
                    Assert.True(modal);
                    Assert.Equal(before, after);
                    ((LCTServerProxyTest)main.Proxy).Terminate();
                }
            }, @"Scanner\200", @"Sender\200");
        }

        /// <summary>
        /// control → screenEffectAdjust, its colour gamut (the demo receiving card claims colour management): bt2020
        /// clicked reaches the card (Scanner 200 at 0x1E7) and is what the window shows when it is opened again; so
        /// is the dynamic engine, switched on with a peak and maximum changed, and the receiving cards' low delay (0x1D5),
        /// switched on.
        /// </summary>
        [Fact]
        public void ScreenEffectAdjust_AGamutClicked_ReachesTheCardAndReadsBack()
        {
            WithShippedFlash(() =>
            {
                using (FormMain main = DemoMain())
                {
                    DemoScreenConfig.WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, DemoScreenConfig.Field<object>(main, "_tempCommPortLedDisplayDict")));
                    string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
                    string engineFile = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\8b00");
                    bool enabled = false, readBack = false, engine = false, lowDelay = false;
                    OnEffectPage(main, window =>
                    {
                        Find<NumericUpDown>(window, "numericUpDown_Peak").Value = 150;
                        Find<NumericUpDown>(window, "numericUpDown_Max").Value = 120;
                        typeof(CheckBox).GetMethod("OnClick", Flags).Invoke(Find<CheckBox>(window, "checkBox_DynamicEngine"), new object[] { EventArgs.Empty });
                        DemoScreenConfig.Pump(() => File.ReadAllBytes(engineFile)[0x1A] == 0x01, 100);
                        RadioButton bt2020 = Find<RadioButton>(window, "radioButton_bt2020");
                        enabled = bt2020.Enabled && Find<Panel>(window, "panelA").Enabled;
                        typeof(RadioButton).GetMethod("OnClick", Flags).Invoke(bt2020, new object[] { EventArgs.Empty });
                        DemoScreenConfig.Pump(() => File.ReadAllBytes(card)[0x1E7] == 0x01, 100);
                        typeof(CheckBox).GetMethod("OnClick", Flags).Invoke(Find<CheckBox>(window, "checkBox_ScanLowDelay"), new object[] { EventArgs.Empty });
                        DemoScreenConfig.Pump(() => File.ReadAllBytes(card)[0x1D5] == 0x55, 100);
                    });
                    OnEffectPage(main, window =>
                    {
                        readBack = Find<RadioButton>(window, "radioButton_bt2020").Checked;
                        engine = Find<CheckBox>(window, "checkBox_DynamicEngine").Checked
                            && Find<NumericUpDown>(window, "numericUpDown_Peak").Value == 150 && Find<NumericUpDown>(window, "numericUpDown_Max").Value == 120;
                        lowDelay = Find<CheckBox>(window, "checkBox_ScanLowDelay").Checked;
                    });

                    Assert.True(enabled);
                    Assert.Equal(0x01, File.ReadAllBytes(card)[0x1E7]);
                    Assert.True(readBack);
                    Assert.True(engine);
                    Assert.Equal(0x55, File.ReadAllBytes(card)[0x1D5]);
                    Assert.True(lowDelay);
                    ((LCTServerProxyTest)main.Proxy).Terminate();
                }
            }, @"Scanner\200", @"Sender\200", @"Sender\8b00");
        }

        /// <summary>
        /// tool bar → Brightness on a 2 x 1 screen, the demo cards' flash as the program ships it (175's files, among
        /// them the receiving card's 200 and its software space 600, whose low-gray values the page reads), nothing
        /// sent to the cards first: the page opens at the brightness the card holds,
        /// its opening reads run to the super-drive row, and a brightness entered reaches the cards, whose parameter
        /// table then reads it back (a fault on the demo controller's reply thread ends its answers); a colour
        /// temperature entered in 色温调节 reaches the cards' parameter table (bytes 2-5, R/G/B/V); a low-gray slope
        /// set on the page reaches the cards, and 刷新 shows the slope the cards hold; 色域调节's 不启用 turns colour restore off.
        /// </summary>
        [Fact]
        public void Brightness_OpensToTheSuperDriveRow_AndTheValueEnteredReadsBack()
        {
            // The program folder's default colour block and colour-restore list, which the page reads as it is made, and its
            // LED primaries, from which the colour temperature's R/G/B are computed.
            Tests.SyveTraGigabitSystemUI176.ColorRestoreDefaultTests.WithShippedDefaultBlock(() =>
                ColorTemperature.ColorTemperatureTests.WithShippedColorData(() => WithShippedFlash(() =>
                {
                    using (FormMain main = DemoMain())
                    {
                        DemoScreenConfig.WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, DemoScreenConfig.Field<object>(main, "_tempCommPortLedDisplayDict")));
                        LCTServerProxyTest demo = (LCTServerProxyTest)main.Proxy;
                        // What FormMain's load makes of the receiving card where no page file is saved, and its chip table.
                        ScanBoardProperty card = new ScanBoardProperty();
                        typeof(FormMain).GetMethod("InitScanBDProp", Flags).Invoke(main, new object[] { card });
                        typeof(FormMain).GetField("_scanBoardProp", Flags).SetValue(main, card);
                        typeof(FormMain).GetField("_chipInherentPropertyDict", Flags).SetValue(main, new ChipInherentProperty().ChipInherentPropertyDict);

                        // The brightness the cards' parameter table holds (byte 1), as the program's reader reads it.
                        SyveTra.GigabitSystem.HWConfigAccessor.CompletedReadScanBdPropInfo read = null;
                        Func<int> held = () =>
                        {
                            read = null;
                            new SyveTra.GigabitSystem.HWConfigAccessor.ScannerPropertyReader(demo, "COM99").ReadScanBd200ParasInfo(
                                new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 }, info => read = info);
                            DemoScreenConfig.WaitFor(() => read != null);
                            return read.ScanBdProperty.Brightness;
                        };
                        int opening = held();
                        StandardLEDDisplayInfo screen = DemoScreenConfig.TwoByOneScreen();
                        main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { screen } } };

                        Invoke(main, "toolStripButton_Brightness_Click");
                        Form window = DemoScreenConfig.Field<Form>(main, "_displayAdjustment");
                        DemoScreenConfig.WaitFor(() => window.Controls.Find("panel_abl", true).Length > 0);
                        Control page = window.Controls.Find("panel_abl", true).Single();
                        while (page.GetType().Name != "UC_MannualAdjust")
                        {
                            page = page.Parent;
                        }
                        DemoScreenConfig.WaitFor(() => page.Controls.Find("panel_abl", true).Single().Visible);
                        Control box = page.Controls.Find("numberTextBox_Bright", true).Single();
                        // Not the designer's 255, which the page showed before its first read was taken in.
                        Assert.NotEqual(255, opening);
                        Assert.Equal(opening.ToString(), box.Text);
                        Assert.Equal(opening, page.Controls.Find("hScrollBar_BrightValue", true).Cast<ScrollBar>().Single().Value);

                        box.Text = "128";
                        page.GetType().GetMethod("numberTextBox_Bright_EnterKeyDownEvent", Flags).Invoke(page, new object[] { box, new KeyEventArgs(Keys.Enter) });
                        WaitForQuiet(demo, 20);
                        Assert.Equal(128, held());

                        // 色温调节 6500 + Enter: R, G, B, then V = R in bytes 2-5 of the parameter table, one channel at full.
                        Control temperature = page.Controls.Find("numberTextBox_ColorTemp", true).Single();
                        temperature.Text = "6500";
                        typeof(Control).GetMethod("OnKeyDown", Flags).Invoke(temperature, new object[] { new KeyEventArgs(Keys.Enter) });
                        WaitForQuiet(demo, 20);
                        byte[] rgbv = File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200")).Skip(2).Take(4).ToArray();
                        Assert.All(rgbv.Take(3), b => Assert.InRange(b, 1, 254));
                        Assert.InRange(rgbv.Take(3).Max(), 250, 254);
                        Assert.Equal(rgbv[0], rgbv[3]);

                        // The low-gray slope set on its bar (grade 4, 66.7 %) reaches the card's software space, and
                        // 刷新 shows on the bar the slope the card holds, which the parameter table does not carry.
                        ScrollBar slope = page.Controls.Find("hScrollBar_LowGreyPull", true).Cast<ScrollBar>().Single();
                        Label slopeText = page.Controls.Find("label_LowGreyNum", true).Cast<Label>().Single();
                        slope.Value = 4;
                        page.GetType().GetMethod("hScrollBar_LowGreyPull_Scroll", Flags).Invoke(page, new object[] { slope, new ScrollEventArgs(ScrollEventType.EndScroll, 4) });
                        WaitForQuiet(demo, 20);
                        string software = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\600");
                        byte[] space = File.ReadAllBytes(software);
                        Assert.Equal(4, space[0x3E0]);
                        // Another slope (grade 5, 83.3 %) put into the cards behind the page: 刷新 shows it.
                        space[0x3E0] = 5;
                        File.WriteAllBytes(software, space);
                        Find<Nova.Control.CrystalButton>(page, "crystalButton_Refresh").PerformClick();
                        DemoScreenConfig.WaitFor(() => !DemoScreenConfig.Field<bool>(page, "_isRefreshBrightness"));
                        WaitForQuiet(demo, 20);
                        Assert.Equal(5, slope.Value);
                        Assert.Equal("83.3%", slopeText.Text);

                        // 色域调节: the original-gamut board holds 不启用, whose click turns colour restore off (0xFF at 0x130).
                        Nova.Control.Button.PopButton disable = Find<Nova.Control.PopButtonBoard>(page, "popButtonBoard_Original").GetPopButton(0);
                        Assert.Equal("不启用", disable?.Text);
                        typeof(Control).GetMethod("OnClick", Flags).Invoke(disable, new object[] { EventArgs.Empty });
                        WaitForQuiet(demo, 20);
                        Assert.Equal(0xFF, File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200"))[0x130]);
                        window.Close();
                        demo.Terminate();
                    }
                }, @"Scanner\200", @"Scanner\600", @"Scanner\1200", @"Sender\200")));
        }

        /// <summary>
        /// control → 预存画面: one page per screen of the port; its function settings (start picture, the
        /// no-signal modes) go to the demo cards, and once they answer the setting is kept in the program config
        /// under the screen's key: 预存画面 for 网线断开 is 0x02 at Scanner 200 0x53, 显示上一帧画面 with 预存画面
        /// for 无DVI信号 is 0x01 | 0x08. The screen stands in for one the screen configuration would make.
        /// </summary>
        [Fact]
        public void PrestorePicture_SendsAScreensStartPictureSetting_AndKeepsIt()
        {
            WithShippedFlash(() =>
            {
                using (FormMain main = DemoMain())
                {
                    SimpleLEDDisplayInfo screen = new SimpleLEDDisplayInfo { ScanBdCols = 1, ScanBdRows = 1 };
                    screen.SetPortColsAndRows(1, 1);
                    main.AllCommPortLedDisplayDic["COM99"] = new List<ILEDDisplayInfo> { screen };
                    ProgramConfig config = new ProgramConfig();
                    typeof(FormMain).GetField("_programConfig", Flags).SetValue(main, config);
                    string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");

                    Invoke(main, "ToolStripMenuItem_prestorePicture_Click");
                    FrmStoreSetting window = Application.OpenForms.OfType<FrmStoreSetting>().Single();
                    UC_EffectSetting page = Find<TabControl>(window, "tabControl_LedScreenInfo").TabPages[0].Controls.OfType<UC_EffectSetting>().Single();
                    PicturePrestoreConfig stored = null;
                    Func<Func<bool>, byte> send = (sent) =>
                    {
                        using (WhenShown<Nova.Windows.Forms.CustomMessageBox>(box => box.Close()))
                        {
                            Find<Nova.Control.CrystalButton>(page, "crystalButton_sendNoSignalMode").PerformClick();
                            stored = config.PicturePrestoreConfigDict[PicturePrestoreConfig.GetKey("COM99", 0)];
                            DemoScreenConfig.Pump(sent, 200);
                        }
                        return File.ReadAllBytes(card)[0x53];
                    };
                    Find<CheckBox>(page, "checkBox_isStartPicture").Checked = true;
                    Find<RadioButton>(page, "radioButton_offlinePrestore").Checked = true;
                    byte prestore = send(() => stored.IsUseStartPicture);
                    Find<RadioButton>(page, "radioButton_offlineLastFrame").Checked = true;
                    Find<RadioButton>(page, "radioButton_noSignalPrestore").Checked = true;
                    byte lastFramePrestore = send(() => stored.NoDviMode == NoSignalMode.Prestore);

                    Assert.True(stored.IsUseStartPicture);
                    Assert.Equal(0x02, prestore);
                    Assert.Equal(0x09, lastFramePrestore);
                    window.Close();
                    ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)main.Proxy).Terminate();
                }
            }, @"Scanner\200");
        }

        /// <summary>
        /// control → 多屏管理: the window lists the screens a grid may take (here the stand-in screen of
        /// COM99), a combined screen is added and named, and saving writes it to the combined-screen file.
        /// </summary>
        [Fact]
        public void CombineManager_SavesAnAddedCombinedScreenToItsFile()
        {
            string file = ConfigFile.SUPPERDISPLAY_CONFIGSNFILE;
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                using (FormMain main = DemoMain())
                {
                    main.AllCommPortLedDisplayDic["COM99"] = new List<ILEDDisplayInfo> { new SimpleLEDDisplayInfo { ScanBdCols = 1, ScanBdRows = 1 } };
                    Invoke(main, "ToolStripMenuItem_combineManager_Click");
                    Frm_ConfigCombineDisplay window = Application.OpenForms.OfType<Frm_ConfigCombineDisplay>().Single();
                    Form screenList = (Form)typeof(Frm_ConfigCombineDisplay).GetField("_screenListFrm", Flags).GetValue(window);
                    Assert.Equal(new[] { "COM99-0" }, Find<ListBox>(screenList, "listBox_Screen").Items.Cast<object>().Select(i => i.ToString()));

                    Find<Nova.Control.CrystalButton>(window, "crystalButton_Add").PerformClick();
                    TabControl pages = Find<TabControl>(window, "tabControl_SupperDisplay");
                    Find<TextBox>(pages.SelectedTab, "textBox_Name").Text = "Wall";
                    using (WhenShown<Nova.Windows.Forms.CustomMessageBox>(box => box.Close()))
                    {
                        Find<Nova.Control.CrystalButton>(window, "crystalButton_Save").PerformClick();
                    }

                    Assert.Equal("Wall", pages.SelectedTab.Text);
                    List<SupperDisplayInfo> saved;
                    Assert.True(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(file, out saved));
                    Assert.Equal("Wall", saved.Last().SupperDisplayName);
                    window.Close();
                    ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)main.Proxy).Terminate();
                }
            }
            finally
            {
                if (before == null) File.Delete(file); else File.WriteAllBytes(file, before);
            }
        }

        /// <summary>
        /// plug-ins → TestToolSet on a program config without its setting (as shipped): the window opens on
        /// the new tool, and the old one saved there is what it opens on next.
        /// </summary>
        [Fact]
        public void TestToolSet_OpensOnTheNewToolWithoutASetting_AndOnTheOneSaved()
        {
            IDictionary<string, string> changed = (IDictionary<string, string>)typeof(Nova.Lct.Framework.Common.Config.Config).GetField("changed", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Action fresh = () =>
            {
                changed.Remove("TestToolType");
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                config.AppSettings.Settings.Remove("TestToolType");
                config.Save(System.Configuration.ConfigurationSaveMode.Full);
            };
            fresh();
            try
            {
                using (FormMain main = new FormMain())
                {
                    bool opensNew = false;
                    using (WhenShown<Frm_TestToolSet>(window =>
                    {
                        opensNew = Find<RadioButton>(window, "radioButton_new").Checked;
                        Find<RadioButton>(window, "radioButton_old").Checked = true;
                        Find<Nova.Control.CrystalButton>(window, "crystalButton_save").PerformClick();
                    }))
                    {
                        Invoke(main, "ToolStripMenuItem_TestToolSet_Click");
                    }
                    bool saved = false;
                    using (WhenShown<Frm_TestToolSet>(window =>
                    {
                        saved = Find<RadioButton>(window, "radioButton_old").Checked;
                        window.Close();
                    }))
                    {
                        Invoke(main, "ToolStripMenuItem_TestToolSet_Click");
                    }

                    Assert.True(opensNew);
                    Assert.True(saved);
                }
            }
            finally
            {
                fresh();
            }
        }

        /// <summary>
        /// Demo mode's title (…--演示模式) stays when all controllers report connected again
        /// (CompleteConnectAllController refreshes the device list).
        /// </summary>
        [Fact]
        public void DemoTitleStaysWhenAllControllersReconnect()
        {
            using (FormMain main = DemoMain())
            {
                string demoTitle = main.Text;
                Invoke(main, "OnCompleteConnectAllController");

                Assert.Contains("--", demoTitle);
                Assert.Equal(demoTitle, main.Text);
                ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)main.Proxy).Terminate();
            }
        }

        /// <summary>
        /// Splitter (分线器) lists read port by port: the list the second port answers is kept under that
        /// port, whichever port the screen reads stand at.
        /// </summary>
        [Fact]
        public void SplitterListOfTheSecondPortIsKeptUnderThatPort()
        {
            using (FormMain main = DemoMain())
            {
                Type info = typeof(FormMain).GetNestedType("ReadSysCOMInfo", BindingFlags.NonPublic);
                ConstructorInfo make = info.GetConstructors()[0];
                System.Collections.IList ports = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(info));
                ports.Add(make.Invoke(new object[] { "COM1", Enum.ToObject(make.GetParameters()[1].ParameterType, 0) }));
                ports.Add(make.Invoke(new object[] { "COM2", Enum.ToObject(make.GetParameters()[1].ParameterType, 0) }));
                typeof(FormMain).GetField("_sysCOMReadList", Flags).SetValue(main, ports);
                typeof(FormMain).GetField("_curReadComIndex", Flags).SetValue(main, 0);
                typeof(FormMain).GetField("_curReadModulationIndex", Flags).SetValue(main, 1);
                FieldInfo temp = typeof(FormMain).GetField("_tempSenderModulationDict", Flags);
                temp.SetValue(main, Activator.CreateInstance(temp.FieldType));
                MethodInfo done = typeof(FormMain).GetMethod("OnReadSenderModulationInfoComplete", Flags);
                ConstructorInfo args = done.GetParameters()[1].ParameterType.GetConstructors().First(c => c.GetParameters().Length == 2);
                ConstructorInfo list = args.GetParameters()[1].ParameterType.Assembly.GetTypes().Single(t => t.Name == "SenderModulationInfoObject").GetConstructors()[0];
                object answer = list.Invoke(new[] { Activator.CreateInstance(list.GetParameters()[0].ParameterType) });
                done.Invoke(main, new[] { null, args.Invoke(new[] { Enum.Parse(args.GetParameters()[0].ParameterType, "SUCCESS"), answer }) });

                Assert.Equal(new[] { "COM2" }, main.SenderModulationInfoDic.Keys);
                ((SyveTra.GigabitSystem.Test.LCTServerProxyTest)main.Proxy).Terminate();
            }
        }
    }
}
