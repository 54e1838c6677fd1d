namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 包含了一些软件和硬件的最大值定义
    /// </summary>
    public class MaximumValueConstants
    {
        /// <summary>
        /// 最大支持的模组扫描组数数量
        /// </summary>
        public const int MAX_MODULE_DATAGROUP = 64;

        /// <summary>
        /// 教育屏最大支持的模组扫描组数数量
        /// </summary>
        public const int MAX_MODULE_SCAN_NEW = 128;

        /// <summary>
        /// 教育屏串值支持的最大扫描组数数量
        /// </summary>
        public const int MAX_MODULE_SCAN_SPECIAL = 32;

        /// <summary>
        /// 一个扫描板配置，最大支持的颜色数量
        /// </summary>
        public const int MAX_MODULE_COLOR_COUNT = 4;

        /// <summary>
        /// 把相，单模块连接屏体的数量限制在255个内
        /// </summary>
        public const int MAX_GROUP_CONNECT_COUNT = 255;

        /// <summary>
        /// 一个像素点最大子场输出的部分数
        /// </summary>
        public const int MAX_SUBFIELDPART_COUNT = 8;

        /// <summary>
        /// 最大的最大子场搭配16Gray无缝切换
        /// </summary>
        public static int MAX_MULTIPLE_TABLECOUNT = 5;

        /// <summary>
        /// P10HD+扫描器，GAMMA表最大长度
        /// </summary>
        public static int MAX_SCANNER_GAMMA_LENGTH = 512;

        /// <summary>
        /// 扫描组数
        /// </summary>
        public static int MAX_MODULE_SCAN = 16;

        /// <summary>
        /// mem49555扫描器并串转换参数长度
        /// </summary>
        public const int MAX_SCANNER_DATAGROUP = 32;

        /// <summary>
        /// mem49555显示屏并串转换参数长度
        /// </summary>
        public const int MAX_MONITOR_DATAGROUP = 64;

        /// <summary>
        /// 颜色数量
        /// </summary>
        public const int COLOR_COUNT = 4;

        /// <summary>
        /// 最多可以设置的OE参数个数
        /// </summary>
        public const int MAX_OETABLE_LENGHT = 512;

        /// <summary>
        /// 用于GAMMA表的设置，最多有512个字节
        /// </summary>
        public const int GAMMAVALUE_COUNT = 512;
        /// <summary>
        /// 用于数据数据组，扫描组的模组普通上下排或左右排的设置
        /// </summary>
        public static byte MAX_DATAGROPU_REGULAR_MODULE = 8;
        /// <summary>
        /// 新刷新率参数数量
        /// </summary>
        public const int MAX_OTHER_REFRESH_NUM_PARAMS_COUNT = 28;
        /// <summary>
        /// 间隙点表的大小
        /// </summary>
        public const int MAX_PARAMETER_TABLE_LEN = 512;

        /// <summary>
        /// Declared as byte, unlike most limits here, so it fits byte-typed length fields without a
        /// cast.
        /// </summary>
        public const byte COLORMATRIX_LENGTH = 16; //16
        /// <summary>
        /// Upper bound on the table length for multiple chips; used as a size limit, not as a count
        /// of chips.
        /// </summary>
        public const int MAX_MULTIPLE_CHIP_TABLELEN = 256;

        /// <summary>
        /// 缓冲区最大512*512
        /// </summary>
        public const int MAX_SCANNER_AREA = 0x80000;

    }
}
