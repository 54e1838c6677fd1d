using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.SyveTraGigabitSystemUI027
{
    public class InvertedModuleConnectIndexTests
    {
        [Fact]
        public void RealGroupsBecomeTheSlotPositionsThatHoldThem()
        {
            var module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
            module.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = 5 });
            module.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = 4 });
            module.ModuleProperty.IrregularPointInfoArray = new[] { new IrregularPointInfo { DG = 4 }, new IrregularPointInfo { DG = 5 } };
            var cabinet = new IrRegularCabinetProperty();
            cabinet.ModuleListInCabinet.Add(module);

            InvertedModuleConnectIndex.RealGroupToModuleGroup(ref cabinet);

            Assert.Equal(new[] { 1, 0 }, module.ModuleProperty.IrregularPointInfoArray.Select(p => p.DG));
        }
    }
}
