using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 屏体区域信息
    /// </summary>
    public class SenderAreaInformation
    {
        /// <summary>
        /// 控制卡索引
        /// </summary>
        public byte SenderIndex { get; set; }

        /// <summary>
        /// 控制卡屏体区域
        /// </summary>
        public Rectangle SenderArea { get; set; }

        /// <summary>
        /// 控制卡对应的屏体位置的偏移
        /// </summary>
        public Point ScreenOffset { get; set; }

        /// <summary>
        /// 扫描板区域信息
        /// </summary>
        public List<ScanBoardRegionInfo> ScannerRegionList { get; set; }

    }
}
