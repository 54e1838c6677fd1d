using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Tests.LCTDataManagerTGDataManager;
using Xunit;

namespace Tests.NovaControl278
{
    [Collection("WinForms")]
    public class FrmComSelectTests
    {
        private static FakeServerProxy Proxy(params string[] controllerPorts)
        {
            FakeServerProxy proxy = new FakeServerProxy();
            foreach (string port in controllerPorts)
            {
                proxy.Table[port] = new EquipmentInfo { ModuleID = 0x0101, EquipTypeCount = 1 };
            }
            proxy.Table["COM9"] = new EquipmentInfo { ModuleID = 0x4101, EquipTypeCount = 1 };
            return proxy;
        }

        private static ComboBox PortList(Form form)
        {
            return (ComboBox)form.Controls.Find("comboBox_ScreenList", true)[0];
        }

        [Fact]
        public void OnlyControllerPortsAreOfferedAndASingleOneIsPreselected()
        {
            List<ILEDDisplayInfo> screens = new List<ILEDDisplayInfo>();
            var screensByPort = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM1", screens } };

            using (Frm_COMSelect form = new Frm_COMSelect(Proxy("COM1"), screensByPort))
            {
                Assert.Equal(new[] { "COM1" }, PortList(form).Items.Cast<string>());
                Assert.Equal("COM1", form.SelectedPortName);
                Assert.Same(screens, form.LEDDisplayInfo);
            }
        }

        [Fact]
        public void SeveralControllersStartBlankAndAPortWithoutScreensGivesAnEmptyList()
        {
            using (Frm_COMSelect form = new Frm_COMSelect(Proxy("COM1", "COM2"), null))
            {
                ComboBox list = PortList(form);
                Assert.Equal(new[] { "", "COM1", "COM2" }, list.Items.Cast<string>().OrderBy(s => s));
                Assert.Equal("", form.SelectedPortName);
                Assert.Null(form.LEDDisplayInfo);

                list.SelectedItem = "COM2";
                Assert.Equal("COM2", form.SelectedPortName);
                Assert.Empty(form.LEDDisplayInfo);
            }
        }

        [Fact]
        public void ConfirmReportsNoAndCloseReportsCancel()
        {
            using (Frm_COMSelect form = new Frm_COMSelect(Proxy("COM1"), null))
            {
                form.Show();
                ((Button)form.Controls.Find("crystalButton_sendToHW", true)[0]).PerformClick();
                Assert.Equal(DialogResult.No, form.DialogResult);
                ((Button)form.Controls.Find("crystalButton_closeFrm", true)[0]).PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }
    }
}
