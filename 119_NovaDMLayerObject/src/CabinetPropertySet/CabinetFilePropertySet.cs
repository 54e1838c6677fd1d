/*
 * Defines an enum-to-text helper and the file-level property set of a cabinet, which can be bound
 * in the UI, serialized to JSON and copied. GetDescription turns an enum value into the text of
 * its DescriptionAttribute, or into its member name when there is none. CabinetFilePropertySet
 * holds naming, timing, status, authorship and publishing data. Some of its setters raise change
 * notifications through the MVVM base class, while most properties are plain auto-properties.
 * Clone is built on CopyTo, so both copy the same subset of properties.
 */
using Common.Public.Enums;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;
using System;
using System.ComponentModel;
using static Nova.SampleFrameWork.Utilities.NcfPackageUtils;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string GetDescription(this Enum val)
        {

            // Looks up the enum field whose name matches the value's text. A value that is not a
            // single named member, such as an undefined number or a combination of flags, has no
            // such field, so GetField returns null and GetCustomAttribute throws.
            System.Reflection.FieldInfo oFieldInfo = val.GetType().GetField(val.ToString());
            Attribute descriptionCustomAttribute = Attribute.GetCustomAttribute(oFieldInfo, typeof(DescriptionAttribute));
            if (descriptionCustomAttribute == null)
            {
                // Without a Description attribute the member name itself is returned; for example,
                // a member named Ready gives "Ready".
                return val.ToString();
            }
            else
            {
                return ((DescriptionAttribute)descriptionCustomAttribute).Description;
            }


        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class CabinetFilePropertySet : GalaSoft.MvvmLight.ViewModelBase,
        IPropertySetValidator,
        IDeepCopyReferenceType<CabinetFilePropertySet>,
        IDeepCloneable<CabinetFilePropertySet>
    {
        /// <summary>
        /// author and cabinetReportName start as empty strings. The two DateTime fields start at
        /// DateTime's default value, and their properties raise no notifications.
        /// </summary>
        private string author = "";
        private string cabinetReportName = "";
        private DateTime createTime;
        private DateTime modifiedTime;
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; } = "";

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "cabinetReportName")]
        public string CabinetReportName
        {
            get => cabinetReportName;
            set
            {
                cabinetReportName = value;
                // The notification uses a literal property name, so renaming the property means
                // renaming this string as well; the same holds for every notifying setter below.
                RaisePropertyChanged("CabinetReportName");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "cabinetBatchNumber")]
        public string CabinetBatchNumber { get; set; } = "";

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "createTime")]
        public DateTime
            CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "modifiedTime")]
        public DateTime
            ModifiedTime
        {
            get { return modifiedTime; }
            set { modifiedTime = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public CabinetFileStatus Status { get; set; } = CabinetFileStatus.UnKnown;

        /// <summary>
        /// 
        /// </summary>
        public CabinetFileStatusNew NewState { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string StatusInfo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public CabConfigStepEnum ConfigState { get; set; } = CabConfigStepEnum.初始化;

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "author")]
        public string Author
        {
            get => author;
            set
            {
                author = value;
                RaisePropertyChanged("Author");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "folderId")]
        public string FolderId { get; set; } = "";

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerId")]
        public string ManufacturerId { get; set; } = "";

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; } = "";

        /// <summary>
        /// Manufacturer notifies on change, while ManufacturerId, FolderId and Description do not,
        /// so setting those does not refresh bindings to them.
        /// </summary>
        private string manufacturer = "";
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer
        {
            get => manufacturer;
            set
            {
                manufacturer = value;
                RaisePropertyChanged("Manufacturer");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "clientOrderNo")]
        public string ClientOrderNo { get; set; } = "";

        /// <summary>
        /// 
        /// </summary>
        public int AmendmentNum { get; set; }

        /// <summary>
        /// Starts as string.Empty, while reviseContent and envirInfo below have no initializer and
        /// start as null.
        /// </summary>
        private string evaluationReportName = string.Empty;
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "evaluationReportName")]
        public string EvaluationReportName
        {
            get => evaluationReportName;
            set
            {
                evaluationReportName = value;
                RaisePropertyChanged("EvaluationReportName");
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string NCPPublishNum { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public int PulishType { get; set; }
        private string reviseContent;
        /// <summary>
        /// 
        /// </summary>
        public string ReviseContent
        {
            get
            {
                return reviseContent;
            }
            set
            {
                reviseContent = value;
                RaisePropertyChanged("ReviseContent");
            }
        }
        private string envirInfo;
        /// <summary>
        /// 
        /// </summary>
        public string EnvirInfo
        {
            get
            {
                return envirInfo;
            }
            set
            {
                envirInfo = value;
                RaisePropertyChanged("EnvirInfo");
            }
        }
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty(PropertyName = "lastUpdateBy")]
        public string LastUpdateBy { get; set; }

        #region iproperty  
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Fails on a null or empty Name, then on NewState equal to 0, the value an unset enum
            // property holds; Status and the remaining properties are not checked.
            if (Name == null ||
                Name.Equals(string.Empty)
                )
            {
                return false;
            }
            else if (NewState == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IDeepCloneable  
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(CabinetFilePropertySet obj)
        {
            // Fills an existing target rather than creating one; only a null target returns false.
            if (obj == null)
            {
                return false;
            }
            CabinetFilePropertySet newCabinetFileProps = obj;
            // Copies Name, CreateTime, ModifiedTime, Status, NewState, Author, Description,
            // ClientOrderNo, LastUpdateBy and StatusInfo. Every other property, such as
            // Manufacturer, FolderId, ConfigState or ReviseContent, keeps the target's current
            // value.
            newCabinetFileProps.Name = Name;
            // A null Name, Author or Description becomes an empty string on the target, so the
            // copy can hold text where the source held null.
            if (newCabinetFileProps.Name == null)
            {
                newCabinetFileProps.Name = "";
            }
            newCabinetFileProps.CreateTime = CreateTime;
            newCabinetFileProps.ModifiedTime = ModifiedTime;
            newCabinetFileProps.Status = Status;
            newCabinetFileProps.NewState = NewState;
            // Setting Author goes through its notifying setter, so the target raises a change
            // event for it.
            newCabinetFileProps.Author = Author;
            if (newCabinetFileProps.Author == null)
            {
                newCabinetFileProps.Author = "";
            }
            newCabinetFileProps.Description = Description;
            if (newCabinetFileProps.Description == null)
            {
                newCabinetFileProps.Description = "";
            }
            newCabinetFileProps.ClientOrderNo = ClientOrderNo;

            // LastUpdateBy and StatusInfo are copied as they are, null included.
            newCabinetFileProps.LastUpdateBy = LastUpdateBy;
            newCabinetFileProps.StatusInfo = StatusInfo;
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public CabinetFilePropertySet Clone()
        {
            CabinetFilePropertySet cabinetFileProps = new CabinetFilePropertySet();
            // CopyTo fails only on a null target, so the fresh instance receives the copied
            // subset. Its other properties keep their initializers, for example empty strings and
            // Status UnKnown.
            if (!CopyTo(cabinetFileProps))
            {
                return null;
            }
            return cabinetFileProps;
        }
        #endregion
    }
}
