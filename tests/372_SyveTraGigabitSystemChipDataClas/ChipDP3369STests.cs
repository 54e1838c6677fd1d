using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using Tests.UINewChip094;
using Xunit;

namespace Tests.ChipDP3369S
{
    [Collection("WinForms")]
    public class ChipDP3369STests
    {
        [Fact]
        public void ExtendPageSendsTheGlobalThenTheChipRegisters()
        {
            var proxy = new RecordingProxy();
            var page = new UC_DP3369SExtend { ServerProxy = proxy, SelectedPortName = "COM5" };
            page.ScanBdProp = new ScanBoardProperty { ChipPropey = new ChipDP3369SRGBVExtendProperty() };
            using (var form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                proxy.Writes.Clear();
                page.GetType().GetMethod("crystalButton_SewndData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                form.Close();
            }

            Assert.Equal(new uint[] { 0x020000F5, 0x1B000000 }, proxy.Writes.Select(w => ((uint)w.HighAddr << 16) | w.LowAddr).ToArray());
            var chip = (ChipDP3369SRGBVExtendProperty)page.ScanBdProp.ChipPropey;
            Assert.Equal(chip.GetSpecialGroupBytes(), proxy.Writes[1].Data);
            var sent = new ChipDP3369SRGBVExtendProperty();
            Assert.True(sent.FromSpecialGroupBytes(proxy.Writes[1].Data));
            Assert.Equal(chip.GetSpecialGroupBytes(), sent.GetSpecialGroupBytes());
        }

        [Fact]
        public void HorizontalCascadeCountsDataGroupsPerModuleRow()
        {
            var auto = new ChipDP3369SAutoSetProperty();
            var param = new AutoSetParam { ChipInfo = new ChipDP3369SInfo() };
            var horizontal = new ScanBoardProperty { ModuleRows = 3, ModuleCols = 5, ModCascadeType = ModuleCascadeDiretion.Right_Down };
            var vertical = new ScanBoardProperty { ModuleRows = 3, ModuleCols = 5, ModCascadeType = ModuleCascadeDiretion.DownUp };
            horizontal.StandardLedModuleProp.DataGroup = 2;
            vertical.StandardLedModuleProp.DataGroup = 2;
            auto.FileAutoStepScanTypeScanBoardPropContent(param, ref horizontal);
            auto.FileAutoStepScanTypeScanBoardPropContent(param, ref vertical);

            Assert.Equal(6, horizontal.PhysicalDataGroupNum);
            Assert.Equal(10, vertical.PhysicalDataGroupNum);
        }
    }
}
