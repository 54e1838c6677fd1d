using System.Collections.Generic;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;

namespace SmartBright
{
    /// <summary>
    /// 屏体地址 (written for the build): the receiving cards a brightness adjustment goes to, how
    /// it is sent and the cards' driver chip.
    /// </summary>
    public class ScreenAddr
    {
        public List<ScannerAddr> ScannerAddrs { get; set; }

        public SendBrightMode SendMode { get; set; }

        public ChipType ChipType { get; set; }
    }
}
