/*
 * Nests a protected color enum in the partial control class, visible to it and its subclasses.
 */
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5253NewBExtend : UC_ChipExtendBase
    {
        protected enum ColorType
        {
            /// <summary>
            /// Starting at zero numbers the rest in order: Green 1, Blue 2, VRed 3.
            /// </summary>
            Red = 0,
            Green,
            Blue,
            VRed
        }
    }
}
