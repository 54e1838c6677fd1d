using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem;
using UC_Capability_Base = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_Sum2030 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 全局
        /// <summary>
        /// Static, so every panel instance shares one list. These start empty and stay empty until
        /// other code fills them, and any lookup done before then finds no entry.
        /// </summary>
#if UC_CAPABILITY_SUM2030_COPY // repeats members that UC_Capability_Sum2030.GclkBlankInit.cs holds fuller
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();
#endif
        /// <summary>
        /// The table maps ghost-elimination modes.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();
        #endregion
    }

}
