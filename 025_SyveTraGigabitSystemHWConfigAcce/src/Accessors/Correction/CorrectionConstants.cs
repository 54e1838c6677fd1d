/*
 * Gathers the integer values used for correction-related hardware access into one static class:
 * register and coefficient addresses, read lengths, counts and limits. Nothing here runs, and
 * callers read the members directly. The scalar members are const, so their values are copied into
 * each assembly that uses them when it is compiled. Changing one therefore means rebuilding those
 * assemblies too. Several names share one value, so they act as aliases of a single address.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// The two address arrays further down are static fields rather than const, because a C# const
    /// cannot hold an array. Each array has four entries: the grayscale addresses step by 3 and the
    /// interval addresses step by 1. The third-set erase, reload and save addresses repeat the
    /// multilayer values 0x010000B2, 0x010000B1 and 0x010000B0.
    /// </summary>
    public static class CorrectionConstants
    {
        /// <summary>
        /// Whole-number bounds of a percentage, 0 to 100 inclusive.
        /// </summary>
        public const int C_MIN_PERCENT_NUMBER =    0;
        public const int C_MAX_PERCENT_NUMBER = 100;
        /// <summary>
        /// 加速上传的发送地址
        /// </summary>
        public const int C_SET_SENDERSPEEDUPUPLOAD_ADDR = 0x20001E9;

        /// <summary>
        /// 交接状态地址
        /// </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_ADDR = 0x12010000;

        /// <summary>
        /// 交接状态 地址长度事1
        /// </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_LENGTH = 0x01;

        //系统功能列表地址
        public const int C_SOFTWARE_HARDWARE_FUNCTIONLIST_ADDR =    0x2000220;

        /// <summary>
        /// 设定校正状态的状态地址
        /// </summary>
        public const int C_CORRECTION_STATEBYTE_ADDR = 0x2000051;

        /// <summary>
        /// 稳定单点加速模式校正亮度线概率误差系数上传的虚拟基地址
        /// 亮亮度线概率误差稳定单点BrightDarkFixCoefUpload
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_COMMON_COEFUPLOAD_COEFS_BASEADDR = 0x2E000000;

        /// <summary>
        /// Speed-up counterpart of the common base above; the two bases differ by 0x04000000.
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFS_BASEADDR = 0x32000000;

        /// <summary>
        /// 稳定单点加速模式校正亮度线概率误差系数上传的接收地址
        /// 亮亮度线概率误差稳定单点BrightDarkFixCoefUpload
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSRECEIVE_ADDR = 0x010000B4;

        /// <summary>
        /// 亮度线和概率校正加速上传保存地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_COEFS_RECEIVE_ADDR = 0x010000AE;

        /// <summary>
        /// 设定请求校正系数地址
        /// </summary>
        public const int C_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSSETCOEFTYPE_ADDR = 0x200017B;


        /// <summary>
        /// 擦除多层校正相关的系数地址
        /// </summary>
        public const int C_ERASE_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;

        /// <summary>
        /// 重新加载多层校正相关的系数地址
        /// </summary>
        public const int C_RELOAD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;

        /// <summary>
        /// 将多层校正相关的系数保存至Flash的地址
        /// </summary>
        public const int C_SAVE_MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;

        /// <summary>
        /// 第三套多层校正 亮度写入起始地址
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_BRIGHT_COEFS_WRITE_ADDR = 0x2F000000;

        /// <summary>
        /// 第三套多层校正灰阶点 层灰阶值写入地址
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS = { 0x020001AA, 0x020001AD, 0x020001B0, 0x020001B3 };

        /// <summary>
        /// 第三套多层校正灰阶点 层灰阶步长值写入地址
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS = { 0x020001B6, 0x020001B7, 0x020001B8, 0x020001B9 };

        /// <summary>
        /// 擦除多层校正相关的系数地址
        /// </summary>
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;

        /// <summary>
        /// 重新加载第三套多层校正相关的系数地址
        /// </summary>
        public const int C_RELOAD_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;

        /// <summary>
        /// 将第三套多层校正相关的系数保存至Flash的地址
        /// </summary>
        public const int C_SAVE_THIRD__MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;

        /// <summary>
        /// 第三套多层校正 接收地址
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_COEFS_RECEIVE_ADDR = 0x010000BB;

        /// <summary>
        /// 获取伽玛表地址
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_H = 0x2A000800;
        /// <summary>
        /// Each high table starts 0x800 above its low table, and the colours step by 0x200, twice
        /// C_GAMMA_COUNT, for example green low 0x2A000200 and green high 0x2A000A00.
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_L = 0x2A000000;
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_H = 0x2A000A00;
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_L = 0x2A000200;
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_H = 0x2A000C00;
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_L = 0x2A000400;


        /// <summary>
        /// XBit开关地址
        /// </summary>
        public const int C_XBIT_SWITCH_ADDR = 0x0200019C;

        /// <summary>
        /// 上传色度校正系数的地址
        /// </summary>
        public const int C_COMMONCORRECTION_CHROME_WRITE_ADDR = 0x07000000;

        /// <summary>
        /// 保存通用校正系数到Flash的地址
        /// </summary>
        public const int C_SAVE_COMMON_CORRECTION_COEFS_TOFLASH_ADDR = 0x01000004;

        /// <summary>
        /// Low-luminance counterpart of the common save-to-Flash address; its value differs from
        /// C_FLASH_SAVECOFES_LOWLUM_ADDR declared further down.
        /// </summary>
        public const int C_SAVE_LOWLUM_CORRECTION_COEFS_TOFLASH_ADDR = 0x010000A4;

        /// <summary>
        /// Same value as C_FLASH_SAVECOFES_LOWLUM_ADDR below, 0x01000018, so both names address one
        /// register.
        /// </summary>
        public const int C_SAVE_LOWLUM_OPEN_ENABLE_ADDR = 0x01000018;

        public const int C_GAMMAADDR = 0x02000000;
        /// <summary>
        /// These six repeat the C_GET_*_GAMMA_TABLE values above: plain colours match the _L
        /// addresses and extended ones the _H addresses.
        /// </summary>
        public const int C_GAMMAADDR_RED = 0x2A000000;
        public const int C_GAMMAADDR_GREEN = 0x2A000200;
        public const int C_GAMMAADDR_BLUE = 0x2A000400;
        public const int C_GAMMAADDR_EXTEND_RED = 0x2A000800;
        public const int C_GAMMAADDR_EXTEND_GREEN = 0x2A000A00;
        public const int C_GAMMAADDR_EXTEND_BLUE = 0x2A000C00;
        public const int C_GRAYBIT = 0x2000025;
        /// <summary>
        /// Differs from C_XBIT_SWITCH_ADDR (0x0200019C) above despite the similar name, so callers
        /// must use the one their command expects.
        /// </summary>
        public const int C_XBITSWITCH = 0x010000A7;

        /// <summary>
        /// The 2200 and 5359 register arrays start at the same address, 0x1B000000, and differ only
        /// in length, 130 versus 54; the 6808 array starts at 0x0F000000 with length 32.
        /// </summary>
        public const int SCAMMER_2200REGARR = 0x1B000000;
        public const int SCAMMER_2200REGARR_LENGTH = 130;

        public const int SCAMMER_5359REGARR = 0x1B000000;
        public const int SCAMMER_5359REGARR_LENGTH = 54;

        public const int SCAMMER_6808REGARR = 0x0F000000;
        public const int SCAMMER_6808REGARR_LENGTH = 32;

        /// <summary>
        /// 通用写入
        /// </summary>
        public const int C_FLASH_SAVECOFES_COMMON_ADDR = 0x01000011;

        /// <summary>
        /// 低亮写入
        /// </summary>
        public const int C_FLASH_SAVECOFES_LOWLUM_ADDR = 0x01000018;

        /// <summary>
        ///  地址 当前亮度值 设置地址
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL = 0x02000001;

        /// <summary>
        /// 亮度地址 长度
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_LENGTH = 0x01;

        /// <summary>
        /// 设置低亮模式亮度地址
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_SPECIAL = 0x0200014E;

        /// <summary>
        /// 低亮模式的ID值
        /// </summary>
        public const int C_SPECIAL_ID = 0x09;

        /// <summary>
        /// 校正加速上传时间间隔
        /// </summary>
        public const int C_UPLOAD_TIME = 3000;

        /// <summary>
        /// 伽玛系数个数
        /// </summary>
        public const int C_GAMMA_COUNT = 256;

        /// <summary>
        /// 亮度
        /// </summary>
        public const int C_BRIGHTNESS = 80;
    }
}
