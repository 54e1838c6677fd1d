using System.Collections.Generic;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 内置语言表: the default texts of the device windows, read where the language file has no
    /// entry (049's Frm_AsyncDeviceBase), keyed by the lowercased key name. Written for the build
    /// (no file holds it): the keys its callers use; an unknown key gives the key back.
    /// </summary>
    public class LanguageTable
    {
        private readonly Dictionary<string, string> _table = new Dictionary<string, string>
        {
            { "frm_adl_notconnected", "设备未连接" },
            { "frm_dl_usernamenotempty", "用户名不能为空" },
            { "frm_dl_passwordnotempty", "密码不能为空" },
            { "frm_dl_loginfail", "登录失败" },
            { "frm_dl_loginsucess", "登录成功" },
            { "frm_dl_connectedtimeout", "连接超时，是否重试？" },
            { "frm_dl_logintimeout", "登录超时" },
            { "frm_dl_logining", "正在登录..." },
            { "frm_dl_connectfail", "连接失败" },
            { "frm_dl_alreadylogin", "该用户已登录" },
            { "frm_dl_loginpassworderror", "用户名或密码错误" },
            { "frm_dl_connecting", "正在连接..." },
            { "frm_dl_passworderrortip", "密码错误次数过多，请{0}秒后再试" },
        };

        public string this[string key]
        {
            get
            {
                string text;
                return _table.TryGetValue(key, out text) ? text : key;
            }
        }
    }
}
