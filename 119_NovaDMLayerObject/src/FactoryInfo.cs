/*
 * Describes a factory record: maker, author, pixel and physical size, weight, power, status and
 * timestamps, mapped to JSON keys through Newtonsoft attributes. It derives from the MVVM Light
 * ViewModelBase, but only Author raises a change notification. The other properties are plain
 * auto-properties, so bindings to them do not refresh when they change. CopyTo writes every
 * property into a target, and Clone does the same into a new object.
 */
using Nova.SampleFrameWork.Common;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Utilities;
using System;

namespace Nova.DMLayer.Object
{
    public class FactoryInfo : ViewModelBase, IDeepCopyReferenceType<FactoryInfo>
    {
        [JsonProperty(PropertyName = "manufacture")]
        public string Manufacture { get; set; }

        [JsonProperty(PropertyName = "ManufactureID")]
        public string ManufactureID { get; set; }

        /// <summary>
        /// Backing field for Author, needed because its setter raises PropertyChanged.
        /// </summary>
        private string author;

        [JsonProperty(PropertyName = "author")]
        public string Author
        {
            get { return this.author; }
            set
            {
                this.author = value;
                // The notification fires on every assignment, even an unchanged value, because the
                // setter does not compare the old and new values.
                this.RaisePropertyChanged("Author");
            }
        }

        [JsonProperty(PropertyName = "pointSpacing")]
        public string PointSpacing { get; set; }

        /// <summary>
        /// Defaults to an empty string, while the other string properties start as null.
        /// </summary>
        [JsonProperty(PropertyName = "FolderId")]
        public string FolderId { get; set; } = "";

        [JsonProperty(PropertyName = "PixelWidth")]
        public uint PixelWidth { get; set; }

        [JsonProperty(PropertyName = "PixelHeight")]
        public uint PixelHeight { get; set; }

        [JsonProperty(PropertyName = "widthSize")]
        public float WidthSize { get; set; }

        [JsonProperty(PropertyName = "heightSize")]
        public float HeightSize { get; set; }

        [JsonProperty(PropertyName = "weight")]
        public float Weight { get; set; }

        [JsonProperty(PropertyName = "power")]
        public float Power { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "status")]
        public CabinetPropertySet.CabinetFileStatus Status { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Newtonsoft serializes it under its property name.
        /// </summary>
        public NcfPackageUtils.CabinetFileStatusNew NewState { get; set; }

        [JsonProperty(PropertyName = "createTime")]
        public DateTime CreateTime { get; set; }

        [JsonProperty(PropertyName = "modifiedTime")]
        public DateTime ModifiedTime { get; set; }

        public bool CopyTo(FactoryInfo obj)
        {
            if (obj == null)
            {
                return false;
            }

            FactoryInfo destObj = obj;
            // Assigning through Author raises PropertyChanged on the destination, so its bound
            // views update; the remaining properties are set silently.
            destObj.Author = this.Author;
            destObj.Manufacture = this.Manufacture;
            destObj.ManufactureID = this.ManufactureID;
            destObj.PointSpacing = this.PointSpacing;
            destObj.FolderId = this.FolderId;
            destObj.PixelWidth = this.PixelWidth;
            destObj.PixelHeight = this.PixelHeight;
            destObj.WidthSize = this.WidthSize;
            destObj.HeightSize = this.HeightSize;
            destObj.Weight = this.Weight;
            destObj.Power = this.Power;
            destObj.Description = this.Description;
            destObj.Status = this.Status;
            destObj.NewState = this.NewState;
            destObj.CreateTime = this.CreateTime;
            destObj.ModifiedTime = this.ModifiedTime;

            return true;
        }

        public FactoryInfo Clone()
        {
            FactoryInfo ret = new FactoryInfo();
            if (!this.CopyTo(ret))
            {
                return null;
            }
            return ret;
        }
    }
}
