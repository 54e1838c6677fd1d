using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 查询发送卡网口所带扫描板的结果：结果与扫描板列表 (written for the build: the tree does not
    /// hold this class; only the members its callers use).
    /// </summary>
    public class SenderPortResult
    {
        public PollingResult Result { get; set; }

        public List<ScannerInfo> PortInfos { get; set; }
    }
}
