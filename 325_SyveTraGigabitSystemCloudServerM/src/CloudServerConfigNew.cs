using System;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 云端服务环境域名管理(新)
    /// </summary>
    [Serializable]
    public class CloudServerConfigNew
    {
        /// <summary>
        /// 用户名(base64编码)
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码(base64编码)
        /// </summary>
        public string PassWord { get; set; }
        #region 固件地址
        /// <summary>
        /// 中国域名固件地址(远智)
        /// </summary>
        public string CN_RcfgxAddr { get; set; }
        /// <summary>
        /// 美国域名固件地址(远智)
        /// </summary>
        public string US_RcfgxAddr { get; set; }
        /// <summary>
        /// 澳洲固件地址
        /// </summary>
        public string AU_RcfgxAddr { get; set; }
        /// <summary>
        /// 欧洲固件地址
        /// </summary>
        public string EU_RcfgxAddr { get; set; }
        #endregion

        #region 升级文件
        /// <summary>
        /// 中国域名ICARE升级文件地址
        /// </summary>
        public string CN_FrimwareAddr { get; set; }
        /// <summary>
        /// 美国域名ICARE升级文件地址
        /// </summary>
        public string US_FrimwareAddr { get; set; }
        /// <summary>
        /// 澳洲升级文件地址
        /// </summary>
        public string AU_FrimwareAddr { get; set; }
        /// <summary>
        /// 欧洲域名升级文件地址
        /// </summary>
        public string EU_FrimwareAddr { get; set; }
        #endregion
    }
}
