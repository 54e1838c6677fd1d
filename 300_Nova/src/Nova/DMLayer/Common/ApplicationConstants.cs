/*
 * Central table of the file and folder locations used across the application. The paths hang off
 * three roots: the WinForms startup folder with a trailing backslash, the AppDomain base
 * directory, and a product folder under the user's roaming application data or Documents folder.
 * Static readonly fields are computed once, in textual order, when the class is first touched. The
 * => properties rebuild their string on every read, so they follow the current application type.
 * Most folder values end in a separator so callers can append a bare file name; the image-engine
 * paths and DESKTOP_PATH do not.
 */
using System;
using System.IO;

namespace Nova.DMLayer.Common
{
    public class ApplicationConstants
    {
        /// <summary>
        /// Every member is static, so an instance created here carries no data of its own.
        /// </summary>
        public ApplicationConstants()
        {

        }

        /// <summary>
        /// AppDomain base directory; the Resource paths below are built by appending to it, while
        /// the CommonData paths hang off PROGRAM_FATH instead.
        /// </summary>
        private static string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Startup folder of the WinForms application plus a backslash, so each PROGRAM_FATH +
        /// "..." field below forms a full path without adding another separator.
        /// </summary>
        public static readonly string PROGRAM_FATH = (System.Windows.Forms.Application.StartupPath + @"\");
        //用户当前环境变量
        public static readonly string SoftPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Picks the product folder name from the singleton's AppType on every read: the first name
        /// for Lty_CreativePixels, the second for every other type. All AppData- and
        /// Documents-based properties inherit this choice.
        /// </summary>
        private static string NovaProductRootFolderName =>
            global::Common.Params.ConstValue.Instance.AppType == global::Common.Params.AppTypeEnum.Lty_CreativePixels
                ? "Nova CreativePixels"
                : "SyveTra 2022";
        /// <summary>
        /// Roaming application data folder joined with the product folder name, with no trailing
        /// separator; the properties below add one or combine sub-folders onto it.
        /// </summary>
        private static string ApplicationDataNovaRoot
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                    NovaProductRootFolderName);
            }
        }

        /// <summary>
        /// The same product folder placed under the user's Documents (Personal) folder; only
        /// MYDOCUMENT_PATH reads it.
        /// </summary>
        private static string MyDocumentsNovaRoot
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                    NovaProductRootFolderName);
            }
        }

        /// <summary>
        /// The result is the roaming AppData path, then the chosen product folder name, then one
        /// separator, so a file name can be appended directly.
        /// </summary>
        public static string APPDATA_PATH => ApplicationDataNovaRoot + Path.DirectorySeparatorChar;

        public static string MYDOCUMENT_PATH => MyDocumentsNovaRoot + Path.DirectorySeparatorChar;

        /// <summary>
        /// TEMP_FOLDER is the base for the TEMP_* values and SEND_FILE_DIRECTORY below;
        /// TEMP_PROGRAM_FOLDER is a second Temp folder nested inside it.
        /// </summary>
        public static string TEMP_FOLDER => Path.Combine(ApplicationDataNovaRoot,"Temp")+ Path.DirectorySeparatorChar;
        public static string TEMP_PROGRAM_FOLDER => Path.Combine(ApplicationDataNovaRoot,"Temp","Temp") + Path.DirectorySeparatorChar;

        /// <summary>
        /// PROGRAM_FOLDER and PROGRAM_IMPORT_FOLDER resolve to the same ProgramTemp directory, so
        /// files written through either name are visible through the other.
        /// </summary>
        public static string PROGRAM_FOLDER => Path.Combine(ApplicationDataNovaRoot,"ProgramTemp") + Path.DirectorySeparatorChar;

        public static string PROGRAM_IMPORT_FOLDER => Path.Combine(ApplicationDataNovaRoot,"ProgramTemp") + Path.DirectorySeparatorChar;
        public static string SoftPathTemp => Path.Combine(ApplicationDataNovaRoot,"SoftPathTemp") + Path.DirectorySeparatorChar;

        /// <summary>
        /// Fixed archive name inside SoftPathTemp, which already ends with a separator, so plain
        /// concatenation is enough.
        /// </summary>
        public static string SoftPathTempFile => SoftPathTemp + "Cabinet.zip";
        /// <summary>
        /// Desktop folder without a trailing separator, computed once at type initialisation.
        /// </summary>
        public static readonly string DESKTOP_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// Static field initialisers run top to bottom, so a name like this must stay declared
        /// above any field that concatenates it; moved below, it would still be null when read and
        /// would drop out of the joined path.
        /// </summary>
        public static readonly string RAM_TABLE_NAME_NEW = "NewRamTable.bin";
        //NewRAMTable完整路径名字
        public static readonly string CHIP_NEWRAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME_NEW;

        public static readonly string RAM_TABLE_NAME = "RamTable.bin";
        //RAMTable完整路径名字
        public static readonly string CHIP_RAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME;

        /// <summary>
        /// Bare file names with no folder; callers must join them with a directory themselves.
        /// </summary>
        public static readonly string CONFIG_FILENAME = "Config.xml";
        public static readonly string LCTDICTIONARY_FILENAME = "LCTDictionary.xml";

        public static readonly string COMMONDATA_PATH = PROGRAM_FATH + @"CommonData\";

        public static readonly string NEW_OE_TABLE_NAME = "RamETable.bin";

        //OE表路径（用户设定）
        public static readonly string NEW_OE_DISCRIPTION_FILENAME = PROGRAM_FATH + @"CommonData\" + NEW_OE_TABLE_NAME;

        /// <summary>
        /// Image-engine output folders under the product AppData root, returned without a trailing
        /// separator, so file names must be joined with Path.Combine rather than +.
        /// </summary>
        public static string FineGrayOutputFilePath => Path.Combine(ApplicationDataNovaRoot,"ImageEngineTemp", "TestData");
        public static string FineGraySpeedUpOutputFilePath => Path.Combine(ApplicationDataNovaRoot,"ImageEngineTemp", "TestData_SpeedUp");
        public static string LowGrayMGOutputFilePath => Path.Combine(ApplicationDataNovaRoot,"ImageEngineTemp","LowGrayMG");
        public static string MG20OutputFilePath => Path.Combine(ApplicationDataNovaRoot,"ImageEngineTemp", "MG20File");
        public static readonly string GrayBitFileInfo = PROGRAM_FATH + @"GrayBitFile.xls";

        public static readonly string GrayBitConfigFileInfo = PROGRAM_FATH + @"Config\GrayBitConfigFile.xml";

        /// <summary>
        /// Path.Combine with a single argument returns it unchanged, so each Resource path is
        /// simply BASE_PATH followed by the literal text.
        /// </summary>
        public static readonly string DogConfigPath = Path.Combine(BASE_PATH + @"\Resource\Config\DogConfig.dog");
        public static readonly string ChipConfig = Path.Combine(BASE_PATH + @"\Resource\\Config\\ChipConfig.xml");
        public static readonly string ChipDLL = Path.Combine(BASE_PATH + @"\Resource\ChipLib\");
        public static readonly string DPChipSetting = Path.Combine(BASE_PATH + @"\Resource\\Config\\DP3233.xml");
        public static readonly string DecodeRam = Path.Combine(BASE_PATH + @"\Resource\\Config\\DecodeRam.js");
        public static readonly string DeviceConfig = Path.Combine(BASE_PATH + @"\Resource\Config\DeviceConfig.xml");
        public static readonly string ScanBordInfoConfig = Path.Combine(BASE_PATH + @"\Resource\Config\ScanBordInfo.xml");

        //chip参数库本地相对路径
        public static readonly string ChipLibConfig = Path.Combine(BASE_PATH + @"\Resource\\Config\\ChipLibConfig.xml");

        //英文语言库
        public static readonly string LanguageEnXML = Path.Combine(BASE_PATH + @"\Resource\Language\Lang\en\LangXml.xaml");
        public static readonly string LanguageEnStrXML = Path.Combine(BASE_PATH + @"\Resource\Language\Lang\en\LangXmlStr.xaml");

        //画笔文件夹
        public static readonly string FormatBrushFolderPath = Path.Combine(BASE_PATH + @"\Resource\FormatBrush\");
        public static readonly string GrayGammaFilePath = Path.Combine(BASE_PATH + @"\Resource\GrayGammaFile\");

        /// <summary>
        /// Path of a separate executable kept in its own sub-folder of the startup folder.
        /// </summary>
        public static readonly string ImageQualityEngineExePath = PROGRAM_FATH + @"ImageQualityEngine\QualityAdjust.exe";

        /// <summary>
        /// Red, green and blue coefficient tables share the CommonData folder under the startup
        /// path, each set with a matching magnitude file.
        /// </summary>
        public static readonly string RED_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\Coef_R.bin";
        public static readonly string GREEN_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\Coef_G.bin";
        public static readonly string BLUE_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\Coef_B.bin";
        public static readonly string MAGNITUDE_FILENAME = PROGRAM_FATH + @"CommonData\CaliLUTSubSecMagBits.bin";

        /// <summary>
        /// The 20-, 22- and 24-bit sets follow the same pattern as text files, one per colour plus
        /// one magnitude file per bit depth.
        /// </summary>
        public static readonly string RED_20BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\RGray20bitCoeffs.txt";
        public static readonly string GREEN_20BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\GGray20bitCoeffs.txt";
        public static readonly string BLUE_20BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\BGray20bitCoeffs.txt";
        public static readonly string MAGNITUDE20BIT_FILENAME = PROGRAM_FATH + @"CommonData\Magnitudes20bit.txt";

        public static readonly string RED_22BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\RGray22bitCoeffs.txt";
        public static readonly string GREEN_22BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\GGray22bitCoeffs.txt";
        public static readonly string BLUE_22BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\BGray22bitCoeffs.txt";
        public static readonly string MAGNITUDE22BIT_FILENAME = PROGRAM_FATH + @"CommonData\Magnitudes22bit.txt";

        public static readonly string RED_24BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\RGray24bitCoeffs.txt";
        public static readonly string GREEN_24BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\GGray24bitCoeffs.txt";
        public static readonly string BLUE_24BIT_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\BGray24bitCoeffs.txt";
        public static readonly string MAGNITUDE24BIT_FILENAME = PROGRAM_FATH + @"CommonData\Magnitudes24bit.txt";

        public static readonly string PWM_LUTR_FILENAME = PROGRAM_FATH + @"CommonData\Pwm_LutR.txt";
        public static readonly string PWM_LUTG_FILENAME = PROGRAM_FATH + @"CommonData\Pwm_LutG.txt";
        public static readonly string PWM_LUTB_FILENAME = PROGRAM_FATH + @"CommonData\Pwm_LutB.txt";

        public static readonly string LUTE_WHITE_FILENAME = PROGRAM_FATH + @"CommonData\Lute_white.txt";
        public static readonly string LUTE_WHITE_INDEX_FILENAME = PROGRAM_FATH + @"CommonData\Lute_white_index.txt";

        public static readonly string MG_COEFRAMR_FILENAME = PROGRAM_FATH + @"CommonData\MG_Coef_Red.bin";
        public static readonly string MG_COEFRAMG_FILENAME = PROGRAM_FATH + @"CommonData\MG_Coef_Green.bin";
        public static readonly string MG_COEFRAMB_FILENAME = PROGRAM_FATH + @"CommonData\MG_Coef_Blue.bin";


        /// <summary>
        /// These default CSV tables sit in Resource\CommonData under the startup folder, not in the
        /// plain CommonData folder used by the other chip files.
        /// </summary>
        public static readonly string CHIP_XM11920G_FILENAME = PROGRAM_FATH + @"Resource\CommonData\XM11920GDefault.csv";
        public static readonly string CHIP_XM11201G_FILENAME = PROGRAM_FATH + @"Resource\CommonData\XM11201GDefault.csv";
        public static readonly string CHIP_XM11202G_FILENAME = PROGRAM_FATH + @"Resource\CommonData\XM11202GDefault.csv";
        public static readonly string CHIP_XM10480G_FILENAME = PROGRAM_FATH + @"Resource\CommonData\XM10480GDefault.csv";
        public static readonly string ANALYSELINEARITY_FILENAME = PROGRAM_FATH + @"CommonData\AnalyseLinearityTool.xlsx";

        /// <summary>
        /// Only a file name with no folder attached; the suffix below is likewise just a file-name
        /// ending.
        /// </summary>
        public static readonly string CHIPUSED_FILENAME = "ChipUsed.config";

        public static readonly string XM11202_DETECTPOINT_FILENAME = PROGRAM_FATH + @"CommonData\XM11201DetectData.bin";
        public static readonly string DETECTPOINT_FILE_SUFFIX = "DetectData.bin";

        /// <summary>
        /// TEMP_CONFIG_FILE and SEND_FILE_DIRECTORY name folders, not files: both end in a
        /// hard-coded backslash under TEMP_FOLDER.
        /// </summary>
        public static string TEMP_CONFIG_FILE => TEMP_FOLDER + "tampFileNoteData\\";

        public static string CONFIG_FILE => TEMP_FOLDER + "\\Config.xml";

        /// <summary>
        /// Scratch files for the OE table and the per-colour gamma tables, one per colour and bit
        /// width, all placed directly in TEMP_FOLDER.
        /// </summary>
        public static string TEMP_OE_FILE => TEMP_FOLDER + "TempOEFile.tmp";
        public static string TEMP_GAMMA_FILE=> TEMP_FOLDER + "TempGamma.tmp";
        public static string TEMP_GREEN_GAMMA_FILE => TEMP_FOLDER + "TempGreenGamma.tmp";
        public static string TEMP_BLUE_GAMMA_FILE => TEMP_FOLDER + "TempBlueGamma.tmp";

        public static string TEMP_EXTEND_GAMMA_FILE => TEMP_FOLDER + "TempExtendGamma.tmp";
        public static string TEMP_EXTEND_GREEN_GAMMA_FILE => TEMP_FOLDER + "TempExtendGreenGamma.tmp";
        public static string TEMP_EXTEND_BLUE_GAMMA_FILE => TEMP_FOLDER + "TempExtendBlueGamma.tmp";

        public static string TEMP_12BITGAMMA_FILE => TEMP_FOLDER + "Temp12BitGamma.tmp";
        public static string TEMP_GREEN_12BITGAMMA_FILE => TEMP_FOLDER + "TempGreen12BitGamma.tmp";
        public static string TEMP_BLUE_12BITGAMMA_FILE => TEMP_FOLDER + "TempBlue12BitGamma.tmp";

        public static string TEMP_10BITGAMMA_FILE => TEMP_FOLDER + "Temp10BitGamma.tmp";
        public static string TEMP_GREEN_10BITGAMMA_FILE => TEMP_FOLDER + "TempGreen10BitGamma.tmp";
        public static string TEMP_BLUE_10BITGAMMA_FILE => TEMP_FOLDER + "TempBlue10BitGamma.tmp";


        public static string TEMP_SCANNER_RUNLINE_FILE => TEMP_FOLDER + "TempScannerRunLine.tmp";

        /// <summary> 临时二进制文件</summary>
        public static string TEMP_BIN_FILE => TEMP_FOLDER + "temp.bin";
        /// <summary>
        /// Config folder directly under the product AppData root, separate from CONFIG_FILE, which
        /// lives inside TEMP_FOLDER.
        /// </summary>
        public static string CONFIG_FOLDER => Path.Combine(ApplicationDataNovaRoot,"Config") + Path.DirectorySeparatorChar;

        public static string SEND_FILE_DIRECTORY => TEMP_FOLDER + "tampFileData\\";
    }
}
