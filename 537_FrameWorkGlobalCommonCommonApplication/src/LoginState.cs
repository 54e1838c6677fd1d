namespace FrameWork.GlobalCommon.CommonApplication
{
    /// <summary>
    /// 加密狗登录结果
    /// </summary>
    public enum LoginState
    {
        /// <summary>
        /// 登录成功
        /// </summary>
        Success,
        /// <summary>
        /// 登录失败（无狗或狗不合法）
        /// </summary>
        Failed
    }
}
