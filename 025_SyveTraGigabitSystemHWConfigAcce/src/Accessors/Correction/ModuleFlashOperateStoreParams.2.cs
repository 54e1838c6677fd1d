/*
 * State for a module flash operation: region scan boards, a read index, the operation (defaulting
 * to ExecuteCheckSum), hardware and software checksums and a wait unit.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class ModuleFlashOperateStoreParams
    {
        public List<ScanBoardRegionInfo> RectContainScanBdList = null;
        public int CurReadIndex = 0;
        public ModuleFlashOperation ModuleOperation = ModuleFlashOperation.ExecuteCheckSum;
        public ushort HardwareCheckSum = 0;
        public ushort SoftwareCheckSum = 0;
        public int WaitUnit = 0;
    }
}
