namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读第二代3D灯效状态列表
    /// </summary>
    public enum ReadResultCode
    {
        /// <summary>
        /// 正常
        /// </summary>
        Sucess,
        /// <summary>
        /// 成功：second name of Sucess that the command manager (235) uses
        /// </summary>
        成功 = Sucess,
        // The version reader's (273) name for a port whose link status was read.
        OK = Sucess,
        /// <summary>
        /// 单卡返回错误
        /// </summary>
        Error,
        /// <summary>
        /// 等待单卡返回超时
        /// </summary>
        TimeOut,
        /// <summary>
        /// 参数错误
        /// </summary>
        DataError
    }
}
