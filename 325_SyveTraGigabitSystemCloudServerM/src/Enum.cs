namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 用户注册过程中的结果枚举
    /// </summary>
    public enum RegisterCode
    {
        /// <summary>
        /// These codes share Sucess = 100000 with PhoneVCode, so a raw value alone does not tell
        /// the enums apart.
        /// </summary>
        Sucess = 100000, //注册成功
        ProtcolError = 101200,   //协议为空错误
        UserNotFind = 101201,    //不存在的用户
        ScreenRegisterFail = 101202, //注册屏过程中发生未知错误
        PhoneCodeError = 101203,  //手机验证码错误
        ScreenRepeat = 101207,   //设备已经注册过了
        BindingError = 101208,   //手机、邮箱绑定时出现的错误，应当在向服务器申请注册之前发送验证码
    }
    /// <summary>
    /// 申请手机验证码过程中返回的状态
    /// </summary>
    public enum PhoneVCode
    {
        Sucess=100000,  //获取成功
        PhoneError=101210,  //手机号为空错误
        PicVCodeNullFail=101211,  //图片验证码不能为空
        VCodeNullError = 101212,  //验证码不能为空
        /// <summary>
        /// Values 101214 is unassigned, so unmapped server codes cast to this enum will not match
        /// any member.
        /// </summary>
        SendPVCodeFail = 101213,  //发送验证码失败，可能是短时间内发送次数过多
        PVCodeVerifyFail = 101215,  //验证码验证失败
        OtherError = 101216,   //其他错误
    }


    /// <summary>
    /// 厂家的编号枚举
    /// </summary>
    public enum VendorCode
    {
      /// <summary>
      /// Zero makes M the default value of an uninitialized VendorCode.
      /// </summary>
      M = 0 //默认厂家的编号
    }
}
