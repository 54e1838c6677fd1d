using System.Collections.Generic;

namespace LCT.Common
{
    /// <summary>
    /// The realtime state of the display: ChipCount chips, the first ChipCount entries of
    /// ChipInfoList.
    /// </summary>
    public class RealtimeLedInfo
    {
        public int ChipCount { get; set; }

        public List<ChipInfo> ChipInfoList { get; set; } = new List<ChipInfo>();
    }
}
