/*
 * Holds the receiver card data that changes often, with JSON names for persistence: controlled
 * width and height, display and correction parameters, data group counts, module rows and columns
 * and the module cascade direction. The constructor supplies non-null parameter objects. CopyTo
 * and Clone produce a copy whose DisplayParam and CorrectParameter are separate clones, while the
 * other members are copied by value.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.DisplayParam;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Log;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 接收卡经常变化的或者全局共享的数据。
    /// 包括：链接后获取的接收卡宽度、高度，显示效果参数，修正参数。
    /// 在方案中操作引用的对象才是实际控制单元板的对象。
    /// </summary>
    public class ReceiverCardVarData : IDeepCopyReferenceType<ReceiverCardVarData>
    {
        /// <summary>
        /// 接收卡控制的总宽度。
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public uint Width { get; set; }
        /// <summary>
        /// 接收卡控制的总高度。
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public uint Height { get; set; }
        /// <summary>
        /// 显示效果参数。
        /// </summary>
        [JsonProperty(PropertyName = "displayParam")]
        public DisplayParam.DisplayParam DisplayParam { get; set; }

        /// <summary>
        /// 修正参数。
        /// </summary>
        [JsonProperty(PropertyName = "correctParameter")]
        public CorrectParameter CorrectParameter { get; set; }
        /// <summary>
        /// 接收卡的物理数据组数。
        /// </summary>
        [JsonProperty(PropertyName = "physicalDataGroupCount")]
        public ushort PhysicalDataGroupCount { get; set; }
        /// <summary>
        /// 接收卡的逻辑数据组数。
        /// </summary>
        [JsonProperty(PropertyName = "logicalDataGroupCount")]
        public ushort LogicalDataGroupCount { get; set; }
        /// <summary>
        /// 模组当前的列数。
        /// </summary>
        [JsonProperty(PropertyName = "moduleCols")]
        public byte ModuleCols { get; set; }

        /// <summary>
        /// 模组当前的行数。
        /// </summary>
        [JsonProperty(PropertyName = "moduleRows")]
        public byte ModuleRows { get; set; }

        /// <summary>
        /// 模组级联方式。
        /// </summary>
        [JsonProperty(PropertyName = "modCascadeType")]
        public ModuleCascadeDirection ModCascadeType { get; set; }

        /// <summary>
        /// Starts at 256 by 256 with fresh parameter objects; group counts, module rows and columns
        /// and ModCascadeType stay at zero or at the enum's default value.
        /// </summary>
        public ReceiverCardVarData()
        {
            Width = 256;
            Height = 256;
            DisplayParam = new DisplayParam.DisplayParam();
            CorrectParameter = new CorrectParameter();
        }
#region 拷贝对象
        public bool CopyTo(ReceiverCardVarData obj)
        {
            if (obj == null)
                return false;

            ReceiverCardVarData rcObj = obj;
            rcObj.Width = Width;
            rcObj.Height = Height;
            // DisplayParam and CorrectParameter must be non-null on this object because their
            // Clone is called; both have public setters, so a null assigned after construction
            // makes this line throw.
            rcObj.DisplayParam = DisplayParam.Clone();
            rcObj.CorrectParameter = CorrectParameter.Clone();
            rcObj.PhysicalDataGroupCount = PhysicalDataGroupCount;
            rcObj.LogicalDataGroupCount = LogicalDataGroupCount;
            rcObj.ModuleCols = ModuleCols;
            rcObj.ModuleRows = ModuleRows;
            rcObj.ModCascadeType = ModCascadeType;
            return true;
        }

        /// <summary>
        /// In the fresh instance, CopyTo replaces the constructor's parameter objects with clones
        /// and its 256 by 256 size with this object's Width and Height.
        /// </summary>
        public ReceiverCardVarData Clone()
        {
            var result = new ReceiverCardVarData();
            if (!CopyTo(result))
            {
                return null;
            }
            return result;
        }
        #endregion
    }
}
