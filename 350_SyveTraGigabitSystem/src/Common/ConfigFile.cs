/*
 * Holds the file and folder paths for combined display settings, serial-port matching, DVI
 * encryption, a test tool and factory colour-point data. Most are built by adding a relative path
 * to ConstValue.CONFIG_FOLDER, so reading any of them first runs ConstValue's static
 * initialisation. TESTTOOLSET_CONFIGSNFILE instead starts under the application startup folder.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// These members are plain public static fields or a settable property, not readonly. Any code
    /// can point them somewhere else at runtime, and every later reader then sees the new value.
    /// </summary>
    public static class ConfigFile
    {
        ///<summary> 支持御屏端口参数匹配路径  /// </summary>
        public static string SUPPERDISPLAY_CONFIGFILE = ConstValue.CONFIG_FOLDER + "CombineConfigFile\\SupperDisplayConfigFile.bin";

        ///<summary> 支持御屏时SN参数匹配路径  /// </summary>
        public static string SUPPERDISPLAY_CONFIGSNFILE = ConstValue.CONFIG_FOLDER + "CombineConfigFile\\SupperDisplayConfigSNFile.bin";

        ///<summary> sender与智能模块SN参数匹配路径  /// </summary>
        public static string SENDERSNMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "CombineConfigFile\\SnMatchInfoConfigFile.bin";


        ///<summary> LCT端口参数匹配路径  /// </summary>
        public static string LCT_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SerialMatch\\LCT\\SnListConfigFile.bin";
        ///<summary> LCT端口参数匹配路径  /// </summary>
        public static string LCT_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SerialMatch\\LCT\\SerialPortMatchFile.bin";


        ///<summary> BrightTool端口参数匹配路径  /// </summary>
        public static string BRIGHTTOOL_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SerialMatch\\BrightTool\\SnListConfigFile.bin";

        ///<summary> BrightTool端口参数匹配路径  /// </summary>
        public static string BRIGHTTOOL_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SerialMatch\\BrightTool\\SerialPortMatchFile.bin";


        ///<summary> DVI加密参数匹配路径  /// </summary>
        public static string DVIENCRYPT_CONFIGFILE = ConstValue.CONFIG_FOLDER + "DVIEncrypt\\DviEncryptConfigFile.bin";

        ///<summary> TestTool测试工具配置文件  </summary>
        public static string TESTTOOLSET_CONFIGSNFILE { get; set; } = Application.StartupPath + "\\LctConfig\\";

        ///<summary>  屏体模组原始色度点保存路径    /// </summary>  RGB
        public static string CONFIG_AS_FACTROY_FOLDER = ConstValue.CONFIG_FOLDER + "FactroySettingOriganalCIE\\";
    }
}
