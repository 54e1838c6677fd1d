using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;

namespace Tests.ScanBdRelay
{
    public class ScanBdRelayFormTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ServerProxy_ListsOnlyControllerPorts_AndOpensOneTabPerScreenOfTheFirst()
        {
            WriteProxy proxy = new WriteProxy();
            proxy.Table["COM1"] = new EquipmentInfo { ModuleID = (ushort)NSCardType.Controller };
            proxy.Table["COM2"] = new EquipmentInfo { ModuleID = (ushort)NSCardType.Scanner };

            using (Frm_ScanBdRelay form = new Frm_ScanBdRelay { Size = new System.Drawing.Size(800, 600) })
            {
                form.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>
                {
                    { "COM1", new List<ILEDDisplayInfo> { new SimpleLEDDisplayInfo(), new SimpleLEDDisplayInfo() } },
                };
                form.ServerProxy = proxy;

                ComboBox ports = Find<ComboBox>(form, "comboBox_serialPort");
                Assert.Equal(new object[] { "COM1" }, ports.Items.Cast<object>().ToArray());
                TabControl tabs = Find<TabControl>(form, "tabControl_LedScreenInfo");
                Assert.Equal(new[] { "屏1", "屏2" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.IsType<UC_OneScreenScanBdRelay>(tabs.TabPages[1].Controls[0]);
            }
        }

        [Fact]
        public void APortWithoutScreens_ShowsTheNoScreenPage()
        {
            WriteProxy proxy = new WriteProxy();
            proxy.Table["COM1"] = new EquipmentInfo { ModuleID = (ushort)NSCardType.Controller };

            using (Frm_ScanBdRelay form = new Frm_ScanBdRelay { Size = new System.Drawing.Size(800, 600) })
            {
                form.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                form.ServerProxy = proxy;

                Label label = Find<Label>(form, "label_noScreenInfo");
                Assert.Same(form, label.Parent);
            }
        }
    }
}
