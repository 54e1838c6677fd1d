/*
 * Holds the storage upload fields as strings: access id, callback, directory, expiry, host, policy
 * and signature. A separate ossaccess_key_id is kept alongside accessid.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 私有化登录时返回的ossModel
    /// </summary>
    public class PingBossPrivatizationOssModel
    {
        public string accessid { get; set; }

        public string callback { get; set; }

        public string dir { get; set; }

        public string expire { get; set; }

        public string host { get; set; }

        public string policy { get; set; }

        public string signature { get; set; }

        /// <summary>
        /// 备份文件有用的字段
        /// </summary>
        public string ossaccess_key_id { get; set; }
    }
}
