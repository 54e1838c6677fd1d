namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发给亮度调节软件的一个显示屏的标识
    /// </summary>
    public class MessageBaseInfo
    {
        /// <summary>
        /// 串口名或超级显示屏名
        /// </summary>
        public string PortNameOrSupperDisplayStr = "";
        /// <summary>
        /// 屏索引
        /// </summary>
        public int Index;
    }
}
