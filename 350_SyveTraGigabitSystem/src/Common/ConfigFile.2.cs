/*
 * Collects the paths of the combined-config, serial-match, DVI encoding and factory-restore files,
 * each joined from ConstValue.CONFIG_FOLDER and a relative subpath. CONFIG_FOLDER ends in a
 * backslash, so the relative parts start without one. CONFIG_AS_FACTROY_FOLDER adds its own
 * trailing backslash so file names can be appended to it directly.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// These fields are not readonly, unlike ConstValue's paths, so any code can reassign them. The
    /// LCT and BrightTool entries use identical file names and differ only in their subfolder.
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>
        /// 拍照配置的配置文件（SGM5XXX使用）
        /// </summary>
        public static string SUPPERDISPLAY_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"CombineConfigFile\SupperDisplayConfigFile.bin";
        /// <summary>
        /// 拍照配置的配置文件（SGM6XXX使用）
        /// </summary>
        public static string SUPPERDISPLAY_CONFIGSNFILE = ConstValue.CONFIG_FOLDER + @"CombineConfigFile\SupperDisplayConfigSNFile.bin";
        /// <summary>
        /// 标记序列号信息的配置文件
        /// </summary>
        public static string SENDERSNMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"CombineConfigFile\SnMatchInfoConfigFile.bin";
        /// <summary>
        /// 记录LCT需要配置设备的基本类别信息的文件
        /// </summary>
        public static string LCT_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"SerialMatch\LCT\SnListConfigFile.bin";
        /// <summary>
        /// 维护LCT获取的芯片类型和序列号的对应关系文件
        /// </summary>
        public static string LCT_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"SerialMatch\LCT\SerialPortMatchFile.bin";
        /// <summary>
        /// 记录亮度工具需要配置设备的基本类别信息的文件
        /// </summary>
        public static string BRIGHTTOOL_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"SerialMatch\BrightTool\SnListConfigFile.bin";
        /// <summary>
        /// 维护亮度获取的芯片类型和序列号的对应关系文件
        /// </summary>
        public static string BRIGHTTOOL_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"SerialMatch\BrightTool\SerialPortMatchFile.bin";
        /// <summary>
        /// DVI波形屏编码的配置文件
        /// </summary>
        public static string DVIENCRYPT_CONFIGFILE = ConstValue.CONFIG_FOLDER + @"DVIEncrypt\DviEncryptConfigFile.bin";

        //恢复配置文件目录
        public static  string CONFIG_AS_FACTROY_FOLDER = ConstValue.CONFIG_FOLDER + @"FactroySettingOriganalCIE\";
    }
}
