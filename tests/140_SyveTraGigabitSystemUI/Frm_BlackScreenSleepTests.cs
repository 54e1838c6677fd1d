using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Tests.LCTCommandManager;
using Xunit;

namespace Tests.BlackScreenSleep
{
    [Collection("WinForms")]
    public class Frm_BlackScreenSleepTests
    {
        private const uint EnergyModeAddr = 0x020003FF;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static Dictionary<string, List<ILEDDisplayInfo>> Screens()
        {
            StandardLEDDisplayInfo screen = new StandardLEDDisplayInfo();
            screen.SetScreenSbColsAndRows(1, 1);
            screen.ScannerRegionList[0] = new ScanBoardRegionInfo { SenderIndex = 0, PortIndex = 1, ConnectIndex = 2, Width = 64, Height = 32 };
            return new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", new List<ILEDDisplayInfo> { screen } } };
        }

        private static Frm_BlackScreenSleep Open(AckProxy proxy)
        {
            var form = new Frm_BlackScreenSleep(proxy) { AllCommPortLedDisplayDic = Screens() };
            form.Show();
            return form;
        }

        [Fact]
        public void WindowShowsTheModeReadFromTheFirstCard()
        {
            var proxy = new AckProxy("COM1") { Answer = addr => addr == EnergyModeAddr ? new byte[] { 0x05 } : null };
            using (var form = Open(proxy))
            {
                Assert.Equal(1, Field<ComboBox>(form, "cmb_DormancyMode").SelectedIndex);
            }
            var read = Assert.Single(proxy.Reads);
            Assert.Equal(new byte[] { 0, 1 }, new[] { read.DesAddr, read.PortAddr });
            Assert.Equal(2, read.ScanBoardAddr);

            proxy = new AckProxy("COM1") { Answer = addr => addr == EnergyModeAddr ? new byte[] { 0x85 } : null };
            using (var form = Open(proxy))
            {
                Assert.Equal(0, Field<ComboBox>(form, "cmb_DormancyMode").SelectedIndex);
            }
        }

        [Fact]
        public void SleepRuleGoesToTheSendersLowByteFirst()
        {
            var proxy = new AckProxy("COM1") { Answer = addr => new byte[] { 0 } };
            string shown = null;
            using (var form = Open(proxy))
            using (var closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault(b => b.Visible);
                    if (box == null)
                        return;
                    shown = box.Controls.Find("lblMessage", true).Single().Text;
                    box.Close();
                };
                var tabs = Field<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Field<TabPage>(form, "tab_Auto");
                Field<NumericUpDown>(form, "nUD_SleepWaitTime").Value = 600;
                Field<NumericUpDown>(form, "nUD_SleepWakeTime").Value = 10;
                closer.Start();
                Field<Button>(form, "crystalButton_Send").PerformClick();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal((uint)AddressMapping.BlackScreenSleepParamAddr, AckProxy.Address(write));
            Assert.Equal(new byte[] { 0x58, 0x02, 0x0A, 0x00 }, write.Data);
            Assert.Equal(SystemAddress.SENDER_BROADCAST_ADDRESS, write.DesAddr);
            Assert.Equal("发送成功", shown);
        }

        [Fact]
        public void ModeGoesToEveryCardAtTheEnergyRegister()
        {
            var proxy = new AckProxy("COM1") { Answer = addr => new byte[] { 0 } };
            using (var form = Open(proxy))
            {
                Field<ComboBox>(form, "cmb_DormancyMode").SelectedIndex = 0;
                Field<Button>(form, "rdb_SendDormancy").PerformClick();
            }

            var write = Assert.Single(proxy.Writes);
            Assert.Equal(EnergyModeAddr, AckProxy.Address(write));
            Assert.Equal(new byte[] { 0x80 }, write.Data);
            Assert.Equal(new[] { 255, 255, 65535 }, new[] { (int)write.DesAddr, write.PortAddr, write.ScanBoardAddr });
        }
    }
}
