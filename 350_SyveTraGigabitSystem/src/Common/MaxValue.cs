namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Most of these fields are public static but not readonly, so any code can change a limit at
    /// run time and every reader sees the new value. Only MAX_SCANNER_AREA and the two frequency
    /// lengths are readonly. Derived values: MAXCOUNT_OF_SCANBOARDPOINTTABLE is 128 × 128 × 2 =
    /// 32768, and MAX_SCANNER_AREA is 1024 × 1024 = 1048576, four times the 512 × 512 = 262144
    /// given by Max_SCANNER_WIDTH × Max_SCANNER_HEIGHT. MAX_PMDATA_LENGTH 0x1000 is 4096, and
    /// MAX_Frequency21Param_LEN is 1024 × 8 = 8192. COLOR_COUNT is 4 because virtual red is counted
    /// as a fourth colour beside R, G and B.
    /// </summary>
    public static class MaxValue
    {
        /// <summary>
        /// 模组矫正数据组最大数量
        /// </summary>
        public static int MAX_MODULEDATAGROUP = 8;

        /// <summary>
        /// 屏体最大承载扫描数量
        /// </summary>
        public static int MAX_SCAN = 16;

        /// <summary>
        /// 扫描板软件扫描类型索引
        /// </summary>
        public static int MAX_SCAN_NEW = 128;

        /// <summary>
        /// 最大32扫(在UI上使用64，用于区分UI层映射发送卡层的扫描类型)
        /// </summary>
        public static int MAX_SCANSPECIAL = 32;

        /// <summary>
        /// RGB三色+虚拟红
        /// </summary>
        public static int COLOR_COUNT = 4;

        /// <summary>
        /// 最大端口个数
        /// </summary>
        public static int MaxPortCount = 64;

        /// <summary>
        /// Gamma值个数
        /// </summary>
        public static int GAMMAVALUE_COUNT = 512;

        /// <summary>
        /// 色坐标变换，指的是RGB发光强度变成RGB控制量的转换矩阵的存储长度                                                         
        /// </summary>
        public static byte COLORMATRIX_LENGTH = 16;

        /// <summary>
        /// 模组矫正数据点表（最大数量）
        /// </summary>
        public static int MAXCOUNT_OF_MODULEPOINTTABLE = 512;

        /// <summary>
        /// 扫描板矫正数据的矩阵大小
        /// </summary>
        public static int MAXCOUNT_OF_SCANBOARDPOINTTABLE = 128 * 128 * 2;

        /// <summary>
        /// 扫描板矫正数据的宽
        /// </summary>
        public static int Max_SCANNER_WIDTH = 512;

        /// <summary>
        /// 扫描板矫正数据的高
        /// </summary>
        public static int Max_SCANNER_HEIGHT = 512;

        /// <summary>
        /// 扫描板矫正数据最大面积
        /// </summary>
        public static readonly int MAX_SCANNER_AREA = 1024 * 1024;

        /// <summary>
        /// 子场时间的字长
        /// </summary>
        public static int MAX_SUBFIELDPART_COUNT = 8;

        /// <summary>
        /// 最大OE表长度
        /// </summary>
        public static int MAX_OETABLE_LENGHT = 512;

        /// <summary>
        /// 最大串接子卡数量
        /// </summary>
        public static int MAX_GROUP_CONNECT_COUNT = 255;

        /// <summary>
        /// 最大SG参数字长
        /// </summary>
        public static int MAX_MULTIPLE_CHIP_TABLELEN = 256;

        /// <summary>
        /// 最多多芯片表的总数量
        /// </summary>
        public static int MAX_MULTIPLE_TABLECOUNT = 5;

        /// <summary>
        /// 最大DVI等待时间
        /// </summary>
        public static int MAX_ASYSYS_DVISCREEN_TIME = 60000;

        /// <summary>
        /// 最大屏数
        /// </summary>
        public static int MAX_SCREEN_COUNT = 10;

        /// <summary>
        /// 单ID设备采集数据组数
        /// </summary>
        public static int MAX_SCANNER_DATAGROUP = 64;

        /// <summary>
        /// 单gamma组长度
        /// </summary>
        public static int MAX_SCANNER_GAMMA_LENGTH = 512;

        /// <summary>
        /// 单ID设备采集数据组数
        /// </summary>
        public static int MAX_MONITOR_DATAGROUP = 64;

        /// <summary>
        /// 没有包括两个字符串的参数的长度
        /// </summary>
        public static int MAX_OTHER_REFRESH_NUM_PARAMS_COUNT = 28;

        /// <summary>
        /// 端口加载长宽的默认最大值
        /// </summary>
        public static int MAX_PORT_LOADED_COUNT = 1024;

        /// <summary>
        /// 发送卡支持最大时钟数量
        /// 和发送卡固件端最大时钟数量不一致
        /// 发送卡固件中串行时钟数量和FPGA资源有关
        /// UI层为统一发送卡和接收卡，并未区分发送卡类型设置最大串行时钟数量
        /// </summary>
        public static int Max_DCLK_NUM = 4;

        /// <summary>
        /// 发送卡支持最大亮度值
        /// </summary>
        public static float MAX_GLOBAL_BRIGHT = 255;

        /// <summary>
        /// PMData数据最大长度
        /// </summary>
        public static int MAX_PMDATA_LENGTH = 0x1000;

        /// <summary>
        /// 7600最大输入频率转换参数长度
        /// </summary>
        public static readonly int MAX_Frequency21Param_LEN = 1024 * 8;//固件最大支持1024个16位频点

        /// <summary>
        /// 7600芯片Autobyte最大输入频率调整值长度
        /// </summary>
        public static readonly int MAX_AutobyteFrequency21_LEN = 1024;
    }
}
