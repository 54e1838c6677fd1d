/*
 * Request and reply bodies for the cloud user-registration, card-binding and screen-registration
 * calls. RegisteredRequest and AsyncCardBindingRequest each carry a BackupFile, whose file_info
 * nests a BackUpFileExInfo of parse flags. RegisteredRequest and UnRegisterRequest both hold a
 * list of RegisterInfo entries. No property has a serialization attribute, so a name-based
 * serializer reads and writes these snake_case names exactly as spelled.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 用户注册请求体
    /// </summary>
    public class AsyncCardRegisterRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    /// <summary>
    /// 异步卡绑定
    /// </summary>
    public class AsyncCardBindingRequest
    {
        public string mac { get; set; }
        public string user { get; set; }
        public string sn_num { get; set; }
        public string led_name { get; set; }
        public BackupFile backup_file { get; set; }
    }
    /// <summary>
    /// 注册请求体
    /// </summary>
    public class RegisteredRequest
    {
        public string mac { get; set; }
        public string version { get; set; }
        public string user { get; set; }
        public string password { get; set; }
        public bool is_registering { get; set; }
        public List<RegisterInfo> registration_infos { get; set; }
        public BackupFile backup_file { get; set; }
        public RegisteredRequest()
        {
            // Every new request starts at "v1"; callers can still overwrite it through the public
            // setter.
            version = "v1";
        }
    }

    public class RegisterInfo
    {
        /// <summary>
        /// Getter-only, so it yields 1 for every RegisterInfo and cannot be set per instance or
        /// from input.
        /// </summary>
        public int control_system { get => 1; }//异步
        public bool is_supper_display { get; set; }
        public float latitude { get; set; }
        public float longitude { get; set; }
        public string card_num { get; set; }
        public int led_height { get; set; }
        public int led_width { get; set; }
        public string led_name { get; set; }
        public string sn_num { get; set; }
    }

    public class BackupFile
    {
        public string file_name { get; set; }
        public string file_path { get; set; }
        public BackUpFileExInfo file_info { get; set; }
    }

    /// <summary>
    /// 最终返回(注册/绑定)
    /// </summary>
    public class RegisterUserResult
    {
        public int save { get; set; }
        public string url { get; set; }
    }
    /// <summary>
    /// 用户注册
    /// </summary>
    public class AsyncCardRegisterResult
    {
        public int status { get; set; }
        public string message { get; set; }
        public bool data { get; set; }
    }
    /// <summary>
    /// 绑定
    /// </summary>
    public class AsyncCardBindingResult
    {
        public int status { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Unlike AsyncCardRegisterResult, whose data is a plain bool, binding returns a
        /// RegisterUserResult with save and url here.
        /// </summary>
        public RegisterUserResult data { get; set; }
    }
}
