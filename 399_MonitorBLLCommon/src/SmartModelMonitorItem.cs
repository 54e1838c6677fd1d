using Monitor.BLL.Common;

namespace Monitor.HWAccesser.Common
{
    /// <summary>
    /// 智能模组监控项: a reading of one smart module, with the module's place in the receiving
    /// card's flash topology.
    /// </summary>
    public class SmartModelMonitorItem : MonitorItem
    {
        public SmartModelMonitorItem(SystemMonitorType type)
            : base(type)
        {
        }

        /// <summary>
        /// 模组位置信息
        /// </summary>
        public SmartModelLocationInfo LocationInfo { get; set; }

        /// <summary>
        /// 模组位置信息 (the module's flash topology entry)
        /// </summary>
        public class SmartModelLocationInfo
        {
            public int StartX { get; set; }
            public int StartY { get; set; }
            public int PixelCols { get; set; }
            public int PixelRows { get; set; }
            public int SerialNumOfThisBus { get; set; }
            public int FlashSerialNumOnThisBus { get; set; }
            public bool ThisFlashExist { get; set; }
            public int TotalFlashCascadedOnThisBus { get; set; }
            public int GroupNumInModule { get; set; }
        }
    }
}
