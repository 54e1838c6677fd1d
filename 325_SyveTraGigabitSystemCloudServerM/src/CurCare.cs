/*
 * Public static mutable fields shared process-wide; strings start empty, module ID zero.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 当前使用的发送卡
    /// </summary>
    public class CurCare
    {
        public static string _port_name = "";
        public static string _sn = "";
        public static ushort _moduleID = 0;
    }
}
