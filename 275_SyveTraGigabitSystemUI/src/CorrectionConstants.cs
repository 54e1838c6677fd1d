/*
 * Holds integer constants for the correction UI: chip-type identifiers, correction layer limits,
 * percent range bounds, and register and command addresses. Many addresses come with a LENGTH
 * constant giving how many units to access from that address. Two entries are static int arrays
 * that list one address per layer; all other entries are const. Several names share the same
 * value, so callers choose a constant by its name and not by its value.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Static class, so it cannot be instantiated; members are read as CorrectionConstants.NAME.
    /// </summary>
    public static class CorrectionConstants
    {
        /// <summary>
        /// 2260校正芯片标识
        /// </summary>
        public const int CHIPTYPE_2260 = 291;
        /// <summary>
        /// 2270校正芯片标识
        /// </summary>
        public const int CHIPTYPE_2270 = 384;
        /// <summary>
        /// 10486校正芯片标识
        /// </summary>
        public const int CHIPTYPE_10486 = 300;
        /// <summary>
        /// 11203校正芯片标识
        /// </summary>
        public const int CHIPTYPE_11203 = 394;
        /// <summary>
        /// 11206校正芯片标识
        /// </summary>
        public const int CHIPTYPE_11206 = 395;
        /// <summary>
        /// 亮色度校正针对单片机最大层数
        /// </summary>
        public const int CHIPTYPE_ASHUNIFORMITY_MAX1 = 31;
        /// <summary>
        /// 亮色度校正针对3202芯片最大层数
        /// </summary>
        public const int CHIPTYPE_ASHUNIFORMITY_MAX2 = 5;

        //参数达到最低时称量瓶显示0%
        public const int C_MIN_PERCENT_NUMBER = 0;
        //参数达到最高时称量瓶显示100%
        public const int C_MAX_PERCENT_NUMBER = 100;
        
        //单色屏发送上传速度
        public const int C_SET_SENDERSPEEDUPUPLOAD_ADDR = 0x020001E9;
        //获取屏幕的显示基色
        public const int C_GET_HWSCREENDISPLAYBASE_ADDR = 0x12010000;
        //获取屏幕的显示基色的一个硬件寄存器长度
        public const int C_GET_HWSCREENDISPLAYBASE_LENGTH = 0x01;
        //发送读取屏幕当前的显示基色的数据地址
        public const int C_GET_HWSCREENDISPLAYBASE_DATA_ADDR = 0x12010039;

        //获取FPGA状态码地址
        public const int C_GET_COFESTATUS_ADDR = 0x132F0030;
        //获取FPGA状态码的典型地址长度
        public const int C_GET_COFESTATUS_ADDR_LENGTH = 0x01;

        //读取硬件版本是否支持HTTP地址
        public const int C_GET_ISSUPPORTHTTP_ADDR = 0x132F0000;
        //读取硬件版本是否支持HTTP的典型地址长度
        public const int C_GET_ISSUPPORTHTTP_ADDR_LENGTH = 0x01;
        //发送读取HTTP开启或关闭状态的数据地址
        public const int C_GET_OPENORCLOSETHTTP_ADDR = 0x132F0010;

        //读取硬件版本是否支持pattern测试地址
        public const int C_GET_ISSUPPORTPATTERN_ADDR = 0x02020020;
        //读取硬件版本是否支持pattern测试的典型地址长度
        public const int C_GET_ISSUPPORTPATTERN_ADDR_LENGTH = 0x40;

        /// <summary>
        /// 功能列表地址
        /// </summary>
        public const int C_SOFTWARE_HARDWARE_FUNCTIONLIST_ADDR = 0x02000220;
        /// <summary>
        /// 是否支持虚拟屏形状
        /// </summary>
        public const int IS_SUPPORT_VIRTUALSCREEN = 0x02020025;

        /// <summary>
        /// 用于校正层的上传值
        /// </summary>
        public const int C_SOFTWARE_HARDWARE_UPLOADLAYERS_ADDR = 0x0200022A;
        /// <summary>
        /// Access length paired with C_SOFTWARE_HARDWARE_UPLOADLAYERS_ADDR above; 0x01 means a
        /// single unit.
        /// </summary>
        public const int C_SOFTWARE_HARDWARE_UPLOADLAYERS_LENGTH = 0x01;

        //获取校正状态字状态address
        public const int C_CORRECTION_STATEBYTE_ADDR = 0x02000051;

        //获取扫描板版本号
        public const int C_SCANMODULEID_ADDR = 0x00000000;
        /// <summary>
        /// Length for the scan board ID read at C_SCANMODULEID_ADDR, whose address is zero.
        /// </summary>
        public const int C_SCANMODULEID_LEN = 0x02;

        /// <summary>
        /// Base address for reading the scan board version; the length on the next line, 0x0100, is
        /// 256 units from here.
        /// </summary>
        public const int C_SCANVESSION_ADDR = 0x08000000;
        public const int C_SCANVESSION_LEN = 0x0100;

        /// <summary>
        /// Hardware ID address, with a one-unit read length on the next line.
        /// </summary>
        public const int C_SCANHARDWAREID_ADDR = 0x02000509;
        public const int C_SCANHARDWAREID_LEN = 0x01;

        /// <summary>
        /// Two reload command addresses; the Dy variant and the plain one are distinct values and
        /// are not interchangeable.
        /// </summary>
        public const int C_Dy_MultiCCORRECCTION_RELOAD_ADDRS = 0x010000BA;
        public const int C_MultiCCORRECCTION_RELOAD_ADDRS = 0x01000007;

        /// <summary>
        /// Coefficient write base; like the other BASEADDR constants below, its low 24 bits are
        /// zero, and only the top byte differs (0x3E here, 0x2E and 0x32 below).
        /// </summary>
        public const int C_SYVOTIX_MULTILAYERCORRECTION_LAYER_COEF_AREA_ADJUST_WRITE_BASEADDR = 0x3E000000;

        /// <summary>
        /// Common and speed-up coefficient upload bases for the line fix; the two RECEIVE constants
        /// below are separate addresses in the 0x010000xx range, not offsets from these bases.
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_COMMON_COEFUPLOAD_COEFS_BASEADDR = 0x2E000000;
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFS_BASEADDR = 0x32000000;
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSRECEIVE_ADDR = 0x010000B4;
        public const int C_BRIGHTDARKLINEFIX_COEFS_RECEIVE_ADDR = 0x010000AE;

        /// <summary>
        /// Address used to set the coefficient type before a speed-up upload.
        /// </summary>
        public const int C_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSSETCOEFTYPE_ADDR = 0x0200017B;

        //发送多层校正擦除FLASH COEFS指令
        public const int C_ERASE_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;
        //发送多层校正COEFS重载指令
        public const int C_RELOAD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;
        //发送多层校正保存COEFS到FLASH指令
        public const int C_SAVE_MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;

        //发送多层校正COEFS上传指令，写偏移地址
        public const int C_THIRD_MULTILAYERCORRECTION_BRIGHT_COEFS_WRITE_ADDR = 0x2F000000;

        //发送第三次多层校正擦除FLASH COEFS指令
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B2;
        //第三次多层校正系数写FLASH标记地址
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_FLAG_ADDR = 0x060003C2;
        //发送第三次多层校正COEFS重载指令
        public const int C_RELOAD_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x010000B1;
        //发送第三次多层校正保存COEFS到FLASH指令
        public const int C_SAVE_THIRD__MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x010000B0;

        //发送第三次多层校正COEFS上传指令
        public const int C_THIRD_MULTILAYERCORRECTION_COEFS_RECEIVE_ADDR = 0x010000BB;
        //发送读取多层校正的各层灰度值指令的Address
        public const int C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRS = 0x020001AA;
        /// <summary>
        /// Per-layer grayscale addresses for the third multilayer correction; they start at
        /// C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRS (0x020001AA) and each is 3 higher, so layer i
        /// is at 0x020001AA + 3*i, e.g. layer 3 at 0x020001B3.
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS = {
                                                                       0x020001AA, 0x020001AD,
                                                                       0x020001B0, 0x020001B3
                                                                   };
        /// <summary>
        /// Per-layer access length; 0x03 is also the step between entries of the array above, so
        /// consecutive layer reads do not overlap.
        /// </summary>
        public const int C_MULTILAYERCORRECTION_GRAYSCALELIST_ADDRSLENGTH = 0x03;

        /// <summary>
        /// Per-layer gray interval addresses, one unit apart; 0x020001B6 equals 0x020001B3 + 3, the
        /// address right after the last grayscale entry.
        /// </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS = {
                                                                       0x020001B6, 0x020001B7,
                                                                       0x020001B8, 0x020001B9
                                                                   };
        //伽玛状态寄存器状态字MCU1,MCU2  add 2011-06-07
        public const int C_GET_RED_GAMMA_TABLE_ADDR_H = 0x2A000800;
        /// <summary>
        /// For each color the H address is 0x800 above its L address, and the L addresses step by
        /// 0x200 (red 0x000, green 0x200, blue 0x400); these values equal C_GAMMAADDR_* and
        /// C_GAMMAADDR_EXTEND_* below.
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_L = 0x2A000000;

        /// <summary>
        /// Green pair, 0x200 above the red pair.
        /// </summary>
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_H = 0x2A000A00;
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_L = 0x2A000200;

        /// <summary>
        /// Blue pair, 0x400 above the red pair.
        /// </summary>
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_H = 0x2A000C00;
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_L = 0x2A000400;

        //XBIT使能开关
        public const int C_XBIT_SWITCH_ADDR = 0x0200019C;

        /// <summary>
        /// Gamma表红色通道
        /// </summary>
        public const int C_GAMMATABLE_ADDR_RED = 0x05000000;
        /// <summary>
        /// Each channel is 0x0200 (512) long and the next channel starts exactly 0x0200 later, so
        /// red, green and blue cover 0x05000000 to 0x050005FF without gaps.
        /// </summary>
        public const int C_GAMMATABLE_ADDR_RED_LENGTH = 0x0200;

        /// <summary>
        /// Gamma表绿色通道
        /// </summary>
        public const int C_GAMMATABLE_ADDR_GREEN = 0x05000200;
        public const int C_GAMMATABLE_ADDR_GREEN_LENGTH = 0x0200;

        /// <summary>
        /// Gamma表蓝色通道
        /// </summary>
        public const int C_GAMMATABLE_ADDR_BLUE = 0x05000400;
        public const int C_GAMMATABLE_ADDR_BLUE_LENGTH = 0x0200;

        //SPI加速屏速度档位
        public const int C_SPISPEEDUPGEAR_ADDR = 0x02000176;
        /// <summary>
        /// One-unit access length for the SPI speed-up gear address.
        /// </summary>
        public const int C_SPISPEEDUPGEAR_ADDR_LENGTH = 0x01;

        /// <summary>
        /// 计算LED模组（COMMON）亮色度校正系数、异常灯点校正系数
        /// </summary>
        public const int C_COMMONCORRECTION_CHROME_WRITE_ADDR = 0x07000000;

        /// <summary>
        /// 计算LED模组（COMMON）压缩位宽后[亮色度校正系数、异常灯点校正系数]
        /// </summary>
        public const int C_COMMONCOMPRESSCORRECTION_CHROME_WRITE_ADDR = 0x2B000000;

        /// <summary>
        /// 计算LED模组（COMMON）压缩位宽后5录入校正的系数
        /// </summary>
        public const int C_COMMONCOMPRESSENDSCORRECTION_CHROME_WRITE_ADDR = 0x02000413;

        /// <summary>
        /// 发送通用[亮色度校正系数、异常灯点校正系数]之前压缩位宽、扩大位宽指令ADDRESS
        /// </summary>
        public const int C_COMMONSCORRECTION_CHROME_BEFOREORAFTERWRITE_ADDR = 0x010000C2;

        //发送通用校正保存COEFS到FLASH指令
        public const int C_SAVE_COMMON_CORRECTION_COEFS_TOFLASH_ADDR = 0x01000004;
        //发送低灰校正保存COEFS到FLASH指令
        public const int C_SAVE_LOWLUM_CORRECTION_COEFS_TOFLASH_ADDR = 0x010000A4;
        //低灰校正开启使能指令
        public const int C_SAVE_LOWLUM_OPEN_ENABLE_ADDR = 0x01000018;

        /// <summary>
        /// 主屏DBR和PG6型号的系数下载COEF地址
        /// </summary>
        public const int C_GAMMAADDR = 0x02000000;

        /// <summary>
        /// Numerically equal to the C_GET_*_GAMMA_TABLE_ADDR_L constants; only the hex letter case
        /// differs.
        /// </summary>
        public const int C_GAMMAADDR_RED = 0x2a000000;
        public const int C_GAMMAADDR_GREEN = 0x2a000200;
        public const int C_GAMMAADDR_BLUE = 0x2a000400;

        /// <summary>
        /// Numerically equal to the C_GET_*_GAMMA_TABLE_ADDR_H constants, each 0x800 above the
        /// matching non-extended channel.
        /// </summary>
        public const int C_GAMMAADDR_EXTEND_RED = 0x2a000800;
        public const int C_GAMMAADDR_EXTEND_GREEN = 0x2a000A00;
        public const int C_GAMMAADDR_EXTEND_BLUE = 0x2a000C00;


        public const int C_GRAYBIT = 0x02000025;

        //扫描板XBIT SWITCH
        public const int C_SCANNERXBIT = 0x020001D9;
        /// <summary>
        /// XBIT switch in the 0x010000xx range, a different value from C_XBIT_SWITCH_ADDR
        /// (0x0200019C) and C_SCANNERXBIT.
        /// </summary>
        public const int C_XBITSWITCH = 0x010000A7;
        //2011.8.24新的扫描板配置寄存器地址
        public const int SCAMMER_2200REGARR = 0x1B000000;
        /// <summary>
        /// Register array bases with lengths; 2200 and 5359 share base 0x1B000000 and differ only
        /// in length (130 vs 54), so the length decides how much is accessed.
        /// </summary>
        public const int SCAMMER_2200REGARR_LENGTH = 130;

        public const int SCAMMER_5359REGARR = 0x1B000000;
        public const int SCAMMER_5359REGARR_LENGTH = 54;

        /// <summary>
        /// 6808 uses its own base, 0x0F000000, with a length of 32.
        /// </summary>
        public const int SCAMMER_6808REGARR = 0x0F000000;
        public const int SCAMMER_6808REGARR_LENGTH = 32;

        //spi下载存储校正系数
        public const int C_FLASH_SAVECOFES_COMMON_ADDR = 0x01000011;
        /// <summary>
        /// Same value as C_SAVE_LOWLUM_OPEN_ENABLE_ADDR (0x01000018).
        /// </summary>
        public const int C_FLASH_SAVECOFES_LOWLUM_ADDR = 0x01000018;
        public const int C_LOWLUM_ADDR = 0x060003C3;
        //setup
        public const int C_BRIGHTNESS_ADDR_GLOBAL = 0x02000001;
        /// <summary>
        /// One-unit length for the global brightness address; C_BRIGHTNESS_ADDR_GLOBAL_SPECIAL
        /// below has no length constant of its own.
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_LENGTH = 0x01;
        //2301新添加总亮度地址
        public const int C_BRIGHTNESS_ADDR_GLOBAL_SPECIAL = 0x0200014E; 

        /// <summary>
        /// 校正低灰启用标志地址
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_ADDR = 0x0200049E;

        /// <summary>
        /// 校正低灰启用标志地址[低灰开关]
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_MCU1_ADDR = 0x010000C7;
        /// <summary>
        /// MCU2 counterpart of the MCU1 low-gray switch address above.
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_MCU2_ADDR = 0x01000090;
        
        public const int C_CORRECTIONSTATE_LOW_Gray_ADDR = 0x020001F9;

        /// <summary>
        /// 校正状态字访问字节长度
        /// </summary>
        public const int C_CORRECTIONSTATE_LOW_ADDR_LENGTH = 0x01;

        /// <summary>
        /// 小全彩多层校正
        /// </summary>
        public const int C_SOLID_MULTILAYER = 0x010000B9;
        /// <summary>
        /// 小全彩亮度校正
        /// </summary>
        public const int C_SOLID_COMMON = 0x01000005;
        /// <summary>
        /// 各MCU上传完成且关灯标识
        /// </summary>
        public const int C_SPECIAL_ID = 9;        //此index位置表示各模块灯板数据已上传完毕且关灯

        /// <summary>
        /// Value 3000 used as the module upload statistics time; this class does not fix its unit.
        /// </summary>
        public const int C_UPLOAD_TIME = 3000; // 模组上传统计时间

        /// <summary>
        /// 256 gamma entries; the gamma channel lengths above (0x0200 = 512) are twice this count.
        /// </summary>
        public const int C_GAMMA_COUNT = 256;        //gamma的个数

        /// <summary>
        /// Display length of the monochrome gray curve, 80.
        /// </summary>
        public const int C_BRIGHTNESS = 80;          //单色灰度曲线显示长度

    }
}
