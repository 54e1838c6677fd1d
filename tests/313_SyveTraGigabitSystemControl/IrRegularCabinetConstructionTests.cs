using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using Xunit;

namespace Tests.SyveTraGigabitSystemControl
{
    // WinForms and GDI+ under Mono are not safe to use from parallel test threads.
    [Collection("WinForms")]
    public class IrRegularCabinetConstructionTests
    {
        private static IrRegularCabinetProperty.ModuleInIrRegularCabinet Module(int x, int y, byte dataGroup)
        {
            var module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
            module.ModuleProperty.DataGroup = dataGroup;
            module.XInCabinet = x;
            module.YInCabinet = y;
            module.PixelColInCabinet = 16;
            module.PixelRowInCabinet = 8;
            return module;
        }

        // A module as a cabinet file holds it: wired into group 0 at the given connection.
        private static IrRegularCabinetProperty.ModuleInIrRegularCabinet Saved(IrRegularCabinetProperty.ModuleInIrRegularCabinet module, byte connectIndex)
        {
            module.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = 0, connectIndex = connectIndex });
            return module;
        }

        [Fact]
        public void GroupFirstFastConnectSpreadsModulesOverTheGroupsAndUndoClearsIt()
        {
            using (var editor = new IrRegularCabinetConstruction_NewVersion())
            {
                editor.Size = new Size(400, 300);
                Assert.True(editor.SetCabinetInfo(64, 64, 2, false));
                // The added modules become the selection.
                Assert.True(editor.AddModulesToCabinet(new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> { Module(0, 8, 1), Module(0, 0, 1) }));
                Assert.True(editor.SetCabinetCurrentGroupIndex(0));

                Assert.True(editor.SetModuleGroupIndexFast(Direction.Horizontal, FastOpStyle.GroupFirst));

                // Chained top to bottom: the upper module takes group 0, the lower one group 1.
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules = editor.CurCabinetProperty.ModuleListInCabinet;
                Assert.Equal(1, modules[0].GroupInfoInCabinet[0].groupIndex);
                Assert.Equal(0, modules[1].GroupInfoInCabinet[0].groupIndex);

                Assert.True(editor.UndoLastOperation());
                modules = editor.CurCabinetProperty.ModuleListInCabinet;
                Assert.Equal(-1, modules[0].GroupInfoInCabinet[0].groupIndex);
                Assert.Equal(-1, modules[1].GroupInfoInCabinet[0].groupIndex);
            }
        }

        [Fact]
        public void ModulesAreRefusedBeforeTheCabinetIsSetOrWithMoreGroupsThanIt()
        {
            using (var editor = new IrRegularCabinetConstruction_NewVersion())
            {
                Assert.False(editor.AddModuleToCabinet(Module(0, 0, 1)));
                Assert.True(editor.SetCabinetInfo(64, 64, 2, false));
                Assert.False(editor.AddModuleToCabinet(Module(0, 0, 3)));
                Assert.True(editor.AddModuleToCabinet(Module(0, 0, 2)));
                // One unassigned slot per data group of the module.
                var added = editor.CurCabinetProperty.ModuleListInCabinet[0];
                Assert.Equal(2, added.GroupInfoInCabinet.Count);
                Assert.All(added.GroupInfoInCabinet, g => Assert.Equal(-1, g.groupIndex));
            }
        }

        [Fact]
        public void LoadedCabinetGivesTheFieldTheModulesCover()
        {
            using (var editor = new IrRegularCabinetConstruction())
            {
                var cabinet = new IrRegularCabinetProperty();
                cabinet.PhysicalDataGroupNum = 2;
                cabinet.ModuleListInCabinet.Add(Saved(Module(4, 2, 1), 0));
                cabinet.ModuleListInCabinet.Add(Saved(Module(20, 10, 1), 1));

                Assert.True(editor.LoadCabinetInfo(cabinet));

                Assert.Equal(new Rectangle(4, 2, 32, 16), editor.CabinetEffectiveField);
            }
        }

        [Fact]
        public void ReshapingKeepsTheGridTheLoadedModulesNeedAndDropsWiringOfRemovedGroups()
        {
            using (var editor = new IrRegularCabinetConstruction())
            {
                var cabinet = new IrRegularCabinetProperty();
                cabinet.PhysicalDataGroupNum = 4;
                cabinet.ModuleListInCabinet.Add(Saved(Module(70, 0, 1), 0));
                var wiredHigh = Module(0, 20, 1);
                wiredHigh.GroupInfoInCabinet.Add(new IrRegularCabinetProperty.ModuleGroupInCabinet { groupIndex = 3, connectIndex = 0 });
                cabinet.ModuleListInCabinet.Add(wiredHigh);

                // The saved cabinet is 86 columns wide, wider than the requested 64.
                Assert.True(editor.LoadDrawFieldCabinetInfo(cabinet, 64, 64));
                Assert.Equal(86, editor.GridCols);
                Assert.Equal(64, editor.GridRows);

                // Keeping the modules while going down to 2 outputs unwires output 3.
                Assert.True(editor.SetCabinetInfo(86, 64, 2, true));
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules = editor.CurCabinetProperty.ModuleListInCabinet;
                Assert.Equal(0, modules[0].GroupInfoInCabinet[0].groupIndex);
                Assert.Equal(-1, modules[1].GroupInfoInCabinet[0].groupIndex);
            }
        }

        [Fact]
        public void CabinetWithoutDataGroupsIsNotLoaded()
        {
            using (var editor = new IrRegularCabinetConstruction())
            {
                var cabinet = new IrRegularCabinetProperty();
                cabinet.PhysicalDataGroupNum = 0;
                cabinet.ModuleListInCabinet.Add(Module(0, 0, 1));
                Assert.False(editor.LoadCabinetInfo(cabinet));
            }
        }
    }
}
