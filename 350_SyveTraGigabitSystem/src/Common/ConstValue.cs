/*
 * Central table of path strings, message tags and a few settings, all computed once when the type
 * is first used. Paths grow from three roots (the startup folder, the roaming ApplicationData
 * folder and the Personal folder) by plain string concatenation, so each base that gets a suffix
 * must already end in a backslash. Static initializers in this file run top to bottom, so a
 * derived path must sit below the field it reads; placed above it, it would see null and keep only
 * its suffix. The three methods near the end turn the settable LangType into the language codes
 * that callers expect.
 */
using System;
using System.IO;

namespace SyveTra.GigabitSystem.Common
{
    public partial class ConstValue
    {
        /// <summary>
        /// 用户自定义的路径
        /// </summary>
        public readonly static string User_Defined = Path.Combine(System.Windows.Forms.Application.StartupPath, "UserDefined");

        /// <summary>   APP启动临时路径   /// </summary>
        public readonly static string UPGRADE_TEMP = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TalreRex\\Temp";

        /// <summary>
        /// Unlike the readonly paths, this is a settable property. It holds 8 until some code
        /// assigns a different value, and every later reader sees that change.
        /// </summary>
        public static int CorrectionCoefsBitLength { get; set; } = 8;

        #region 公共路径

        ///<summary>   SyveTra根目录   /// </summary>  
        public readonly static string APPDATA_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\";  //应用程序路径

        ///<summary>   保存输出文件路径   /// </summary>
        public readonly static string MYDOCUMENT_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\SyveTra 2012\\";    //我的文档路径

        ///<summary>   我的文档SyveTra根目录\Temp路径   ///</summary>
        public readonly static string TEMP_FOLDER = APPDATA_PATH + "Temp\\";    //在我的文档中 临时文件路径

        ///<summary>   我的文档SyveTra根目录\config路径   /// </summary>
        public readonly static string CONFIG_FOLDER = APPDATA_PATH + "Config\\";    //在我的文档中 配置文件路径

        //原始屏幕配置文件存储配置
        public readonly static string CONFIG_SCANNERFILEPATH_FOLDER = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Ordinary public static fields, not readonly, so the product name and version text can be
        /// replaced at runtime; code that reads them before such a change gets the initial text.
        /// </summary>
        public static string _productName = "SyveTra-Mars";
        /// <summary>
        /// The version text is only a stored string; nothing in this type parses or compares it.
        /// </summary>
        public static string _productVersion = "V4.4.0";

        //屏配置文件库
        public readonly static string CONFIG_SCANNERFILELIB_FOLDER = CONFIG_FOLDER + "ScanFilsLib\\";

        ///<summary>   保存异系统屏幕座位信息的DSI文件（写模式）   ///</summary>  
        public readonly static string DVISCREEN_FILENAME_WRITE = TEMP_FOLDER + "DviScreenInfo_W.dsi";

        ///<summary>   保存异系统屏幕座位信息的DSI文件（读模式）   ///</summary>  
        public readonly static string DVISCREEN_FILENAME_READ = TEMP_FOLDER + "DviScreenInfo_R.dsi";

        ///<summary>   同系统发送屏信息列表METADATA ///</summary>  
        public static readonly string SAVE_DVISCREENINFO_TAG = "SaveDviScreenInfoToHW";

        ///<summary>   同系统冗余信息列表METADATA ///</summary>  
        public static readonly string SAVE_REDUNDANCYINFO_TAG = "SaveReduWholeInfo";

        ///<summary>   同系统芯片类型METADATA ///</summary>  
        public static readonly string SEND_DRIVERCHIPTYPE_TAG = "SetDriverType";

        ///<summary>   读取异系统屏信息 METADATA   /// </summary>  
        public static readonly string READ_ASYSYS_DVISCREENINFO_TAG = "ReadAsySysDviScreenInfoFromHW";

