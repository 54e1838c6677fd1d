/*
 * Data types for the library XML files: the main configuration with folder and file locations, the
 * cabinet and module list containers, and one record per cabinet or module entry. A small
 * FileInformation record holds a split file path. Defaults come from LibCommon, and XmlSerializer
 * keeps a default whenever the matching element is absent from the file. Each CopyTo assigns every
 * property onto another object of the same type, and returns false, leaving the target unchanged,
 * when the target is null or of another type.
 */
using Nova.SampleFrameWork.Log.Log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PDLayer.LibManage
{
    /// <summary>
    /// 复制对象
    /// </summary>
    public interface ICopy
    {
        /// <summary>
        /// Copies this object's values onto obj; callers get false instead of an exception when obj
        /// is null or of another type.
        /// </summary>
        bool CopyTo(object obj);
    }

    /// <summary>
    /// 库文件 实体中文件夹
    /// </summary>
    public class LibraryInfo:ICopy
    {
        /// <summary>
        /// 软件版本
        /// </summary>
        public string Vision { get; set; } = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// 库主配置文件绝对路径
        /// </summary>
        public string LibPath { get; set; } = LibCommon.DefaultLibpath + LibCommon.DefaultLibFile;
        /// <summary>
        /// 箱体的文件父目录绝对路径
        /// </summary>
        public string CabinetFilePath { get; set; } = LibCommon.DefaultCabinetLibpath;
        /// <summary>
        /// 模组的文件父目录绝对路径
        /// </summary>
        public string ModuleFilePath { get; set; } = LibCommon.DefaultModuleLibpath;
        /// <summary>
        /// 箱体列表 的配置绝对路径
        /// </summary>
        public string CabinetXMLConfig { get; set; } = LibCommon.DefaultCabinetLibpath + LibCommon.DefaultCabinetLibFile;
        /// <summary>
        /// Like the other defaults, this is read from LibCommon each time an object is constructed,
        /// so reassigning LibCommon.CabinetXMLName affects only objects created afterwards.
        /// </summary>
        public string CabinetXMLName { get; set; } = LibCommon.CabinetXMLName;
        /// <summary>
        /// 模组列表 的配置绝对路径
        /// </summary>
        public string ModuleXMLConfig { get; set; } = LibCommon.DefaultModuleLibpath + LibCommon.DefaultModuleLibFile;
        public string ModuleXMLName { get; set; } = LibCommon.ModuleXMLName;
        /// <summary>
        /// 扫描板升级文件目录绝对路径
        /// </summary>
        public string ProgramFilePath { get; set; } =  LibCommon.ProgramFilePath;

        /// <summary>
        /// Copies all nine properties by assignment; they are strings, so the target shares nothing
        /// mutable with the source.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is LibraryInfo info))
            {
                return false;
            }
            info.Vision = Vision;
            info.LibPath   = LibPath;
             info.CabinetFilePath = CabinetFilePath;
             info.ModuleFilePath = ModuleFilePath;
             info.CabinetXMLConfig = CabinetXMLConfig;
             info.ModuleXMLConfig = ModuleXMLConfig;
            info.CabinetXMLName = CabinetXMLName;
            info.ModuleXMLName  = ModuleXMLName;
            info.ProgramFilePath = ProgramFilePath;
            return true;
        }

    }



    /// <summary>
    /// 箱体信息集合（特定的箱体列表xml）
    /// </summary>
    public class CabinetLibInfos
    {

        /// <summary>
        /// Written into each new list file as its version; a file lacking this element deserializes
        /// with the same value.
        /// </summary>
        public string LibVision { get; set; } = "1.0.0.0";
        public string CompanyName { get; set; } 
        /// <summary>
        /// Stored separately; nothing in this type ties it to the number of entries in LibList.
        /// </summary>
        public int LibCount { get; set; } 

        /// <summary>
        /// Defaults to Cabinet, so a fresh list file records its kind. LibList has no initializer,
        /// so a new container holds a null list rather than an empty one.
        /// </summary>
        public LibraryType libraryType { get; set; } = LibraryType.Cabinet;
        /// <summary>
        /// 箱体单个信息的集合
        /// </summary>
        public List<CabinetLibInfo> LibList { get; set; }

    }

    /// <summary>
    /// 箱体的单个信息
    /// </summary>
    public class CabinetLibInfo
    {
        /// <summary>
        /// 箱体名字 
        /// </summary>
        public string CabinetName { get; set; } 
        /// <summary>
        /// 箱体类型（双禁通，GOB）
        /// </summary>
        public string CabinetType { get; set; }
        /// <summary>
        ///  接收卡类型
        /// </summary>
        public string ReceiveCardType { get; set; }
        /// <summary>
        /// 节目名字
        /// </summary>
        public string ProgramName { get; set; }
        public string MCUVersion { get; set; }

        public string MCUNote { get; set; }

        public string FPGAVersion { get; set; }

        public string FPGANote { get; set; }

        /// <summary>
        /// 箱体宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 箱体高度
        /// </summary>
        public int Height { get; set; }
        public string FolderId { get; set; }
        /// <summary>
        /// 箱体报告站点
        /// </summary>
        public string CabinetReport { get; set; }
        /// <summary>
        /// 箱体生产厂家
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 箱体版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 驱动芯片
        /// </summary>
        public string DriverChip { get; set; }
        /// <summary>
        /// 解码芯片
        /// </summary>
        public string DecodeChip { get; set; }
        /// <summary>
        /// 扫描数
        /// </summary>
        public byte ScanCount { get; set; }
        /// <summary>
        /// 文件修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 文件状态 （推荐 ，不推荐 未定义）
        /// </summary>
        public Nova.DMLayer.Object.CabinetPropertySet.CabinetFileStatus State { get; set; }

        /// <summary>
        /// A second status field of another type, kept alongside State; CopyTo copies both.
        /// </summary>
        public Nova.SampleFrameWork.Utilities.NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }

        public string StateInfo { get; set; }
        /// <summary>
        /// Held as text and copied verbatim; this type does not parse it.
        /// </summary>
        public string LibJsonStr { get; set; }
        /// <summary>
        /// 修订次数
        /// </summary>
        public int AmendmentNum { get; set; }

        //NCP发布编号
        public string NCPPublishNum {get;set;}

        /// <summary>
        /// Field-by-field copy onto another CabinetLibInfo. This class does not declare ICopy, so
        /// the method is reached only through the concrete type.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is CabinetLibInfo info))
            {
                return false;
            }
            info.CabinetName = CabinetName;
            info.CabinetType = CabinetType;
            info.ReceiveCardType = ReceiveCardType;
            info.ProgramName = ProgramName;
            info.DecodeChip = DecodeChip;
            info.DriverChip = DriverChip;
            info.Height = Height;
            info.FolderId = FolderId;
            info.LibJsonStr = LibJsonStr;
            info.ModifyTime = ModifyTime;
            info.ScanCount = ScanCount;
            info.State = State;
            info.NewState = NewState;
            info.Width = Width;
            info.AmendmentNum = AmendmentNum;
            info.Version = Version;
            info.CabinetReport = CabinetReport;
            info.Manufacturer = Manufacturer;
            info.FolderId = FolderId;
            info.StateInfo = StateInfo;
            info.MCUVersion = MCUVersion;
            info.MCUNote = MCUNote;
            info.FPGAVersion = FPGAVersion;
            info.FPGANote = FPGANote;
            info.NCPPublishNum = NCPPublishNum;
            return true;
        }

        /// <summary>
        /// An entry renders as its cabinet name; a null CabinetName gives null.
        /// </summary>
        public override string ToString()
        {
            return CabinetName;
        }
    }

    /// <summary>
    /// 特定模组列表的信息集合
    /// </summary>
    public class ModuleLibInfos
    {
        /// <summary>
        /// Same layout as CabinetLibInfos but tagged Module and without LibCount; LibList again
        /// starts null.
        /// </summary>
        public string LibVision { get; set; } = "1.0.0.0";
        public string CompanyName { get; set; } 

        public LibraryType libraryType { get; set; } = LibraryType.Module;

        public List<ModuleLibInfo> LibList { get; set; }

    }

    /// <summary>
    /// 模组的单个信息
    /// </summary>
    public class ModuleLibInfo
    {
        public string ModuleName { get; set; }

        /// <summary>
        /// FolderID and LastName start as empty strings, while the other string properties start
        /// null.
        /// </summary>
        public string FolderID { get; set; } = "";

        public string LastName { get; set; } = "";

        public int Width { get; set; }

        public int Height { get; set; }

        public string DriverChip { get; set; }

        public string DecodeChip { get; set; }

        public byte ScanCount { get; set; }

        /// <summary>
        /// An entry never given a time keeps DateTime.MinValue.
        /// </summary>
        public DateTime ModifyTime { get; set; }

        public Nova.DMLayer.Common.ModuleStatusType State { get; set; }

        public string LibJsonStr { get; set; }

        public string ModuleScreenDriverType { get; set; }

        /// <summary>
        /// 数据组数量
        /// </summary>
        public string DataGroupCount { get; set; }

        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        public Nova.DMLayer.Common.ModuleChipType DriverChipType { get; set; }

        /// <summary>
        /// 驱动芯片类型高度差
        /// </summary>
        public byte DriverTypePro { get; set; }

        /// <summary>
        /// 解码芯片类型
        /// </summary>
        public Nova.DMLayer.Common.ModuleDecodeType DecodeChipType { get; set; }

        /// <summary>
        /// 解码芯片类型高度差
        /// </summary>
        public byte DecodeTypePro { get; set; }

        /// <summary>
        /// 门扫类型
        /// </summary>
        public Nova.DMLayer.Common.ModuleScreenDriverType ScreenDriverType { get; set; }
        /// <summary>
        /// 单颗芯片驱动组数量
        /// </summary>
        public byte SerialColorNum { get; set; }
        public byte SerialDotsNumPerColor { get; set; }

        /// <summary>
        /// Same pattern as the cabinet CopyTo, likewise outside ICopy; all twenty properties are
        /// assigned onto the target.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ModuleLibInfo info))
            {
                return false;
            }
            info.DecodeChip = DecodeChip;
            info.DriverChip = DriverChip;
            info.Height = Height;
            info.LibJsonStr = LibJsonStr;
            info.ModifyTime = ModifyTime;
            info.ScanCount = ScanCount;
            info.State = State;
            info.Width = Width;
            info.ModuleName = ModuleName;
            info.ModuleScreenDriverType = ModuleScreenDriverType;
            info.DataGroupCount = DataGroupCount;
            info.DriverChipType = DriverChipType;
            info.DriverTypePro = DriverTypePro;
            info.DecodeChipType = DecodeChipType;
            info.DecodeTypePro = DecodeTypePro;
            info.ScreenDriverType = ScreenDriverType;
            info.SerialColorNum = SerialColorNum;
            info.FolderID = FolderID;
            info.LastName = LastName;
            info.SerialDotsNumPerColor = SerialDotsNumPerColor;
            return true;
        }

    }  
    
    //一些库文件通用
    /// <summary>
    /// 文件信息类
    /// </summary>
    public class FileInformation
    {
        /// <summary>
        /// 文件父文件夹路径
        /// </summary>
        public string FolderStr { get; set; }
        /// <summary>
        /// 文件名字（不包含后缀名）
        /// </summary>
        public string  FileName { get; set; }
        /// <summary>
        /// 文件后缀名
        /// </summary>
        public string FileSuffix { get; set; }

        /// <summary>
        /// 完整路径
        /// </summary>
        public string FullPath { get; set; }
    }

}
