namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自定义类，设备信息类
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// 串口名称，例如COM1
        /// </summary>
        public string Comport
        {
            // Holds the port name as text, for example COM1.
            get;
            set;
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get;
            set;
        }

        /// <summary>
        /// 设备编号串
        /// </summary>
        public int DeviceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 设备是否被选中
        /// </summary>
        public bool IsChecked
        {
            // Devices start unselected.
            get;
            set;
        } = false;
    }
}
