namespace SyveTra.GigabitSystem.Common
{
    public enum UserLoginType
    {
        /// <summary>
        /// 0x00:未登录.
        /// </summary>
        UnLogin = 0x0,

        /// <summary>
        /// 0x01:管理员登录.
        /// </summary>
        Admin = 0x1,

        /// <summary>
        /// 0x02:调试员登录.
        /// </summary>
        Debuger = 0x2,

        /// <summary>
        /// 0x03:监理员登录.
        /// </summary>
        Windicator = 0x3,
        /// <summary>
        /// 0x04:异步模式登录.
        /// </summary>
        AsyncLogin = 0x4,
        /// <summary>
        /// Continues the sequence at 0x5. UnLogin is 0, so a default value means not logged in.
        /// </summary>
        PingDrLogin = 0x5,
        // Login kinds the main program (061) tells apart (the professional user, the frame-grabber
        // system's login, the consumer who is not logged in to adjust); no code in the tree (numbered apart).
        Professional = 0x5790,
        FrameGrabber = 0x5791,
        Consumer = 0x5792
    }
}
