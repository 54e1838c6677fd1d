/*
 * Builds the fixed file and folder paths the program reads and writes, as static readonly strings
 * set once when the class is first used. The paths hang off three roots: the executable's folder
 * from Application.StartupPath, the process working directory from Environment.CurrentDirectory,
 * and a fixed subfolder of the user's roaming application data or Documents folder. Some fields
 * reuse another field, such as TEMP_FOLDER built on APPDATA_PATH. These rely on C# running static
 * initializers in declaration order, so a base field must stay above every field that uses it. The
 * code only composes strings and neither creates nor checks any folder.
 */
using System;
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Utilities;
using System.IO;
using System.Windows.Forms;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 用辅助上层模块使用的常量
    /// </summary>
    public class ApplicationConstants
    {
        /// <summary>
        /// 程序所在目录
        /// </summary>
        public static readonly string PROGRAM_FATH = Application.StartupPath + "\\";

        /// <summary>
        /// LCT应用程序数据的默认路径
        /// </summary>
        public static readonly string SoftPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// LCT应用程序数据的用户目录的默认路径
        /// </summary>
        public static readonly string APPDATA_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\SyveTra 2022\";
        /// <summary>
        /// LCT应用程序数据的项目保存目录的默认路径
        /// </summary>
        public static readonly string MYDOCUMENT_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\SyveTra 2022\";
        /// <summary>
        /// 桌面路径
        /// </summary>
        public static readonly string DESKTOP_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        /// <summary>
        /// 临时路径
        /// </summary>
        public static readonly string TEMP_FOLDER = APPDATA_PATH + @"Temp\";
        /// <summary>
        /// 临时路径
        /// </summary>
        public static readonly string TEMP_PROGRAM_FOLDER = APPDATA_PATH + @"Temp\Temp\";   
        /// <summary>
        /// 节目文件保存路径
        /// </summary>
        public static readonly string PROGRAM_FOLDER = APPDATA_PATH + @"ProgramTemp\";
        /// <summary>
        /// 从USB端口导入节目文件存放文件夹
        /// </summary>      
        public static readonly string PROGRAM_IMPORT_FOLDER = APPDATA_PATH + @"ProgramTemp\";
        /// <summary>
        /// 灰度文件
        /// </summary>
        public static readonly string GrayBitFileInfo = PROGRAM_FATH + "GrayBitFile.xls";

        /// <summary>
        /// 灰度文件
        /// </summary>
        public static readonly string GrayBitConfigFileInfo = PROGRAM_FATH + @"Config\GrayBitConfigFile.xml";
        /// <summary>
        /// 更新文件下载路径
        /// </summary>
        public static readonly string SoftPathTemp = APPDATA_PATH + @"SoftPathTemp\";
        /// <summary>
        /// 更新文件下载文件
        /// </summary>
        public static readonly string SoftPathTempFile = SoftPathTemp + "Cabinet.zip";
        /// <summary>
        /// 加密文件
        /// </summary>
        public static readonly string DogConfigPath = Path.Combine(Environment.CurrentDirectory + "\\Resource\\Config\\DogConfig.dog");

        /// <summary>
        /// 芯片配置文件
        /// </summary>
        public static readonly string ChipConfig = Path.Combine(Environment.CurrentDirectory + "\\\\Resource\\\\Config\\\\ChipConfig.xml");

        /// <summary>
        /// 芯片库目录
        /// </summary>
        public static readonly string ChipDLL = Path.Combine(Environment.CurrentDirectory + "\\Resource\\ChipLib\\");

        /// <summary>
        /// 机型配置文件
        /// </summary>
        public static readonly string DeviceConfig = Path.Combine(Environment.CurrentDirectory + "\\Resource\\Config\\DeviceConfig.xml");
        /// <summary>
        /// 反扫接收卡配置文件
        /// </summary>
        public static readonly string ScanBordInfoConfig = Path.Combine(Environment.CurrentDirectory + "\\Resource\\Config\\ScanBordInfo.xml");

        /// <summary>
        /// 英文语言文件
        /// </summary>
        public static readonly string LanguageEnXML = Path.Combine(Environment.CurrentDirectory + "\\Resource\\Language\\Lang\\en\\LangXml.xaml");

        /// <summary>
        /// 英文语言字符串文件
        /// </summary>
        public static readonly string LanguageEnStrXML = Path.Combine(Environment.CurrentDirectory + "\\Resource\\Language\\Lang\\en\\LangXmlStr.xaml");

        /// <summary>
        /// 格式刷文件目录
        /// </summary>
        public static readonly string FormatBrushFolderPath = Path.Combine(Environment.CurrentDirectory + "\\Resource\\FormatBrush\\");

        /// <summary>
        /// 扫描器走线暂存文件路径
        /// </summary>
        public static readonly string TEMP_SCANNER_RUNLINE_FILE = TEMP_FOLDER + @"TempScannerRunLine.tmp";

        /// <summary>
        /// 发送文件存放目录
        /// </summary>
        public static readonly string SEND_FILE_DIRECTORY = TEMP_FOLDER + "tampFileData\\";

        /// <summary>
        /// Config file kept in the shared temp folder beside the scanner run-line, OE and gamma
        /// temp files. CONFIG_FILENAME below holds only the bare name with no folder, so a rename
        /// has to be made in both fields.
        /// </summary>
        public static readonly string CONFIG_FILE = TEMP_FOLDER + "\\Config.xml";
        /// <summary>
        /// Name only, with no folder part, so a caller must join it with a folder itself.
        /// </summary>
        public static readonly string CONFIG_FILENAME = "Config.xml";
        /// <summary>
        /// 发送信息配置表文件存放目录
        /// </summary>
        public static readonly string TEMP_CONFIG_FILE = TEMP_FOLDER + "tampFileNoteData\\";
        /// <summary>
        /// TX4820OE表暂存文件路径
        /// </summary>
        public static readonly string TEMP_OE_FILE = TEMP_FOLDER + @"TempOEFile.tmp";

        /// <summary>
        /// Plain gamma temp file, and the first of twelve gamma temp paths in TEMP_FOLDER. They
        /// come in four sets (plain, extended, 12-bit, 10-bit), each with this main file plus a
        /// green and a blue file. Names differ only in their color and bit-depth part; for example,
        /// the 10-bit green file is TEMP_FOLDER + TempGreen10BitGamma.tmp. Adding another depth
        /// therefore means adding three matching fields.
        /// </summary>
        public static readonly string TEMP_GAMMA_FILE = TEMP_FOLDER + @"TempGamma.tmp";
        /// <summary>
        /// GAMMA G暂存文件路径
        /// </summary> 
        public static readonly string TEMP_GREEN_GAMMA_FILE = TEMP_FOLDER + @"TempGreenGamma.tmp";
        /// <summary>
        /// GAMMA B暂存文件路径
        /// </summary>  
        public static readonly string TEMP_BLUE_GAMMA_FILE = TEMP_FOLDER + @"TempBlueGamma.tmp";

        /// <summary>
        /// GAMMA RGB扩展暂存文件路径
        /// </summary> 
        public static readonly string TEMP_EXTEND_GAMMA_FILE = TEMP_FOLDER + @"TempExtendGamma.tmp";
        /// <summary>
        /// GAMMA G扩展暂存文件路径
        /// </summary> 
        public static readonly string TEMP_EXTEND_GREEN_GAMMA_FILE = TEMP_FOLDER + @"TempExtendGreenGamma.tmp";
        /// <summary>
        /// GAMMA B扩展暂存文件路径
        /// </summary> 
        public static readonly string TEMP_EXTEND_BLUE_GAMMA_FILE = TEMP_FOLDER + @"TempExtendBlueGamma.tmp";

        /// <summary>
        /// 12Bit GAMMA RGB暂存文件路径
        /// </summary> 
        public static readonly string TEMP_12BITGAMMA_FILE = TEMP_FOLDER + @"Temp12BitGamma.tmp";
        /// <summary>
        /// 12Bit GAMMA G暂存文件路径
        /// </summary> 
        public static readonly string TEMP_GREEN_12BITGAMMA_FILE = TEMP_FOLDER + @"TempGreen12BitGamma.tmp";
        /// <summary>
        /// 12Bit GAMMA B暂存文件路径
        /// </summary> 
        public static readonly string TEMP_BLUE_12BITGAMMA_FILE = TEMP_FOLDER + @"TempBlue12BitGamma.tmp";

        /// <summary>
        /// 10Bit GAMMA RGB暂存文件路径
        /// </summary> 
        public static readonly string TEMP_10BITGAMMA_FILE = TEMP_FOLDER + @"Temp10BitGamma.tmp";
        /// <summary>
        /// 10Bit GAMMA G暂存文件路径
        /// </summary> 
        public static readonly string TEMP_GREEN_10BITGAMMA_FILE = TEMP_FOLDER + @"TempGreen10BitGamma.tmp";
        /// <summary>
        /// 10Bit GAMMA B暂存文件路径
        /// </summary> 
        public static readonly string TEMP_BLUE_10BITGAMMA_FILE = TEMP_FOLDER + @"TempBlue10BitGamma.tmp";

        /// <summary>
        /// CommonData folder under the executable's folder. The RAM table, OE table, gray
        /// coefficient, magnitude, detect-point and linearity paths below spell out the same
        /// PROGRAM_FATH + CommonData\ prefix instead of reading this field, so moving the folder
        /// means editing each of them. The XM default register tables sit one level deeper, in
        /// Resource\CommonData\. Example: with the program in C:\App, this is C:\App\CommonData\
        /// and CHIP_RAMTABLE_FILENAME is C:\App\CommonData\RamTable.bin.
        /// </summary>
        public static readonly string COMMONDATA_PATH = PROGRAM_FATH + @"CommonData\";

        /// <summary>
        /// 寄存器表暂存路径
        /// </summary> 
        public static readonly string TEMP_BIN_FILE = TEMP_FOLDER + @"temp.bin";
        /// <summary>
        /// 新RAM表文件名
        /// </summary>
        public static readonly string RAM_TABLE_NAME_NEW = @"NewRamTable.bin";
        /// <summary>
        /// 新RAM表文件
        /// </summary>
        public static readonly string CHIP_NEWRAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME_NEW;
        /// <summary>
        /// RAM表文件名
        /// </summary>
        public static readonly string RAM_TABLE_NAME = @"RamTable.bin";
        /// <summary>
        /// RAM表文件
        /// </summary>
        public static readonly string CHIP_RAMTABLE_FILENAME = PROGRAM_FATH + @"CommonData\" + RAM_TABLE_NAME;
        /// <summary>
        /// 新OE表文件名
        /// </summary>
        public static readonly string NEW_OE_TABLE_NAME = @"RamETable.bin";
        /// <summary>
        /// 新OE表文件
        /// </summary>
        public static readonly string NEW_OE_DISCRIPTION_FILENAME = PROGRAM_FATH + @"CommonData\" + NEW_OE_TABLE_NAME;
        /// <summary>
        /// 配置文件目录
        /// </summary>
        public static readonly string CONFIG_FOLDER = ApplicationConstants.APPDATA_PATH + @"Config\";

        /// <summary>
        /// XM11920默认寄存器表文件名
        /// </summary>
        public static readonly string CHIP_XM11920G_FILENAME = PROGRAM_FATH + @"Resource\" + @"CommonData\" + @"XM11920GDefault.csv";
        /// <summary>
        /// XM11201默认寄存器表文件名
        /// </summary>
        public static readonly string CHIP_XM11201G_FILENAME = PROGRAM_FATH + @"Resource\" + @"CommonData\" + @"XM11201GDefault.csv";
        /// <summary>
        /// XM11202默认寄存器表文件名
        /// </summary>
        public static readonly string CHIP_XM11202G_FILENAME = PROGRAM_FATH + @"Resource\" + @"CommonData\" + @"XM11202GDefault.csv";
        /// <summary>
        /// XM10480默认寄存器表文件名
        /// </summary>
        public static readonly string CHIP_XM10480G_FILENAME = PROGRAM_FATH + @"Resource\" + @"CommonData\" + @"XM10480GDefault.csv";

        /// <summary>
        /// 芯片选择文件名
        /// </summary>
        public static readonly string CHIPUSED_FILENAME = "ChipUsed.config";

        /// <summary>
        /// 图像质量调整引擎文件路径
        /// </summary>
        public static readonly string ImageQualityEngineExePath = PROGRAM_FATH + @"ImageQualityEngine\" + @"QualityAdjust.exe";

        /// <summary>
        /// 红色的灰度补偿系数文件名
        /// </summary>
        public static readonly string RED_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\" + @"Coef_R.bin";
        /// <summary>
        /// 绿色的灰度补偿系数文件名
        /// </summary>
        public static readonly string GREEN_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\" + @"Coef_G.bin";
        /// <summary>
        /// 蓝色的灰度补偿系数文件名
        /// </summary>
        public static readonly string BLUE_GRAYCOEF_FILENAME = PROGRAM_FATH + @"CommonData\" + @"Coef_B.bin";

        /// <summary>
        /// 灰度补偿亏点数据文件名
        /// </summary>
        public static readonly string MAGNITUDE_FILENAME = PROGRAM_FATH + @"CommonData\" + @"CaliLUTSubSecMagBits.bin";

        /// <summary>
        /// 1201单色模式下亏点矫正数据文件名
        /// </summary>
        public static readonly string XM11202_DETECTPOINT_FILENAME = PROGRAM_FATH + @"CommonData\" + @"XM11201DetectData.bin";

        /// <summary>
        /// 亏点矫正数据文件后级词
        /// </summary>
        public static readonly string DETECTPOINT_FILE_SUFFIX = @"DetectData.bin";

        /// <summary>
        /// 灰度校正文件根目录
        /// </summary>
        public static readonly string GrayGammaFilePath = Path.Combine(Environment.CurrentDirectory + "\\Resource\\GrayGammaFile\\");

        /// <summary>
        /// Output folder for fine-gray data in the image-engine temp area under APPDATA_PATH.
        /// Unlike most folder fields here it has no trailing separator, so appending a file name
        /// needs a separator or Path.Combine. FineGraySpeedUpOutputFilePath at the end has the same
        /// form and names the sibling folder TestData_SpeedUp.
        /// </summary>
        public static readonly string FineGrayOutputFilePath = APPDATA_PATH + @"ImageEngineTemp\TestData";

        ///<summary>
        /// 解析线性度工具表格文件名
        /// </summary>
        public static readonly string ANALYSELINEARITY_FILENAME = PROGRAM_FATH + @"CommonData\" + @"AnalyseLinearityTool.xlsx";

        /// <summary>
        /// 正面的图文精细灰加速输出路径
        /// </summary>
        public static readonly string FineGraySpeedUpOutputFilePath = APPDATA_PATH + @"ImageEngineTemp\TestData_SpeedUp";

    }
}
