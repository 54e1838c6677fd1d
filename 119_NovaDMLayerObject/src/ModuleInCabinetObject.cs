/*
 * Places one LED module at a position inside a cabinet and records how each of the module's data
 * groups maps to cabinet data groups, a hub and a connection order. The parameterized constructor
 * clones the module, takes its pixel size as the enclosing rectangle and builds the mapping from
 * module.DataGroup. The setters then fill that mapping, either a whole array at once or one entry
 * by index. CopyTo and Clone clone both the module and the mapping, so a copy can be edited apart
 * from its source.
 */
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.Module;
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object
{
    public class ModuleInCabinetObject : IDeepCopyReferenceType<ModuleInCabinetObject>, IDeepCloneable<ModuleInCabinetObject>
    {
        [JsonProperty(PropertyName = "moduleIndex")]
        public int ModuleIndex { get; set; }   // 从0开始

        [JsonProperty(PropertyName = "module")]
        public LEDModuleObject Module { get; set; }

        [JsonProperty(PropertyName = "xInCabinet")]
        public int XInCabinet { get; set; }

        [JsonProperty(PropertyName = "yInCabinet")]
        public int YInCabinet { get; set; }

        [JsonProperty(PropertyName = "pixelColsOfEnclosingRectangle")]
        public int PixelColsOfEnclosingRectangle { get; set; }

        [JsonProperty(PropertyName = "pixelRowOfEnclosingRectangle")]
        public int PixelRowOfEnclosingRectangle { get; set; }

        /// <summary>
        ///     模组数据组映射到箱体的索引
        /// </summary>
        [JsonProperty(PropertyName = "dataGroupMappingInfo")]
        public DataGroupMappingInfoOfModuleObject DataGroupMappingInfo { get; set; }

        /// <summary>
        /// This constructor leaves DataGroupMappingInfo null, so the mapping setters throw until
        /// something assigns it, such as CopyTo.
        /// </summary>
        public ModuleInCabinetObject()
        {
            Module = new LEDModuleObject();
        }

        /// <summary>
        ///     模组在箱体中的映射关系
        /// </summary>
        /// <param name="moduleIndex">模组在箱体中的索引位置（从0开始）</param>
        /// <param name="module">模组对象</param>
        /// <param name="xInCabinet">横坐标</param>
        /// <param name="yInCabinet">纵坐标</param>
        public ModuleInCabinetObject(int moduleIndex, LEDModuleObject module, int xInCabinet, int yInCabinet)
        {
            ModuleIndex = moduleIndex;
            // The placement keeps its own clone of the module. The rectangle size and the mapping
            // are read from the argument itself.
            Module = module.Clone();
            XInCabinet = xInCabinet;
            YInCabinet = yInCabinet;
            PixelColsOfEnclosingRectangle = module.PixelCols;
            PixelRowOfEnclosingRectangle = module.PixelRows;
            DataGroupMappingInfo = new DataGroupMappingInfoOfModuleObject(module.DataGroup);
        }

        /// <summary>
        /// Stores the hub on the mapping and stamps it on every data-group entry; SetHubIndex does
        /// the same with an index loop.
        /// </summary>
        public void SetHub(int hubIndex, int connectIndex)
        {
            DataGroupMappingInfo.HubIndex = hubIndex;
            DataGroupMappingInfo.HubConnectIndex = connectIndex;
            foreach (var item in DataGroupMappingInfo.DataGroupMappingInfoArray)
            {
                item.Hub = hubIndex;
            }
        }

        public void SetDataGroupInCabinet(int[] dataGroupInCabinetArr)
        {
            // A null array, or one whose length differs from the mapping entries, is ignored.
            // Values come in 1-based and are stored 0-based, and each entry's module group becomes
            // its own position. Example: {3, 4} gives cabinet groups 2 and 3 for module groups 0
            // and 1.
            if (dataGroupInCabinetArr == null || dataGroupInCabinetArr.Length != DataGroupMappingInfo.DataGroupMappingInfoArray.Length)
            {
                return;
            }
            for (int i = 0; i < DataGroupMappingInfo.DataGroupMappingInfoArray.Length; i++)
            {
                DataGroupMappingInfo.DataGroupMappingInfoArray[i].DataGroupInCabinet = dataGroupInCabinetArr[i] - 1;
                DataGroupMappingInfo.DataGroupMappingInfoArray[i].DataGroupInModule = i;
            }
        }

        /// <summary>
        /// Writes one entry by index with no bounds check; an index outside the mapping array
        /// throws.
        /// </summary>
        public void SetModuleGroupInfo(ModuleGroupInfo moduleGroupInfo, int index)
        {
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].DataGroupInModule = moduleGroupInfo.DataGroupInModule;
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].DataGroupInCabinet = moduleGroupInfo.DataGroupInCabinet;
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].ConnectIndex = moduleGroupInfo.ConnectIndex;
        }

        /// <summary>
        /// As in the array form, dataGroupInCabinet is taken 1-based and stored minus one, while
        /// dataGroup is stored as given.
        /// </summary>
        public void SetDataGroupInCabinet(int dataGroup, int dataGroupInCabinet, int index)
        {
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].DataGroupInCabinet = dataGroupInCabinet - 1;
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].DataGroupInModule = dataGroup;
        }

        /// <summary>
        /// Only connectIndex and index are used; dataGroupIndex has no effect.
        /// </summary>
        public void SetConnectIndex(int dataGroupIndex, int connectIndex, int index)
        {
            DataGroupMappingInfo.DataGroupMappingInfoArray[index].ConnectIndex = connectIndex;
        }

        public void SetConnectIndex(int[] connectIndexArr)
        {
            // Same length rule as the array form of SetDataGroupInCabinet: a null or mismatched
            // array leaves the mapping untouched.
            if (connectIndexArr == null || connectIndexArr.Length != DataGroupMappingInfo.DataGroupMappingInfoArray.Length)
            {
                return;
            }
            for (int i = 0; i < DataGroupMappingInfo.DataGroupMappingInfoArray.Length; i++)
            {
                DataGroupMappingInfo.DataGroupMappingInfoArray[i].ConnectIndex = connectIndexArr[i];
            }
        }

        public void SetHubIndex(int hubIndex, int connectIndex)
        {
            DataGroupMappingInfo.HubIndex = hubIndex;
            DataGroupMappingInfo.HubConnectIndex = connectIndex;
            for (int i = 0; i < DataGroupMappingInfo.DataGroupMappingInfoArray.Length; i++)
            {
                DataGroupMappingInfo.DataGroupMappingInfoArray[i].Hub = hubIndex;
            }
        }

        public void Move(int xInCabinet, int yInCabinet)
        {
            XInCabinet = xInCabinet;
            YInCabinet = yInCabinet;
        }

        /// <summary>
        /// Module and DataGroupMappingInfo are cloned rather than shared. A null Module or mapping
        /// on the source throws here instead of returning false.
        /// </summary>
        public bool CopyTo(ModuleInCabinetObject obj)
        {
            if (obj == null)
            {
                return false;
            }

            var desObj = obj;
            desObj.ModuleIndex = ModuleIndex;
            desObj.Module = Module.Clone();
            desObj.XInCabinet = XInCabinet;
            desObj.YInCabinet = YInCabinet;
            desObj.PixelColsOfEnclosingRectangle = PixelColsOfEnclosingRectangle;
            desObj.PixelRowOfEnclosingRectangle = PixelRowOfEnclosingRectangle;
            desObj.DataGroupMappingInfo = DataGroupMappingInfo.Clone();

            return true;
        }

        public ModuleInCabinetObject Clone()
        {
            var sender = new ModuleInCabinetObject();
            if (CopyTo(sender) == false)
            {
                return null;
            }

            return sender;
        }
    }
}
