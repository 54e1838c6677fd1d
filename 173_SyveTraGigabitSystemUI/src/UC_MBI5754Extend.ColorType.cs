/*
 * Gives the UC_MBI5754Extend control a nested enum that numbers four colour channels with the
 * codes 0 to 3.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System.ComponentModel.Composition;

    using SyveTra.GigabitSystem.UI.NewChip;

    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_MBI5754Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Being protected, these codes are visible only inside this control and classes derived
        /// from it.
        /// </summary>
        protected enum ColorType
        {
            Red = 0x00,
            Green = 0x01,
            Blue = 0x02,
            VRed = 0x03
        }
    }
}
