// Part of the Nova.NVCodec.KeyCodec stand-in (see DataFileKeyCodec.cs): the content of a staged
// authorisation file, as the dialog that loads one reads it.
using System.Collections.Generic;

namespace Nova.NVCodec.KeyCodec
{
    /// <summary>
    /// 授权(加密/解密)文件信息
    /// </summary>
    public class AuthorizationFileInfo
    {
        public AuthorizateType Authorization { get; set; }

        /// <summary>
        /// 授权的发送卡SN
        /// </summary>
        public List<string> DeviceSNList { get; set; } = new List<string>();

        /// <summary>
        /// 授权结束时间, "MM-dd-yyyy HH:mm:ss"
        /// </summary>
        public string EncryptEndTime { get; set; }

        public string PassWord { get; set; }

        public string Remark { get; set; }
    }
}
