namespace SyveTra.GigabitSystem.HardwareUpdate
{
    class HWCommonValue
    {
        /// <summary>
        /// Sender address used for the computer in every request these steps build.
        /// </summary>
        public static readonly byte COMPUTERADDR = 0xFE;

        // Step tags after which the card saves, restarts or reloads (the values of HWCommandTag's
        // tags, as constants for CommandSendBaseStep's switch).
        public const string ScannerFPGASave = "ScannerFPGASave";
        public const string ScannerMCUSave = "ScannerMCUSave";
        public const string ScannerFontSave = "ScannerFontSave";
        public const string ScannerFPGARestart = "ScannerFPGARestart";
        public const string ScannerMCURestart = "ScannerMCURestart";
        public const string SenderNoForceReload = "SenderNoForceReload";
        public const string SenderForceReload = "SenderForceReload";
    }

    /// <summary>
    /// Values for PackConfig.CmdFromNoneType.
    /// </summary>
    public class HWCmdValue
    {
        /// <summary>
        /// 命令来源类型内容说明
        /// </summary>
        public static readonly int CMD_FROMNONETYPE_ALL = 0;//全部
        public static readonly int CMD_FROMNONETYPE_FROMNONE_GENERAL = 1;//空
        public static readonly int CMD_FROMNONETYPE_COMMON_GENERAL = 2;//通用
                                                                      
    }

    public class HWCommonPath
    {
        /// <summary>
        /// Starts with a backslash, so it is meant to be appended to a directory path by string
        /// concatenation.
        /// </summary>
        public static readonly string CONFIG_FILE = "\\Config.xml";
        /// <summary>
        /// 包配置文件
        /// </summary>
        public static readonly string PACK_CONFIG_FILE = "PackageCfg.xml";
        //发送文件目录
        public static readonly string SEND_FILE_DIRECTORY = Common.ConstValue.TEMP_FOLDER + "tampFileData";
        /// <summary>
        /// 获取器件型号说明文件目录
        /// </summary>
        public static readonly string DEVICE_CONFIG_FILE = System.IO.Path.Combine(Common.ConstValue.PROGRAM_FATH, @"Config\device.inc");
    }
}
