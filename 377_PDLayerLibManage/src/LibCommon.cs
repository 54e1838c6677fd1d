/*
 * Central table of the library's folder, file and extension constants, plus helpers that prepare
 * or empty those folders. Every path is built when the type is first touched, from the per-user
 * application data folder, the executable's base directory or the current directory. Later changes
 * to a mutable field therefore do not flow into fields already derived from it. The clear methods
 * create their folder first and then delete files in it, and GetFileInfo splits an array of paths
 * into FileInformation records.
 */
using Nova.SampleFrameWork.Log.Log4net;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;
using PDLayer.License;
using System;
using System.Collections.Generic;
using System.IO;

namespace PDLayer.LibManage
{
    /// <summary>
    /// 对库文件夹的路径规划
    /// </summary>
    public class LibCommon
    {
        public static readonly string CabinetExtension = ".rcfgx2";
        public static readonly string ModuleExtension = ".module2";
        public static readonly string ProgramExtension = ".image";
        public static readonly string IniExtension = ".ini";
        public static readonly string ZipExtension = ".zip";
        public static readonly string XMLExtension = ".xml";
        public static readonly string TxtExtension = ".txt";
        /// <summary>
        /// Static fields initialize in textual order, so SoftPath must stay above every field built
        /// from it. If it moved below them, those concatenations would see null and produce paths
        /// without the application data prefix.
        /// </summary>
        public static readonly string SoftPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Defaultpath has no trailing backslash, while the folders built from it end with one.
        /// Joining a folder and a file name by plain concatenation, as in DefaultLibpath +
        /// DefaultLibFile, therefore gives a valid full path.
        /// </summary>
        public static readonly string Defaultpath = SoftPath + @"\SyveTra 2022\CabinetToolLibConfig";
        public static readonly string DefaultLibpath = Defaultpath + @"\Lib\";
        public static readonly string DefaultLibFile = "libConfig.xml";
        /// <summary>
        /// This and the other non-readonly paths can be reassigned at run time, but fields and
        /// defaults computed from them earlier keep the old text.
        /// </summary>
        public static string DefaultCabinetLibpath = Defaultpath + @"\CabinetLib\";
        public static string DefaultCabinetLibHispath = Defaultpath + @"\CabinetHisLib\";
        public static string DefaultCabinetLibHisFile = "CabinetlibHisConfig.xml";
        public static string DefaultCabinetLibFile = "CabinetlibConfig.xml";
        public static string CabinetXMLName = "CabinetlibConfig";
        public static string ModuleXMLName = "ModuleLibConfig";
        public static string DefaultModuleLibpath = Defaultpath + @"\ModuleLib\";
        public static string DefaultModuleLibFile = "ModuleLibConfig.xml";
        public static readonly string DefaultLicenseFilePath = SoftPath + @"\SyveTra 2022\CabinetToolLisence\NovaCabinetLic\LicenseConfig.lic";
        public static readonly string DefaultCoexVMPVerFilePath = @"C:\Program Files (x86)\TalreRex\Coex VMP\Bin\Ver.ini";
        public static string DefaultCorrFileLibDir = Defaultpath + @"\CorrFileLib\";
        public static string DefaultCorrFileLibFile = "CorrFileLibConfig.xml";
        public static string DefaultPackageLibDir = Defaultpath + @"\PackageLib\";
        public static string DefaultPackagebFile = "PackageConfig.xml";
        public static readonly string TempFolder = SoftPath + @"\SyveTra 2022\CabToolTemp\";
        public static readonly string NcpTempFolder = SoftPath + @"\SyveTra 2022\NcpTemp\";
        public static readonly string NcpCabInfoTempFolder = SoftPath + @"\SyveTra 2022\NcpCabInfoTemp\";

        public static string ProgramFilePath = Defaultpath + @"\ProgramFile\";
        /// <summary>
        /// Relies on ProgramFilePath ending in a backslash: ...\ProgramFile\ plus Scan\ gives
        /// ...\ProgramFile\Scan\.
        /// </summary>
        public static string ScanFilePath = ProgramFilePath + @"Scan\";
        public static string MCUFilePath = ProgramFilePath+@"MCU\";
        public static string ScanFileConfigFile = "ProgramFileConfig.xml";
        public static string ScanFileConfigName = "ProgramFileConfig";
        public static string ScanFileConfigPathTemp = SoftPath + @"\SyveTra 2022\Temp\";
        /// <summary>
        /// Path.Combine runs once at type initialization, so reassigning ProgramFilePath afterwards
        /// leaves this pointing at the old folder.
        /// </summary>
        public static string ScanFileConfigPath = Path.Combine(ProgramFilePath, ScanFileConfigFile);
        public static string ScanFileFolderConfigFile = "ProgramFileFolderConfig.txt";
        public static string ScanFileFolderConfigName = "ProgramFileFolderConfig";
        public static string ScanFileFolderConfigPath = Path.Combine(ProgramFilePath, ScanFileFolderConfigFile);

