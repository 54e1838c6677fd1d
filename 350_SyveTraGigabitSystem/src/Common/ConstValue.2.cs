/*
 * Holds the program's shared folder paths, file names and string keys as static fields, plus
 * GetLang. Most paths are built by plain string concatenation from the roaming ApplicationData
 * folder, the user's Documents folder or the executable's startup folder. APPDATA_PATH,
 * TEMP_FOLDER, CONFIG_FOLDER, PROGRAM_FATH and COMMONDATA_PATH end in a backslash, so names are
 * appended to them directly. BRIGHT_MODE_FOLDER and BACK_UP_CONFIG_FOLDER have no trailing
 * backslash, so the names built on them start with one. Static initializers run in the order
 * written, so a field that builds on another must come after it; otherwise it reads null and loses
 * its prefix (TEMP_FOLDER placed above APPDATA_PATH would be just "Temp\"). LangType,
 * CorrectionCoefsBitLength and the two product fields can be reassigned; every other field is
 * readonly or const.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 存放常量值
    /// </summary>
    public class ConstValue
    {
        /// <summary>
        /// 表示空的扫描板标志
        /// </summary>
        public const byte BLANK_SCANNER = 0xFF;

        /// <summary>
        /// 采用的系数位宽，目前支持8bit和12bit。
        /// </summary>
        public static int CorrectionCoefsBitLength { get; set; } = 8;

        /// <summary>
        /// NovaData工作目录
        /// </summary>
        public static readonly string APPDATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\";
        /// <summary>
        /// 用户文件保存目录
        /// </summary>
        public static readonly string MYDOCUMENT_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyveTra 2012\\";
        /// <summary>
        /// 临时文件夹
        /// </summary>
        public static readonly string TEMP_FOLDER = APPDATA_PATH + @"Temp\";
        /// <summary>
        /// 配置文件夹
        /// </summary>
        public static readonly string CONFIG_FOLDER = APPDATA_PATH + @"Config\";
        /// <summary>
        /// 配置文件中拍屏文件实际保存的路径（以及实际工作的路径）
        /// </summary>
        public static readonly string CONFIG_SCANNERFILEPATH_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// 配置的拍屏文件存储位置
        /// </summary>
        public static readonly string CONFIG_SCANNERFILELIB_FOLDER = CONFIG_FOLDER + @"ScanFilsLib\";
        /// <summary>
        /// 用户定义模型文件文件夹
        /// </summary>
        public static readonly string User_Defined = Path.Combine(Application.StartupPath, @"UserDefined");
        /// <summary>
        /// 升级使用的临时文件夹
        /// </summary>
        public static readonly string UPGRADE_TEMP = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\NovaStar\Temp";
        /// <summary>
        /// 输入波形屏坐标信息文件
        /// </summary>
        public static readonly string DVISCREEN_FILENAME_WRITE = TEMP_FOLDER + @"DviScreenInfo_W.dsi";
        /// <summary>
        /// 读取（由硬件采集）波形屏坐标信息文件
        /// </summary>
        public static readonly string DVISCREEN_FILENAME_READ = TEMP_FOLDER + @"DviScreenInfo_R.dsi";
        /// <summary>
        /// 将波形屏坐标信息保存至硬件指令
        /// </summary>
        public static readonly string SAVE_DVISCREENINFO_TAG = "SaveDviScreenInfoToHW";
        /// <summary>
        /// 保存冗余信息
        /// </summary>
        public static readonly string SAVE_REDUNDANCYINFO_TAG = "SaveReduWholeInfo";
        /// <summary>
        /// 下传驱动IC
        /// </summary>
        public static readonly string SEND_DRIVERCHIPTYPE_TAG = "SetDriverType";
        /// <summary>
        /// 从不同系统读取波形屏信息至硬件指令
        /// </summary>
        public static readonly string READ_ASYSYS_DVISCREENINFO_TAG = "ReadAsySysDviScreenInfoFromHW";
        /// <summary>
        /// 坏点系数文件，用于输入坏点分析。
        /// </summary>
        public static readonly string READ_COEFFICIENT_FILEPATH = TEMP_FOLDER + @"ScanBoardCoefs.bin";
        /// <summary>
        /// 临时的文件名，用于保存系数文件。
        /// </summary>
        public static readonly string ASYSYS_COEFS_FILE = TEMP_FOLDER + @"AsySysCoefsFile.bin";
        /// <summary>
        /// 临时的文件名，用于保存屏体形状文件
        /// </summary>
        public static readonly string ASYSYS_ZONELIST_FILE = TEMP_FOLDER + @"AsySysZoneListFile.bin";

        /// <summary>
        /// 程序工作目录
        /// </summary>
        public static readonly string PROGRAM_FATH = System.Windows.Forms.Application.StartupPath + @"\";
        /// <summary>
        /// 工具所需资源数据目录
        /// </summary>
        public static readonly string COMMONDATA_PATH = PROGRAM_FATH + @"CommonData\";

        /// <summary>
        /// Shares the TalreRex folder under ApplicationData with UPGRADE_TEMP, so files written
        /// here and in the upgrade temp folder sit side by side.
        /// </summary>
        public static readonly string TESTTOOLAPPDATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\NovaStar";

        /// <summary>
        /// Lives in the executable's own folder, not under CONFIG_FOLDER or COMMONDATA_PATH.
        /// </summary>
        public static readonly string GrayBitFileInfo = PROGRAM_FATH + @"GrayBitFile.xls";

        /// <summary>
        /// This Config folder is the one beside the executable, a different folder from
        /// CONFIG_FOLDER under ApplicationData. DEVICE_CONFIG_FILE and DEVICE_ScanBordCONFIG_FILE
        /// point into the same program-side folder.
        /// </summary>
        public static readonly string GrayBitConfigFileInfo = PROGRAM_FATH + @"Config\GrayBitConfigFile.xml";
        /// <summary>
        /// EDID文件保存目录
        /// </summary>
        public static readonly string EDID_FILEPATH = COMMONDATA_PATH + @"EDID_File\";
        /// <summary>
        /// 数据库的模板文件的保存目录
        /// </summary>
        public static readonly string ORIGINAL_DB_PATH = COMMONDATA_PATH + @"DefaultDB\";
        /// <summary>
        /// 富卡的当前载波功率配置文件（温度开关和风扇开关状态下的配置）
        /// </summary>
        public static readonly string FucntionCardRoadPowerInfo = CONFIG_FOLDER + @"Monitoring\FucntionCardRoadPowerInfo.xml";
        /// <summary>
        /// 配置文件全路径的名称
        /// </summary>
        public static readonly string APPLICATION_CONFIG_FILE = CONFIG_FOLDER + @"SyveTraConfig.ini";
        /// <summary>
        /// Gamma临时文件
        /// </summary>
        public static readonly string TEMP_GAMMA_FILE = TEMP_FOLDER + @"TempGamma.tmp";
        /// <summary>
        /// 绿色(亮度)Gamma临时文件
        /// </summary>
        public static readonly string TEMP_GREEN_GAMMA_FILE = TEMP_FOLDER + @"TempGreenGamma.tmp";
        /// <summary>
        /// 蓝色(色度)Gamma临时文件
        /// </summary>
        public static readonly string TEMP_BLUE_GAMMA_FILE = TEMP_FOLDER + @"TempBlueGamma.tmp";
        /// <summary>
        /// 外接12Bit疏scanGamma临时文件
        /// </summary>
        public static readonly string TEMP_EXTEND_GAMMA_FILE = TEMP_FOLDER + @"TempExtendGamma.tmp";
        /// <summary>
        /// 绿色，即亮度(窗口扩展12bit外接)Gamma临时文件
        /// </summary>
        public static readonly string TEMP_EXTEND_GREEN_GAMMA_FILE = TEMP_FOLDER + @"TempExtendGreenGamma.tmp";
        /// <summary>
        /// 蓝色，即色度(窗口扩展12bit外接)Gamma临时文件
        /// </summary>
        public static readonly string TEMP_EXTEND_BLUE_GAMMA_FILE = TEMP_FOLDER + @"TempExtendBlueGamma.tmp";
        /// <summary>
        /// 内置1_8Gamma临时文件
        /// </summary>
        public static readonly string TEMP_12BITGAMMA_FILE = TEMP_FOLDER + @"Temp12BitGamma.tmp";
        /// <summary>
        ///绿色亮度内置1_8Gamma临时文件
        /// </summary>
        public static readonly string TEMP_GREEN_12BITGAMMA_FILE = TEMP_FOLDER + @"TempGreen12BitGamma.tmp";
        /// <summary>
        ///蓝色色度内置1_8Gamma临时文件
        /// </summary>
        public static readonly string TEMP_BLUE_12BITGAMMA_FILE = TEMP_FOLDER + @"TempBlue12BitGamma.tmp";

        /// <summary>
        ///内置1_4Gamma临时文件
        /// </summary>
        public static readonly string TEMP_10BITGAMMA_FILE = TEMP_FOLDER + @"Temp10BitGamma.tmp";
        /// <summary>
        ///绿色亮度内置1_4Gamma临时文件
        /// </summary>
        public static readonly string TEMP_GREEN_10BITGAMMA_FILE = TEMP_FOLDER + @"TempGreen10BitGamma.tmp";
        /// <summary>
        ///蓝色色度内置1_4Gamma临时文件
        /// </summary>
        public static readonly string TEMP_BLUE_10BITGAMMA_FILE = TEMP_FOLDER + @"TempBlue10BitGamma.tmp";

        /// <summary>
        /// OE临时文件
        /// </summary>
        public static readonly string TEMP_OE_FILE = TEMP_FOLDER + @"TempOEFile.tmp";
        /// <summary>
        /// Mudule跑线临时文件
        /// </summary>
        public static readonly string TEMP_MODULE_RUNLINE_FILE = TEMP_FOLDER + @"TempModuleRunLine.tmp";
        /// <summary>
        /// 扫描板跑线临时文件
        /// </summary>
        public static readonly string TEMP_SCANNER_RUNLINE_FILE = TEMP_FOLDER + @"TempScannerRunLine.tmp";
        /// <summary>
        /// 扫描板位置临时文件
        /// </summary>
        public static readonly string TEMP_SCANNER_POSITION_FILE0 = TEMP_FOLDER + @"TempScannerPosition0.tmp";
        /// <summary>
        /// There are four scanner position files, numbered 0 to 3. Each is a separate field with
        /// the digit written into its name, not a name built from an index.
        /// </summary>
        public static readonly string TEMP_SCANNER_POSITION_FILE1 = TEMP_FOLDER + @"TempScannerPosition1.tmp";
        public static readonly string TEMP_SCANNER_POSITION_FILE2 = TEMP_FOLDER + @"TempScannerPosition2.tmp";
        public static readonly string TEMP_SCANNER_POSITION_FILE3 = TEMP_FOLDER + @"TempScannerPosition3.tmp";
        /// <summary>
        /// 扫描板属性临时文件
        /// </summary>
        public static readonly string TEMP_SCANNER_PROPERTY_FILE = TEMP_FOLDER + @"TempScannerPropertyFile.tmp";
        /// <summary>
        /// 扫描板系数清零临时文件
        /// </summary>
        public static readonly string TEMP_SCANNER_COEFCLEARVALUES_FILE = TEMP_FOLDER + @"TempScannerCoefClearValuesFile.tmp";

        /// <summary>
        /// 系统的产品类型
        /// </summary>
        public static string _productName = "SyveTra-Mars";
        /// <summary>
        /// 系统的版本号
        /// </summary>
        public static string _productVersion = "V4.4.0";
        /// <summary>
        /// 异系统文件下载临时文件名
        /// </summary>
        public static readonly string TEMP_ASYFILENAME = "recvFileBackup";

        /// <summary>
        /// 扫描板页面配置文件
        /// </summary>
        public static readonly string SCANNER_PAGE_CONFIG_FILE = CONFIG_FOLDER + @"ScannerPageConfig.ini";

        /// <summary>
        /// 从云服务器下载的各扫描板的配置文件的存放文件夹
        /// </summary>
        public static readonly string SCANNER_FILE_DOWNLOAD = CONFIG_FOLDER + @"ScannerFileFormCloudServer\";

        /// <summary>
        /// 亮度调节界面的配置文件
        /// </summary>
        public static readonly string BRIGHT_ADJUST_UI_CONFIG_FILE = CONFIG_FOLDER + @"BrightAdjustUIConfig.ini";
        /// <summary>
        /// 亮度调节工具的配置保存的文件夹
        /// </summary>
        public static readonly string BRIGHT_ADJUST_TOOL_CONFIG_FOLDER = CONFIG_FOLDER + @"BrightAdjustToolConfig\";
        /// <summary>
        /// 亮度调节工具的日志保存文件
        /// </summary>
        public static readonly string BRIGHT_ADJUST_TOOL_LOG_FOLDER = MYDOCUMENT_PATH + @"BrightAdjustToolLog\";
        /// <summary>
        /// 亮度调节工具的窗体的关键字
        /// </summary>
        public static readonly string BRIGHT_ADJUST_TOOL_FORM_NAME = "BrightAdjustRecvMsg";
        /// <summary>
        /// 亮度调节工具的启动文件
        /// </summary>
        public static readonly string BRIGHT_ADJUST_TOOL_START_FILE = Application.StartupPath + @"\BrightAdjustTool\BrightAdjustTool.exe";
        /// <summary>
        /// 亮度调节进程的名称
        /// </summary>
        public static readonly string BRIGHT_ADJUST_TOOL_PROC_NAME = "BrightAdjustTool";
        /// <summary>
        /// A plain text key rather than a path, like the other _TAG fields, so no folder prefix is
        /// added.
        /// </summary>
        public static readonly string SET_HWBRIGITADJUST_TAG = "SetHWBrightAdjust";
        public static readonly string RELEASE_HWBRIGHTADJUST_TAG = "ReleaseHWBrightAdjust";

        /// <summary>
        /// TV卡的音量等属性配置文件全路径的名称。
        /// </summary>
        public static readonly string TV_CARD_CONFIG_FILE = CONFIG_FOLDER + @"TVCardConfig.ini";

        /// <summary>
        /// 程序加载窗口的配置文件名
        /// </summary>
        public static readonly string PROGRAM_LOAD_CONFIG_FILE = CONFIG_FOLDER + @"ProgramLoadConfig.ini";
        #region 开机LOGO制作
        /// <summary>
        /// The four RAM table names are bare file names. The _FILENAME fields below join each one
        /// to the CommonData folder under the program folder, so these names must stay declared
        /// above them.
        /// </summary>
        public static readonly string RAM_TABLE_NAME = "RamTable.bin";
        /// <summary>
        /// The _NEW names differ from the plain ones only by a "New" prefix, and the DOUBLE_LAT
        /// names add "_DoubleLat" before the extension.
        /// </summary>
        public static readonly string RAM_TABLE_NAME_NEW = "NewRamTable.bin";
        public static readonly string RAM_TABLE_NAME_DOUBLE_LAT = "RamTable_DoubleLat.bin";
        public static readonly string RAM_TABLE_NAME_DOUBLE_LAT_NEW = "NewRamTable_DoubleLat.bin";
        /// <summary>
        /// PROGRAM_FATH plus "CommonData\" gives the same folder as COMMONDATA_PATH, written out
        /// again here. Moving that folder means editing both spellings.
        /// </summary>
        public static readonly string CHIP_RAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME;
        public static readonly string CHIP_NEWRAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME_NEW;
        public static readonly string CHIP_DOUBLE_LAT_RAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME_DOUBLE_LAT;
        public static readonly string CHIP_DOUBLE_LAT_NEWRAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME_DOUBLE_LAT_NEW;

        /// <summary>
        /// 标准RGB文件
        /// </summary>
        public static readonly string COLOR_RESTORE_FILE_NAME = COMMONDATA_PATH + @"DefaultRGBCIE.bin";
        /// <summary>
        /// 颜色还原表
        /// </summary>
        public static readonly string COLOR_RESTORE_LIST_FILE_NAME = CONFIG_FOLDER + @"CommonData\ColorRestore";
        /// <summary>
        /// Holds only a file name, the same one that COLOR_RESTORE_FILE_NAME ends in.
        /// COLOR_RESTORE_LIST_FILE_NAME above has no trailing backslash, so joining the two needs a
        /// separator added.
        /// </summary>
        public static readonly string Color_RESTORE_LIST_FILE_SUFFIX_NAME = @"DefaultRGBCIE.bin";
        /// <summary>
        /// 旧版本标准RGB文件(/TestSoftware/CommonData/DefaultColorRestore.bin)
        /// </summary>
        public static readonly string COLOR_RESTORE_DEFAULTFILE_NAME = COMMONDATA_PATH + @"DefaultColorRestore.bin";
        /// <summary>
        /// 出厂配置
        /// </summary>
        public static readonly string FACTROYCFG = "FactroyCfg.fcg";

        #endregion
        #region 修复系统OE与非OE之间转换
        /// <summary>
        /// A bare name. The next field prefixes it with the program's CommonData folder, the same
        /// way the RAM table files are built.
        /// </summary>
        public static readonly string NEW_OE_TABLE_NAME = "RamETable.bin";
        public static readonly string NEW_OE_DISCRIPTION_FILENAME = PROGRAM_FATH + @"CommonData\" + NEW_OE_TABLE_NAME;

        #endregion
        #region E-mail通知相关常量
       
        /// <summary>
        /// 监控配置文件全路径的名称。
        /// </summary>
        public static readonly string MONITOR_CONFIG_FILE = CONFIG_FOLDER + @"MonitorConfig.ini";

        /// <summary>
        /// E-mail通知配置文件全路径的名称。
        /// </summary>
        public static readonly string EMAIL_NOTIFY_CONFIG_FILE = CONFIG_FOLDER + @"EMailNotifyConfig.ini";
        /// <summary>
        /// email保存目录
        /// </summary>
        public static readonly string EMAIL_NOTIFY_LOG_PATH = MYDOCUMENT_PATH + @"EMailLog\";

        /// <summary>
        /// 监控控制器配置文件全路径的名称。
        /// </summary>
        public static readonly string MONITOR_CONTROL_CONFIG_FILE = CONFIG_FOLDER + @"MonitorCtrlConfig.ini";
        /// <summary>
        /// 监控控制器信息保存目录
        /// </summary>
        public static readonly string MONITOR_CONTROL_LOG_PATH = MYDOCUMENT_PATH + @"MonitorCtrlLog\";

        /// <summary>
        /// 配置的文件。
        /// </summary>
        public static readonly string EMAIL_CONFIG_FILENAME = COMMONDATA_PATH + @"EMailConfig.ini";
        #endregion

        //多功能卡的配置文件磁盘名称
        public static readonly string MUL_FUNC_CARD_CONFIG_FOLDER = CONFIG_FOLDER + @"FuncCardConfig\";
        /// <summary>
        /// Both files build on MUL_FUNC_CARD_CONFIG_FOLDER, which ends in a backslash and must be
        /// declared before them. One is an ini file and the other is binary.
        /// </summary>
        public static readonly string MUL_FUNC_CARD_CONFIG_SELFFILE = MUL_FUNC_CARD_CONFIG_FOLDER + @"FuncSelfConfig.ini";
        public static readonly string MUL_FUNC_CARD_CONFIG_EXTERNFFILE = MUL_FUNC_CARD_CONFIG_FOLDER + @"FuncExternConfig.bin";

        //多功能卡的自定义功率配置文件存放目录
        public static readonly string MUL_FUNC_CARD_LOG_FOLDER = MYDOCUMENT_PATH + @"FuncCardCustomPowerLog\";


        /// <summary>
        /// 对外接口程序的使用信息
        /// </summary>
        public static readonly string External_Program_CONFIG_FILE = CONFIG_FOLDER + @"ExternalProgramConfig.ini";


        /// <summary>
        /// 通用的EDID文件
        /// </summary>
        public static readonly string COMMON_EDID_FILENAME = ConstValue.EDID_FILEPATH + "NewEDID.edid";
        /// <summary>
        /// HDMI通用EDID，和DVI有区别
        /// </summary>
        public static readonly string HDMI_EDID_FILENAME = ConstValue.EDID_FILEPATH + "EDID_HDMI.edid";


        /// <summary>
        /// 本工具使用的数据库的名称
        /// </summary>
        public static readonly string SMART_CONFIG_DB_NAME = ConstValue.CONFIG_FOLDER + @"MarsConfiguration.db";
        /// <summary>
        /// 本工具使用数据库的原始存放的文件位置
        /// </summary>
        public static readonly string SMART_CONFIG_DB_NAME_Original = ConstValue.ORIGINAL_DB_PATH + @"MarsConfiguration.db";
       
        /// <summary>
        /// Email所有配置信息保存的文件(原 配置文件)
        /// </summary>
        public static readonly string DEFAULT_EMAIL_FILENAME = ConstValue.COMMONDATA_PATH + @"defaultEmail.dat";


        //临时文件目录
        public static readonly string TEMP_SCANNER_PARAM_FILE = TEMP_FOLDER ;

        /// <summary>
        /// 高亮模组所在的文件夹
        /// </summary>
        public static readonly string BRIGHT_MODE_FOLDER = PROGRAM_FATH + @"Resource\BrightModle";

        /// <summary>
        /// BRIGHT_MODE_FOLDER has no trailing separator, so this name starts with a backslash.
        /// </summary>
        public static readonly string BRIGHT_MODE_CONFIG_FILENAME = BRIGHT_MODE_FOLDER + @"\mappingFile.bin";


        #region 备份操作指令

        /// <summary>
        /// No trailing separator here either, so the two backup instruction lists below start their
        /// names with a backslash.
        /// </summary>
        public static readonly string BACK_UP_CONFIG_FOLDER = PROGRAM_FATH + @"CommonData\66oProBackUpFile";
        /// <summary>
        /// 扫描板备份命令单配置文件
        /// </summary>
        public static readonly string SCANER_BACKUP_INSTRUCT_LIST = BACK_UP_CONFIG_FOLDER + @"\scanParamListFile.xml";
        /// <summary>
        /// 发送卡备份命令单配置文件
        /// </summary>
        public static readonly string SENDER_BACKUP_INSTRUCT_LIST = BACK_UP_CONFIG_FOLDER + @"\senderParamListFile.xml";


        #endregion


        /// <summary>
        /// 设备配置文件
        /// </summary>
        public static readonly string DEVICE_CONFIG_FILE = Path.Combine(ConstValue.PROGRAM_FATH, @"Config\dev.inc");
        /// <summary>
        /// Path.Combine with PROGRAM_FATH, which already ends in a backslash, gives the same result
        /// as plain concatenation.
        /// </summary>
        public static readonly string DEVICE_ScanBordCONFIG_FILE = Path.Combine(ConstValue.PROGRAM_FATH, @"Config\scanboardGamma.inc");
        /// <summary>
        /// Default CSV files, one per chip model, all in the program's CommonData folder. Each chip
        /// name is written into its own path rather than built from a shared pattern.
        /// </summary>
        public static readonly string CHIP_XM11920G_FILENAME = PROGRAM_FATH + @"CommonData\XM11920GDefault.csv";
        public static readonly string CHIP_XM11201G_FILENAME = PROGRAM_FATH + @"CommonData\XM11201GDefault.csv";
        public static readonly string CHIP_XM11202G_FILENAME = PROGRAM_FATH + @"CommonData\XM11202GDefault.csv";
        public static readonly string CHIP_XM10480G_FILENAME = PROGRAM_FATH + @"CommonData\XM10480GDefault.csv";
        public static readonly string CHIP_XM10486G_FILENAME = PROGRAM_FATH + @"CommonData\XM10486GDefault.csv";

        /// <summary>
        /// A bare file name with no folder part.
        /// </summary>
        public static readonly string CHIPUSED_FILENAME = "ChipUsed.config";

        /// <summary>
        /// 设置不同语言版本的信息
        /// </summary>
        public static string LangType = "";

        /// <summary>
        /// 重算
        /// </summary>
        public static readonly string SET_RECACULATE_PARAMETER = "SetRecaculateParameter";

        /// <summary>
        /// Always returns "zh" or "en", taken from the part of LangType before the first hyphen.
        /// Examples: "zh-CN" gives "zh" and "EN-us" gives "en", while "fr-FR" and an empty LangType
        /// both give "en".
        /// </summary>
        public static string GetLang()
        {
            // Split always returns at least one element, so index 0 exists even when there is no
            // hyphen. LangType must not be null, or this line throws.
            string tmpLang = LangType.Split('-')[0].ToLower();
            // Any language code other than these two falls back to English.
            if (tmpLang != "zh" && tmpLang != "en")
            {
                tmpLang = "en";
            }
            return tmpLang;
        }
    }
}
