using System;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 云端服务器信息结构
    /// </summary>
    [Serializable]
    public class CloudServerConfig
    {
        /// <summary>
        /// 用户名(base64编码)
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码(base64编码)
        /// </summary>
        public string PassWord { get; set; }
        /// <summary>
        /// 远智域名
        /// </summary>
        public string ServerAddr { get; set; }
        /// <summary>
        /// LED顾问域名
        /// </summary>
        public string QlServerAddr { get; set; }
        /// <summary>
        /// 固件文件地址
        /// </summary>
        public string RcfgxHost { get; set; }
        /// <summary>
        /// Icare升级文件地址
        /// </summary>
        public string ICareHost { get; set; }
    }
}
