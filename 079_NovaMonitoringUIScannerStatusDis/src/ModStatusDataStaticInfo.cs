namespace Nova.Monitoring.UI.ScannerStatusDisplay
{
    /// <summary>
    /// 模组状态数据静态信息(与协议无关，与顺序相关):
    /// 扫描方式、译码模式、数据组数、列数、行数、级联方式各1字节，ABCD码8字节，
    /// RGB映射码、消隐模式各1字节，其后为16字节排线数据，共32字节
    /// </summary>
    public static class ModStatusDataStaticInfo
    {
        /// <summary>
        /// ABCD信息解码信息字节长度
        /// </summary>
        public static byte ABCDCodeBytesLength = 8;
        /// <summary>
        /// 一行线状态信息的字节数
        /// </summary>
        public static byte RowLineBytesLength = 16;
        /// <summary>
        /// 模组状态数据总字节数
        /// </summary>
        public static byte ModuleStatusDataLength = 32;
        /// <summary>
        /// 扫描方式位置索引
        /// </summary>
        public static byte ScanModeIndex = 0;
        /// <summary>
        /// 解码模式位置索引
        /// </summary>
        public static byte DecodeModeIndex = 1;
        /// <summary>
        /// 数据组数位置索引
        /// </summary>
        public static byte DataGroupCountIndex = 2;
        /// <summary>
        /// 一个面板总列数位置索引
        /// </summary>
        public static byte ModuleColsIndex = 3;
        /// <summary>
        /// 一个面板总行数位置索引
        /// </summary>
        public static byte ModuleRowsIndex = 4;
        /// <summary>
        /// 级联方式位置索引
        /// </summary>
        public static byte CascadeTypeIndex = 5;
        /// <summary>
        /// ABCD状态信息位置索引
        /// </summary>
        public static byte ABCDCodeIndex = 6;
        /// <summary>
        /// RGB状态信息位置索引
        /// </summary>
        public static byte RGBCodeIndex = 14;
        /// <summary>
        /// 消隐模式位置索引
        /// </summary>
        public static byte KillModeIndex = 15;
        /// <summary>
        /// 排线信息位置索引
        /// </summary>
        public static byte RowLineIndex = 16;
    }
}
