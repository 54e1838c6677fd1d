/*
 * Adds to the UC_MBI5264Extend partial class a protected nested enum of four color values, usable
 * by the class and its subclasses.
 */
namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;

    public partial class UC_MBI5264Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Members get implicit values 0 to 3 in declaration order, so reordering or inserting
        /// members changes any stored numeric values.
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
    }
}
