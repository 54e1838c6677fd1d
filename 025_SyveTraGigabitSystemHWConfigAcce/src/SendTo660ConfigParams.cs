using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 660配置要写入的发送卡地址列表，以及当前写到第几个 (written for the build: the tree does not
    /// hold this class; only the members its callers use).
    /// </summary>
    public class SendTo660ConfigParams
    {
        public List<int> SenderAddrList { get; set; }

        public int CurrentSetIndex { get; set; }
    }
}