        //系数文件随智能模块时
        public readonly static string READ_COEFFICIENT_FILEPATH = TEMP_FOLDER + "ScanBoardCoefs.bin";

        ///<summary>   存储异系统系数临时文件 METADATA    /// </summary>  
        public readonly static string ASYSYS_COEFS_FILE = TEMP_FOLDER + "AsySysCoefsFile.bin";

        ///<summary>   存储异系统列表信息临时文件 METADATA    /// </summary>  
        public readonly static string ASYSYS_ZONELIST_FILE = TEMP_FOLDER + "AsySysZoneListFile.bin";

        #endregion

        #region 程序目录

        ///<summary>   程序路径  // </summary>
        public readonly static string PROGRAM_FATH = System.Windows.Forms.Application.StartupPath + "\\";  //开发目录

        ///<summary>   通用数据路径   /// </summary>
        public readonly static string COMMONDATA_PATH = PROGRAM_FATH + "CommonData\\";    //通用数据路径

        ///<summary>   测试工具存储用户登录信息的文件路径   ///</summary>  
        public readonly static string TESTTOOLAPPDATA_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + "TalreRex";

        #endregion

        #region 通用相关

        ///<summary>
        ///  灰度文件 
        ///</summary>  
        public readonly static string GrayBitFileInfo = PROGRAM_FATH + "GrayBitFile.xls"; //灰度文件的文件名

        ///<summary>
        ///  灰度调节配置文件
        ///</summary>  
        public readonly static string GrayBitConfigFileInfo = PROGRAM_FATH + "Config\\GrayBitConfigFile.xml"; //灰度文件的文件名

        ///<summary>
        ///  IC高低电平配置文件
        ///</summary>  
        public readonly static string ICHighOrLowConfigInfo = PROGRAM_FATH + "Config\\ICHighOrLow.xml";

        /// <summary>EDID文件所在的路径</summary>
        public readonly static string EDID_FILEPATH = COMMONDATA_PATH + "EDID_File\\";

        ///<summary>
        ///  原始LD文件路径
        ///</summary>  
        public readonly static string ORIGINAL_DB_PATH = COMMONDATA_PATH + "DefaultDB\\";

        /// <summary>
        /// 机功耗配置文件
        /// </summary>
        public readonly static string FucntionCardRoadPowerInfo = CONFIG_FOLDER + "Monitoring\\FucntionCardRoadPowerInfo.xml";


        /// <summary>
        /// 全局配置文件
        /// </summary>
        public readonly static string APPLICATION_CONFIG_FILE = CONFIG_FOLDER + "SyveTraConfig.ini";

        #endregion

        #region Gamma文件

        // 底部其他相关的二三级增益临时文件
        public readonly static string TEMP_GAMMA_FILE = TEMP_FOLDER + "TempGamma.tmp";    //红色Gamma临时文件
        /// <summary>
        /// Red uses TEMP_GAMMA_FILE, which has no colour in its name. Green and blue each get their
        /// own file, so the three channel tables can sit in the temp folder together without
        /// overwriting one another.
        /// </summary>
        public readonly static string TEMP_GREEN_GAMMA_FILE = TEMP_FOLDER + "TempGreenGamma.tmp";    //绿色Gamma临时文件
        public readonly static string TEMP_BLUE_GAMMA_FILE = TEMP_FOLDER + "TempBlueGamma.tmp";    //蓝色Gamma临时文件
        /// <summary>
        /// The extended set repeats the same red, green and blue split under separate names, so
        /// extended tables never collide with the standard ones above.
        /// </summary>
        public readonly static string TEMP_EXTEND_GAMMA_FILE = TEMP_FOLDER + "TempExtendGamma.tmp";    //三维亮度调节242-1K扩展红色Gamma临时文件
        public readonly static string TEMP_EXTEND_GREEN_GAMMA_FILE = TEMP_FOLDER + "TempExtendGreenGamma.tmp";    //三维亮度调节242-1K扩展绿色Gamma临时文件
        public readonly static string TEMP_EXTEND_BLUE_GAMMA_FILE = TEMP_FOLDER + "TempExtendBlueGamma.tmp";    //三维亮度调节242-1K扩展蓝色Gamma临时文件

