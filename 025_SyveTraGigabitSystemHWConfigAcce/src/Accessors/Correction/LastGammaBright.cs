/*
 * Holds six gamma byte tables, scan board properties, an HD mode, a correction flag and module
 * dimensions as public mutable fields.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class LastGammaBright
    {
        public byte[] LastGammaTable;
        public byte[] LastGreenGammaTable;
        public byte[] LastBlueGammaTable;
        public byte[] LastExtendGammaTable;
        public byte[] LastExtendGreenGammaTable;
        public byte[] LastExtendBlueGammaTable;
        /// <summary>
        /// ScanBdProp starts as a new instance and HDMode as Mode_18Dual, while the six tables stay
        /// null until assigned.
        /// </summary>
        public ScanBoardProperty ScanBdProp = new ScanBoardProperty();
        public HDEnableMode HDMode = HDEnableMode.Mode_18Dual;
        public bool IsEnterCorrenct;
        public int DivideModWidth;
        public int DivideModHeight;
    }
}
