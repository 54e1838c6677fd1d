/*
 * Plain data holders that describe a clicked rectangle: port, sender and connection indices, a
 * click type, and optional size details for a scan board or a model. None of these classes holds
 * logic. ModelRectengInfo's two bus serial numbers can be set only from inside the same assembly.
 */
namespace Monitor.View.RealtimeMonitor.Topology
{
    public class RectengInfo
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public int PortIndex { get; set; }
        /// <summary>
        /// 发送卡序号
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// 连接计算机序号
        /// </summary>
        public int ConnectIndex { get; set; }

        public RectengClickType ClickType { get; set; }

        public ScanBDClickInfo ScanBDInfo { get; set; }

        public ModelRectengInfo ModelRectengInfo { get; set; }
    }

    public class ScanBDClickInfo
    {
        public int ScanBDWidth { get; set; }

        public int ScanBDHeight { get; set; }
    }

    public class ModelRectengInfo
    {
        public int ModelWidth { get; set; }

        public int ModelHeight { get; set; }

        public int FlashSerialNumOnThisBus { get; internal set; }

        public int SerialNumOfThisBus { get; internal set; }
    }
}