        /// <summary>
        /// The 12-bit tables use their own trio of names, which keeps them apart from the files
        /// above and the 10-bit trio below; nothing here derives one name from another, so code
        /// choosing by bit depth must pick the matching field itself.
        /// </summary>
        public readonly static string TEMP_12BITGAMMA_FILE = TEMP_FOLDER + "Temp12BitGamma.tmp";    //红色12位Gamma临时文件
        public readonly static string TEMP_GREEN_12BITGAMMA_FILE = TEMP_FOLDER + "TempGreen12BitGamma.tmp";    //绿色12位Gamma临时文件
        public readonly static string TEMP_BLUE_12BITGAMMA_FILE = TEMP_FOLDER + "TempBlue12BitGamma.tmp";    //蓝色12位Gamma临时文件

        /// <summary>
        /// The 10-bit trio follows the same channel pattern; like every TEMP_ name, these resolve
        /// under APPDATA_PATH plus Temp, not under the startup folder.
        /// </summary>
        public readonly static string TEMP_10BITGAMMA_FILE = TEMP_FOLDER + "Temp10BitGamma.tmp";    //红色10位Gamma临时文件
        public readonly static string TEMP_GREEN_10BITGAMMA_FILE = TEMP_FOLDER + "TempGreen10BitGamma.tmp";    //绿色10位Gamma临时文件
        public readonly static string TEMP_BLUE_10BITGAMMA_FILE = TEMP_FOLDER + "TempBlue10BitGamma.tmp";    //蓝色10位Gamma临时文件

        // 底部一级消隐文件
        public readonly static string TEMP_OE_FILE = TEMP_FOLDER + "TempOEFile.tmp"; //一级消隐临时文件

        // 底部网络模式相关临时文件
        public readonly static string TEMP_MODULE_RUNLINE_FILE = TEMP_FOLDER + "TempModuleRunLine.tmp";  //模组跑线速度临时文件
        /// <summary>
        /// The screen run-line, position and property temp files sit in the same TEMP_FOLDER as the
        /// module run-line file above.
        /// </summary>
        public readonly static string TEMP_SCANNER_RUNLINE_FILE = TEMP_FOLDER + "TempScannerRunLine.tmp";    //屏跑线速度临时文件
        /// <summary>
        /// Four fixed position slots, numbered 0 to 3; a fifth slot would need a new field, since
        /// nothing here builds the name from an index.
        /// </summary>
        public readonly static string TEMP_SCANNER_POSITION_FILE0 = TEMP_FOLDER + "TempScannerPosition0.tmp";    //屏组位置临时文件
        public readonly static string TEMP_SCANNER_POSITION_FILE1 = TEMP_FOLDER + "TempScannerPosition1.tmp";    //屏组位置临时文件
        public readonly static string TEMP_SCANNER_POSITION_FILE2 = TEMP_FOLDER + "TempScannerPosition2.tmp";    //屏组位置临时文件
        public readonly static string TEMP_SCANNER_POSITION_FILE3 = TEMP_FOLDER + "TempScannerPosition3.tmp";    //屏组位置临时文件
        public readonly static string TEMP_SCANNER_PROPERTY_FILE = TEMP_FOLDER + "TempScannerPropertyFile.tmp";  //屏体属性临时文件

        // 其他临时文件
        public readonly static string TEMP_SCANNER_COEFCLEARVALUES_FILE = TEMP_FOLDER + "TempScannerCoefClearValuesFile.tmp";  //屏体模组消隐临时文件

        ///<summary> 异系统获取系数返回值的临时文件后缀 </summary>   
        public readonly static string TEMP_ASYFILENAME = "recvFileBackup";

