/*
 * Holds a scan board's variable data: the size of the data space, display and correction
 * parameters, data group counts, the module cascade layout and the hub mappings. The constructor
 * sets a 256 by 256 size and non-null parameter objects. CopyTo writes everything into an existing
 * target, and Clone creates a fresh instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.DisplayParam;
using Nova.SampleFrameWork.Common;
using Nova.DMLayer.Object.CabinetConstruction;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 扫描板可变数据
    /// </summary>
    public class ReceiverCardVarData : Nova.SampleFrameWork.Common.IDeepCopyReferenceType<ReceiverCardVarData>,
        Nova.SampleFrameWork.Common.IDeepCloneable<ReceiverCardVarData>
    {
        /// <summary>
        /// 数据空间总宽度
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public uint Width { get; set; }
        /// <summary>
        /// 数据空间总高度
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public uint Height { get; set; }
        /// <summary>
        /// 显示参数
        /// </summary>
        [JsonProperty(PropertyName = "displayParam")]
        public DisplayParam.DisplayParam DisplayParam { get; set; }
        /// <summary>
        /// 校正参数
        /// </summary>
        [JsonProperty(PropertyName = "correctParameter")]
        public CorrectParameter CorrectParameter { get; set; }
        /// <summary>
        /// 物理数据组数
        /// </summary>
        [JsonProperty(PropertyName = "physicalDataGroupCount")]
        public UInt16 PhysicalDataGroupCount { get; set; }
        /// <summary>
        /// 逻辑数据组数
        /// </summary>
        [JsonProperty(PropertyName = "logicalDataGroupCount")]
        public UInt16 LogicalDataGroupCount { get; set; }
        /// <summary>
        /// 模组级联列数
        /// </summary>
        [JsonProperty(PropertyName = "moduleCols")]
        public byte ModuleCols { get; set; }
        /// <summary>
        /// 模组级联行数
        /// </summary>
        [JsonProperty(PropertyName = "moduleRows")]
        public byte ModuleRows { get; set; }
        /// <summary>
        /// 模组级联方向
        /// </summary>
        [JsonProperty(PropertyName = "modCascadeType")]
        public ModuleCascadeDirection ModCascadeType { get; set; }


        /// <summary>
        /// 模组映射信息
        /// </summary>
        [JsonProperty(PropertyName = "hubMappingInfos")]
        public List<HubMappingInfo> HubMappingInfos { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReceiverCardVarData()
        {
            // These defaults apply to every new instance, including the one Clone creates before
            // CopyTo overwrites them. HubMappingInfos is not set here, so it starts as null.
            Width = 256;
            Height = 256;
            DisplayParam = new DisplayParam.DisplayParam();
            CorrectParameter = new CorrectParameter();
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ReceiverCardVarData obj)
        {
            // A null target returns false and leaves nothing changed.
            if (obj == null)
            {
                return false;
            }
            else
            {
                ReceiverCardVarData tempObj = obj;
                tempObj.Width = Width;
                tempObj.Height = Height;
                // Clone is called directly on DisplayParam and CorrectParameter, so both must be
                // non-null on the source or the call throws.
                tempObj.DisplayParam = DisplayParam.Clone();
                tempObj.CorrectParameter = CorrectParameter.Clone();
                // The group counts, the module rows and columns and the cascade direction are
                // value types, so they are copied as independent values.
                tempObj.PhysicalDataGroupCount = PhysicalDataGroupCount;
                tempObj.LogicalDataGroupCount = LogicalDataGroupCount;
                tempObj.ModuleCols = ModuleCols;
                tempObj.ModuleRows = ModuleRows;
                tempObj.ModCascadeType = ModCascadeType;
                // A new list is built from the source, so adding or removing items on either side
                // does not affect the other. The elements themselves are the same entries the
                // source list holds.
                tempObj.HubMappingInfos = HubMappingInfos == null ? null : new List<HubMappingInfo>(HubMappingInfos);
                return true;
            }
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public ReceiverCardVarData Clone()
        {
            // The constructor defaults are overwritten straight away by CopyTo.
            ReceiverCardVarData tempObj = new ReceiverCardVarData();
            if (!this.CopyTo(tempObj))
            {
                // CopyTo returns false only for a null target, so this does not happen for the new
                // instance.
                return null;
            }
            return tempObj;
        }
    }
}
