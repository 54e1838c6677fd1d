namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// These fields are static but not readonly, unlike the other constant classes, so any code can
    /// change them at run time.
    /// </summary>
    public static class MaxValue
    {
        /// <summary>
        /// 单次查询允许的最大模组数据组数
        /// </summary>
        public static int MAX_MODULEDATAGROUP = 8;
        /// <summary>
        /// 单个端口查询中允许的最大扫描板数量
        /// </summary>
        public static int MAX_SCAN = 16;
        /// <summary>
        /// 修改更新上限 128
        /// </summary>
        public static int MAX_SCAN_NEW = 128;
        /// <summary>
        /// 单个端口查询中允许的最大综合板数量 32
        /// </summary>
        public static int MAX_SCANSPECIAL = 32;
        /// <summary>
        /// The number of color channels per entry.
        /// </summary>
        public static int COLOR_COUNT = 4;
        ///// <summary>
        ///// 每个端口支持的最大负载数量[ 只有当扫描板模式位允许使用偏移量和数量时此项才起作用 ]
        ///// </summary>
        public static int MaxPortCount = 64;

        /// <summary>
        /// Gamma tables and scan board gamma tables both hold up to 512 entries.
        /// </summary>
        public static int GAMMAVALUE_COUNT = 512;           //Gamma表格的最大值
        public static byte COLORMATRIX_LENGTH = 16;         //色度矩阵的最大长度
        /// <summary>
        /// 模组存储点表的最大包数
        /// </summary>
        public static int MAXCOUNT_OF_MODULEPOINTTABLE = 512;
        /// <summary>
        /// 扫描板存储点表的最大包数
        /// </summary>
        public static int MAXCOUNT_OF_SCANBOARDPOINTTABLE = 32768;
        /// <summary>
        /// 单模组的最大宽度
        /// </summary>
        public static int Max_SCANNER_WIDTH = 512;
        /// <summary>
        /// 单模组的最大高度
        /// </summary>
        public static int Max_SCANNER_HEIGHT = 512;
        /// <summary>
        /// 单模组的最大面积 数量
        /// </summary>
        public static int MAX_SCANNER_AREA = 524288;
        /// <summary>
        /// 分字段控制的最大个数 
        /// </summary>
        public static int MAX_SUBFIELDPART_COUNT = 8;
        /// <summary>
        /// 最大的OE驱动表格长度
        /// </summary>
        public static int MAX_OETABLE_LENGHT = 512;
        /// <summary>
        /// 单个负载组中允许的最大连接数
        /// </summary>
        public static int MAX_GROUP_CONNECT_COUNT = 255;

        /// <summary>
        /// The maximum length of a multiple-chip table. Up to MAX_MULTIPLE_TABLECOUNT such tables
        /// are allowed.
        /// </summary>
        public static int MAX_MULTIPLE_CHIP_TABLELEN = 256;
        /// <summary>
        /// 赋值表的最大数量
        /// </summary>
        public static int MAX_MULTIPLE_TABLECOUNT = 5;
        /// <summary>
        /// 允许扫描板与DVI同步屏显示的最大时间为60000ms
        /// </summary>
        public static int MAX_ASYSYS_DVISCREEN_TIME = 60000;
        /// <summary>
        /// 屏的最大数量
        /// </summary>
        public static int MAX_SCREEN_COUNT = 10;
        /// <summary>
        /// 发送卡程序中扫描板延时制单次查询扫描板的最大数
        /// </summary>
        public static int MAX_SCANNER_DATAGROUP = 64;
        //扫描板Gamma表的最大长度
        public static int MAX_SCANNER_GAMMA_LENGTH = 512;
        /// <summary>
        /// 单次查询监控数据的最大组数
        /// </summary>
        public static int MAX_MONITOR_DATAGROUP = 64;
        /// <summary>
        /// 无法刷新或亮度模式下帧监控数据最大长度
        /// </summary>
        public static int MAX_OTHER_REFRESH_NUM_PARAMS_COUNT =28;
        /// <summary>
        /// 最大载入端口负载数目，该值不会变化
        /// </summary>
        public static int MAX_PORT_LOADED_COUNT = 1024;
        /// <summary>
        /// 最大支持频率计算数
        /// </summary>
        public static int Max_DCLK_NUM = 4;
        /// <summary>
        /// 最大整体亮度值
        /// </summary>
        public static float MAX_GLOBAL_BRIGHT = 255.0f;

        /// <summary>
        /// The maximum PM data length in bytes.
        /// </summary>
        public static int MAX_PMDATA_LENGTH = 4096;
    }
}