        #endregion

        #region 屏驱配置

        // 稳压驱动页面配置文件

        public readonly static string SCANNER_PAGE_CONFIG_FILE = CONFIG_FOLDER + "ScannerPageConfig.ini";
        // 稳压驱动云端文件下载目录
        public readonly static string SCANNER_FILE_DOWNLOAD = CONFIG_FOLDER + "ScannerFileFormCloudServer\\";

        #endregion

        #region 亮度调节工具

        // 亮度调节配置文件
        public readonly static string BRIGHT_ADJUST_UI_CONFIG_FILE = CONFIG_FOLDER + "BrightAdjustUIConfig.ini"; //亮度调节配置文件路径
        // 亮调工具配置文件夹
        public readonly static string BRIGHT_ADJUST_TOOL_CONFIG_FOLDER = CONFIG_FOLDER + "BrightAdjustToolConfig\\";//亮调工具配置文件夹
        // 亮调工具日志输出文件目录
        public readonly static string BRIGHT_ADJUST_TOOL_LOG_FOLDER = MYDOCUMENT_PATH + "BrightAdjustToolLog\\"; // 亮度调节工具log路径
        //窗体名称
        public readonly static string BRIGHT_ADJUST_TOOL_FORM_NAME = "BrightAdjustRecvMsg";
        //亮度调节工具LCT启动路径
        public readonly static string BRIGHT_ADJUST_TOOL_START_FILE = System.Windows.Forms.Application.StartupPath + "\\BrightAdjustTool\\BrightAdjustTool.exe"; //亮度调节工具LCT启动路径
        //亮度调节工具名称
        public readonly static string BRIGHT_ADJUST_TOOL_PROC_NAME = "BrightAdjustTool";//亮度调节工具名称

        //亮度调节工具二级消息类型
        public readonly static string SET_HWBRIGITADJUST_TAG = "SetHWBrightAdjust";//设置硬件进入亮调模式

        //亮度调节工具二级消息类型
        public readonly static string RELEASE_HWBRIGHTADJUST_TAG = "ReleaseHWBrightAdjust";  //释放硬件进入亮调模式

        #endregion

        #region 测试工具

        ///<summary>   记录测试工具是否需要自动启动其他程序的INI文件路径   /// </summary>
        public readonly static string TV_CARD_CONFIG_FILE = CONFIG_FOLDER + "TVCardConfig.ini";

        ///<summary>   LCT自动启动的其他程序的配置文件路径   /// </summary>
        public readonly static string PROGRAM_LOAD_CONFIG_FILE = CONFIG_FOLDER + "ProgramLoadConfig.ini";

        #endregion

        #region 芯片RAM table文件
        //芯片的RAM table文件名
        public static readonly string RAM_TABLE_NAME = "RamTable.bin";
        /// <summary>
        /// The full paths below append these bare names, so changing a name here moves the file
        /// those paths point to. The names must stay declared above those paths for the
        /// initializers to see them.
        /// </summary>
        public static readonly string RAM_TABLE_NAME_NEW = "NewRamTable.bin";
        public static readonly string RAM_TABLE_NAME_DOUBLE_LAT = "RamTable_DoubleLat.bin";
        /// <summary>
        /// The four full paths below spell out PROGRAM_FATH plus CommonData instead of reading
        /// COMMONDATA_PATH, but the resulting folder text is the same.
        /// </summary>
        public static readonly string RAM_TABLE_NAME_DOUBLE_LAT_NEW = "NewRamTable_DoubleLat.bin";
        //芯片RAM_TABLE文件所在路径
        public readonly static string CHIP_RAMTABLE_FILENAME = PROGRAM_FATH + "CommonData\\" + RAM_TABLE_NAME;
        /// 过渡RamTable文件路径       /// </summary>  
        public readonly static string CHIP_NEWRAMTABLE_FILENAME = PROGRAM_FATH + "CommonData\\" + RAM_TABLE_NAME_NEW;
        /// NewLatch 文件路径       /// </summary>  
        public readonly static string CHIP_DOUBLE_LAT_RAMTABLE_FILENAME = PROGRAM_FATH + "CommonData\\" + RAM_TABLE_NAME_DOUBLE_LAT;
        /// 过渡RamTable文件路径       /// </summary>  
        public readonly static string CHIP_DOUBLE_LAT_NEWRAMTABLE_FILENAME = PROGRAM_FATH + "CommonData\\" + RAM_TABLE_NAME_DOUBLE_LAT_NEW;