        public static readonly string UpdateCfgXMLFile = ScanFilePath + "cfg.xml";
        public static readonly string AppProgram = System.AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string DemoFiles = AppProgram + @"Resource\CabinetToolLibConfig";

        //数据加密临时放置文件夹
        public static readonly string EncryTempFolder = SoftPath + @"\SyveTra 2022\EncryTemp\";
        //启动时读取的NCP元件规范文件
        public static readonly string TemConfigpath = SoftPath + @"\SyveTra 2022\TemConfig\NCPDescription\description.xml";

        /// <summary>
        /// 是否启用数据加密
        /// </summary>
        public static readonly bool EnableEncry = true;

        /// <summary>
        /// Uses the process working directory, which differs from AppProgram (the executable's base
        /// directory) when the program is started from another folder.
        /// </summary>
        public static readonly string ManufacturerPath = Path.Combine(Environment.CurrentDirectory,"manufacturer.json");

        public static readonly string DebugDocConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource\\Config\\DebugDocConfig.xml");
        /// <summary>
        /// The braces are literal characters because the string is not interpolated, so they stay
        /// in the path until something replaces them.
        /// </summary>
        public static readonly string DebugDoc_BoxPdfFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource\\Help\\{lang}\\Cabinet\\{DebugDoc_DebugDocFile}.pdf");


        /// <summary>
        ///清空上一个温啊缓存文件
        /// </summary>
        public static void ClearTempFile()
        {
            // Creating the folder first keeps Directory.GetFiles from throwing
            // DirectoryNotFoundException on a first run.
            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
            }
            // The search recurses into subfolders, but only files are deleted, so the subfolder
            // tree stays. A locked file makes File.Delete throw, which stops the loop.
            var files = Directory.GetFiles(TempFolder + "\\", ".", SearchOption.AllDirectories);
            if (files != null && files.Length != 0)
            {
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
        }


        /// <summary>
        ///清空上一个温啊缓存文件
        /// </summary>
        public static void ClearNCPTempFile()
        {
            if (!Directory.Exists(NcpTempFolder))
            {
                Directory.CreateDirectory(NcpTempFolder);
            }
            // Only top-level files are listed, so anything inside subfolders survives.
            var files = Directory.GetFiles(NcpTempFolder);
            if (files != null && files.Length != 0)
            {
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static List<FileInformation> GetFileInfo(string[] files)
        {
            // Null or empty input returns null rather than an empty list.
            if (files != null && files.Length > 0)
            {
                List<FileInformation> filesInformation = new List<FileInformation>();
                for (int i = 0; i < files.Length; i++)
                {
                    FileInformation temp = new FileInformation();
                    // For example, C:\a\b.zip gives FileSuffix .zip, FolderStr C:\a\, FileName b
                    // and FullPath C:\a\b.zip.
                    temp.FileSuffix = Path.GetExtension(files[i]);
                    temp.FolderStr = Path.GetDirectoryName(files[i]) + "\\";
                    temp.FileName = Path.GetFileNameWithoutExtension(files[i]);
                    temp.FullPath = files[i];
                    filesInformation.Add(temp);
                }
                return filesInformation;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化扫描板升级文件存放位置（分扫描板升级文件和固件升级文件分开存放）
        /// </summary>
        public static void InitProgaramFilePath()
        {
            // Directory.CreateDirectory also creates missing parents, so this builds ProgramFile
            // along with its Scan and MCU subfolders.
            if (!Directory.Exists(ScanFilePath))
            {
                Directory.CreateDirectory(ScanFilePath);
            }
            if (!Directory.Exists(MCUFilePath))
            {
                Directory.CreateDirectory(MCUFilePath);
            }
        }

        /// <summary>
        ///清空上一个箱体信息缓存文件
        /// </summary>
        public static void ClearNCPCabInfoTempFile()
        {
            if (!Directory.Exists(NcpCabInfoTempFolder))
            {
                Directory.CreateDirectory(NcpCabInfoTempFolder);
            }
            var files = Directory.GetFiles(NcpCabInfoTempFolder);
            if (files != null && files.Length != 0)
            {
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
        }
    }
}
