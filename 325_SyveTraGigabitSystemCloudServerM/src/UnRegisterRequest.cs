/*
 * Shares mac, the registration flag, the info list and the backup file with RegisteredRequest, but
 * identifies the user by phone and verification_code instead.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 取消注册请求
    /// </summary>
    public class UnRegisterRequest
    {
        public string mac { get; set; }
        public string phone { get; set; }
        public string verification_code { get; set; }
        public bool is_registering { get; set; }
        public List<RegisterInfo> registration_infos { get; set; }
        public BackupFile backup_file { get; set; }
    }
}
