/*
 * Records where one data group sits: its index in the whole screen, its mapping inside the module,
 * its connection position and its hub. Each value carries a JSON name. The constructor sets the
 * cabinet index, module mapping and hub to -1 and the connection index to 0. CopyTo and Clone copy
 * all four ints, so copies share nothing.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 驱动组在模组中的映射关系
    /// </summary>
    public class DataGroupMappingInfoInCabinet : IDeepCopyReferenceType<DataGroupMappingInfoInCabinet>,
            IDeepCloneable<DataGroupMappingInfoInCabinet>
    {
        /// <summary>
        /// 数据组在整屏中的索引值，从0开始
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupInCabinet")]
        public int DataGroupInCabinet { get; set; }

        /// <summary>
        /// 驱动组在模组中的实际的映射关系，从0开始，port0下挂载的不作为考虑因素，-1表示无
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupInModule")]
        public int DataGroupInModule { get; set; }

        /// <summary>
        /// 模组中驱动位置在模组中的位置，从0开始，0表示最左边1个，1~3分别表示有边1~3个
        /// </summary>
        [JsonProperty(PropertyName = "connectIndex")]
        public int ConnectIndex { get; set; }

        /// <summary>
        /// 与驱动组直连的启明星所在模组所插入的hub索引
        /// </summary>
        [JsonProperty(PropertyName = "hub")]
        public int Hub { get; set; }

        #region interface
        #region IDeepCopyReferenceType

        /// <summary>
        /// A default object reports -1 for the cabinet index, module mapping and hub. ConnectIndex
        /// starts at 0, which is the leftmost position rather than a marker for no position.
        /// </summary>
        public DataGroupMappingInfoInCabinet()
        {
            this.DataGroupInCabinet = -1;
            this.DataGroupInModule = -1;
            this.ConnectIndex = 0;
            this.Hub = -1;
        }

        /// <summary>
        /// A null target returns false. Otherwise all four values are overwritten and the method
        /// returns true.
        /// </summary>
        public bool CopyTo(DataGroupMappingInfoInCabinet obj)
        {
            if (obj == null)
                return false;
            var destInfo = obj as DataGroupMappingInfoInCabinet;
            destInfo.DataGroupInCabinet = this.DataGroupInCabinet;
            destInfo.DataGroupInModule = this.DataGroupInModule;
            destInfo.ConnectIndex = this.ConnectIndex;
            destInfo.Hub = this.Hub;

            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// The target is new and non-null, so this always returns a copy.
        /// </summary>
        public DataGroupMappingInfoInCabinet Clone()
        {
            var obj = new DataGroupMappingInfoInCabinet();
            if (!CopyTo(obj))
            {
                return null;
            }
            return obj;
        }
        #endregion
        #endregion
    }
}
