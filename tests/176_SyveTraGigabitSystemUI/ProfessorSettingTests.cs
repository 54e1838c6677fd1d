extern alias UI176;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Tests.NovaGigabitController;
using Tests.NovaGigabitController.MainWindowsB;
using UI176::SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI176
{
    public class ProfessorSettingTests
    {
        [Fact]
        public void ColorTempRowShowsValuesWithPercents()
        {
            ColorTempBrightInfo value = new ColorTempBrightInfo { BrightValue = 80, RedBright = 128, GreenBright = 255, BlueBright = 0 };
            OneBrightPercentInfo percent = new OneBrightPercentInfo { RedBrightPercent = 50.24f, GreenBrightPercent = 100f, RedGainPercent = 87.5f };

            var row = StaticFunction.GetClrTempStrByValue(value, percent);

            Assert.Equal(80, row.BrightValue);
            Assert.Equal((128).ToString() + "(" + (50.2f).ToString("f1") + "%)", row.RedBright);
            Assert.Equal((87.5f).ToString("f2") + "%", row.RedGain);
        }

        [Fact]
        public void ColorRestoreListFileIsReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "ColorRestore.bin");
            List<AddColorRestoreInfo> presets = new List<AddColorRestoreInfo>
            {
                new AddColorRestoreInfo(RGBCIEType.NTSC, new RGBCIE(), new RGBCIE(), 6500, "Studio")
            };
            try
            {
                Assert.True(CustomTransform.SaveColorRestoreInfoListFile(file, new List<ColorRestoreInfoList> { new ColorRestoreInfoList(2, "COM3", presets) }));

                List<ColorRestoreInfoList> read;
                Assert.True(CustomTransform.LoadColorRestoreInfoListFile(file, out read));
                Assert.Equal(2, read[0].ScreenIndex);
                Assert.Equal("Studio", read[0].AddColorRestoreInfo[0].ColorRestoreName);
                Assert.Equal(RGBCIEType.NTSC, read[0].AddColorRestoreInfo[0].TagetCIEType);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void MissingColorRestoreFileGivesNoList()
        {
            List<ColorRestoreInfoList> read;
            Assert.False(CustomTransform.LoadColorRestoreInfoListFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin"), out read));
            Assert.Null(read);
        }

        /// <summary>
        /// setting → expertConfigure → 出厂设置 on a 2 x 1 screen of COM99 whose cards offer colour adjust V2 (bit 4 of
        /// byte 16 of their function table, Scanner 200 at 0x230, set behind the page: the shipped demo card has it off).
        /// R, G and B entered (12 bits) and sent: the high bytes go to the parameter table's bytes 2-4 (V = R at 5), the
        /// low nibbles, shifted up, to its bytes 0x1E3-0x1E5 (212's 亮度参数低字节, ScanBoardProperty's RedBrightEx...).
        /// </summary>
        [Fact]
        public void FactoryPageSendsTheBrightnessLowBytesToTheCards()
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            // The colour-restore default block that 350 ships into the program folder, which the page's model reads.
            ColorRestoreDefaultTests.WithShippedDefaultBlock(() => MainWindowsBTests.WithShippedFlash(() =>
                {
                    byte[] flash = File.ReadAllBytes(card);
                    flash[0x230] |= 0x10;
                    File.WriteAllBytes(card, flash);
                    using (Nova.GigabitController.FormMain main = new Nova.GigabitController.FormMain())
                    {
                        LCTServerProxyTest demo = DemoScreenConfig.EnterDemo(main);
                        Action quiet = () => MainWindowsBTests.WaitForQuiet(demo, 20);
                        main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                        typeof(Nova.GigabitController.FormMain).GetMethod("ToolStripMenuItem_expertConfigure_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
                        Form_ProfessorSetting window = DemoScreenConfig.Field<Form_ProfessorSetting>(main, "_frmProfessor");
                        System.Windows.Forms.Control panel = window.Controls.Find("panel_FactroySetting", true)[0];
                        DemoScreenConfig.WaitFor(() => panel.Controls.Count > 0 && panel.Controls[0] is UC_FactroySetting);
                        UC_FactroySetting page = (UC_FactroySetting)panel.Controls[0];
                        quiet();
                        // The page took the cards' V2: its bars run to 4095.
                        Assert.Equal(4095, ((System.Windows.Forms.ScrollBar)page.Controls.Find("hScrollBar_RBrightValue", true)[0]).Maximum);
                        ((System.Windows.Forms.CheckBox)page.Controls.Find("checkBox_BrightSynchronous", true)[0]).Checked = false;
                        foreach (KeyValuePair<string, int> colour in new Dictionary<string, int> { { "Red", 0xABC }, { "Green", 0x765 }, { "Blue", 0x321 } })
                        {
                            System.Windows.Forms.Control box = page.Controls.Find("numberTextBox_" + colour.Key + "Bright", true)[0];
                            box.Text = colour.Value.ToString();
                            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", flags).Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                            quiet();
                        }
                        byte[] held = File.ReadAllBytes(card);
                        Assert.Equal(new byte[] { 0xAB, 0x76, 0x32, 0xAB }, new[] { held[2], held[3], held[4], held[5] });
                        Assert.Equal(new byte[] { 0xC0, 0x50, 0x10 }, new[] { held[0x1E3], held[0x1E4], held[0x1E5] });

                        // 保存到硬件 → Yes: the parameters' save to flash on each port, answered by the cards.
                        List<string> said = new List<string>();
                        ((UC_OneScr_ColorRestore_VM)typeof(UC_FactroySetting).GetField("_viewModel", flags).GetValue(page)).VMCommunicateMsgEvent += (s, e) => { lock (said) said.Add(e.Msg); };
                        WithBoxesAnswered(null, new List<string>(), () => MainWindowsBTests.Find<Nova.Control.CrystalButton>(page, "crystalButton_saveToHW").PerformClick());
                        Assert.True(DemoScreenConfig.Pump(() => { lock (said) return said.Contains("保存成功!") || said.Contains("保存失败!"); }, 800), "said: " + string.Join(" | ", said));
                        Assert.Contains("保存成功!", said);
                        window.Close();
                    }
                }, @"Scanner\200", @"Sender\200"));
        }

        /// <summary>
        /// The same 出厂设置 page with 12-bit bars: the 30% low-blue preset sends blue 77 of 255 scaled to 4095 (1236, 30.2%),
        /// high byte 0x4D to byte 4 and low nibble 0x40 to 0x1E5.
        /// </summary>
        [Fact]
        public void LowBluePresetIsScaledToTheTwelveBitBar()
        {
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            ColorRestoreDefaultTests.WithShippedDefaultBlock(() => MainWindowsBTests.WithShippedFlash(() =>
                {
                    byte[] flash = File.ReadAllBytes(card);
                    flash[0x230] |= 0x10;
                    File.WriteAllBytes(card, flash);
                    using (Nova.GigabitController.FormMain main = new Nova.GigabitController.FormMain())
                    {
                        LCTServerProxyTest demo = DemoScreenConfig.EnterDemo(main);
                        main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                        typeof(Nova.GigabitController.FormMain).GetMethod("ToolStripMenuItem_expertConfigure_Click", DemoScreenConfig.Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                        Form_ProfessorSetting window = DemoScreenConfig.Field<Form_ProfessorSetting>(main, "_frmProfessor");
                        Control panel = window.Controls.Find("panel_FactroySetting", true)[0];
                        DemoScreenConfig.WaitFor(() => panel.Controls.Count > 0 && panel.Controls[0] is UC_FactroySetting);
                        UC_FactroySetting page = (UC_FactroySetting)panel.Controls[0];
                        MainWindowsBTests.WaitForQuiet(demo, 20);
                        ((CheckBox)page.Controls.Find("checkBox_BrightSynchronous", true)[0]).Checked = false;
                        typeof(Control).GetMethod("OnClick", DemoScreenConfig.Flags).Invoke(MainWindowsBTests.Find<Nova.Control.CrystalButton>(page, "crystalButton_model1"), new object[] { EventArgs.Empty });
                        MainWindowsBTests.WaitForQuiet(demo, 20);
                        Assert.Equal(1236, ((ScrollBar)page.Controls.Find("hScrollBar_BBrightValue", true)[0]).Value);
                        byte[] held = File.ReadAllBytes(card);
                        Assert.Equal(new byte[] { 0x4D, 0x40 }, new[] { held[4], held[0x1E5] });
                        window.Close();
                    }
                }, @"Scanner\200", @"Sender\200"));
        }

        /// <summary>
        /// setting → expertConfigure on a 2 x 1 screen of COM99: 导出 of a 色温表 with one segment, the segment deleted,
        /// 导入 of that file (Yes) → 导入配置文件成功! and the segment's row back in the 色温表.
        /// </summary>
        [Fact]
        public void ExportedSettingsImportBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "expert" + Guid.NewGuid().ToString("N") + ".fcg");
            ColorRestoreDefaultTests.WithShippedDefaultBlock(() => MainWindowsBTests.WithShippedFlash(() =>
            {
                using (Nova.GigabitController.FormMain main = new Nova.GigabitController.FormMain())
                {
                    LCTServerProxyTest demo = DemoScreenConfig.EnterDemo(main);
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                    typeof(Nova.GigabitController.FormMain).GetMethod("ToolStripMenuItem_expertConfigure_Click", DemoScreenConfig.Flags).Invoke(main, new object[] { null, EventArgs.Empty });
                    Form_ProfessorSetting window = DemoScreenConfig.Field<Form_ProfessorSetting>(main, "_frmProfessor");
                    MainWindowsBTests.Find<TabControl>(window, "tabControl").SelectedTab = MainWindowsBTests.Find<TabPage>(window, "tabPage_ColorRestore");
                    DemoScreenConfig.Pump(() => false, 40);
                    MainWindowsBTests.WaitForQuiet(demo, 20);
                    UC_ConfigColorTempTable table = DemoScreenConfig.Field<Dictionary<string, UC_ConfigColorTempTable>>(window, "_ucColorTempDic").Values.Single();
                    table.ColorTempTableList = new ColorTempTable { ColorTempSegmentList = new List<ColorTempSegment> { new ColorTempSegment { ColorTempValue = "6500",
                        ColorTempBrighInfoList = new List<ColorTempBrightInfo> { new ColorTempBrightInfo { BrightValue = 190, RedBright = 200, GreenBright = 180, BlueBright = 160 } } } } };
                    List<string> shown = new List<string>();
                    WithBoxesAnswered(file, shown, () => MainWindowsBTests.Find<Nova.Control.CrystalButton>(window, "crystalButton_saveFile").PerformClick());
                    Assert.Contains("保存配置文件成功!", shown);

                    table.ColorTempTableList.ColorTempSegmentList.Clear();
                    WithBoxesAnswered(file, shown, () => MainWindowsBTests.Find<Nova.Control.CrystalButton>(window, "crystalButton_LoadFile").PerformClick());
                    Assert.Contains("导入配置文件成功!", shown);
                    Assert.Equal("6500", table.ColorTempTableList.ColorTempSegmentList.Single().ColorTempValue);
                    Assert.Equal(190, table.ColorTempTableList.ColorTempSegmentList[0].ColorTempBrighInfoList.Single().BrightValue);
                    window.Close();
                }
            }, @"Scanner\200", @"Sender\200"));
            File.Delete(file);
        }

        /// <summary>
        /// A 色温表 with one segment and no row selected: 删除 answered Yes removes nothing.
        /// </summary>
        [Fact]
        public void DeletingWithNoRowSelectedKeepsTheSegment()
        {
            ColorTempTable list = new ColorTempTable { ColorTempSegmentList = new List<ColorTempSegment> { new ColorTempSegment { ColorTempValue = "6500",
                ColorTempBrighInfoList = new List<ColorTempBrightInfo> { new ColorTempBrightInfo { BrightValue = 190, RedBright = 200, GreenBright = 180, BlueBright = 160 } } } } };
            // The page attaches to the font adjuster that the expert window sets up.
            Form_ProfessorSetting.FontAdjuster = Form_ProfessorSetting.FontAdjuster ?? Form_ProfessorSetting.AdjusterFontObj;
            using (UC_ConfigColorTempTable table = new UC_ConfigColorTempTable(list, false, (ChipInfo)null))
            {
                DemoScreenConfig.Field<ComputeCommon.ColorTempControl>(table, "colorTempControl_Config").ColumnHeadDGV.ClearSelection();
                List<string> shown = new List<string>();

                WithBoxesAnswered(null, shown, () => typeof(UC_ConfigColorTempTable).GetMethod("crystalButton_RemoveColorTemp_Click", DemoScreenConfig.Flags).Invoke(table, new object[] { null, EventArgs.Empty }));

                Assert.Single(shown);
                Assert.Equal("6500", list.ColorTempSegmentList.Single().ColorTempValue);
            }
        }

        /// <summary>Runs act while a timer answers the message boxes Yes (their texts kept in shown) and Mono's file dialog with file.</summary>
        private static void WithBoxesAnswered(string file, List<string> shown, Action act)
        {
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                {
                    if (f is Nova.Windows.Forms.CustomMessageBox)
                    {
                        shown.Add(((Nova.Windows.Forms.CustomMessageBox)f).Message);
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        FileDialog dialog = (FileDialog)f.GetType().GetField("owner", DemoScreenConfig.Flags).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", DemoScreenConfig.Flags).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", DemoScreenConfig.Flags).GetValue(dialog)).PerformClick();
                    }
                });
                boxes.Start();
                act();
            }
        }
    }
}

