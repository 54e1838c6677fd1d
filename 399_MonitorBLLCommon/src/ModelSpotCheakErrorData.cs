using System.Collections.Generic;
using System.Drawing;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 模组点检结果: the failed points of one module (flash number on its bus, bus serial number),
    /// counted by colour, and the colours that failed at each point in module coordinates.
    /// </summary>
    public class ModelSpotCheakErrorData
    {
        public int FlashSerialNumOnThisBus { get; set; }

        public int SerialNumOfThisBus { get; set; }

        public SpotCheakCount ScanSpotCheakCount { get; set; }

        /// <summary>
        /// The colours (SpotCheakColorType bits, or-ed) that failed at each point.
        /// </summary>
        public Dictionary<Point, SpotCheakColorType> ErrorPointLocationDIC { get; set; }
    }
}
