using Monitor.HWAccesser.Common.SmartBright;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 夜间模式
    /// </summary>
    public class SmartBrightNightMode
    {
        public bool IsEnableNightMode { get; set; }

        public List<NightMode> NightModuList { get; set; }
    }
}
