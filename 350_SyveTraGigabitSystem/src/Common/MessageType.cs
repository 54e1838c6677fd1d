namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 光公用消息类型.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 显示顶层窗口.
        /// </summary>
        SCREEN_AREA_ACQUIRER_TOPOLOGY_SHOW = 1,

        /// <summary>
        /// 关闭顶层窗口.
        /// </summary>
        SCREEN_AREA_ACQUIRER_TOPOLOGY_CLOSE = 2,

        /// <summary>
        /// DVI校正系数上传开始.
        /// </summary>
        DVI_COEFFICIENT_UPLOAD_START = 3,

        /// <summary>
        /// DVI校正系数上传结束.
        /// </summary>
        DVI_COEFFICIENT_UPLOAD_END = 4,

        // The asynchronous-device correction commands (232); no codes for them were found, so they follow the values above.
        /// <summary>
        /// 异步设备显示校正画面.
        /// </summary>
        ASYNC_START_CMD = 5,

        /// <summary>
        /// 异步设备关闭校正画面.
        /// </summary>
        ASYNC_EXIT_CMD = 6,

        /// <summary>
        /// 其他消息.
        /// </summary>
        UNKNOWN = 0,

        // Messages of the screen-area picker (034); no codes for them were found, so they are numbered apart.
        /// <summary>
        /// 应用显示屏（参数：是否应用）.
        /// </summary>
        APPLY_SCREEN = 101,

        /// <summary>
        /// 获取到屏上排布图信息（参数：排布图）.
        /// </summary>
        GAIN_DISPLAYINFO = 102,
        // The on-screen selection box message of the correction UI (275); no code in the tree (numbered apart).
        Box = 0x4336,
    }
}
