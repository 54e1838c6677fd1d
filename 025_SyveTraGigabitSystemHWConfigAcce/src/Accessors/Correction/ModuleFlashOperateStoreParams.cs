using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// Working state for a module flash operation. It holds the 16-bit board and software checksums
    /// together, and ModuleOperation is Save unless changed.
    /// </summary>
    public class ModuleFlashOperateStoreParams
    {
       /// <summary>
        /// 矩形区域包含扫描板列表
       /// </summary>
        public List<ScanBoardRegionInfo> RectContainScanBdList;
        /// <summary>
        /// 当前接收传回来的读款系数则索引
        /// </summary>
        public int CurReadIndex;
        /// <summary>
        /// 板载系数校验和
        /// </summary>
        public ushort HardwareCheckSum;
        /// <summary>
        /// 软件系数校验和
        /// </summary>
        public ushort SoftwareCheckSum;
        /// <summary>
        /// 显示单元等待单位
        /// </summary>
        public int WaitUnit;
        /// <summary>
        /// 模组存储操作类型
        /// </summary>
        public ModuleFlashOperation ModuleOperation = ModuleFlashOperation.Save;

    }
}