namespace Tests.SyveTraGigabitSystemUI176
{
    [Collection("WinForms")]
    public class ColorRestoreDefaultTests
    {
        /// <summary>
        /// The colour-restore page's model reads the default block that 350 ships into the program folder
        /// (CommonData\DefaultRGBCIE.bin, a set block with ColorData.txt's placeholder primaries), as it does when the
        /// display adjustment opens.
        /// </summary>
        [Fact]
        public void ColorRestoreModelStartsFromTheShippedDefaultBlock()
        {
            WithShippedDefaultBlock(() =>
            {
                UC_OneScr_ColorRestore_VM model = new UC_OneScr_ColorRestore_VM(action => action(null));

                Assert.Equal(0.69, model.OriganalRGBCIE.RLed.Cx, 3);
                Assert.Equal(0.3127, model.TargetRGBCIE.WLed.Cx, 4);
            });
        }

        /// <summary>
        /// Custom chosen, its red point edited, then PAL and Custom again: the edited custom gamut comes back.
        /// </summary>
        [Fact]
        public void CustomGamutEditsAreKeptAcrossATypeSwitch()
        {
            WithShippedDefaultBlock(() =>
            {
                UC_OneScr_ColorRestore_VM model = new UC_OneScr_ColorRestore_VM(action => action(null));
                model.SetTargetType(RGBCIEType.Custom);
                model.TargetRGBCIE.RLed.Cx = 0.61;

                model.SetTargetType(RGBCIEType.PAL);
                model.SetTargetType(RGBCIEType.Custom);

                Assert.Equal(0.61, model.TargetRGBCIE.RLed.Cx, 4);
            });
        }