        #endregion

        #region 复位色彩默认 RGBCIE 文件

        ///<summary>   复位色彩RGBCIE默认文件   /// </summary>
        public readonly static string COLOR_RESTORE_FILE_NAME = COMMONDATA_PATH + "DefaultRGBCIE.bin";

        ///<summary>   复位色彩配置清单列表文件路径   /// </summary>
        public readonly static string COLOR_RESTORE_LIST_FILE_NAME = CONFIG_FOLDER + "CommonData\\" + "ColorRestore";

        //复位色彩后，加载文件名的后缀
        public readonly static string Color_RESTORE_LIST_FILE_SUFFIX_NAME = "DefaultRGBCIE.bin";

        ///<summary>   复位色彩默认的RGBCIE文件新方if   /// </summary>
        public readonly static string COLOR_RESTORE_DEFAULTFILE_NAME = COMMONDATA_PATH + "DefaultColorRestore.bin";

        ///<summary>   原始校正系数配置文件   /// </summary>
        public readonly static string FACTROYCFG = "FactroyCfg.fcg";
        #endregion

        #region 消隐信息描述文件

        /// <summary>
        /// Declared before NEW_OE_DISCRIPTION_FILENAME because that initializer reads this name;
        /// moved below it, the path would end in the folder alone.
        /// </summary>
        public readonly static string NEW_OE_TABLE_NAME = "RamETable.bin";
        //除HK外消隐数据的描述文件
        public readonly static string NEW_OE_DISCRIPTION_FILENAME = PROGRAM_FATH + "CommonData\\" + NEW_OE_TABLE_NAME;

        #endregion

        #region 监控参数文件
        //单屏监控通讯参数
        public readonly static string MONITOR_CONFIG_FILE = CONFIG_FOLDER + "MonitorConfig.ini";
        //邮件监测参数预设的配置文件
        public readonly static string EMAIL_NOTIFY_CONFIG_FILE = CONFIG_FOLDER + "EMailNotifyConfig.ini";
        //邮件监测警告报告存储目录
        public readonly static string EMAIL_NOTIFY_LOG_PATH = MYDOCUMENT_PATH + "EMailLog\\";
        //单屏监控通讯参数
        public readonly static string MONITOR_CONTROL_CONFIG_FILE = CONFIG_FOLDER + "MonitorCtrlConfig.ini";
        //单屏监控日志目录
        public readonly static string MONITOR_CONTROL_LOG_PATH = MYDOCUMENT_PATH + "MonitorCtrlLog\\";
        // 邮件监控报警发送邮箱文件
        public readonly static string EMAIL_CONFIG_FILENAME = COMMONDATA_PATH + "EMailConfig.ini";
        #endregion

