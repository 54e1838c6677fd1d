/*
 * Describes a module controller's hub position and holds one mapping entry per data group. The
 * sized constructor fills the array with default entries, while the parameterless constructor
 * leaves the array null. CopyTo builds a new array of cloned entries, so a copy shares no entry
 * objects with its source.
 */
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 控制器上的Hub关系，不属于颜色管理部分
    /// </summary>
    public class DataGroupMappingInfoOfModuleObject : IDeepCopyReferenceType<DataGroupMappingInfoOfModuleObject>,
            IDeepCloneable<DataGroupMappingInfoOfModuleObject>
    {
        /// <summary>
        /// 所属模组控制器的hub索引，从0开始，-1表示在0级(直插本控制器)
        /// </summary>
        public int HubIndex { get; set; } = -1;
        /// <summary>
        /// 模组控制器的Hub接口索引，从0开始，-1表示无效
        /// </summary>
        public int HubConnectIndex { get; set; } = -1;
        /// <summary>
        /// The array is null after the parameterless constructor. CopyTo reads its Length, so
        /// copying from such an object throws NullReferenceException.
        /// </summary>
        public DataGroupMappingInfoInCabinet[] DataGroupMappingInfoArray { get; set; }

        public DataGroupMappingInfoOfModuleObject()
        {

        }

        /// <summary>
        /// A dataGroupCount of 0 gives an empty array. A negative count throws OverflowException
        /// when the array is allocated.
        /// </summary>
        public DataGroupMappingInfoOfModuleObject(int dataGroupCount)
        {
            this.DataGroupMappingInfoArray = new DataGroupMappingInfoInCabinet[dataGroupCount];
            for (int i = 0; i < dataGroupCount; i++)
            {
                this.DataGroupMappingInfoArray[i] = new DataGroupMappingInfoInCabinet();
            }
        }

        #region IDeepCopyReferenceType

        public bool CopyTo(DataGroupMappingInfoOfModuleObject obj)
        {
            if (obj == null)
            {
                return false;
            }
            var destObj = obj as DataGroupMappingInfoOfModuleObject;
            destObj.HubIndex = this.HubIndex;
            destObj.HubConnectIndex = this.HubConnectIndex;
            destObj.DataGroupMappingInfoArray =
            new DataGroupMappingInfoInCabinet[this.DataGroupMappingInfoArray.Length];

            for (int i = 0; i < this.DataGroupMappingInfoArray.Length; i++)
            {
                // A null entry in the source array throws NullReferenceException here, after the
                // target's hub values have already been overwritten.
                destObj.DataGroupMappingInfoArray[i] = this.DataGroupMappingInfoArray[i].Clone();
            }

            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// The parameterless constructor leaves the array null. CopyTo then replaces it with a
        /// cloned array of the source's length.
        /// </summary>
        public DataGroupMappingInfoOfModuleObject Clone()
        {
            var obj = new DataGroupMappingInfoOfModuleObject();
            if (!CopyTo(obj))
            {
                return null;
            }
            return obj;
        }
        #endregion
    }
}