        /// <summary>
        /// setting → expertConfigure on a 2 x 1 screen of COM99 (the demo controller, the cards' flash as the program ships
        /// it): 配置色域 shows the original gamut of the shipped default block (CommonData\DefaultRGBCIE.bin; the page is
        /// made only where CommonData\DefaultColorRestore.bin is read); PAL chosen returns (bounded: with an all-zero
        /// original its search never ended). Then a wide original gamut, "use at power-on" (ticked as the page opens) and 发送: the receiving
        /// cards' colour-restore block (256 bytes at 0x12008000, the demo card's Scanner 1200 from 0x8000) holds the block
        /// with its signature and PAL, and 0x02000130 (Scanner 200 from 0x130) the enable byte 0x02 and the low bytes of the
        /// block's matrix words 0-2, 4-6 and 8-10 (235's ColorRestoreManager). The page of the window opened afresh reads
        /// them back.
        /// </summary>
        [Fact]
        public void WhatThePageSetsIsKeptInTheColourRestoreBlockAndReadBack()
        {
            WithShippedDefaultBlock(() => MainWindowsBTests.WithShippedFlash(() =>
            {
                using (FormMain main = new FormMain())
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);
                    DemoScreenConfig.EnterDemo(main);
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                    List<string> said = new List<string>();
                    Action<string, int> saidTimes = (msg, times) => Assert.True(DemoScreenConfig.Pump(() => { lock (said) return said.Count(m => m == msg) == times; }, 400),
                        "said: " + string.Join(" | ", said));

                    UC_OneScr_ColorRestore page = OpenColourRestorePage(main, said);
                    Assert.NotNull(page);
                    Assert.Equal(0.69, page.ViewModel.OriganalRGBCIE.RLed.Cx, 3);
                    Assert.Equal(0.72, page.ViewModel.OriganalRGBCIE.GLed.Cy, 3);
                    Assert.Equal(100, page.ViewModel.OriganalRGBCIE.BLed.Y, 1);

                    Assert.Null(Click(MainWindowsBTests.Find<RadioButton>(page, "rb_PAL")));
                    saidTimes("设置成功!", 1);
                    page.ViewModel.SetOriginalRGBCIE(new RGBCIE(new CIEValue(150, 0.72, 0.28), new CIEValue(400, 0.17, 0.8), new CIEValue(50, 0.13, 0.03), new CIEValue(600, 0.3127, 0.329)));
                    Assert.True(MainWindowsBTests.Find<CheckBox>(page, "checkBox_enableColorRestore").Checked);
                    MainWindowsBTests.Find<Nova.Control.CrystalButton>(page, "crystalButton_send").PerformClick();
                    saidTimes("设置成功!", 2);

                    byte[] block = File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\1200")).Skip(0x8000).Take(256).ToArray();
                    Assert.Equal(new byte[] { 0x47, 0x63, 0x09, 0x6D, 0x00 }, block.Take(5).ToArray());
                    byte[] matrix = new[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 }.Select(j => block[64 + j * 2]).ToArray();
                    Assert.Equal(new byte[] { 0x02 }.Concat(matrix).ToArray(), File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200")).Skip(0x130).Take(10).ToArray());

                    DemoScreenConfig.Field<Form>(main, "_frmProfessor").Close();
                    UC_OneScr_ColorRestore read = OpenColourRestorePage(main, said);
                    saidTimes("刷新成功！", 1);
                    Assert.Equal(RGBCIEType.PAL, read.ViewModel.LastRGBType);
                    Assert.True(read.ViewModel.IsUseWhenPWOn);
                    Assert.Equal(0.72, read.ViewModel.OriganalRGBCIE.RLed.Cx, 4);
                    Assert.Equal(0.8, read.ViewModel.OriganalRGBCIE.GLed.Cy, 4);
                    DemoScreenConfig.Field<Form>(main, "_frmProfessor").Close();
                }
            }, @"Scanner\1200", @"Scanner\200"));
        }