        #region 多功能卡相关
        /// <summary>
        /// 多功能卡相关配置文件路径
        /// </summary>
        //多功能卡配置文件夹
        public readonly static string MUL_FUNC_CARD_CONFIG_FOLDER = CONFIG_FOLDER + "FuncCardConfig\\";
        //多功能卡配置文件
        public readonly static string MUL_FUNC_CARD_CONFIG_SELFFILE = MUL_FUNC_CARD_CONFIG_FOLDER + "FuncSelfConfig.ini";
        /// <summary>
        /// Unlike the .ini self-config beside it, the external config is a .bin file in the same
        /// MUL_FUNC_CARD_CONFIG_FOLDER.
        /// </summary>
        public readonly static string MUL_FUNC_CARD_CONFIG_EXTERNFFILE = MUL_FUNC_CARD_CONFIG_FOLDER + "FuncExternConfig.bin";
        //多功能卡数据log文件夹
        public readonly static string MUL_FUNC_CARD_LOG_FOLDER = MYDOCUMENT_PATH + "FuncCardCustomPowerLog\\";
        #endregion

        #region 多进程参数
        /// <summary>
        /// 外部进程相关配置存储文件路径
        /// </summary>
        //外部进程配置文件
        public readonly static string External_Program_CONFIG_FILE = CONFIG_FOLDER + "ExternalProgramConfig.ini";
        #endregion

        #region DVI EDID
        //通用EDID文件
        public readonly static string COMMON_EDID_FILENAME = EDID_FILEPATH + "NewEDID.edid";
        //HDMI EDID文件
        public readonly static string HDMI_EDID_FILENAME = EDID_FILEPATH + "EDID_HDMI.edid";
        #endregion

        #region 数据库
        ///<summary>   Sqlite数据库文件名  /// </summary>
        public static readonly string SMART_CONFIG_DB_NAME = CONFIG_FOLDER + "MarsConfiguration.db";
        ///<summary>   Sqlite默认数据库文件名  /// </summary>
        public static readonly string SMART_CONFIG_DB_NAME_Original = ORIGINAL_DB_PATH + "MarsConfiguration.db";
        #endregion

        #region 亮调自动工具

        //默认邮箱保存的文件路径及名称
        public readonly static string DEFAULT_EMAIL_FILENAME = COMMONDATA_PATH + "defaultEmail.dat";

        //中间文件类型，此处为文件夹路径
        public readonly static string TEMP_SCANNER_PARAM_FILE = TEMP_FOLDER;
        #endregion

        #region 亮度模式配置

        // 亮度模式所在文件夹
        public readonly static string BRIGHT_MODE_FOLDER = PROGRAM_FATH + "Resource\\BrightModle";

        // 亮度模式配置文件名称
        public readonly static string BRIGHT_MODE_CONFIG_FILENAME = BRIGHT_MODE_FOLDER + "\\mappingFile.bin";

        #endregion

        //经典配置方案中，使用的下发文件列表的备份配置文件
        public readonly static string BACK_UP_CONFIG_FOLDER = PROGRAM_FATH + "CommonData\\66oProBackUpFile";

        ///<summary>   经典配置方案中，屏参发送文件指令列表文件夹路径   </summary>
        public readonly static string SCANER_BACKUP_INSTRUCT_LIST = BACK_UP_CONFIG_FOLDER + "\\scanParamListFile.xml";

        ///<summary>   经典配置方案中，发送参发送文件指令列表文件夹路径   </summary>
        public readonly static string SENDER_BACKUP_INSTRUCT_LIST = BACK_UP_CONFIG_FOLDER + "\\senderParamListFile.xml";


        #region 制式 和其他与教育屏程序相关 相关/摄像机调节 及 配置文件路径

        ///<summary>   设备配置文件路径   /// </summary>
        public readonly static string DEVICE_CONFIG_FILE = Path.Combine(PROGRAM_FATH, "Config\\dev.inc");
        /// <summary>
        /// Path.Combine copes with PROGRAM_FATH already ending in a backslash and does not double
        /// it, so the result matches the concatenated paths elsewhere.
        /// </summary>
        public readonly static string DEVICE_ScanBordCONFIG_FILE = Path.Combine(PROGRAM_FATH, "Config\\scanboardGamma.inc");

        /// <summary>  
        /// 设置英文界面
        /// </summary>
        public static string LangType = "";


