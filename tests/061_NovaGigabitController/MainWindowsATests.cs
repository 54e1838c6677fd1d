using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.GigabitController;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.NovaGigabitController.MainWindowsA
{
    /// <summary>
    /// The windows FormMain opens, in demo mode entered through its own handler (175's simulated
    /// controller COM99), each opened through FormMain's own handler and run on the demo cards.
    /// </summary>
    [Collection("WinForms")]
    public class MainWindowsATests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// FormMain with the re-register timer and the message window its load creates (the test host
        /// starts no server), switched to demo mode by its own menu handler; returned once it has
        /// published the screens it read from the demo cards (none: no screen is configured there).
        /// </summary>
        private static FormMain EnterDemoMode()
        {
            DemoScreenConfig.CreateDemoFolders();
            FormMain main = new FormMain();
            try
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                typeof(FormMain).GetField("_reRegisterTimer", Flags).SetValue(main, new System.Threading.Timer(s => { }, null, Timeout.Infinite, Timeout.Infinite));
                typeof(FormMain).GetField("_commuMessageForm", Flags).SetValue(main, new Form_CommunicationMessage(main.Proxy));
                Click(main, "ToolStripMenuItem_enterDemo_Click");
                DemoScreenConfig.EndWith(main);
                // Entering demo mode reads the cards (its own equipment change); once that read's last answer has
                // published the dictionary it filled, it no longer replaces the screens a test sets.
                WaitFor(() => ReferenceEquals(main.AllCommPortLedDisplayDic, Field<object>(main, "_tempCommPortLedDisplayDict")));
                return main;
            }
            catch
            {
                main.Dispose();
                throw;
            }
        }

        private static void Click(object window, string handler)
        {
            window.GetType().GetMethod(handler, Flags).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(object window, string name)
        {
            return (T)window.GetType().GetField(name, Flags).GetValue(window);
        }

        /// <summary>Pumps the window messages until done, at most 250 x 20 ms; fails the test when it is not done by then.</summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 250 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "not done after 5 s");
        }

        /// <summary>
        /// The window's send, and then the demo controller's answer to its package of that tag (the window
        /// itself waits for none): what is read back after it was written.
        /// </summary>
        private static void Answered(ILCTServerBaseProxy proxy, string tag, Action send)
        {
            SyveTra.GigabitSystem.Test.LCTServerProxyTest demo = Assert.IsType<SyveTra.GigabitSystem.Test.LCTServerProxyTest>(proxy);
            bool answered = false;
            CompletePackageRequestEventHandler seen = (s, e) => answered |= e.Request.Tag == tag;
            demo.BroadcastRecvedReplyEvent1 += seen;
            try
            {
                send();
                WaitFor(() => answered);
            }
            finally
            {
                demo.BroadcastRecvedReplyEvent1 -= seen;
            }
        }

        /// <summary>
        /// The demo receiving cards keep register writes only in a flash file that exists (175 updates
        /// existing files only, and ships none): a blank (erased) block 0x0200xxxx for the run.
        /// </summary>
        private static string BlankScannerFlash()
        {
            string file = SyveTra.GigabitSystem.Test.LCTServerProxyTest.APPDATA_PATH + "Scanner\\200";
            byte[] erased = new byte[0x400];
            for (int i = 0; i < erased.Length; i++)
            {
                erased[i] = 0xFF;
            }
            File.WriteAllBytes(file, erased);
            return file;
        }

        /// <summary>The first byte read back from the receiving card at sender 0, port 0, card 0.</summary>
        private static int ReadScanner(ILCTServerBaseProxy proxy, Func<CompletePackageRequestEventHandler, PackageRequestReadData> read)
        {
            bool replied = false;
            PackageRequestReadData pack = read((s, e) => replied = true);
            proxy.SendRequestReadData(pack);
            // Pumped: an answer queued before it may be handed to the window thread (FormMain's own reads).
            WaitFor(() => replied);
            return pack.Data[0];
        }

        /// <summary>
        /// 画面控制 (screen-control tool bar button) over one configured screen on COM99:
        /// normal display, black screen, lock and a red test pattern reach the screen's receiving cards.
        /// </summary>
        [Fact]
        public void ScreenControlBlacksLocksAndShowsATestPatternOnTheScreensCards()
        {
            using (FormMain main = EnterDemoMode())
            {
                ILCTServerBaseProxy proxy = main.Proxy;
                string flash = BlankScannerFlash();
                try
                {
                    var screen = new StandardLEDDisplayInfo
                    {
                        ScannerRegionList = new List<ScanBoardRegionInfo> { new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 0, ConnectIndex = 0, Width = 64, Height = 32 } }
                    };
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM99", new List<ILEDDisplayInfo> { screen } } };
                    Click(main, "toolStripButton_screenCotrol_Click");
                    Frm_ScreenCtrl ctrl = Field<Frm_ScreenCtrl>(main, "_screenCtrl");
                    Label state = Field<Label>(ctrl, "label_State");
                    Func<string, string> press = button =>
                    {
                        Click(ctrl, button);
                        // The operation began (it clears the state it shows on its answer).
                        Assert.Equal(string.Empty, state.Text);
                        WaitFor(() => state.Text != string.Empty);
                        return state.Text;
                    };

                    Assert.Equal("设置成功", press("crystalButton_Normal_Click"));
                    Assert.Equal(0, ReadScanner(proxy, h => TGProtocolParser.ReadKillMode("COM99", 0, 0, 0, 1000, "", null, h)));
                    Assert.Equal(0, ReadScanner(proxy, h => TGProtocolParser.ReadLockMode("COM99", 0, 0, 0, 1000, "", null, h)));
                    Assert.Equal("设置成功", press("crystalButton_Black_Click"));
                    Assert.Equal(255, ReadScanner(proxy, h => TGProtocolParser.ReadKillMode("COM99", 0, 0, 0, 1000, "", null, h)));
                    Assert.Equal("设置成功", press("crystalButton_Lock_Click"));
                    Assert.Equal(0xFF, ReadScanner(proxy, h => TGProtocolParser.ReadLockMode("COM99", 0, 0, 0, 1000, "", null, h)));

                    Field<ComboBox>(ctrl, "comboBox_TestMode").SelectedIndex = 1;
                    Answered(proxy, "SetSelfTestMode", () => Click(ctrl, "crystalButton_SendTestMode_Click"));
                    Assert.Equal((int)TestMode.Red_Mode, ReadScanner(proxy, h => TGProtocolParser.ReadSelfTestMode("COM99", 0, 0, 0, 1000, "", null, h)));
                    ctrl.Close();
                    proxy.Terminate();
                }
                finally
                {
                    File.Delete(flash);
                }
            }
        }
    
        /// <summary>
        /// 自检 (self-test tool bar button): a byte written at a register of COM99's receiving card
        /// is read back, and the card is put into a self-test pattern.
        /// </summary>
        [Fact]
        public void SelfTestWritesAndReadsBackAReceivingCardRegisterAndSetsItsSelfTestPattern()
        {
            using (FormMain main = EnterDemoMode())
            {
                ILCTServerBaseProxy proxy = main.Proxy;
                string flash = BlankScannerFlash();
                try
                {
                    Click(main, "toolStripButton_selfTest_Click");
                    SelfTest selfTest = Field<SelfTest>(main, "_selfTestFrm");
                    Label state = Field<Label>(selfTest, "label_State");
                    TextBox data = Field<TextBox>(selfTest, "textBox_Data");
                    Assert.Equal("COM99", Field<ComboBox>(selfTest, "comboBox_Port").Text);
                    Assert.Equal(DeviceTypes.Receiver, selfTest.ViewModel.SelectedDeviceType);
                    Field<TextBox>(selfTest, "textBox_Addr").Text = "0x02000104";
                    data.Text = "5A";

                    Click(selfTest, "crystalButton_Write_Click");
                    WaitFor(() => state.Text != string.Empty);
                    Assert.Equal("写入成功", state.Text);
                    data.Text = string.Empty;
                    Click(selfTest, "crystalButton_Read_Click");
                    WaitFor(() => data.Text != string.Empty);
                    Assert.Equal("5A", data.Text);

                    Field<ComboBox>(selfTest, "comboBox_TestMode").SelectedIndex = 4;
                    Answered(proxy, "SetSelfTestMode", () => Click(selfTest, "crystalButton_SendTestMode_Click"));
                    Assert.Equal((int)TestMode.White_Mode, ReadScanner(proxy, h => TGProtocolParser.ReadSelfTestMode("COM99", 0, 0, 0, 1000, "", null, h)));
                    selfTest.Close();
                    proxy.Terminate();
                }
                finally
                {
                    File.Delete(flash);
                }
            }
        }

        /// <summary>
        /// 硬件信息 (hardware-information menu item, a dialog): 读取 lists the program versions read
        /// from COM99's first sending and receiving card and the sending card's function table.
        /// </summary>
        [Fact]
        public void HardwareInfoReadsTheVersionsAndFunctionTableOfThePortsSendingCard()
        {
            using (FormMain main = EnterDemoMode())
            {
                SyveTra.GigabitSystem.UI.Frm_HWInfo window = null;
                string[] versions = null, functions = null;
                string state = null;
                DateTime readAt = DateTime.MaxValue;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        window = Field<SyveTra.GigabitSystem.UI.Frm_HWInfo>(main, "_frmHwInfo");
                        if (window == null || !window.Visible)
                        {
                            return;
                        }
                        if (readAt == DateTime.MaxValue)
                        {
                            readAt = DateTime.Now;
                            Click(window, "crystalButton_Read_Click");
                            return;
                        }
                        state = Field<Label>(window, "label_State").Text;
                        if (state == "读取完成" || DateTime.Now - readAt > TimeSpan.FromSeconds(20))
                        {
                            timer.Stop();
                            versions = Field<ListView>(window, "listView_Version").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                            functions = Field<ListView>(window, "listView_Function").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                            window.Close();
                        }
                    };
                    timer.Start();
                    Click(main, "ToolStripMenuItem_hwInfo_Click");
                }
                Assert.Equal("读取完成", state);
                // The chosen card (sender 1, port 1, receiving card 1); an erased demo card reads as 0xFF.
                Assert.Equal(new[] { "Sender", "ScannerFPGA", "ScannerMCU", "Sender3DFPGA", "Sender3DMCU" }, versions.Select(v => v.Split('|')[3]));
                Assert.StartsWith("1|1|1|ScannerFPGA|FF.FF.FF.FF", versions[1]);
                Assert.Contains("1|ABL|支持", functions);
                main.Proxy.Terminate();
            }
        }

        /// <summary>
        /// 通讯信息 (communication-message menu item): the window lists the packages the demo
        /// controller answered while FormMain read its cards on entering demo mode.
        /// </summary>
        [Fact]
        public void CommunicationMessagesListThePackagesTheDemoControllerAnswered()
        {
            using (FormMain main = EnterDemoMode())
            {
                Click(main, "toolStripMenuItem_CommuMessageList_Click");
                Form_CommunicationMessage window = Field<Form_CommunicationMessage>(main, "_commuMessageForm");
                ListView messages = Field<ListView>(window, "listView_Message");
                WaitFor(() => messages.Items.Count > 0);

                Assert.True(window.Visible);
                Assert.Contains(messages.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "COM99" && row.SubItems[2].Text.StartsWith("read 设备0 发送卡0"));
                window.Hide();
                main.Proxy.Terminate();
            }
        }
}
}
