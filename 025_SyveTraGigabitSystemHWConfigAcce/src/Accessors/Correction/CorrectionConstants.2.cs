namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 亮度参数相关常量
    /// </summary>
    public static class CorrectionConstants
    {
 
        /// <summary>
        /// Percentage inputs are bounded to the inclusive range 0 to 100. Several addresses in this
        /// class are written in decimal while others are in hex: 33554921 is 0x20001E9, 33554976 is
        /// 0x2000220, 33554469 is 0x2000025, 16777383 is 0x10000A7 and 16777240 is 0x1000018. That
        /// makes C_FLASH_SAVECOFES_LOWLUM_ADDR the same register as C_SAVE_LOWLUM_OPEN_ENABLE_ADDR.
        /// Likewise, the erase, reload and save flags (0x10000B2, 0x10000B1, 0x10000B0) share
        /// addresses between the multilayer and third multilayer constants, so setting either
        /// name's flag affects both modes. SCAMMER_2200REGARR and SCAMMER_5359REGARR share the base
        /// 0x1B000000 and differ only in length, 130 against 54. The two layer address arrays are
        /// static but not readonly, so any caller can replace them or change their elements, and
        /// that change is seen by all users; each array holds four entries, for example 33554867 is
        /// 0x20001B3, which continues the step of 3 from 0x20001AA, 0x20001AD and 0x20001B0.
        /// </summary>
        public const int C_MIN_PERCENT_NUMBER = 0;
        public const int C_MAX_PERCENT_NUMBER = 100;
        /// <summary>
        /// 发送卡参数地址
        /// 网口工程模式=1，此模式下发送卡会在收到亮度调节命令之后等待一帧发送亮度系数命令之后才进行亮度调节。
        /// 网口工程模式=0，此模式下收到亮度调节命令之后就可以立马开始进行亮度调节，可以在同一帧内发送亮度系数和亮度调节命令。
        /// </summary>
        public const int C_SET_SENDERSPEEDUPUPLOAD_ADDR = 33554921;

        /// <summary> 获取基础亮度值 </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_ADDR = 302055424;

        /// <summary> 获取基础亮度值 </summary>
        public const int C_GET_HWSCREENDISPLAYBASE_LENGTH = 1;

        /// <summary> 软硬件功能分离 </summary>
        public const int C_SOFTWARE_HARDWARE_FUNCTIONLIST_ADDR = 33554976;

        /// <summary>
        /// csql亮度状态
        /// </summary>
        public const int C_CORRECTION_STATEBYTE_ADDR = 0x2000051;

        /// <summary>
        /// 单色暗线修复curlval模式系数上传地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_COMMON_COEFUPLOAD_COEFS_BASEADDR = 0x2E000000;

        /// <summary>
        /// 单色暗线修复amb模式系数上传地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFS_BASEADDR = 0x32000000;

        /// <summary>
        /// 单色暗线修复系数地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSRECEIVE_ADDR = 0x10000B4;

        /// <summary>
        /// 暗线亮线修正系数生效地址
        /// </summary>
        public const int C_BRIGHTDARKLINEFIX_COEFS_RECEIVE_ADDR = 0x10000AE;

        /// <summary>
        /// 单色暗亮线系数上传系数模式;1=curlval ; 2= mea ; 3 = amb
        /// </summary>
        public const int C_STABLESINGLE_SPEEDUP_COEFUPLOAD_COEFSSETCOEFTYPE_ADDR = 0x200017B;

        /// <summary>
        /// 工程模式下多层修正时BRIGHT系数擦除标志地址
        /// 置为0001时，下次刷系数会擦除FLASH，并设置0000
        /// </summary>
        public const int C_ERASE_MULTILAYERCORRECTION_COEFS_ADDR = 0x10000B2;

        /// <summary>
        /// 重载多层修正系数标志位
        /// 置为0001，重新加载FLASH中的系数；自动清0
        /// </summary>
        public const int C_RELOAD_MULTILAYERCORRECTION_COEFS_ADDR = 0x10000B1;

        /// <summary>
        /// 保存多层修正系数标志位
        /// 置为0001，下次刷系数将系数保存到FLASH；自动清0
        /// </summary>
        public const int C_SAVE_MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x10000B0;

        /// <summary>
        /// 工程模式下多层修正时BRIGHT系数上传地址
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_BRIGHT_COEFS_WRITE_ADDR = 0x2F000000;

        /// <summary>
        /// 工程模式下多层修正时BRIGHT系数擦除标志地址
        /// 置为0001时，下次刷系数会擦除FLASH，并设置0000
        /// </summary>
        public const int C_ERASE_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x10000B2;

        /// <summary>
        /// 重载亮度和色度系数标志位
        /// 置为0001，重新加载FLASH中的系数；自动清0
        /// </summary>
        public const int C_RELOAD_THIRD_MULTILAYERCORRECTION_COEFS_ADDR = 0x10000B1;

        /// <summary>
        /// 保存亮度和色度系数标志位
        /// 置为0001，下次刷系数将系数保存到FLASH；自动清0
        /// </summary>
        public const int C_SAVE_THIRD__MULTILAYERCORRECTION_COEFS_TOFLASH_ADDR = 0x10000B0;

        /// <summary>
        /// 工程模式下多层修正时BRIGHT\CHROMA系数生效装置地址
        /// </summary>
        public const int C_THIRD_MULTILAYERCORRECTION_COEFS_RECEIVE_ADDR = 0x10000BB;

        /// <summary>
        /// Each colour's gamma table has a low half at its base address and a high half 0x800 above
        /// it, and the three colours sit 0x200 apart; red runs 0x2A000000 and 0x2A000800, green
        /// 0x2A000200 and 0x2A000A00, blue 0x2A000400 and 0x2A000C00. These six values equal the
        /// C_GAMMAADDR_* and C_GAMMAADDR_EXTEND_* constants below, so moving a table means changing
        /// both sets together.
        /// </summary>
        public const int C_GET_RED_GAMMA_TABLE_ADDR_H = 0x2A000800;
        public const int C_GET_RED_GAMMA_TABLE_ADDR_L = 0x2A000000;
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_H = 0x2A000A00;
        public const int C_GET_GREEN_GAMMA_TABLE_ADDR_L = 0x2A000200;
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_H = 0x2A000C00;
        public const int C_GET_BLUE_GAMMA_TABLE_ADDR_L = 0x2A000400;

        /// <summary>位深扩展地址</summary>
        public const int C_XBIT_SWITCH_ADDR = 0x200019C;


        /// <summary>
        /// 上传普通亮度系数基地址
        /// </summary>
        public const int C_COMMONCORRECTION_CHROME_WRITE_ADDR = 0x07000000;

        /// <summary> 将亮度修正系数保存在Flash中 </summary>
        public const int C_SAVE_COMMON_CORRECTION_COEFS_TOFLASH_ADDR = 0x1000004;

        /// <summary> 将暗线亮线系数保存在Flash中 </summary>
        public const int C_SAVE_LOWLUM_CORRECTION_COEFS_TOFLASH_ADDR = 0x10000A4;

        /// <summary> 将暗线亮线系数保存在Flash中 </summary>
        public const int C_SAVE_LOWLUM_OPEN_ENABLE_ADDR = 0x1000018;

        /// <summary> 发送卡Gamma地址 </summary>
        public const int C_GAMMAADDR = 0x02000000;

        /// <summary> 红RGamma参数存储地址 </summary>
        public const int C_GAMMAADDR_RED = 0x2A000000;

        /// <summary> 绿Gamma参数存储地址 </summary>
        public const int C_GAMMAADDR_GREEN = 0x2A000200;

        /// <summary> 蓝Gamma参数存储地址 </summary>
        public const int C_GAMMAADDR_BLUE = 0x2A000400;

        /// <summary> 红扩展Gamma参数存储地址 </summary>
        public const int C_GAMMAADDR_EXTEND_RED = 0x2A000800;

        /// <summary> 绿扩展Gamma参数存储地址 </summary>
        public const int C_GAMMAADDR_EXTEND_GREEN = 0x2A000A00;

        /// <summary> 蓝扩展Gamma参数存储地址 </summary>
        public const int C_GAMMAADDR_EXTEND_BLUE = 0x2A000C00;

        /// <summary>数据位深写入地址 </summary>
        public const int C_GRAYBIT = 33554469;

        /// <summary> 扫描板位深写入地址 </summary>
        public const int C_SCANNERXBIT = 33554905;

        /// <summary> 接收卡位深扩展地址 </summary>
        public const int C_XBITSWITCH = 16777383;

        /// <summary>
        /// 2200寄存器组首地址
        /// </summary>
        public const int SCAMMER_2200REGARR = 452984832; //0x1B000000

        /// <summary> 2200寄存器组长度 </summary>
        public const int SCAMMER_2200REGARR_LENGTH = 130;

        /// <summary>
        /// 5359寄存器组首地址
        /// </summary>
        public const int SCAMMER_5359REGARR = 452984832; //0x1B000000 

        /// <summary>5359寄存器组长度 </summary>
        public const int SCAMMER_5359REGARR_LENGTH = 54;

        /// <summary>
        /// 6808寄存器组首地址
        /// </summary>
        public const int SCAMMER_6808REGARR = 251658240; //0x0F000000

        /// <summary> 6808寄存器组长度 </summary>
        public const int SCAMMER_6808REGARR_LENGTH = 32;

        /// <summary>
        /// 保存亮度系数，
        /// </summary>
        public const int C_FLASH_SAVECOFES_COMMON_ADDR = 0x1000011;

        /// <summary>
        /// 保存暗线亮线系数
        /// </summary>
        public const int C_FLASH_SAVECOFES_LOWLUM_ADDR = 16777240;

        /// <summary>
        /// 获取或者设置发送卡全局亮度
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL = 0x2000001;

        /// <summary>
        /// 获取或者设置发送卡全局亮度（长度）
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_LENGTH = 1;

        /// <summary>
        /// 获取或者设置发送卡全局特殊亮度
        /// </summary>
        public const int C_BRIGHTNESS_ADDR_GLOBAL_SPECIAL = 33554766;

        /// <summary>
        /// 每24位带的特殊ID值
        /// </summary>
        public const int C_SPECIAL_ID = 9;

        /// <summary> 上传系数时间 </summary>
        public const int C_UPLOAD_TIME = 3000;

        /// <summary>
        /// 伽玛最大值
        /// </summary>
        public const int C_GAMMA_COUNT = 256;

        /// <summary>
        /// 亮度
        /// </summary>
        public const int C_BRIGHTNESS = 80;

        /// <summary> 3阶多层修正下3层方格地址数组 </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYSCALELIST_ADDRS = new int[] { 0x20001AA, 0x20001AD, 0x20001B0, 33554867 };

        /// <summary> 3阶多层修正下3层方格灰度区间地址数组 </summary>
        public static int[] C_THIRD_MULTILAYERCORRECTION_LAYER_GRAYINTERVALLIST_ADDRS = new int[] { 0x20001B6, 0x20001B7, 0x20001B8, 0x20001B9 };
    }


}
