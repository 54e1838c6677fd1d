/*
 * Describes a cabinet file's maker, pixel and physical size, weight, rated current, status and
 * timestamps, with Newtonsoft.Json names set on most properties. Only Author raises a change
 * notification for bound views, through the MVVM base class; the others are plain auto-properties.
 * Clone creates an empty instance and lets CopyTo fill every property. Strings are assigned by
 * reference and the numbers, enums and DateTime values by value.
 */
using GalaSoft.MvvmLight;
using Nova.DMLayer.Object.CabinetPropertySet;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object
{
    public class FactoryInfo : ViewModelBase, IDeepCopyReferenceType<FactoryInfo>, IDeepCloneable<FactoryInfo>
    {
        /// <summary>
        ///     厂家名称
        /// </summary>
        [JsonProperty(PropertyName = "manufacture")]
        public string Manufacture { get; set; }

        /// <summary>
        ///     厂家ID
        /// </summary>
        [JsonProperty(PropertyName = "ManufactureID")]
        public string ManufactureID { get; set; }

        /// <summary>
        ///     作者
        /// </summary>
        [JsonProperty(PropertyName = "author")]
        public string Author
        {
            get => author;
            // Setting Author always raises PropertyChanged, even when the value is unchanged.
            // CopyTo assigns through this setter, so copying into a bound instance notifies its
            // views.
            set
            {
                author = value;
                RaisePropertyChanged(nameof(Author));
            }
        }

        /// <summary>
        ///     点间距
        /// </summary>
        [JsonProperty(PropertyName = "pointSpacing")]
        public string PointSpacing { get; set; }

        /// <summary>
        ///     像素宽度
        /// </summary>
        [JsonProperty(PropertyName = "PixelWidth")]
        public uint PixelWidth { get; set; } = 0;

        /// <summary>
        ///     像素高度
        /// </summary>
        [JsonProperty(PropertyName = "PixelHeight")]
        public uint PixelHeight { get; set; } = 0;

        /// <summary>
        ///     宽（mm）
        /// </summary>
        [JsonProperty(PropertyName = "widthSize")]
        public float WidthSize { get; set; }

        /// <summary>
        ///     高（mm）
        /// </summary>
        [JsonProperty(PropertyName = "heightSize")]
        public float HeightSize { get; set; }

        /// <summary>
        ///     箱体重量（Kg）
        /// </summary>
        [JsonProperty(PropertyName = "weight")]
        public float Weight { get; set; }

        /// <summary>
        ///     额定电流
        /// </summary>
        [JsonProperty(PropertyName = "power")]
        public float Power { get; set; }

        /// <summary>
        ///     描述
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        ///     文件状态，区分是官方提供还是客户自定义的
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public CabinetFileStatus Status { get; set; }

        /// <summary>
        /// Has no JsonProperty name mapping, unlike the properties around it; CopyTo still carries
        /// it across.
        /// </summary>
        public Nova.SampleFrameWork.Utilities.NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }

        /// <summary>
        ///     创建时间
        /// </summary>
        [JsonProperty(PropertyName = "createTime")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        ///     最后一次修改时间
        /// </summary>
        [JsonProperty(PropertyName = "modifiedTime")]
        public DateTime ModifiedTime { get; set; }
        /// <summary>
        ///     文件夹ID
        /// </summary>
        [JsonProperty(PropertyName = "FolderId")]
        public string FolderId { get; set; } = "";


        /// <summary>
        /// Backing field for Author, the only property here with explicit storage, since its setter
        /// must raise the notification.
        /// </summary>
        private string author;

        /// <summary>
        /// Copies every descriptive field. Returns false only when the target is null.
        /// </summary>
        public bool CopyTo(FactoryInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                // The cast is an identity conversion, because obj is already typed FactoryInfo.
                var desObj = (FactoryInfo)obj;
                // This is the only assignment that goes through a notifying setter, so the target
                // raises exactly one PropertyChanged during the copy.
                desObj.Author = Author;
                desObj.Manufacture = Manufacture;
                desObj.ManufactureID = ManufactureID;
                desObj.PointSpacing = PointSpacing;
                desObj.FolderId = FolderId;
                desObj.PixelWidth = PixelWidth;
                desObj.PixelHeight = PixelHeight;
                desObj.WidthSize = WidthSize;
                desObj.HeightSize = HeightSize;
                desObj.Weight = Weight;
                desObj.Power = Power;
                desObj.Description = Description;
                desObj.Status = Status;
                desObj.NewState = NewState;
                desObj.CreateTime = CreateTime;
                desObj.ModifiedTime = ModifiedTime;

                return true;
            }
        }

        public FactoryInfo Clone()
        {
            var factoryInfo = new FactoryInfo();
            // A new instance is never null, so CopyTo succeeds here and Clone never returns null.
            if (CopyTo(factoryInfo) == false) return null;
            return factoryInfo;
        }
    }
}
