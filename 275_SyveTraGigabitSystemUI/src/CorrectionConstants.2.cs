
/*
 * Holds the device register addresses and lengths that correction code reads and writes, grouped
 * by feature: bright/dark line fusion, multi-layer correction, agile-mode gamma tables, common
 * correction, flash saving and brightness. Several names share one value, for example the
 * first-layer and third-layer erase, reload and save addresses (0x010000B2, 0x010000B1,
 * 0x010000B0), so changing one address means checking its twins. Const values are copied into
 * calling code at compile time, so code in other assemblies sees a new value only after it is
 * rebuilt. The two int arrays are the exception, being static fields read at run time.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 常量类，集中定义校正中需要用到的所有常量
    /// 添加常量，请遵循命名规范，并区分是谁的地址
    /// </summary>
    public static class CorrectionConstants
    {
        /// <summary>
        /// 最小百分比值
        /// </summary>
        public const int C_MIN_PERCENT_NUMBER = 0;

        /// <summary>
        /// 最大百分比值
        /// </summary>
        public const int C_MAX_PERCENT_NUMBER = 100;

        /// <summary>
        /// 获取过滤亮暗线的滑竿值
        /// </summary>
        public const int C_SET_SENDERSPEEDUPUPLOAD_ADDR = 0x020001E9;

        /// <summary>
        /// 获取屏体基础点亮数
        /// </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_ADDR = 0x12010000;
        /// <summary>
        /// Each _LENGTH constant gives the count used with the address named just before it, here
        /// one unit. The _DATA_ADDR is a separate register in the same 0x1201 block.
        /// </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_LENGTH = 0x00000001;
        public const int C_GET_HWSCREENDISPLAYBASE_DATA_ADDR = 0x12010039;

        /// <summary>
        /// 用户校正状态
        /// </summary>
        public const int C_GET_COFESTATUS_ADDR = 0x132F0030;
        public const int C_GET_COFESTATUS_ADDR_LENGTH = 0x00000001;

        /// <summary>
        /// cmu(http组播)支持
        /// </summary>
        public const int C_GET_ISSUPPORTHTTP_ADDR = 0x132F0000;
        public const int C_GET_ISSUPPORTHTTP_ADDR_LENGTH = 0x00000001;
        /// <summary>
        /// http组播开启或者关闭
        /// </summary>
        public const int C_GET_OPENORCLOSETHTTP_ADDR = 0x132F0010;
        /// <summary>
        /// 软件和硬件支持的功能列表
        /// </summary>
        public const int C_SOFTWARE_HARDWARE_FUNCTIONLIST_ADDR = 0x02000220;
        /// <summary>
        /// 是否支持虚拟屏
        /// </summary>
        public const int IS_SUPPORT_VIRTUALSCREEN = 0x02020025;
        /// <summary>
        /// 上传图层个数的寄存器地址，PC和硬件都是用同一个地址
        /// </summary>
        public const int C_SOFTWARE_HARDWARE_UPLOADLAYERS_ADDR = 0x0200022A;
        public const int C_SOFTWARE_HARDWARE_UPLOADLAYERS_LENGTH = 0x00000001;
        public const int C_CORRECTION_STATEBYTE_ADDR = 0x02000051;
        /// <summary>
        /// 通用用户扫路数的地址
        /// </summary>
        public const int C_SCANMODULEID_ADDR = 0x00000000;
        public const int C_SCANMODULEID_LEN = 2;
        /// <summary>
        /// 通用用户扫路数的地址
        /// </summary>
        public const int C_SCANVESSION_ADDR = 0x8000000;
        /// <summary>
        /// 0x8000000 is written with seven hex digits, so it equals 0x08000000. Its length of 256
        /// matches CorrectionConst.C_MODULEIDSTR.
        /// </summary>
        public const int C_SCANVESSION_LEN = 256;
        /// <summary>
        /// Dy矫正地址
        /// </summary>
        public const int C_Dy_MultiCCORRECCTION_RELOAD_ADDRS = 0x010000BA;

        /// <summary>
        /// This differs from the Dy reload address above (0x01000007 versus 0x010000BA), so the two
        /// names cannot be swapped.
        /// </summary>
        public const int C_MultiCCORRECCTION_RELOAD_ADDRS = 0x01000007;

        /// <summary>
        /// This base sits in the 0x3E000000 block, apart from the third-layer write base 0x2F000000
        /// below.
        /// </summary>
        public const int C_SYVOTIX_MULTILAYERCORRECTION_LAYER_COEF_AREA_ADJUST_WRITE_BASEADDR = 0x3E000000;

        #region  亮暗线融合
        /// <summary>
        /// 多图层用到的地址,
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_COMMON_COEFUPLOAD_COEFS_BASEADDR = 0x2e000000;
        /// <summary>
        /// 7E系列， 7F系列收敛速度寄存器
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFS_BASEADDR = 0x32000000;

        /// <summary>
        /// The receive address for the speed-up variant, 0x010000b4, differs from the general
        /// fusion receive address 0x010000ae below.
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSRECEIVE_ADDR = 0x010000b4;
        /// <summary>
        /// 通用亮暗线融合接收地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_COEFS_RECEIVE_ADDR = 0x010000ae;
        /// <summary>
        /// 收敛速度寄存器设置地址
        /// </summary>
        public const int C_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSSETCOEFTYPE_ADDR = 0x0200017b;

        #endregion

        #region 多图层
        /// <summary>
        /// 第一图层的擦除，
        /// </summary>
        public const int C_ERASE_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;
        /// <summary>
        /// 重载
        /// </summary>
        public const int C_RELOAD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;
        /// <summary>
        /// 保存
        /// </summary>
        public const int C_SAVE_MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;
        /// <summary>
        /// 第三图层上传值写寄存器, 这个里面包括Cr/Cg/Cb的值
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_BRIGHT_COEFS_WRITE_ADDR = 0x2F000000;
        /// <summary>
        /// 第三图层的擦除，
        /// </summary>
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;
        /// <summary>
        /// 第三图层擦除写的地址,已经废除
        /// </summary>
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_FLAG_ADDR = 0x060003C2;
        /// <summary>
        /// 重载
        /// </summary>
        public const int C_RELOAD_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;
        /// <summary>
        /// 保存
        /// </summary>
        public const int C_SAVE_THIRD__MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;
        /// <summary>
        /// 多图层矫正写数据地址
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_COEFS_RECEIVE_ADDR = 0x010000BB;

        /// <summary>
        /// The four addresses 0x020001aa, 0x020001ad, 0x020001b0 and 0x020001b3 step by 3, matching
        /// C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRSLENGTH. Because the array is static and not
        /// const, its elements can be reassigned at run time, and every reader sees the change.
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS = new int[] { 0x020001aa, 0x020001ad, 0x020001b0, 0x020001b3 };
        /// <summary>
        /// These are four consecutive addresses starting at 0x020001b6, directly after the last
        /// grayscale block (0x020001b3 + 3).
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS = new int[] { 0x020001b6, 0x020001b7, 0x020001b8, 0x020001b9 };
        /// <summary>
        /// 读取图层灰度和
        /// </summary>
        public const int C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRS = 0x020001aa;
        /// <summary>
        /// The first element of C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS equals
        /// C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRS, so reading 3 from it covers only the first
        /// entry.
        /// </summary>
        public const int C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRSLENGTH = 0x00000003;
        #endregion

        #region 敏捷模式
        /// <summary>
        /// 红色gamma表高16bit地址
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_H = 0x2A000800;
        /// <summary>
        /// 红色gamma表低16bit地址
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_L = 0x2A000000;
        /// <summary>
        /// 绿色gamma表高16bit地址
        /// </summary>
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_H = 0x2A000A00;
        /// <summary>
        /// 绿色gamma表低16bit地址
        /// </summary>
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_L = 0x2A000200;
        /// <summary>
        /// 蓝色gamma表高16bit地址
        /// </summary>
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_H = 0x2A000C00;
        /// <summary>
        /// 蓝色gamma表低16bit地址
        /// </summary>
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_L = 0x2A000400;
        #endregion
        #region 公共校正
        /// <summary>
        /// 获取颜色范围
        /// </summary>
        public const int C_XBIT_SWITCH_ADDR = 0x200019C;
        /// <summary>
        /// 下载伽玛曲线
        /// </summary>
        public const int C_GAMMATABLE_ADDR_RED = 0x05000000;
        /// <summary>
        /// 256 * 2 = 512 = 0x200, the same as the gap between the red, green and blue bases
        /// (0x05000000, 0x05000200, 0x05000400). The three tables therefore lie end to end, and
        /// C_GAMMA_COUNT below is also 256.
        /// </summary>
        public const int C_GAMMATABLE_ADDR_RED_LENGTH = 256 * 2;

        /// <summary>
        /// Green starts exactly where red ends: 0x05000000 + 0x200.
        /// </summary>
        public const int C_GAMMATABLE_ADDR_GREEN = 0x05000200;
        public const int C_GAMMATABLE_ADDR_GREEN_LENGTH = 256 * 2;

        public const int C_GAMMATABLE_ADDR_BLUE = 0x05000400;
        public const int C_GAMMATABLE_ADDR_BLUE_LENGTH = 256 * 2;

        /// <summary>
        /// 设置SPI的倍率
        /// </summary>
        public const int C_SPISPEEDUPGEAR_ADDR = 0x02000176;
        public const int C_SPISPEEDUPGEAR_ADDR_LENGTH = 1;

        /// <summary>
        /// Common correction writes go to the 0x07000000 block, while the compressed-point variant
        /// below uses 0x2B000000.
        /// </summary>
        public const int C_COMMONCORRECTION_CHROME_WRITE_ADDR = 0x07000000;
        /// <summary>
        /// 压点精细校正
        /// </summary>
        public const int C_COMMONCOMPRESSCORRECTION_CHROME_WRITE_ADDR = 0x2B000000;
        /// <summary>
        /// 压点端点精细校正
        /// </summary>
        public const int C_COMMONCOMPRESSENDSCORRECTION_CHROME_WRITE_ADDR = 0x02000413;
        /// <summary>
        /// 显示端点精细校正端点数据标识，点前还是点后
        /// </summary>
        public const int C_COMMONSCORRECTION_CHROME_BEFOREORAFTERWRITE_ADDR = 0x010000c2;
        /// <summary>
        /// 保存通用校正
        /// </summary>
        public const int C_SAVE_COMMON_CORRECTION_COEFS_TOFLASH_ADDR = 0x01000004;
        /// <summary>
        /// The low-luminance save address 0x010000a4 differs from the common save address
        /// 0x01000004 above.
        /// </summary>
        public const int C_SAVE_LOWLUM_CORRECTION_COEFS_TOFLASH_ADDR = 0x010000a4;
        /// <summary>
        /// This has the same value as C_FLASH_SAVECOFES_LOWLUM_ADDR (0x01000018) below, so both
        /// names hit one register.
        /// </summary>
        public const int C_SAVE_LOWLUM_OPEN_ENABLE_ADDR = 0x01000018;
        #endregion
        /// <summary>
        /// 发送kgamma,伽玛根登的地址，窄带16bit地址
        /// </summary>
        public const int C_GAMMAADDR = 0x02000000;
        /// <summary>
        /// The RED, GREEN and BLUE values and the _EXTEND_ values repeat the agile-mode addresses.
        /// Red equals C_GET_RED_GAMMA_TABLE_ADDR_L and extend red equals
        /// C_GET_RED_GAMMA_TABLE_ADDR_H. Each extend address is its base plus 0x800, and the
        /// colours step by 0x200.
        /// </summary>
        public const int C_GAMMAADDR_RED = 0x2A000000;
        public const int C_GAMMAADDR_GREEN = 0x2A000200;
        public const int C_GAMMAADDR_BLUE = 0x2A000400;
        public const int C_GAMMAADDR_EXTEND_RED = 0x2A000800;
        public const int C_GAMMAADDR_EXTEND_GREEN = 0x2A000A00;
        public const int C_GAMMAADDR_EXTEND_BLUE = 0x2A000C00;



        /// <summary>
        /// 灰度拟合的下载
        /// </summary>
        public const int C_GRAYBIT = 0x02000025;

        public const int C_SCANNERXBIT = 0x020001D9;
        /// <summary>
        /// 0x010000A7 is a different register from C_XBIT_SWITCH_ADDR (0x200019C, that is
        /// 0x0200019C) despite the similar names.
        /// </summary>
        public const int C_XBITSWITCH = 0x010000A7;
        /// <summary>
        /// SCAMMER_2200REGARR and SCAMMER_5359REGARR share the base 0x1B000000 and differ only in
        /// length: 0x82 = 130 versus 0x36 = 54.
        /// </summary>
        public const int SCAMMER_2200REGARR = 0x1B000000;
        public const int SCAMMER_2200REGARR_LENGTH = 0x82;
        public const int SCAMMER_5359REGARR = 0x1B000000;
        public const int SCAMMER_5359REGARR_LENGTH = 0x36;
        public const int SCAMMER_6808REGARR = 0x0F000000;
        /// <summary>
        /// 0x40 / 2 evaluates at compile time to 32.
        /// </summary>
        public const int SCAMMER_6808REGARR_LENGTH = 0x40 / 2;


        /// <summary>
        /// COMMON保存系数到flash地址
        /// </summary>
        public const int C_FLASH_SAVECOFES_COMMON_ADDR = 0x01000011;

        /// <summary>
        /// LOWLUM保存系数到flash地址
        /// </summary>
        public const int C_FLASH_SAVECOFES_LOWLUM_ADDR = 0x01000018;
        /// <summary>
        /// 打开低亮度校正
        /// </summary>
        public const int C_LOWLUM_ADDR = 0x060003C3;

        /// <summary>
        /// 亮色度的地址
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL = 0x2000001;
        /// <summary>
        /// 0x2000001 is written with seven hex digits, so it equals 0x02000001, in the same block
        /// as the two-point address below.
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_LENGTH = 0x00000001;

        /// <summary>
        /// 两点法灰度矫正亮色度的地址
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_SPECIAL = 0x0200014E;

        /// <summary>
        /// 过滤亮暗线区域的亮暗线个数和亮暗线偏移量
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_ADDR = 0x0200049E;
        /// <summary>
        /// The four correction-state addresses all use the length of 1 below. MCU1 and MCU2 sit in
        /// the 0x0100 block, while the base and Gray addresses sit in the 0x0200 block.
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_MCU1_ADDR = 0x010000C7;
        public const int C_CORRECTIONSTATE_LOW_MCU2_ADDR = 0x01000090;
        public const int C_CORRECTIONSTATE_LOW_Gray_ADDR = 0x020001F9;
        public const int C_CORRECTIONSTATE_LOW_ADDR_LENGTH = 0x00000001;

        public const int C_SPECIAL_ID = 9;
        public const int C_UPLOAD_TIME = 3 * 1000;
        /// <summary>
        /// This is the same 256 used in the gamma table lengths of 256 * 2 above.
        /// </summary>
        public const int C_GAMMA_COUNT = 256;
        public const int C_BRIGHTNESS = 80;
        /// <summary>
        /// This differs from C_SOLID_COMMON (0x010000B9 versus 0x01000005), matching the split
        /// between multi-layer and common save addresses above.
        /// </summary>
        public const int C_SOLID_MULTILAYER = 0x010000B9;
        public const int C_SOLID_COMMON = 0x01000005;

    }
}
