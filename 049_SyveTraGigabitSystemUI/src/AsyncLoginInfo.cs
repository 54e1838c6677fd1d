/*
 * Carries a device's name and serial number with the user name and password used to log in to it.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class AsyncLoginInfo
    {
        public string DeviceName { get; set; }  // 设备名称

        public string Sn { get; set; }  // 设备Sn

        public string UserName { get; set; } // 用户名

        public string PassWord { get; set; }  // 密码
    }
}
