/*
 * Holds a module's data group mapping entries along with two hub position numbers, and copies
 * itself into another instance. Clone creates an empty instance and fills it through CopyTo, so
 * both share one copy routine. A new field must be added to CopyTo or clones will keep its
 * default.
 */
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    public class DataGroupMappingInfoOfModuleObject : SampleFrameWork.Common.IDeepCopyReferenceType<DataGroupMappingInfoOfModuleObject>
    {
        public DataGroupMappingInfoInCabinet[] DataGroupMappingInfoArray { get; set; }

        /// <summary>
        /// Both hub numbers start at -1, and CopyTo carries them over as they are.
        /// </summary>
        public int HubIndex { get; set; } = -1;

        public int HubConnectIndex { get; set; } = -1;

        public DataGroupMappingInfoOfModuleObject()
        {
        }

        /// <summary>
        /// Fills every slot with a new entry so no element starts out null. A count of 0 gives an
        /// empty array, and a negative count throws when the array is allocated.
        /// </summary>
        public DataGroupMappingInfoOfModuleObject(int dataGroupCount)
        {
            this.DataGroupMappingInfoArray = new DataGroupMappingInfoInCabinet[dataGroupCount];
            for (int i = 0; i < dataGroupCount; i++)
            {
                this.DataGroupMappingInfoArray[i] = new DataGroupMappingInfoInCabinet();
            }
        }

        public bool CopyTo(DataGroupMappingInfoOfModuleObject obj)
        {
            if (obj == null)
            {
                return false;
            }

            DataGroupMappingInfoOfModuleObject destObj = obj;
            destObj.HubIndex = this.HubIndex;
            destObj.HubConnectIndex = this.HubConnectIndex;
            // The destination gets a new array of the source's length and each slot holds that
            // entry's own Clone result, so replacing a slot in the source later does not change
            // the copy.
            destObj.DataGroupMappingInfoArray = new DataGroupMappingInfoInCabinet[this.DataGroupMappingInfoArray.Length];
            for (int i = 0; i < this.DataGroupMappingInfoArray.Length; i++)
            {
                destObj.DataGroupMappingInfoArray[i] = this.DataGroupMappingInfoArray[i].Clone();
            }

            return true;
        }

        public DataGroupMappingInfoOfModuleObject Clone()
        {
            DataGroupMappingInfoOfModuleObject obj = new DataGroupMappingInfoOfModuleObject();

            if (!this.CopyTo(obj))
            {
                return null;
            }

            return obj;
        }
    }
}
