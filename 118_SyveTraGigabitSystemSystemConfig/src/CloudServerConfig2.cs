namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// Cloud server settings model; RcfgxHost and ICareHost share their names with the XML elements
    /// that UpdateConfig writes.
    /// </summary>
    public class CloudServerConfig2
    {
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string PassWord
        {
            get;
            set;
        }

        /// <summary>
        /// 设置云服务器地址
        /// </summary>
        public string ServerAddr
        {
            get;
            set;
        }

        /// <summary>
        /// 强亮云服务器地址
        /// </summary>
        public string QlServerAddr
        {
            get;
            set;
        }

        /// <summary>
        /// 服务节点Rcfgx
        /// </summary>
        public string RcfgxHost { get; set; }

        /// <summary>
        /// 服务节点ICare
        /// </summary>
        public string ICareHost { get; set; }

    }
}
