/*
 * Part of a partial user control: it holds display helpers and shared static data. Two private
 * wrappers each pair an enum value with the text shown for it. Each wrapper compares equal by its
 * enum value alone, so a list lookup with a new wrapper finds an existing item whatever its
 * display text. Two static map lists start empty and a static limit starts at 0xFFFF.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Message.Common;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_DriverChip9868A : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Pairs a GrayRealizeType with a display name; two instances with the same type but
        /// different names are Equal.
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;
            public GrayRealizeType GrayRealizeType
            {
                get { return _grayRealizeType; }
                set { _grayRealizeType = value; }
            }
            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }
            private string _displayName = "";

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Compares only GrayRealizeType: null or any other type gives false, and DisplayName
            /// is ignored.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                if ((obj as GrayRealizeDisplay).GrayRealizeType == this.GrayRealizeType)
                {
                    return true;
                }
                return false;
            }
            public override int GetHashCode()
            { return base.GetHashCode(); }
        }

        /// <summary>
        /// Pairs a LowGrayQueryMode with a display name, in the same way as GrayRealizeDisplay.
        /// </summary>
        private class LowGrayQueryDisplay
        {
            private LowGrayQueryMode _lowGrayQuery;
            public LowGrayQueryMode LowGrayQuery
            {
                get { return _lowGrayQuery; }
                set { _lowGrayQuery = value; }
            }
            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }
            private string _displayName = "";
            public LowGrayQueryDisplay(LowGrayQueryMode lowGrayQuery, string displayName)
            {
                _lowGrayQuery = lowGrayQuery;
                _displayName = displayName;
            }
            /// <summary>
            /// Compares only LowGrayQuery: null or any other type gives false, and DisplayName is
            /// ignored.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is LowGrayQueryDisplay))
                {
                    return false;
                }
                if ((obj as LowGrayQueryDisplay).LowGrayQuery == this.LowGrayQuery)
                {
                    return true;
                }
                return false;
            }
            public override int GetHashCode()
            { return base.GetHashCode(); }
        }
        /// <summary>
        /// Static, so one list is shared by every instance of the control; it is empty when created
        /// here.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        /// <summary>
        /// Static and shared by all instances; 0xFFFF is 65535.
        /// </summary>
        private static int s_max_linetime = 0xFFFF;
    }
}
