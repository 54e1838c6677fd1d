using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡授权信息：授权类型与期限、密码类型与密码、密码是否修改过 (written for the build: the tree does not hold this class; only the members its callers use).
    /// AuthorizationAccessor fills it from the card and writes it back; it checks nothing itself.
    /// </summary>
    public class AuthorizeInfo
    {
        public AuthorizeType AuthorizeType { get; set; }

        public DateTime MaxTime { get; set; }

        public PasswordType PasswordType { get; set; }

        public string PassWord { get; set; } = string.Empty;

        public bool IsPasswordChanged { get; set; }
    }
}
