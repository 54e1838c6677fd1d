/*
 * Defines the JSON shapes exchanged with the cloud server, read and written through
 * Newtonsoft.Json. They cover request bodies for registering, binding, unregistering and updating
 * firmware on asynchronous cards, the status/message/data result envelopes, login and
 * screen-backup records, and OSS upload settings. Most properties carry the wire's snake_case
 * names directly, and JsonProperty supplies the wire name only where the C# name differs.
 * ShenceDataTransfer is a static relay: callers pass a key and a Hashtable to TransferData, which
 * raises TransferDataEvent for the subscribed listeners unless the privatization switch in
 * SystemConfigHelper is on.
 */
using SyveTra.GigabitSystem.SystemConfig;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 更新异步卡固件请求体
    /// </summary>
    public class UploadAsyncCardVersion_Req
    {
        /// <summary>
        /// 异步卡id
        /// </summary>
        public int sid { get; set; }

        /// <summary>
        /// Firmware version string sent together with the card id in sid.
        /// </summary>
        public string soft_version { get; set; }
    }



    /// <summary>
    /// Phone verification body that carries the phone number, the entered captcha and a key string.
    /// </summary>
    public class VerifyPhoneBody
    {
        public string key { get; set; }
        public string phone_number { get; set; }
        public string captcha { get; set; }
    }

    public class AsyncCardRegisterRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    /// <summary>
    /// Binds a card, identified by mac and sn_num, to a user and screen name, with optional backup
    /// file metadata attached.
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
    /// Registration request for a card's mac, with one RegisterInfo entry per registration in
    /// registration_infos.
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

        /// <summary>
        /// The constructor sets version to "v1", so a request sends that value unless a caller
        /// overwrites it.
        /// </summary>
        public RegisteredRequest()
        {
            this.version = "v1";
        }
    }
    
    public class RegisterInfo
    {
        /// <summary>
        /// Read-only with a constant of 1: it is written when serializing, but having no setter
        /// means deserialization cannot change it.
        /// </summary>
        public int control_system
        {
            get
            {
                int nControlSystem = 1;
                return nControlSystem;
            }
        }
        /// <summary>
        /// 是否超级播放
        /// </summary>
        public bool is_supper_display { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public float latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public float longitude { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string card_num { get; set; }
        /// <summary>
        /// 屏的高度
        /// </summary>
        public int led_height { get; set; }
        /// <summary>
        /// 屏的宽度
        /// </summary>
        public int led_width { get; set; }
        /// <summary>
        /// 屏名
        /// </summary>
        public string led_name { get; set; }
        /// <summary>
        /// 异步卡sn号
        /// </summary>
        public string sn_num { get; set; }
    }

    /// <summary>
    /// Backup file reference whose file_info is a nested object of flags, whereas
    /// ServerScreenBackupFile.fileInfo is a plain string.
    /// </summary>
    public class BackupFile
    {
        public string file_name { get; set; }
        public string file_path { get; set; }
        public BackUpFileExInfo file_info { get; set; }
    }

    /// <summary>
    /// Payload of AsyncCardBindingResult.data.
    /// </summary>
    public class RegisterUserResult
    {
        public int save { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Result envelope whose data is a bool; AsyncCardBindingResult has the same status and message
    /// but a nested RegisterUserResult as data.
    /// </summary>
    public class AsyncCardRegisterResult
    {
        public int status { get; set; }
        public string message { get; set; }
        public bool data { get; set; }
    }

    public class AsyncCardBindingResult
    {
        public int status { get; set; }
        public string message { get; set; }
        public RegisterUserResult data { get; set; }
    }
    
    /// <summary>
    /// Four independent flags nested under BackupFile.file_info.
    /// </summary>
    public class BackUpFileExInfo
    {
        public bool rude { get; set; }
        public bool rcfgx { get; set; }
        public bool screen { get; set; }
        public bool version { get; set; }
    }

    /// <summary>
    /// Same shape as RegisteredRequest except that phone and verification_code replace user and
    /// password, and version is neither present nor defaulted.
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

    /// <summary>
    /// OSS connection settings: an access id and key, bucket, endpoint and a target directory.
    /// </summary>
    public class NovaOssInfo
    {
        public string accessId { get; set; }
        public string bucket { get; set; }
        public string endpoint { get; set; }
        public string accessKey { get; set; }
        public string dir { get; set; }
    }

    /// <summary>
    /// Screen record from the server. Only userName and screenBackupFile need JsonProperty, because
    /// their C# names differ from the snake_case wire names.
    /// </summary>
    public class ServerScreenInfo
    {
        public int sid { get; set; }
        public string sn { get; set; }
        public string mac { get; set; }
        public string name { get; set; }
        public int uid { get; set; }
        [JsonProperty(PropertyName = "user_name")]
        public string userName { get; set; }
        [JsonProperty(PropertyName = "screen_backup_file")]
        public ServerScreenBackupFile screenBackupFile { get; set; }
    }

    public class ServerScreenBackupFile
    {
        public int id { get; set; }
        public int sid { get; set; }
        [JsonProperty(PropertyName = "file_name")]
        public string fileName { get; set; }
        [JsonProperty(PropertyName = "file_path")]
        public string filePath { get; set; }
        [JsonProperty(PropertyName = "file_info")]
        public string fileInfo { get; set; }
        /// <summary>
        /// Here createTime is a long, while BackUpFileDownloadRes.createTime is a string.
        /// </summary>
        [JsonProperty(PropertyName = "create_time")]
        public long createTime { get; set; }
    }

    /// <summary>
    /// Login response, with Uid and Muid as ints and the nested calrano_user object.
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("uid")]
        public int Uid { get; set; }

        [JsonProperty("muid")]
        public int Muid { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [JsonProperty("user_name")]
        public string userName { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
        [JsonProperty("calrano_user")]
        public Calrano_user calrano_user { get; set; }
    }
    /// <summary>
    /// Its uid and oid are strings, unlike the int Uid on LoginResult.
    /// </summary>
    public class Calrano_user
    {
        [JsonProperty("uid")]
        public string uid { get; set; }


        [JsonProperty("oid")]
        public string oid { get; set; }
        [JsonProperty("username")]
        public string username { get; set; }
    }

    /// <summary>
    /// Both ids are strings, matching Calrano_user rather than LoginResult.
    /// </summary>
    public class ExecuteHeaderModel
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 机构id
        /// </summary>
        public string oid { get; set; }
    }

    /// <summary>
    /// Server entry with a label, an English label, a node value and a calrano value.
    /// </summary>
    public class ServerInfo
    {
        public string label { get; set; }
        public string englishLabel { get; set; }
        public string node { get; set; }
        public string calrano { get; set; }
    }

    public class VerifyCodeResponse
    {
        public string key { get; set; }
        public string path { get; set; }
        public bool status { get; set; }
    }

    /// <summary>
    /// Download record with camelCase names and no JsonProperty, and every field is a string,
    /// including id and sid.
    /// </summary>
    public class BackUpFileDownloadRes
    {
        public string createTime { get; set; }
        public string fileInfo { get; set; }
        public string fileName { get; set; }
        public string filePath { get; set; }
        public string id { get; set; }
        public string sid { get; set; }
    }

    /// <summary>
    /// Existence-check record for a backup file, with identifiers kept as strings and one bool,
    /// internal_binding.
    /// </summary>
    public class BackUpFileCheckExistInfo
    {
        public string sid { get; set; }
        public string s_name { get; set; }
        public bool internal_binding { get; set; }
        public string equip_code { get; set; }
        public string led_address { get; set; }
        public string reg_time { get; set; }
        public string uid { get; set; }
        public string sn { get; set; }
        public string mac { get; set; }
        
    }

    /// <summary>
    /// Upload parameters for the privatized OSS path: access id, policy, signature, expire, host,
    /// dir and callback, plus a second access key id field in snake_case.
    /// </summary>
    public class PingBossPrivatizationOssModel
    {
        /// <summary>
        /// OSSAccessKeyId
        /// </summary>
        public string accessid { get; set; }
        public string callback { get; set; }

        public string dir { get; set; }

        public string expire { get; set; }
        public string host { get; set; }
        public string policy { get; set; }
        public string signature { get; set; }

        public string ossaccess_key_id { get; set; }
    }

    /// <summary>
    /// Only Country is modelled from the IP lookup response.
    /// </summary>
    public class IpInfo
    {
        public string Country { get; set; }
    }

    /// <summary>
    /// 神策数据传输类
    /// </summary>
    public static class ShenceDataTransfer
    {
        /// <summary>
        /// 神策数据传输方法称
        /// </summary>
        public static event TransferDataHandler TransferDataEvent;


        /// <summary>
        /// 添加指定的侦听器以接收神策登录账号上传
        /// </summary>
        /// <param name="key">神策上传的前缀key值.因为那边会给key值进行统计.如:监控界面用户登录就传入64001(MonitoringForm.cs)</param>
        /// <param name="hashTable">表示需要上传的数据</param>
        public static void TransferData(string key, Hashtable hashTable)
        {
            // While PingBossPrivatizationSwitch is true, the call returns without raising the
            // event, so the data is dropped.
            if (!SystemConfigHelper.PingBossPrivatizationSwitch)
            {
                // With no subscribers the event field is null, and invoking it would throw a
                // NullReferenceException, so the raise is skipped.
                if (TransferDataEvent != null)
                {
                    TransferDataEvent(key, hashTable);
                }
            }
        }

        /// <summary>
        /// 数据传输方法名.
        /// </summary>
        /// <param name="key">神策上传的前缀key值.因为那边会给key值进行统计.如:监控界面用户登录就传入64001(MonitoringForm.cs)</param>
        /// <param name="hashTable">表示需要上传的数据</param>
        public delegate void TransferDataHandler(string key, Hashtable hashTable);

    }
}
