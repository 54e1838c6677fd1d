using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using Xunit;

namespace Tests.NovaGigabitController.MenuJoins
{
    /// <summary>
    /// The menu items and tool-bar buttons joined to the windows built elsewhere, each through FormMain's own
    /// click handler in demo mode (175's demo controller COM99, entered through the menu's own handler as
    /// BTests does). The load's language step and message window are set as the load sets them. A window
    /// shown modally is taken and closed by a timer running in its message loop; a modeless one is closed here.
    /// </summary>
    [Collection("WinForms")]
    public class MenuJoinTests : IDisposable
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly FormMain _main;

        public MenuJoinTests()
        {
            DemoScreenConfig.CreateDemoFolders();
            // The program folder's files that windows read as they open (the test host's folder is not out/).
            foreach (string file in new[] { Path.Combine("config", "CloudServerConfig.xml"), Path.Combine("CommonData", "VideoConfig", "videoSource.xml") })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Application.StartupPath, file)));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
            }
            _main = new FormMain();
            Assert.NotEqual(IntPtr.Zero, _main.Handle);
            Set("_reRegisterTimer", new System.Threading.Timer(s => { }, null, Timeout.Infinite, Timeout.Infinite));
            Handler("ToolStripMenuItem_enterDemo_Click");
            Set("_commuMessageForm", new Form_CommunicationMessage(_main.Proxy));
            DemoScreenConfig.EndWith(_main);
            typeof(FormMain).GetMethod("UpdateLanguage", Flags, null, new[] { typeof(string) }, null).Invoke(_main, new object[] { "zh-CN" });
        }

        public void Dispose()
        {
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != _main).ToList())
                {
                    form.Close();
                }
                _main.Proxy.Terminate();
            }
            finally
            {
                _main.Dispose();
            }
        }

        private void Set(string field, object value)
        {
            typeof(FormMain).GetField(field, Flags).SetValue(_main, value);
        }

        private object Get(string field)
        {
            return typeof(FormMain).GetField(field, Flags).GetValue(_main);
        }

        private void Handler(string name)
        {
            typeof(FormMain).GetMethod(name, Flags).Invoke(_main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the handler. A modal window of the type is handed to inWindow inside its own message loop (then
        /// closed, if inWindow left it open); any other modal window shown meanwhile (a message box) is closed.
        /// Returns the window, or a modeless one the handler left open.
        /// </summary>
        private Form Open(string handler, string windowType, Action<Form> inWindow = null)
        {
            Form window = null;
            bool acted = false;
            bool inside = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.GetType().Name != windowType);
                Form target = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.GetType().Name == windowType);
                if (other != null)
                {
                    other.Close();
                }
                else if (target != null && !acted)
                {
                    acted = true;
                    window = target;
                    inside = true;
                    inWindow?.Invoke(target);
                    inside = false;
                }
                else if (target != null && !inside)
                {
                    target.Close();
                }
            };
            timer.Start();
            try
            {
                Handler(handler);
            }
            finally
            {
                timer.Dispose();
            }
            return window ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == windowType);
        }

        private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void LightReadsTheControlLightOfTheDemoController()
        {
            Assert.Equal("COM99 设置成功 读取成功 37", SetAndReadBack("LightToolStripMenuItem_Click", "LightForm", "0013", 37));
        }

        [Fact]
        public void ThresholdSetsTheThresholdOfTheDemoController()
        {
            Assert.Equal("COM99 设置成功 读取成功 60", SetAndReadBack("ThresholdToolStripMenuItem_Click", "ThresholdtForm", "0038", 60));
        }

        /// <summary>
        /// The window's 设置 with the value, then its 读取: the port, both results and the value read back from the demo
        /// controller's receiving card, whose register keeps it in the flash file of its slot (175 ships it empty).
        /// </summary>
        private string SetAndReadBack(string handler, string windowType, string flashFile, int value)
        {
            string file = LCTServerProxyTest.APPDATA_PATH + "Scanner\\" + flashFile;
            Directory.CreateDirectory(LCTServerProxyTest.APPDATA_PATH + "Scanner");
            File.WriteAllBytes(file, new byte[0]);
            string result = null;
            try
            {
                Open(handler, windowType, f =>
                {
                    Label label = Find<Label>(f, "label_Result");
                    NumericUpDown number = f.Controls.OfType<NumericUpDown>().Single();
                    WaitFor(() => label.Text != "");
                    number.Value = value;
                    Find<Button>(f, "crystalButton_Set").PerformClick();
                    WaitFor(() => label.Text != "");
                    result = Find<ComboBox>(f, "comboBox_Port").Text + " " + label.Text;
                    number.Value = 0;
                    Find<Button>(f, "crystalButton_Read").PerformClick();
                    WaitFor(() => label.Text != "");
                    result += " " + label.Text + " " + number.Value;
                });
            }
            finally
            {
                File.Delete(file);
            }
            return result;
        }

        [Fact]
        public void AdvancedLoginAcceptsOnlyThePasswordTheMainFormHolds()
        {
            Set("ADVANCED_USER_PW", "pw");
            Open("ToolStripMenuItem_AdvanceLogin_Click", "Frm_UserLogin", f =>
            {
                Find<TextBox>(f, "textBox_PassWord").Text = "wrong";
                // After this tick: the message box it shows is closed by the next one (Mono's timer does not
                // tick again inside its own Tick).
                f.BeginInvoke(new Action(() => Find<Button>(f, "crystalButton_OK").PerformClick()));
            });
            Assert.Equal(UserLoginType.UnLogin, ((UserLoginInfo)Get("_userLoginInfo")).UserLoginType);

            Open("ToolStripMenuItem_AdvanceLogin_Click", "Frm_UserLogin", f =>
            {
                Find<TextBox>(f, "textBox_PassWord").Text = "pw";
                Find<Button>(f, "crystalButton_OK").PerformClick();
            });
            Assert.Equal(UserLoginType.Admin, ((UserLoginInfo)Get("_userLoginInfo")).UserLoginType);
        }

        [Fact]
        public void PasswordUpdateHandsBackTheNewPasswordTypedTwice()
        {
            Set("ADVANCED_USER_PW", "pw");
            Open("ToolStripMenuItem_UpdatePassWord_Click", "Frm_UserPwdUpdate", f =>
            {
                Find<TextBox>(f, "textBox_OldPassWord").Text = "pw";
                Find<TextBox>(f, "textBox_NewPassWord").Text = "new";
                Find<TextBox>(f, "textBox_ConfirmPassWord").Text = "new";
                Find<Button>(f, "crystalButton_OK").PerformClick();
            });
            Assert.Equal("new", Get("ADVANCED_USER_PW"));
        }

        [Theory]
        [InlineData("ToolStripMenuItem_expertConfigure_Click", "Form_ProfessorSetting")]
        [InlineData("ToolStripMenuItem_settingSender660_Click", "Frm_Sender660Setting")]
        [InlineData("ToolStripMenuItem_ScanBoardRelay_Click", "Frm_ScanBdRelay")]
        [InlineData("ToolStripMenuItem_LightspotCorrection_Click", "Form_LightspotCorrection")]
        [InlineData("ToolStripMenuItem_ERB_Click", "Form_BitErrorRateMain")]
        [InlineData("toolStripButton_pointDetect_Click", "FrmPointDetect")]
        public void ModelessWindowOpens(string handler, string windowType)
        {
            Form window = Open(handler, windowType);
            Assert.NotNull(window);
            Assert.True(window.Visible);
            window.Close();
        }

        [Theory]
        [InlineData("ToolStripMenuItem_screenEffectAdjust_Click", "Form_ScreenEffectAdjust")]
        [InlineData("ToolStripMenuItem_VideoControl_Click", "VideoControl")]
        [InlineData("toolStripButton_NCPSender_Click", "FrmNCPSenderNew")]
        [InlineData("ToolStripMenuItem_NovaiCare_Click", "Form_Binding_Login")]
        public void ModalWindowOpens(string handler, string windowType)
        {
            Assert.NotNull(Open(handler, windowType));
        }

        [Fact]
        public void AsyncDeviceLoginCancelledLeavesTheLoginAsItWas()
        {
            Assert.NotNull(Open("ToolStripMenuItem_LoginAsynDevice_Click", "Frm_DeviceLogin"));
            Assert.Equal(UserLoginType.UnLogin, ((UserLoginInfo)Get("_userLoginInfo")).UserLoginType);
        }

        /// <summary>
        /// 专家设置 while the function-card window loads a program: that window refuses to close (its message is closed
        /// here), so the expert window stays closed, though the prestore window closed after it would let it open.
        /// </summary>
        [Fact]
        public void AFunctionCardLoadingAProgramKeepsTheNextModuleClosed()
        {
            Handler("toolStripButton_functionCard_Click");
            Form funcCard = (Form)Get("_frmFuncCard");
            FieldInfo loading = funcCard.GetType().GetField("_isLoadProgram", Flags);
            loading.SetValue(funcCard, true);
            Set("_frmStroeSetting", new FrmStoreSetting());
            try
            {
                Open("ToolStripMenuItem_expertConfigure_Click", "Form_ProfessorSetting");
                Assert.False(((Form)Get("_frmProfessor")).Visible);
            }
            finally
            {
                loading.SetValue(funcCard, false);
            }
        }

        /// <summary>
        /// Demo mode has no screen yet: the multi-batch window says so and closes, the module-ID item opens nothing.
        /// </summary>
        [Fact]
        public void WithoutAScreenMultiBatchClosesAndModuleIdOpensNothing()
        {
            Form multiBatch = Open("MultiBatch_ToolStripMenuItem_Click", "Frm_MultiBatchControl");
            Assert.True(multiBatch == null || !multiBatch.Visible);
            Assert.Null(Open("ToolStripMenuItem_MouduelId_Click", "Frm_DisplayModuleID"));
        }

        /// <summary>
        /// 批量控制 on a 2 x 1 screen of COM99: its 多批次 box switches the cards' correction, byte 0x51 of their
        /// parameter table (0x01 on, 0x00 off: the box gives no correction type), and the window shows the card's
        /// state when it is opened again (it reads that byte as it opens: on only when it is 1); 下一步 lists both batches,
        /// the batch page's region button opens the region picker (291 Frm_ScreenAreaAcquirer) on the screen, and with a
        /// card and readings per batch 下一步 reads the cards' average and, with the one a card would give (2047 on the
        /// diagonal at 0x02000110, Scanner 200's 0x110), sets each batch's matrix (area operation 1) and shows 观看初调效果;
        /// the batches 导出 wrote are listed again by 导入 in a window opened afresh, with its one message (加载配置完成!).
        /// </summary>
        [Fact]
        public void MultiBatchBox_SwitchesTheCardsCorrection()
        {
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            Func<byte> correction = () => File.ReadAllBytes(card).ElementAtOrDefault(0x51);
            List<byte> written = new List<byte>();
            List<bool> reopened = new List<bool>();
            string areas = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\0100");
            List<string> headers = new List<string>();
            List<string> batchNames = new List<string>();
            byte[] areaOperation = null;
            bool viewShown = false;
            string file = Path.Combine(Path.GetTempPath(), "MenuJoinTests_" + Guid.NewGuid().ToString("N") + ".xml");
            List<string> boxesShown = new List<string>();
            List<string> imported = new List<string>();
            MainWindowsB.MainWindowsBTests.WithShippedFlash(() =>
            {
                foreach (bool on in new[] { true, false })
                {
                    InMultiBatch(box =>
                    {
                        box.Checked = on;
                        WaitFor(() => correction() == (on ? 0x01 : 0x00));
                        written.Add(correction());
                        return true;
                    });
                    reopened.Add(InMultiBatch(box => box.Checked));
                }
                // 下一步 to the batch page lists both batches. Each gets a region through its region button (添加区域, the
                // region picker on the screen, 256 x 64): a card each, (1,1) and (1,2); and readings typed. 下一步 then reads
                // the cards' average behind its progress box: the area operation (average, the area) at the receiving
                // card's 0x01000024 (Scanner 0100 at 0x24); the demo card computes none, the test puts a card's there. The
                // picker's 添加成功 is answered by the timer, which also names the file in 导出's and 导入's file dialog.
                byte[] average = new byte[32];
                foreach (int cell in new[] { 0, 5, 10, 15 })
                {
                    average[cell * 2] = 0xFF;
                    average[cell * 2 + 1] = 0x07;
                }
                byte[] table = File.ReadAllBytes(card);
                Array.Copy(average, 0, table, 0x110, 32);
                File.WriteAllBytes(card, table);
                Answering(DialogResult.Cancel, file, boxesShown, () =>
                {
                    headers.Add(InMultiBatch(box =>
                    {
                        Form window = (Form)Get("_multiBatchControl");
                        window.GetType().GetMethod("crystalButton_Next_Click", Flags).Invoke(window, new object[] { null, EventArgs.Empty });
                        DataGridView batches = Find<DataGridView>(window, "dataGridView_BatchName");
                        batchNames.AddRange(batches.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));
                        Control page = Find<Control>(window, "uC_BatchSetting");
                        string header = null;
                        for (int i = 0; i < batches.Rows.Count; i++)
                        {
                            batches.CurrentCell = batches.Rows[i].Cells[0];
                            page.GetType().GetMethod("crystalButton_Add_Click", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                            Form picker = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "Frm_ScreenAreaAcquirer");
                            Application.DoEvents();
                            header = Find<Label>(picker, "label_screenSize").Text;
                            Find<Nova.Control.RectangularGridLayout>(picker, "rectangularGridLayout_scanBdLayout").SetSelectedGridList(new List<string> { "0-0-" + i });
                            Find<Button>(picker, "crystalButton_AddRegion").PerformClick();
                            picker.Close();
                            string[] readings = { "200", "0.68", "0.31", "600", "0.2", "0.72", "80", "0.14", "0.05" };
                            string[] boxNames = { "LumRed", "CxRed", "CyRed", "LumGreen", "CxGreen", "CyGreen", "LumBlue", "CxBlue", "CyBlue" };
                            for (int k = 0; k < boxNames.Length; k++)
                            {
                                TextBox text = (TextBox)page.Controls.Find("textBox_" + boxNames[k], true).Single();
                                text.Text = i == 0 ? readings[k] : (float.Parse(readings[k]) * 1.02f).ToString();
                                page.GetType().GetMethod("textBox_GunValue_Validating", Flags).Invoke(page, new object[] { text, new System.ComponentModel.CancelEventArgs() });
                            }
                        }
                        Control tool = Find<Control>(window, "uC_BatchSetting").Controls.Find("uC_ADEITool", true).Single();
                        tool.GetType().GetMethod("toolStripButton_Export_Click", Flags).Invoke(tool, new object[] { null, EventArgs.Empty });
                        // Returns once the calculation has closed its progress box.
                        window.GetType().GetMethod("crystalButton_Next_Click", Flags).Invoke(window, new object[] { null, EventArgs.Empty });
                        WaitFor(() => File.ReadAllBytes(areas)[0x24] == 0x01);
                        areaOperation = File.ReadAllBytes(areas).Skip(0x24).Take(9).ToArray();
                        viewShown = Find<Control>(window, "uC_ViewInitResult").Visible;
                        return header;
                    }));
                    InMultiBatch(box =>
                    {
                        Form window = (Form)Get("_multiBatchControl");
                        window.GetType().GetMethod("crystalButton_Next_Click", Flags).Invoke(window, new object[] { null, EventArgs.Empty });
                        boxesShown.Clear();
                        Control tool = Find<Control>(window, "uC_BatchSetting").Controls.Find("uC_ADEITool", true).Single();
                        tool.GetType().GetMethod("toolStripButton_Import_Click", Flags).Invoke(tool, new object[] { null, EventArgs.Empty });
                        Application.DoEvents();
                        imported.AddRange(Find<DataGridView>(window, "dataGridView_BatchName").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));
                        return true;
                    });
                });
            }, @"Scanner\200", @"Scanner\0100");
            File.Delete(file);

            Assert.Equal(new byte[] { 0x01, 0x00 }, written);
            Assert.Equal(new[] { true, false }, reopened);
            Assert.Equal(new[] { "样本批次1", "样本批次2" }, batchNames);
            Assert.Contains("256W", Assert.Single(headers));
            // Each batch's card, the whole card: operation 1 (its matrix), x 0, y 0, width 128, height 64, low byte first.
            Assert.Equal(new byte[] { 0x01, 0x00, 0x00, 0x00, 0x00, 0x80, 0x00, 0x40, 0x00 }, areaOperation);
            Assert.True(viewShown);
            Assert.Equal(batchNames, imported);
            Assert.Equal(new[] { "加载配置完成!" }, boxesShown);
        }

        /// <summary>
        /// 应用调节文件 with a gamut file of two batches, the screen's two cards (an area and coefficients each): 下一步
        /// goes to 调节结果应用, which writes each batch's matrix (area operation 1) to its card, Scanner 0100 at 0x24.
        /// </summary>
        [Fact]
        public void MultiBatchFile_WritesEachBatchsMatrixToItsCard()
        {
            string areas = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\0100");
            string file = Path.Combine(Path.GetTempPath(), "MenuJoinTests_" + Guid.NewGuid().ToString("N") + ".lxy");
            Nova.Correct.ColorGamutInfo.ColorGamutInfo info = new Nova.Correct.ColorGamutInfo.ColorGamutInfo();
            for (int i = 0; i < 2; i++)
            {
                info.DicBatchName[i] = "样本批次" + (i + 1);
                info.ExtendCoefResult[i] = new CoefficientAdjustment.CommonData.Coefficient { redRCoef = 1000 + 500 * i, greenGCoef = 2048, blueBCoef = 2048 };
                info.BatchSData[i] = new SyveTra.GigabitSystem.UI.BatchStateData
                {
                    SerialPort = "COM99", StartX = 128 * i, SelectWidth = 128, SelectHeight = 64, AllScreenSize = new System.Drawing.Size(256, 64),
                };
            }
            using (FileStream stream = File.Create(file))
            {
                new System.Xml.Serialization.XmlSerializer(info.GetType()).Serialize(stream, info);
            }
            // The card's area operation before 下一步 and after each package the demo controller handles.
            List<string> operations = new List<string>();
            CompletePackageRequestEventHandler seen = (s, e) =>
            {
                string operation = BitConverter.ToString(File.ReadAllBytes(areas), 0x24, 13);
                if (operations.LastOrDefault() != operation)
                {
                    operations.Add(operation);
                }
            };
            MainWindowsB.MainWindowsBTests.WithShippedFlash(() => Answering(DialogResult.OK, file, new List<string>(), () => InMultiBatch(box =>
            {
                Form window = (Form)Get("_multiBatchControl");
                Control page = Find<Control>(window, "uC_OpertionColorimiter");
                Find<RadioButton>(window, "radioButton_ImpoutForFile").PerformClick();
                page.GetType().GetMethod("crystalButton_ImputToFile_Click", Flags).Invoke(page, new object[] { null, EventArgs.Empty });
                seen(null, null);
                ((LCTServerProxyTest)_main.Proxy).BroadcastRecvedReplyEvent1 += seen;
                window.GetType().GetMethod("crystalButton_Next_Click", Flags).Invoke(window, new object[] { null, EventArgs.Empty });
                WaitFor(() => operations.Count >= 3);
                ((LCTServerProxyTest)_main.Proxy).BroadcastRecvedReplyEvent1 -= seen;
                return true;
            })), @"Scanner\0100");
            File.Delete(file);

            // Operation 1, x 0, y 0, width 128, height 64, then the red drive of batch 1 (1000), then of batch 2 (1500).
            Assert.Equal(new[] { "01-00-00-00-00-80-00-40-00-E8-03-00-00", "01-00-00-00-00-80-00-40-00-DC-05-00-00" }, operations.Skip(1));
        }

        /// <summary>删除 on 添加样本批次 with 样本批次1, 2 and 3 (添加), 样本批次3 selected: the other two stay.</summary>
        [Fact]
        public void MultiBatchDelete_RemovesTheSelectedBatchOnly()
        {
            List<string> left = null;
            Answering(DialogResult.OK, null, new List<string>(), () => left = InMultiBatch(box =>
            {
                Form window = (Form)Get("_multiBatchControl");
                window.GetType().GetMethod("crystalButton_Next_Click", Flags).Invoke(window, new object[] { null, EventArgs.Empty });
                DataGridView batches = Find<DataGridView>(window, "dataGridView_BatchName");
                Control tool = Find<Control>(window, "uC_BatchSetting").Controls.Find("uC_ADEITool", true).Single();
                tool.GetType().GetMethod("toolStripButton_Add_Click", Flags).Invoke(tool, new object[] { null, EventArgs.Empty });
                batches.CurrentCell = batches.Rows[2].Cells[0];
                tool.GetType().GetMethod("toolStripButtonDel_Click", Flags).Invoke(tool, new object[] { null, EventArgs.Empty });
                return batches.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToList();
            }));
            Assert.Equal(new[] { "样本批次1", "样本批次2" }, left);
        }

        /// <summary>
        /// Runs act while a timer answers the dialogs it shows: a message box with answer (its text kept in shown), a
        /// file dialog with file, 添加's name box with its OK.
        /// </summary>
        private static void Answering(DialogResult answer, string file, List<string> shown, Action act)
        {
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 })
            {
                boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f =>
                {
                    if (f is Nova.Windows.Forms.CustomMessageBox)
                    {
                        shown.Add(((Nova.Windows.Forms.CustomMessageBox)f).Message);
                        f.DialogResult = answer;
                    }
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        FileDialog dialog = (FileDialog)f.GetType().GetField("owner", Flags).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Flags).GetValue(dialog)).PerformClick();
                    }
                    else if (f.GetType().Name == "Frm_Rename")
                    {
                        Find<Button>(f, "crystalButton_Ok").PerformClick();
                    }
                });
                boxes.Start();
                act();
            }
        }

        private T InMultiBatch<T>(Func<CheckBox, T> act)
        {
            // The screen each time (a window's closing has FormMain read the demo cards' screens, none, again), on the
            // port selected, from which the window reads the cards as it opens.
            _main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
            Set("_selectedPortName", "COM99");
            Open("MultiBatch_ToolStripMenuItem_Click", "Frm_MultiBatchControl");
            // The window this FormMain made (an earlier test's may still be listed among the open forms).
            Form window = (Form)Get("_multiBatchControl");
            try
            {
                return act(Find<CheckBox>(window, "checkBox_MultiBatch"));
            }
            finally
            {
                // Closed as its own finish closes it, without the question a close box asks.
                window.GetType().GetField("_isCloseClickButton", Flags).SetValue(window, true);
                window.Close();
                // Gone before the next click, which would otherwise show this window again.
                WaitFor(() => window.IsDisposed);
            }
        }

        /// <summary>
        /// 误码率检测 on a 2 x 1 screen of COM99 with the shipped ErrorBitData.db beside the program: 清零误码 writes the
        /// marker 0x05 to byte 0x14A of the cards' parameter table, which 手动刷新 reads before the count (0x14B-0x14C, none
        /// on the shipped card), so each card shows a count, and each reading is kept in the database.
        /// </summary>
        [Fact]
        public void BitErrorClearMarksTheCardsSoTheRefreshCountsAndKeepsTheReadings()
        {
            string card = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Scanner\200");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorBitData.db"), Path.Combine(Application.StartupPath, "ErrorBitData.db"), true);
            MainWindowsB.MainWindowsBTests.WithShippedFlash(() =>
            {
                _main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { DemoScreenConfig.TwoByOneScreen() } } };
                Form window = Open("ToolStripMenuItem_ERB_Click", "Form_BitErrorRateMain");
                try
                {
                    Find<Button>(window, "button_Clear").PerformClick();
                    WaitFor(() => File.ReadAllBytes(card)[0x14A] == 0x05);
                    Assert.Equal(0x05, File.ReadAllBytes(card)[0x14A]);

                    // Returns once the read's progress window closes.
                    Find<Button>(window, "button_ManualFresh").PerformClick();
                    List<ScanbdBitErrorInfo> rows = Find<DataGridView>(window, "dataGridView_BitErrorInfo").Rows.Cast<DataGridViewRow>()
                        .Select(row => (ScanbdBitErrorInfo)row.DataBoundItem).ToList();
                    Assert.Equal(2, rows.Count);
                    Assert.All(rows, row => Assert.Equal(0, row.ErrorBitNum));
                    Assert.All(rows, row => Assert.Equal(1, SqliteAccessor.GetCurScannerErrorBitInfo(row).Rows.Count));
                }
                finally
                {
                    window.Close();
                }
            }, @"Scanner\200");
        }
    }
}