        /// <summary>
        /// FormMain's setting → expertConfigure, its 配置色域 tab chosen: the colour-restore page there (null when the window
        /// made none), its messages kept in said.
        /// </summary>
        private static UC_OneScr_ColorRestore OpenColourRestorePage(FormMain main, List<string> said)
        {
            typeof(FormMain).GetMethod("ToolStripMenuItem_expertConfigure_Click", DemoScreenConfig.Flags).Invoke(main, new object[] { null, EventArgs.Empty });
            Form window = DemoScreenConfig.Field<Form>(main, "_frmProfessor");
            MainWindowsBTests.Find<TabControl>(window, "tabControl").SelectedTab = MainWindowsBTests.Find<TabPage>(window, "tabPage_ColorRestore");
            UC_OneScr_ColorRestore page = All(window).OfType<UC_OneScr_ColorRestore>().FirstOrDefault();
            if (page != null)
            {
                page.ViewModel.VMCommunicateMsgEvent += (s, e) => { lock (said) said.Add(e.Msg); };
            }
            DemoScreenConfig.Pump(() => false, 40);
            return page;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Clicks the radio button; null once its handler has returned, else (after 30 s) what was stuck.</summary>
        private static string Click(RadioButton button)
        {
            return Tests.NovaGigabitController.ColorTemperature.ColorTemperatureTests.WithinThirtySeconds(
                () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty }),
                button.Text + " had not returned after 30 s");
        }

        /// <summary>
        /// Runs act with 350's shipped default block (CommonData\DefaultRGBCIE.bin) where the page's model loads it and its
        /// shipped default list (CommonData\DefaultColorRestore.bin) where the expert settings load it; what was there is put
        /// back after.
        /// </summary>
        internal static void WithShippedDefaultBlock(Action act)
        {
            Dictionary<string, byte[]> held = new Dictionary<string, byte[]>();
            foreach (string name in new[] { ConstValue.COLOR_RESTORE_FILE_NAME, ConstValue.COLOR_RESTORE_DEFAULTFILE_NAME })
            {
                string used = name.Replace('\\', Path.DirectorySeparatorChar);
                Directory.CreateDirectory(Path.GetDirectoryName(used));
                held[used] = File.Exists(used) ? File.ReadAllBytes(used) : null;
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", Path.GetFileName(used)), used, true);
            }
            try
            {
                act();
            }
            finally
            {
                foreach (KeyValuePair<string, byte[]> file in held)
                {
                    if (file.Value == null) File.Delete(file.Key); else File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }
    }
}
