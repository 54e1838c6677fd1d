/*
 * Public fields holding scan board properties, the last base, green and blue gamma tables and
 * their extended versions, a correction flag, module division sizes and HD mode; tables start
 * null.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class LastGammaBright
    {
        public ScanBoardProperty ScanBdProp = new ScanBoardProperty();
        public byte[] LastGammaTable = null;
        public byte[] LastGreenGammaTable = null;
        public byte[] LastBlueGammaTable = null;
        public byte[] LastExtendGammaTable = null;
        public byte[] LastExtendGreenGammaTable = null;
        public byte[] LastExtendBlueGammaTable = null;
        public bool IsEnterCorrenct = false;
        public int DivideModWidth = 0;
        public int DivideModHeight = 0;
        public HDEnableMode HDMode = HDEnableMode.HD;
    }
}
