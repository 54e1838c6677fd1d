namespace Frame.CustomCommon.CommonApplication
{
    /// <summary>
    /// How the program was started: alone it finds every controller; started from LCT it works on
    /// the one device that LCT names.
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// 是否由LCT启动
        /// </summary>
        public static bool isLCTStartImage { get; set; }

        /// <summary>
        /// 是否搜索全部控制器
        /// </summary>
        public static bool IsFindAllControl { get; set; } = true;

        /// <summary>
        /// LCT指定的设备名称（端口名）；空表示未指定
        /// </summary>
        public static string DeviceName { get; set; } = "";

        /// <summary>
        /// 演示模式：不连接设备，发送与固化只报成功
        /// </summary>
        public static bool IsDemoTest { get; set; }
    }
}
