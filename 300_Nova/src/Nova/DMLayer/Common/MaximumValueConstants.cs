/*
 * Upper limits for module, scanner, colour and table sizes shared across the layer.
 */
namespace Nova.DMLayer.Common
{
    public class MaximumValueConstants
    {
        /// <summary>
        /// MAX_MODULE_SCAN, MAX_MULTIPLE_TABLECOUNT, MAX_SCANNER_GAMMA_LENGTH and
        /// MAX_DATAGROPU_REGULAR_MODULE are mutable statics, not const. Any code can change them at
        /// run time and readers see the new value, whereas const values are copied into callers at
        /// compile time.
        /// </summary>
        public static int MAX_MODULE_SCAN = 16;

        public const int MAX_MODULE_DATAGROUP = 64;
        public const int MAX_MODULE_SCAN_NEW = 128;
        public const int MAX_MODULE_SCAN_SPECIAL = 32;
        public const int MAX_MODULE_COLOR_COUNT = 4;
        public const int MAX_GROUP_CONNECT_COUNT = 255;
        public const int MAX_SUBFIELDPART_COUNT = 8;
        public const int GAMMAVALUE_COUNT = 512;
        public const int MAX_OETABLE_LENGHT = 512;
        public const byte COLORMATRIX_LENGTH = 16;
        public const int MAX_MULTIPLE_CHIP_TABLELEN = 256;
        public static int MAX_MULTIPLE_TABLECOUNT = 5;
        public const int MAX_SCANNER_DATAGROUP = 32;
        public static int MAX_SCANNER_GAMMA_LENGTH = 512;
        public const int MAX_MONITOR_DATAGROUP = 64;

        public static byte MAX_DATAGROPU_REGULAR_MODULE = 8;

        public const int COLOR_COUNT = 4;

        public const int MAX_OTHER_REFRESH_NUM_PARAMS_COUNT = 28;

        public const int MAX_PARAMETER_TABLE_LEN = 512;
        /// <summary>
        /// 最大扫描面积
        /// </summary>
        public const int MAX_SCANNER_AREA = 1024 * 512;
    }
}
