/*
 * Defines plain data classes that mirror configuration and package documents. CfgRoot pairs a file
 * list with BaseInfo, following the field comments on restul.json and filesInfo.json.
 * NcfPackageRoot wraps a CabinetPackage that holds a description, a file list and a cabinet list.
 * NCPFileModelRoot lists cabinets, each with its own list of mode files. Description.CopyTo is the
 * only member with logic beyond storing values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class CfgRoot
    {//restul.json  filesInfo.json

        public List<FilesItemInCfg> files { get; set; }//restul.json
        /// <summary>
        /// Starts as a new BaseInfo, so it is never null unless it is set to null; files starts as
        /// null.
        /// </summary>
        public BaseInfo baseInfo { get; set; } = new BaseInfo();//filesInfo.json
        /// <summary>
        /// The setter is internal, so only code in this assembly can assign Where.
        /// </summary>
        public string Where { get;internal set; }

    }
    public class BaseInfo
    {
        public string manufacture { get; set; }
        public int AmendmentNum { get; set; }
        public string name { get; set; }

        public string Status { get; set; }
        public string shortName { get; set; }
        public string icType { get; set; }
        public string decodeType { get; set; }
        public PhysicalProperies physicalProperies { get; set; }
        public string maxFrameRate { get; set; }
        public string cardModel { get; set; }
        public string moduleID { get; set; }
        public string firmwareVersion { get; set; }
        public string firmwareNote { get; set; }
        public string luminance { get; set; }
        public int frameDelay { get; set; }
        public string type { get; set; }
        public string curModeName { get; set; }
        public string curFrameName { get; set; }
        public byte[] cabinetConfigGuid { get;set;}
        public int FreVerionEnum { get; set; }

    }

    public class PhysicalProperies
    {
        public Dimensions dimensions { get; set; }
        public string shape { get; set; }
        public string shapeOrientation { get; set; }
    }
    public class Dimensions
    {
        public int horizontalPixels { get; set; }
        public int verticalPixels { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int horizontalLDMs { get; set; }
        public int verticalLDMs { get; set; }
        public string PointInterval { get; set; }

    }
    public class FilesItemInCfg
    {
        public string fileName { get; set; }
        public string cabinetRcfgxName { get; set; }
        public string hash { get; set; }
        public string type { get; set; }
        public string source { get; set; }
        public string version { get; set; }
    }



    public class NcfPackageRoot
    {
        /// <summary>
        /// Defaults to 2 and keeps that value unless it is set later.
        /// </summary>
        public int formatVersion { get; set; } = 2;
        public string CabineToolVersion { get; set; }
        public string ImportAuthor { get; set; }
        public string ImportPhoneNumber { get; set; }
        public string ImportManufacturer { get; set; }
        public CabinetPackage cabinetPackage { get; set; }
    }
    public class CabinetPackage
    {
        public Description description { get; set; }
        public List<FilesItem> files { get; set; }
        public List<CabinetsItem> cabinets { get; set; }
    }
    public class Description
    {
        public string packName { get; set; }
        public string uUID { get; set; }
        public string version { get; set; }
        public string version1 { get; set; }//ReleaseVersion字段
        public string version2 { get; set; }//ModelReleaseVersion字段
        public string version3 { get; set; }//VerificationVersion字段
        public string issue { get; set; }
        public string status { get; set; }
        public string author { get; set; }
        public string organization { get; set; }
        public string organizationID { get; set; }
        public string machine { get; set; }
        public string date { get; set; }
        public string note { get; set; }

        /// <summary>
        /// 仅拷贝属性值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Returns false without changing anything when obj is null or not a Description, so
            // callers can use the result to check whether a copy happened.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is Description))
            {
                return false;
            }

            // After the is-check above, this cast cannot yield null.
            var target = obj as Description;

            // Each field is assigned directly; the strings are immutable, so sharing the
            // references gives an independent copy of these values.
            target.packName = this.packName;
            target.uUID = this.uUID;
            target.version = this.version;
            target.version1 = this.version1;
            target.version2 = this.version2;
            target.version3 = this.version3;
            target.issue = this.issue;
            target.status = this.status;
            target.author = this.author;
            target.organization = this.organization;
            target.organizationID = this.organizationID;
            target.machine = this.machine;
            target.date = this.date;
            target.note = this.note;

            return true;
        }
    }
    public class FilesItem
    {
        public string type { get; set; }
        public string file { get; set; }
    }
    public class CabinetsItem
    {
        public string manufacturername { get; set; }
        public string manufacturerId { get; set; }
        public string familyId { get; set; }
        public string productId { get; set; }
        public string grade { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword "class" serve as the property name, so the property is
        /// named class.
        /// </summary>
        public string @class { get; set; }
        public string name { get; set; }
        public string cfgName { get; set; }
        public string firmwareFile { get; set; }
        public int revision { get; set; }
        public string author { get; set; }
        public string note { get; set; }
    }





    public class NCPFileModelRoot
    {
        /// <summary>
        /// Stays null until it is assigned.
        /// </summary>
        public List<NCPFileModel_Cabinet> cabinetFileInfoList { get; set; }

    }
    public class NCPFileModel_Cabinet
    {
        public string cabinetName { get; set; }
        public string cabinetNameWithExtension { get; set; }//cabinetName+".ncp"
        public string cabinetBinFilePath { get; set; }//指向ncp或ncf

        public string firmwareFileName { get; set; }//指向配置文件
        public string firmwareFilePath { get; set; }//指向配置文件
        /// <summary>
        /// Each cabinet has its own list of mode entries, and each entry holds a name and a file
        /// path.
        /// </summary>
        public List<NCPFileModel_Model> modelFileInfoList { get; set; }



    }
    public class NCPFileModel_Model
    {
        public string modeName { get; set; }
        public string modeBinFilePath { get; set; }//指向 ncpm或 ncfm
    }
}
