/*
 * Holds one splice record from a module's flash topology: its bus, its position on the bus, its
 * start point, its pixel size and its data groups. The JsonProperty names fix the JSON keys.
 * CopyTo and Clone give a copy that duplicates the AllDataGroups list; the other members are
 * values or strings.
 */
using System;
using System.Collections.Generic;

using Nova.SampleFrameWork.Common;

using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ModuleFlash
{
    public class FlashMessageInfo : IDeepCopyReferenceType<FlashMessageInfo>, IDeepCloneable<FlashMessageInfo>
    {
        /// <summary>
        /// Serialization uses the names in these attributes, so renaming a C# property leaves the
        /// JSON format unchanged, while editing an attribute string changes it.
        /// </summary>
        [JsonProperty(PropertyName = "serialNumOfThisBus")]
        public byte BusIndex { get; set; }

        [JsonProperty(PropertyName = "flashSerialNumOnThisBus")]
        public byte NumOnThisBus { get; set; }

        [JsonProperty(PropertyName = "exists")]
        public bool FlashExist { get; set; }

        [JsonProperty(PropertyName = "startXOfThisFlash")]
        public ushort FlashX { get; set; }

        [JsonProperty(PropertyName = "startYOfThisFlash")]
        public ushort FlashY { get; set; }

        [JsonProperty(PropertyName = "totalFlashCascadedOnThisBus")]
        public byte TotalFlashInBus { get; set; }

        [JsonProperty(PropertyName = "pixelColsOfThisFlash")]
        public ushort Width { get; set; }

        [JsonProperty(PropertyName = "pixelRowsOfThisFlash")]
        public ushort Height { get; set; }

        //分组模式下 子板包含的数据组对应的组编号
        [JsonProperty(PropertyName = "groupNumInModule")]
        public byte GroupNum { get; set; }

        //非标模组中增加  分组的组号集合
        [JsonProperty(PropertyName = "allDataGroups")]
        public List<int> AllDataGroups { get; set; } = new List<int>();

        [JsonProperty(PropertyName = "moduleSeqNo")]
        public string ModuleSeqNo { get; set; }

        public bool CopyTo(FlashMessageInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            FlashMessageInfo o = (FlashMessageInfo)obj;
            o.BusIndex = BusIndex;
            o.NumOnThisBus = NumOnThisBus;
            o.FlashExist = FlashExist;
            o.FlashX = FlashX;
            o.FlashY = FlashY;
            o.TotalFlashInBus = TotalFlashInBus;
            o.Width = Width;
            o.Height = Height;
            o.GroupNum = GroupNum;
            // A new list is built, so adding to the clone's groups leaves the source list
            // untouched; a null list stays null.
            o.AllDataGroups = AllDataGroups == null ? null : new List<int>(AllDataGroups);
            o.ModuleSeqNo = ModuleSeqNo;
            return true;
        }
        /// <summary>
        /// CopyTo fails only on a null target, so this returns a new, non-null instance.
        /// </summary>
        public FlashMessageInfo Clone()
        {
            FlashMessageInfo obj = new FlashMessageInfo();
            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }
    }
}
