/*
 * Declares four delegate types nested in the partial grid control: one carries the current
 * operation with cabinet properties and a size value, one a list of selected modules, one an edit
 * operation with an angle, and one a finished group setting for a selection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;

namespace SyveTra.GigabitSystem.Control
{
    public partial class IrRegularCabinetConstruction_NewVersion : Nova.Control.Grid.BasicGrid
    {
        public delegate void CurrentOperateEventHandler(IrRegularCabinet.OperateType curOperateType, IrRegularCabinetProperty cabinetInfo, System.Drawing.Size cabinetGridColsandRows);
        public delegate void SelectedModuleChangedEventHandler(System.Collections.Generic.List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> ledModuleInfo);
        public delegate void SelectedModuleEditEventHandler(IrRegularCabinet.OperateType curOperateType, double angle);
        public delegate void SelectedModuleSetGroupFinishEventHandler(SelectedModuleInfo ledModuleInfo);
    }
}
