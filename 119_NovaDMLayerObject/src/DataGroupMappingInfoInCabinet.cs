/*
 * Records where one data group sits in a cabinet: its data group index in the cabinet and in the
 * module, a connect index and a hub number, serialized under lower-case JSON names. A new instance
 * starts with the cabinet index, module index and hub at -1 and the connect index at 0. CopyTo
 * copies the four ints into an existing target, and Clone returns a new copy built through it.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using Newtonsoft.Json;

    using Nova.DMLayer.Object.ScanBoard;
    using Nova.SampleFrameWork.Common;

    /// <summary>
    /// HUB板相关信息.
    /// </summary>
    public class DataGroupMappingInfoInCabinet : IDeepCopyReferenceType<DataGroupMappingInfoInCabinet>, IDeepCloneable<DataGroupMappingInfoInCabinet>
    {
        /// <summary>
        /// Data片选.
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupInCabinet")]
        public int DataGroupInCabinet { get; set; }

        /// <summary>
        /// 模组上的扫描板信号线，如果接在扫描板上，无意义.
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupInModule")]
        public int DataGroupInModule { get; set; }

        /// <summary>
        /// 模组上信号线所接扫描板上的主辅口.
        /// </summary>
        [JsonProperty(PropertyName = "connectIndex")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// Hub ID.
        /// </summary>
        [JsonProperty(PropertyName = "hub")]
        public int Hub { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGroupMappingInfoInCabinet"/> class.
        ///  构造方法.
        /// </summary>
        public DataGroupMappingInfoInCabinet()
        {
            // These are the values a default instance carries until set, so a 0 in one of the
            // three -1 fields came from a caller or from deserialized data, not from this
            // constructor.
            DataGroupInCabinet = -1;
            DataGroupInModule = -1;
            ConnectIndex = 0;
            Hub = -1;
        }

        #region IDeepCopy<DataGroupMappingInfoInCabinet> Members.

        /// <summary>
        /// 深拷贝.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>Returns.</returns>
        public bool CopyTo(DataGroupMappingInfoInCabinet obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The fields are ints, so the target receives its own values and later changes to
            // either object do not affect the other.
            DataGroupMappingInfoInCabinet temp = obj;
            temp.DataGroupInCabinet = DataGroupInCabinet;
            temp.DataGroupInModule = DataGroupInModule;
            temp.ConnectIndex = ConnectIndex;
            temp.Hub = Hub;

            return true;
        }
        #endregion

        /// <summary>
        /// Returns null only if CopyTo fails, which needs a null target and so does not happen for
        /// the object built here.
        /// </summary>
        public DataGroupMappingInfoInCabinet Clone()
        {
            var result = new DataGroupMappingInfoInCabinet();
            if (!this.CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
