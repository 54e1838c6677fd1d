/*
 * Data classes for a package's configuration. CfgRoot holds a file list plus a BaseInfo, whose
 * dimensions and shape sit in PhysicalProperies. NcfPackageRoot wraps a CabinetPackage made of a
 * Description, a list of files and a list of cabinets. Apart from Description.CopyTo, the classes
 * have no behaviour; they only carry values. The defaults are an empty BaseInfo on CfgRoot and
 * format version 2 on NcfPackageRoot, and they apply only until other values are assigned.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    /// <summary>
    ///  文件说明    文件名
    /// .ncf        setup.json  ssetupjson包含所有的信息，cfgrootjson是setupjson的部分内容
    ///  .rcfgx     cabinetcfgjson
    ///  .fw        modulefirmware
    ///  .rcabx     hardwaremodel.cs_SetModuleTypeCMD
    ///  NcpSetting.cs_SetPath
    /// </summary>

    /// <summary>
    /// "CfgRoot.json"文件根节点类
    /// </summary>
    public class CfgRoot
    {
        /// <summary>
        /// This list has no initialiser, so it stays null until something assigns it or fills it
        /// from the file.
        /// </summary>
        public List<FilesItemInCfg> files { get; set; }
        /// <summary>
        /// A new CfgRoot starts with a non-null, empty BaseInfo, so its fields can be read before
        /// any data is loaded; a loaded value replaces this instance.
        /// </summary>
        public BaseInfo baseInfo { get; set; } = new BaseInfo();

        /// <summary>
        /// The setter is internal, so only code in this assembly can record Where; any caller can
        /// read it.
        /// </summary>
        public string Where
        {
            get;
            internal set;
        }
    }

    /// <summary>
    /// "CfgRoot.json"包含的基本信息对象
    /// </summary>
    public class BaseInfo
    {
        public string manufacture { get; set; }//制造商id，对应取cabinet，取xml id
        public int AmendmentNum { get; set; } //取xmlrevision              //修订版本??修订状态
        public string name { get; set; }//主文件的相对路径和名字。建议使用相对路径：不推荐使用绝对路径，多个电脑的用户目录是不相同的，取xml“名字”这个标签,取滚动条文件中的xcfg名字
        public string Status { get; set; }  //文件状态   取xmlstatus值
        public string shortName { get; set; }     //取xml的name     //封装文件的某个属性，也就是文件名字：无后缀。影响显示到屏幕顶端左上角的名字
        public string icType { get; set; }  //固件芯片类型       //强制检查芯片类型，强制校验。
        public string decodeType { get; set; }//解码类型     //对应hardware类型
        public PhysicalProperies physicalProperies { get; set; }//外观特性(显示机箱形状和几何信息)。//取model数据库信息，
        public string maxFrameRate { get; set; } //最大帧频                 //控制刷新频率限制（最大25赫兹）
        public string cardModel { get; set; }//model型号              //对应卡型号（COMMANDID_SENDMODULE->contentV2.cardModel）
        public string moduleID { get; set; }//取modelmodelid                  //强制校验。到发送卡前检查是否需要下发（通过文件路径查这里。。。发送sendModule包工作量）
        public string firmwareVersion { get; set; }//合法识别码条码号
        public string firmwareNote { get; set; }//芯片型号。                 //不是做校验的。
        public string luminance { get; set; }  //卡亮度       //需要填。卡亮度（有次属性，先判断cfgroot是否有，没有再取这里的）应由这里传到cfgroot中，取字符串的后六位数字字
        public int frameDelay { get; set; }    //卡显示窗口帧延时      //先判断cfgroot是否有，没有再取这里的，对模组什么作用。
        public string type { get; set; }  //多级环境应用
        public string curModeName { get; set; }  //当前模式名字         //当前模式名字
        public string curFrameName { get; set; }  //当前帧率名字           //当前帧率名字
        public byte[] cabinetConfigGuid { get; set; } //cabinetconfigGUID                   //机柜配置GUID      
        public int FreVerionEnum { get; set; } //换算方式      //读取的值有些是0 换算为30,1换算为60,2换算为120,3换算为240
    }

    /// <summary>
    /// 外观特性节点类
    /// </summary>
    public class PhysicalProperies
    {
        /// <summary>
        /// This nested node has no initialiser, so it is null until assigned.
        /// </summary>
        public Dimensions dimensions { get; set; }
        public string shape { get; set; }
        public string shapeOrientation { get; set; }
    }

    /// <summary>
    /// 显示机箱物理的几何信息
    /// </summary>
    public class Dimensions
    {
        public int horizontalPixels { get; set; }
        public int verticalPixels { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int horizontalLDMs { get; set; }
        public int verticalLDMs { get; set; }

        /// <summary>
        /// Unlike the other dimensions, the point interval is held as text rather than as a number.
        /// </summary>
        public string PointInterval { get; set; }
    }

    /// <summary>
    /// 文件节点类
    /// </summary>
    public class FilesItemInCfg
    {
        public string fileName { get; set; }
        public string cabinetRcfgxName { get; set; }
        public string hash { get; set; }
        public string type { get; set; }
        public string source { get; set; }
        public string version { get; set; }
    }

    /// <summary>
    /// 机箱描述类（读"setup.json"文件用）
    /// </summary>
    public class NcfPackageRoot
    {
        /// <summary>
        /// Defaults to 2, so a root created in code carries format version 2 unless it is set
        /// otherwise.
        /// </summary>
        public int formatVersion { get; set; } = 2;
        public string CabineToolVersion { get; set; }
        public string ImportAuthor { get; set; }//导入人
        public string ImportPhoneNumber { get; set; }
        public string ImportManufacturer { get; set; } //导入厂商。
        /// <summary>
        /// This node has no initialiser, so it stays null until it is assigned or loaded.
        /// </summary>
        public CabinetPackage cabinetPackage { get; set; }
    }
    /// <summary>
    /// 机箱描述类（生成"setup.json"文件用）
    /// </summary>
    public class CabinetPackage
    {
        public Description description { get; set; }
        public List<FilesItem> files { get; set; }
        public List<CabinetsItem> cabinets { get; set; }

    }

    /// <summary>
    /// cabinetpackage描述节点
    /// </summary>
    public class Description
    {
        public string packName { get; set; }
        public string uUID { get; set; } //后续增加的创建新版本需要替换uuid概念
        public string version { get; set; }
        public string version1 { get; set; }
        public string version2 { get; set; }
        public string version3 { get; set; }
        public string issue { get; set; }
        public string status { get; set; }
        public string author { get; set; }
        public string organization { get; set; }
        public string organizationID { get; set; }
        public string machine { get; set; }
        public string date { get; set; }
        public string note { get; set; }

        /// <summary>
        /// Copies each of the fourteen fields into the target and returns true. A null argument, or
        /// one that is not a Description, leaves everything unchanged and returns false. The
        /// strings are copied as references, so both objects point to the same string instances.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null) { return false; }
            if (!(obj is Description)) { return false; }
            Description des = (Description)obj;
            des.packName = this.packName;
            des.uUID = this.uUID;
            des.version = this.version;
            des.version1 = this.version1;
            des.version2 = this.version2;
            des.version3 = this.version3;
            des.issue = this.issue;
            des.status = this.status;
            des.author = this.author;
            des.organization = this.organization;
            des.organizationID = this.organizationID;
            des.machine = this.machine;
            des.date = this.date;
            des.note = this.note;
            return true;
        }
    }

    /// <summary>
    /// cabinetpackage文件节点
    /// </summary>
    public class FilesItem
    {
        public string type { get; set; }
        public string file { get; set; }
    }

    /// <summary>
    /// cabinetpackage机箱节点
    /// </summary>
    public class CabinetsItem
    {
        public string manufacturername { get; set; }
        public string manufacturerId { get; set; }
        public string familyId { get; set; }
        public string productId { get; set; }
        public string grade { get; set; }
        /// <summary>
        /// In C#, the @ prefix lets the keyword class be used as a property name; by reflection the
        /// property's name is just class.
        /// </summary>
        public string @class { get; set; }
        public string name { get; set; }
        public string cfgName { get; set; }
        public string firmwareFile { get; set; }
        /// <summary>
        /// revision is the only numeric field of a cabinet entry; every other field is a string.
        /// </summary>
        public int revision { get; set; }
        public string author { get; set; }
        public string note { get; set; }


    }

}
