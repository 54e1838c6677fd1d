/*
 * Holds the descriptive metadata of a cabinet file, with JSON names for serialization, plus a
 * reflection helper that reads an enum value's DescriptionAttribute. CabinetFilePropertySet
 * derives from ViewModelBase, but only CabinetReportName, Author, ReviseContent and EnvirInfo
 * raise PropertyChanged when set. Validate requires a non-empty Name and a NewState other than the
 * enum's default. Clone creates a new instance and fills it through CopyTo, which copies only part
 * of the fields.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum val)
        {
            // A value that matches no named member, such as an undefined number, makes GetField
            // return null, and the attribute lookup then throws ArgumentNullException.
            System.Reflection.FieldInfo field = val.GetType().GetField(val.ToString());
            System.Attribute attribute = System.Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));

            // Falls back to the member name when no DescriptionAttribute is present.
            return attribute == null ? val.ToString() : ((System.ComponentModel.DescriptionAttribute)attribute).Description;
        }
    }

    /// <summary>
    /// 箱体的基本信息
    /// </summary>
    public class CabinetFilePropertySet : ViewModelBase, IPropertySetValidator, IDeepCloneable<CabinetFilePropertySet>, IDeepCopyReferenceType<CabinetFilePropertySet>
    {
        #region 属性字段
        /// <summary>
        /// 箱体名字
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; } = "";

        /// <summary>
        /// 箱体批次号
        /// </summary>
        [JsonProperty(PropertyName = "cabinetBatchNumber")]
        public string CabinetBatchNumber { get; set; } = "";

        /// <summary>
        /// 箱体生成的report
        /// </summary>
        private string cabinetReportName = "";
        [JsonProperty(PropertyName = "cabinetReportName")]
        public string CabinetReportName
        {
            get => cabinetReportName;
            set
            {
                cabinetReportName = value;
                // The notification uses the literal property name, so renaming the property also
                // requires changing this string.
                RaisePropertyChanged("CabinetReportName");
            }
        }

        /// <summary>
        /// 箱体的创建时间
        /// </summary>
        [JsonProperty(PropertyName = "createTime")]
        public DateTime CreateTime { get; set; } = new DateTime();

        /// <summary>
        /// 箱体的修改时间
        /// </summary>
        [JsonProperty(PropertyName = "modifiedTime")]
        public DateTime ModifiedTime { get; set; } = new DateTime();

        /// <summary>
        /// 箱体的状态
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public CabinetFileStatus Status { get; set; } = CabinetFileStatus.UnKnown;

        /// <summary>
        /// 箱体的状态，用于记录放在哪里
        /// </summary>
        public NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }

        /// <summary>
        /// 箱体所在的文件夹号
        /// </summary>
        [JsonProperty(PropertyName = "folderId")]
        public string FolderId { get; set; } = "";


        /// <summary>
        /// 箱体对应的厂家是谁
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer { get; set; } = "";


        /// <summary>
        /// 厂家对应的id
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerId")]
        public string ManufacturerId { get; set; } = "";

        /// <summary>
        /// 箱体创建时的描述信息
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; } = "";

        /// <summary>
        /// 作者
        /// </summary>
        private string author = "";
        [JsonProperty(PropertyName = "author")]
        public string Author
        {
            get { return author; }
            set { author = value; RaisePropertyChanged("Author"); }
        }

        /// <summary>
        /// 修订版本序号
        /// </summary>
        public int AmendmentNum { get; set; }

        /// <summary>
        /// 发布单号
        /// </summary>
        public string NCPPublishNum { get; set; }

        /// <summary>
        /// 发布时的类型，推荐还是正式发布
        /// </summary>
        public int PulishType { get; set; }

        /// <summary>
        /// These backing fields have no initializers, so ReviseContent and EnvirInfo start as null,
        /// unlike the string properties above.
        /// </summary>
        string reviseContent;
        /// <summary>
        /// 发布时的修订内容
        /// </summary>
        public string ReviseContent
        {
            get { return reviseContent; }
            set { reviseContent = value; RaisePropertyChanged("ReviseContent"); }
        }

        string envirInfo;
        /// <summary>
        /// 发布时的环境信息
        /// </summary>
        public string EnvirInfo
        {
            get { return envirInfo; }
            set { envirInfo = value; RaisePropertyChanged("EnvirInfo"); }
        }
        #endregion

        #region 功能函数

        /// <summary>
        /// NewState is compared with default, the enum's zero value. No other field, including
        /// Status, is checked.
        /// </summary>
        public bool Validate()
        {
            //名字是否存在
            if (this.Name == null || this.Name.Equals(string.Empty))
            {
                return false;
            }

            //箱体的状态
            if (this.NewState == default(NcfPackageUtils.CabinetFileStatusNew))
            {
                return false;
            }
            return true;
        }

        public bool CopyTo(CabinetFilePropertySet obj)
        {
            if (obj == null)
            {
                return false;
            }

            CabinetFilePropertySet tempObj = (CabinetFilePropertySet)obj;


            // Copies only Name, both times, Status, NewState, Author and Description. The target's
            // batch number, report name, folder, manufacturer, amendment, publish and revision
            // fields stay as they were.
            tempObj.Name = this.Name;
            // Null strings become empty strings on the target, so a copy never has a null Name,
            // Author or Description.
            if (tempObj.Name == null)
            {
                tempObj.Name = "";
            }
            tempObj.CreateTime = this.CreateTime;
            tempObj.ModifiedTime = this.ModifiedTime;
            tempObj.Status = this.Status;  //这个属性必须要跟着一起拷贝
            tempObj.NewState = this.NewState;

            // Setting Author on the target raises that object's PropertyChanged event.
            tempObj.Author = this.Author;
            if (tempObj.Author == null)
            {
                tempObj.Author = "";
            }

            tempObj.Description = this.Description;
            if (tempObj.Description == null)
            {
                tempObj.Description = "";
            }

            // False is returned only for a null target.
            return true;

        }

        public CabinetFilePropertySet Clone()
        {
            // Fields that CopyTo skips keep their initializer defaults in the clone: empty
            // strings, zero numbers, and null NCPPublishNum, ReviseContent and EnvirInfo. Because
            // the target is never null, this method does not return null.
            CabinetFilePropertySet tempObj = new CabinetFilePropertySet();
            if (!this.CopyTo(tempObj))
            {
                return null;
            }

            return tempObj;
        }
        #endregion
    }
}
