/*
 * Holds three int values, each exposed as a read-write property over a private backing field, with
 * no validation or change notification.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 当前设备状态信息
    /// </summary>
    public class EquipmentStateInfo
    {
        /// <summary>
        /// Like the other two fields, this starts at 0 until set, so an unset instance reads as
        /// index 0 rather than as missing.
        /// </summary>
        private int _scandBordCount;
        /// <summary>
        /// 带载扫描板数
        /// </summary>
        public int ScandBordCount
        {
            get { return _scandBordCount; }
            set { _scandBordCount = value; }
        }

        private int _senderIndex;
        /// <summary>
        /// 带载发送卡Index
        /// </summary>
        public int SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        private int _portIndex;
        /// <summary>
        /// 带载端口Index
        /// </summary>
        public int PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
    }
}
