extern alias UI276;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using UI276::SyveTra.GigabitSystem.UI;
using Xunit;
using static Tests.NovaGigabitController.DemoScreenConfig;

namespace Tests.SyveTraGigabitSystemUI276
{
    /// <summary>
    /// The screen send in demo mode reads the sending card's low delay before it checks the screen's wiring:
    /// with low delay on, a screen whose two ports load the same columns is refused; with it off the same screen
    /// is sent.
    /// </summary>
    [Collection("WinForms")]
    public class LowDelaySendTests
    {
        /// <summary>The demo sending card's low delay (0x00203000), where the screen-effect window's SenderLowDelay writes it.</summary>
        private static readonly string LowDelayFlash = Path.Combine(LCTServerProxyTest.APPDATA_PATH, @"Sender\0020");

        [Fact]
        public void WithTheSendersLowDelayOnAScreenWhosePortsLoadTheSameColumnsIsRefused_WithItOffItIsSent()
        {
            CreateFlashFiles();
            byte[] before = File.Exists(LowDelayFlash) ? File.ReadAllBytes(LowDelayFlash) : null;
            using (FormMain main = new FormMain())
            using (System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                var demo = EnterDemo(main);
                List<string> shown = new List<string>();
                boxes.Tick += (s, e) => Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList().ForEach(b =>
                {
                    shown.Add(b.Message);
                    b.DialogResult = DialogResult.Cancel;
                });
                boxes.Start();
                try
                {
                    Form_LEDScreenConfig config = OpenScreenConfig(main);
                    UC_LEDScreen_Multiply multiply = Field<UC_LEDScreen_Multiply>(config, "UC_LEDScreenConfig_Multiply");
                    const string refused = "当前配屏中的发送卡存在低延迟，且不满足屏体走线！";

                    // Low delay on (0x78): 1 x 2 cards, port 1 the top one, port 2 the bottom one, 发送.
                    SetLowDelay(0x78);
                    SendOneColumnOnTwoPorts(config, multiply);
                    WaitFor(() => shown.Contains(refused));

                    // Low delay off: the same screen is sent, and FormMain takes it.
                    SetLowDelay(0x00);
                    shown.Clear();
                    main.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    SendOneColumnOnTwoPorts(config, multiply);
                    WaitFor(() => main.AllCommPortLedDisplayDic.ContainsKey("COM99"));
                    ILEDDisplayInfo sent = Assert.Single(main.AllCommPortLedDisplayDic["COM99"]);
                    Assert.Equal(new byte[] { 0, 1 }, new[] { sent[0].PortIndex, sent[1].PortIndex });
                    Assert.DoesNotContain(refused, shown);
                    config.Close();
                }
                finally
                {
                    boxes.Stop();
                    demo.Terminate();
                    if (before == null) File.Delete(LowDelayFlash); else File.WriteAllBytes(LowDelayFlash, before);
                }
            }
        }

        [Fact]
        public void AReadOfTheSendersHdmiSettingsStoresTheValuesJustRead()
        {
            var presenter = new UC_SendCard_Presenter(null, null, new Control());
            var card = new SenderProperty() { AudioControl = AudioControlMode.HDMI, DviSelect = DviSelectMode.DVI, HDEnable = HDEnableMode.Bit12, VedioSelect = VedioSelectMode.Frequency };
            presenter.SenderProp = card;
            var read = new SyveTra.GigabitSystem.HWConfigAccessor.HDMIConfigCallBackInfo(SyveTra.GigabitSystem.HWConfigAccessor.ReadConfigRes.Succeed)
            {
                AudioControl = AudioControlMode.External,
                DviSelected = DviSelectMode.HDMI,
                HDEnableType = HDEnableMode.Bit8,
                VedioSelect = VedioSelectMode._24Bit
            };

            presenter.CompleteReadHDMI(read, null);

            Assert.Equal(AudioControlMode.External, card.AudioControl);
            Assert.Equal(DviSelectMode.HDMI, card.DviSelect);
            Assert.Equal(HDEnableMode.Bit8, card.HDEnable);
            Assert.Equal(VedioSelectMode._24Bit, card.VedioSelect);
        }

        [Fact]
        public void AnNS710SenderIsHeldAtTheFrequencyVideoMode()
        {
            var presenter = new UC_SendCard_Presenter(null, null, new Control());
            presenter.SenderProp = new SenderProperty() { ModalID = (int)NSCardType.NS710, VedioSelect = VedioSelectMode.Frequency };

            presenter.VedioSelect = VedioSelectMode._24Bit;

            Assert.Equal(VedioSelectMode.Frequency, presenter.VedioSelect);
        }

        /// <summary>
        /// The sending cards' primary/backup dialog: a write that throws (no message server here) still closes the
        /// progress dialog, so the send returns by itself.
        /// </summary>
        [Fact]
        public void ReduSendThatThrows_ClosesItsProgressDialog()
        {
            bool forced = false;
            using (var dialog = new Form_SelectReduToSender(null, "COM3", 1, "Sender"))
            using (var watchdog = new System.Windows.Forms.Timer() { Interval = 5000 })
            {
                Assert.NotEqual(IntPtr.Zero, dialog.Handle);
                watchdog.Tick += (s, e) => { forced = true; watchdog.Stop(); Field<Form>(dialog, "_processForm").Close(); };
                watchdog.Start();
                var senders = new List<SenderPortInfo> { new SenderPortInfo { SenderIndex = 0, PortCount = 4 } };
                typeof(Form_SelectReduToSender).GetMethod("SendRedu", Flags).Invoke(dialog, new object[] { senders, false });
                watchdog.Stop();
                Assert.False(forced);
            }
        }

        private static void SetLowDelay(byte value)
        {
            byte[] flash = File.Exists(LowDelayFlash) ? File.ReadAllBytes(LowDelayFlash) : new byte[0];
            Array.Resize(ref flash, Math.Max(flash.Length, 0x3001));
            flash[0x3000] = value;
            File.WriteAllBytes(LowDelayFlash, flash);
        }

        /// <summary>One column of two 128 x 64 cards, each the first card of its own port, sent from the screen page.</summary>
        private static void SendOneColumnOnTwoPorts(Form_LEDScreenConfig config, UC_LEDScreen_Multiply multiply)
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 2);
            for (int row = 0; row < 2; row++)
            {
                screen.ScannerRegionList[row].PortIndex = (byte)row;
                screen.ScannerRegionList[row].ConnectIndex = 0;
                screen.ScannerRegionList[row].Y = (ushort)(row * 64);
                screen.ScannerRegionList[row].Width = 128;
                screen.ScannerRegionList[row].Height = 64;
            }
            config.LEDDisplayInfo = new List<ILEDDisplayInfo>() { screen };
            Field<TabControl>(config, "tabControl_LEDSCreenConfig").SelectedTab = Field<TabPage>(config, "tabPage_LEDScreen");
            Field<Button>(multiply, "crystalButton_SendToScanBd").PerformClick();
        }
    }
}
