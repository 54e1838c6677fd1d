namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 注册返回值
    /// </summary>
    public enum RegisterCode
    {
        /// <summary>
        /// 成功100000
        /// </summary>
        Sucess = 100000,
        /// <summary>
        /// 协议码错误
        /// </summary>
        ProtcolError = 101200,
        /// <summary>
        /// 用户不存在
        /// </summary>
        UserNotFind = 101201,
        /// <summary>
        /// 屏的名称已经建立
        /// </summary>
        ScreenRegisterFail = 101202,
        /// <summary>
        /// 手机验证码错误
        /// </summary>
        PhoneCodeError = 101203,
        /// <summary>
        /// 已经存在屏
        /// </summary>
        ScreenRepeat = 101207,
        /// <summary>
        /// 绑定错误
        /// </summary>
        BindingError = 101208,
    }

    /// <summary>
    /// 获取手机验证码错误信息
    /// </summary>
    public enum PhoneVCode
    {
        /// <summary>
        /// The values are explicit numeric codes, so an integer casts straight to a member. A code
        /// with no member here, such as 101214, still casts but matches no name. Both enums use
        /// 100000 for success.
        /// </summary>
        Sucess = 100000,
        /// <summary>
        /// 手机号有错误
        /// </summary>
        PhoneError = 101210,
        /// <summary>
        /// 图片验证码为空
        /// </summary>
        PicVCodeNullFail = 101211,
        /// <summary>
        /// 手机验证码错误
        /// </summary>
        VCodeNullError = 101212,
        /// <summary>
        /// 图片验证码发送失败
        /// </summary>
        SendPVCodeFail = 101213,
        /// <summary>
        /// 图片验证码验证失败
        /// </summary>
        PVCodeVerifyFail = 101215,
        /// <summary>
        /// 其它错误
        /// </summary>
        OtherError = 101216,

    }
    /// <summary>
    /// 厂商代码
    /// </summary>
    public enum VendorCode
    {
        M = 0,
    }
}