        /// <summary>
        /// Reduces LangType to its lowercased part before the first hyphen and accepts only zh or
        /// en, falling back to en. Examples: zh-CN gives zh, EN-us gives en, and ja-JP gives en.
        /// The initial empty LangType splits to a single empty string and also gives en.
        /// </summary>
        public static string GetLang()
        {
            // Split always returns at least one element, so index 0 is valid even for an empty
            // string or one with no hyphen; a null LangType would throw here instead.
            string langType = LangType.Split('-')[0].ToLower();
            // An input such as zh-Hant still passes, because only the part before the hyphen is
            // checked.
            if (langType != "zh" && langType != "en")
            {
                langType = "en";
            }
            // The result is always exactly zh or en, so callers can compare it against those two
            // literals.
            return langType;
        }

        /// <summary>
        /// Maps LangType to one of two codes for the image-quality engine. Unlike GetLang, an empty
        /// or null LangType yields zh-cn. Only the exact codes zh-cn and zh-cht (in any case) count
        /// as Chinese, so zh-CN gives zh-cn while zh-TW or a bare zh gives en.
        /// </summary>
        public static string GetImageQualityEngineLang()
        {
            // These codes are written in lowercase because LangType is lowercased before it is
            // compared with them.
            string lang_SimplifiedChinese = "zh-cn";
            string lang_TraditionalChinese = "zh-cht";
            string lang_English = "en";
            // IsNullOrEmpty also covers null, so the ToLower call below never runs on a null
            // LangType.
            if (string.IsNullOrEmpty(LangType))
            {
                // Empty here means Simplified Chinese, the opposite default to GetLang's en.
                return lang_SimplifiedChinese;
            }
            string lang = LangType.ToLower();
            // Both Chinese variants return the simplified code; the traditional code is not passed
            // through.
            if (lang == lang_SimplifiedChinese || lang == lang_TraditionalChinese)
            {
                return lang_SimplifiedChinese;
            }
            else
            {
                // Any other value ends here, including en-US, a bare zh, zh-tw or an unknown code.
                return lang_English;
            }
        }


        //英文界面国内节点显示:China
        public static string GetNodeByLang(string lang)
        {
            // Returns the Chinese label for every input except the exact lowercase string en,
            // which GetLang can produce.
            string res_SimplifiedChinese = "中国节点";
            // String equality is ordinal and case-sensitive, so EN or en-US still give the Chinese
            // label.
            if (lang == "en")
            {
                res_SimplifiedChinese = "China";
            }
            return res_SimplifiedChinese;
        }

   

        #endregion

        /// <summary>
        /// 6系产品配置文件路径
        /// </summary>
        public readonly static string CHIP_XM11920G_FILENAME = PROGRAM_FATH + "CommonData\\XM11920GDefault.csv";
        /// <summary>
        /// Each chip default table is a separate csv under the startup folder's CommonData, built
        /// the same way as CHIP_XM11920G_FILENAME above.
        /// </summary>
        public readonly static string CHIP_XM11201G_FILENAME = PROGRAM_FATH + "CommonData\\XM11201GDefault.csv";
        public readonly static string CHIP_XM11202G_FILENAME = PROGRAM_FATH + "CommonData\\XM11202GDefault.csv";
        public readonly static string CHIP_XM10480G_FILENAME = PROGRAM_FATH + "CommonData\\XM10480GDefault.csv";
        public readonly static string CHIP_XM10486G_FILENAME = PROGRAM_FATH + "CommonData\\XM10486GDefault.csv";

        //记录本次连接是哪种产品，使用的哪种U9，确认是否需要重载接口参数表
        public readonly static string CHIPUSED_FILENAME = "ChipUsed.config";

        //重新计算系数时，下发给控制器的消息
        public readonly static string SET_RECACULATE_PARAMETER = "SetRecaculateParameter";

        //空壳屏，使用此宏来表示chip
        public const byte BLANK_SCANNER = 0xFF;

    }
}
