extern alias UI176;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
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
            string colorRestore = ConstValue.COLOR_RESTORE_FILE_NAME.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(colorRestore));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", "DefaultRGBCIE.bin"), colorRestore, true);
            try
            {
                MainWindowsBTests.WithShippedFlash(() =>
                {
                    byte[] flash = File.ReadAllBytes(card);
                    flash[0x230] |= 0x10;
                    File.WriteAllBytes(card, flash);
                    using (Nova.GigabitController.FormMain main = new Nova.GigabitController.FormMain())
                    {
                        LCTServerProxyTest demo = DemoScreenConfig.EnterDemo(main);
                        Action quiet = () =>
                        {
                            int idle = 0;
                            DemoScreenConfig.WaitFor(() => (idle = DemoScreenConfig.Field<System.Collections.ICollection>(demo, "_packageList").Count == 0 ? idle + 1 : 0) > 20);
                        };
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
                        window.Close();

                        byte[] held = File.ReadAllBytes(card);
                        Assert.Equal(new byte[] { 0xAB, 0x76, 0x32, 0xAB }, new[] { held[2], held[3], held[4], held[5] });
                        Assert.Equal(new byte[] { 0xC0, 0x50, 0x10 }, new[] { held[0x1E3], held[0x1E4], held[0x1E5] });
                    }
                }, @"Scanner\200", @"Sender\200");
            }
            finally
            {
                File.Delete(colorRestore);
            }
        }
    }
}

namespace Tests.SyveTraGigabitSystemUI176
{
    public class ColorRestoreDefaultTests
    {
        /// <summary>
        /// The colour-restore page's model reads the default block that 350 ships into the program folder
        /// (CommonData\DefaultRGBCIE.bin, a block never set), as it does when the display adjustment opens.
        /// </summary>
        [Fact]
        public void ColorRestoreModelStartsFromTheShippedDefaultBlock()
        {
            WithShippedDefaultBlock(() =>
            {
                UC_OneScr_ColorRestore_VM model = new UC_OneScr_ColorRestore_VM(action => action(null));

                Assert.Equal(0, model.OriganalRGBCIE.RLed.Cx);
                Assert.Equal(0.3127, model.TargetRGBCIE.WLed.Cx, 4);
            });
        }

        /// <summary>
        /// The page's model on the demo controller: "use at power-on" ticked writes the gamut it holds (here a wide original
        /// gamut and the PAL target) to the receiving cards' colour-restore block, 256 bytes at 0x12008000 (the demo
        /// card's Scanner 1200 from 0x8000), and the page of a screen opened afresh reads them back from there.
        /// </summary>
        [Fact]
        public void WhatThePageSetsIsKeptInTheColourRestoreBlockAndReadBack()
        {
            WithShippedDefaultBlock(() => MainWindowsBTests.WithShippedFlash(() =>
            {
                LCTServerProxyTest demo = new LCTServerProxyTest(false, Path.GetTempPath());
                demo.Initalize();
                try
                {
                    PhysicalDisplayInfo screen = new PhysicalDisplayInfo { LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } } };
                    AutoResetEvent said = new AutoResetEvent(false);
                    string last = null;
                    Func<UC_OneScr_ColorRestore_VM> page = () =>
                    {
                        UC_OneScr_ColorRestore_VM model = new UC_OneScr_ColorRestore_VM(action => action(null)) { ServerProxy = demo };
                        model.PhyDisInfo = screen;
                        model.VMCommunicateMsgEvent += (s, e) => { last = e.Msg; said.Set(); };
                        return model;
                    };
                    RGBCIE original = new RGBCIE(new CIEValue(150, 0.72, 0.28), new CIEValue(400, 0.17, 0.8), new CIEValue(50, 0.13, 0.03), new CIEValue(600, 0.3127, 0.329));
                    UC_OneScr_ColorRestore_VM set = page();
                    set.SetOriginalRGBCIE(original);
                    set.SetTargetType(RGBCIEType.PAL);
                    set.IsUseWhenPWOn = true;
                    Assert.True(said.WaitOne(5000));
                    Assert.Equal("设置成功!", last);
                    byte[] block = new byte[5];
                    using (FileStream flash = File.OpenRead(Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\1200")))
                    {
                        flash.Seek(0x8000, SeekOrigin.Begin);
                        flash.Read(block, 0, block.Length);
                    }
                    Assert.Equal(new byte[] { 0x47, 0x63, 0x09, 0x6D, 0x00 }, block);

                    UC_OneScr_ColorRestore_VM read = page();
                    read.GetInfoFromHW();
                    Assert.True(said.WaitOne(5000));
                    Assert.Equal("刷新成功！", last);
                    Assert.Equal(RGBCIEType.PAL, read.LastRGBType);
                    Assert.True(read.IsUseWhenPWOn);
                    Assert.Equal(0.72, read.OriganalRGBCIE.RLed.Cx, 4);
                    Assert.Equal(0.8, read.OriganalRGBCIE.GLed.Cy, 4);
                }
                finally
                {
                    demo.Terminate();
                }
            }, @"Scanner\1200", @"Scanner\200"));
        }

        /// <summary>Runs act with 350's shipped default block (CommonData\DefaultRGBCIE.bin) where the page's model loads it.</summary>
        private static void WithShippedDefaultBlock(Action act)
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", "DefaultRGBCIE.bin");
            string used = ConstValue.COLOR_RESTORE_FILE_NAME.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(used));
            File.Copy(shipped, used, true);
            try
            {
                act();
            }
            finally
            {
                File.Delete(used);
            }
        }
    }
}
