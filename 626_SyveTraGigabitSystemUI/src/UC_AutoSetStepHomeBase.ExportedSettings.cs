using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Hooks a chip's wizard page (the HG2248's, 185) overrides to take values from an exported
        /// settings file: the RZ pulse widths T1H and T0L, one chip setting by its control name, and
        /// the chip defaults for a card. A page without such settings ignores them.
        /// </summary>
        public virtual void SetExportExtendT1HVal(ushort t1h)
        {
        }

        public virtual void SetExportExtendT0LVal(ushort t0l)
        {
        }

        public virtual void SetExtendPropVal(string key, string value)
        {
        }

        public virtual void ExtendUIInitToHG2248(bool exportFlag, ScanBoardProperty scanBoard)
        {
        }
    }
}
