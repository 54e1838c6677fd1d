/*
 * Keeps the state of one module flash operation between steps: the scan boards inside the target
 * rectangle, the operation kind (which defaults to writing), a read index, hardware and software
 * checksums, and a wait value.
 */
using System.Collections.Generic;

using SyveTra.CorrectionProtocol;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 采用gzip压缩算法在多扫描情况下，假如有不同的模组，ledfile等文件在传递的时候，
    /// 指代文件的含义相同，但是model文件不一样，此时是不支持的(不同的模组文件是不支持的，相同的模组才支持)
    /// 这里将通过outputRect中的rect过滤出来满足的cab集合，模拟不支持多扫描，但是建议同时进行
    /// 前提是，必须相同的输出口位置，如果相同的输出口位置不相同，即使是相同的模组也是不准确的
    /// 如果不是模组文件是相同的，其他的文件相同，比如ledTableFile的写入
    /// 测试模块flash操作需要保存的参数
    /// </summary>
    public class ModuleFlashOperateStoreParams
    {
        public List<ScanBoardRegionInfo> RectContainScanBdList = null;
        public ModuleFlashOperation ModuleOperation = ModuleFlashOperation.WriteFlash;
        public int CurReadIndex = 0;
        public ushort HardwareCheckSum = 0;
        public ushort SoftwareCheckSum = 0;
        public int WaitUnit = 0;
    }
}
