/*
 * Groups the receiver card data that rarely changes, with JSON names for persistence: cabinet
 * construction, module flash settings, capability switches, the list of chip correction register
 * groups, decoding parameters and factory info. CopyTo replaces each sub-object on the target with
 * a Clone and rebuilds the register list from per-group clones, and Clone wraps it for a fresh
 * instance. CloneWithoutModulePointsInfo repeats the same copying but leaves
 * CabinetConstructionInfo null.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Log;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 接收卡不经常变化的控制数据。
    /// 包括：机箱构造模型参数、Flash参数以及功能配置等。
    /// </summary>
    public class ReceiverCardConstData : IDeepCopyReferenceType<ReceiverCardConstData>
    {
        /// <summary>
        /// 机箱构造模型参数。
        /// </summary>
        [JsonProperty(PropertyName = "createCabinetInfo")]
        public CabinetConstructionInfo CabinetConstructionInfo { get; set; } = new CabinetConstructionInfo();

        /// <summary>
        /// 内建Flash参数。
        /// </summary>
        [JsonProperty(PropertyName = "moduleFlashInfo")]
        public ModuleFlash.ModuleFlashInfo ModuleFlashInfo { get; set; } = new ModuleFlash.ModuleFlashInfo();

        /// <summary>
        /// 单元板一些功能模块的开关。
        /// </summary>
        [JsonProperty(PropertyName = "capabilityParam")]
        public CapabilityParam.CapabilityParam CapabilityParam { get; set; } = new CapabilityParam.CapabilityParam();

        /// <summary>
        /// 芯片修正寄存器设置值列表。
        /// 元素数量等于屏的灰度，每一个为一组修正芯片的rgb值。
        /// </summary>
        [JsonProperty(PropertyName = "regValueGroups")]
        public RegValue.RegValueGroup[] ChipRegisterGroups
        {
            get { return chipRegisterGroups; }
            set { chipRegisterGroups = value; }
        }
        /// <summary>
        /// The public ChipRegisterGroups only forwards to this private auto-property, which starts
        /// as an empty array rather than null.
        /// </summary>
        private RegValue.RegValueGroup[] chipRegisterGroups { get; set; } = new RegValue.RegValueGroup[0];

        /// <summary>
        /// Starts empty; GetICVLEDDefault builds a 32-entry table but only returns it and does not
        /// store it here.
        /// </summary>
        public uint[] ICVLED = new uint[0];

        /// <summary>
        /// 奇偶列解析交换位置及边点使能
        /// </summary>
        [JsonProperty(PropertyName = "decodeParam")]
        public DecodeParam DecodeParam { get; set; } = new DecodeParam();

        /// <summary>
        /// 厂家定制信息
        /// </summary>
        [JsonProperty(PropertyName = "factoryInfo")]
        public FactoryInfo FactoryInfo { get; set; } = new FactoryInfo();

        public uint[] GetICVLEDDefault()
        {
            uint[] result = new uint[32];
            for (int i = 0; i < 32; i++)
            {
                // Entry i packs the four consecutive values 4i+1 to 4i+4 with the largest in the
                // top byte, so entry 0 is 0x04030201 and entry 31 is 0x807F7E7D, covering 1 to 128
                // over the table.
                result[i] = (uint)((i * 4 + 4) << 24 | (i * 4 + 3) << 16 | (i * 4 + 2) << 8 | (i * 4 + 1));
            }
            return result;
        }
        /// <summary>
        /// The target ends up sharing no cabinet, flash, capability, decode or factory object with
        /// this one; each of these must be non-null here, because Clone is called on it.
        /// </summary>
        public bool CopyTo(ReceiverCardConstData obj)
        {
            if (obj == null)
                return false;

            ReceiverCardConstData rcObj = obj;
            rcObj.CabinetConstructionInfo = CabinetConstructionInfo.Clone();
            rcObj.ModuleFlashInfo = ModuleFlashInfo.Clone();
            rcObj.CapabilityParam =CapabilityParam.Clone();
            #region 实现深拷贝
            rcObj.chipRegisterGroups = new RegValue.RegValueGroup[0];
            // The target's list is rebuilt from empty with a RegValueGroup.Clone of each entry, so
            // the target's old groups are dropped, and the loop throws if ChipRegisterGroups or
            // any element in it is null.
            foreach (var reg in ChipRegisterGroups)
            {
                rcObj.chipRegisterGroups = ArrayUtils.AppendRefrence<RegValue.RegValueGroup>(rcObj.chipRegisterGroups, reg.Clone());
            }
            #endregion

            rcObj.DecodeParam = DecodeParam.Clone();
            rcObj.FactoryInfo = FactoryInfo.Clone();
            return true;
        }

        public ReceiverCardConstData Clone()
        {
            var result = new ReceiverCardConstData();
            if (!CopyTo(result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// 克隆时忽略ModulePointsInfo。
        /// 软屏窗口当接收卡个数大于1时，第二个接收卡对象使用上一个接收卡克隆对象赋值，
        /// 避免重复解析点表数据。
        /// </summary>
        /// <returns></returns>
        public ReceiverCardConstData CloneWithoutModulePointsInfo()
        {
            // The constructor's default CabinetConstructionInfo is replaced with null on the next
            // line, so callers must assign one before using the result, and calling CopyTo on the
            // result would throw.
            var result = new ReceiverCardConstData();
            result.CabinetConstructionInfo = null;//ModulePointsInfo的克隆不克隆。
            result.ModuleFlashInfo = ModuleFlashInfo.Clone();
            result.CapabilityParam = CapabilityParam.Clone();
            #region 实现深拷贝
            result.chipRegisterGroups = new RegValue.RegValueGroup[0];
            foreach (var reg in ChipRegisterGroups)
            {
                result.chipRegisterGroups = ArrayUtils.AppendRefrence<RegValue.RegValueGroup>(result.chipRegisterGroups, reg.Clone());
            }
            #endregion
            result.DecodeParam = DecodeParam.Clone();
            result.FactoryInfo = FactoryInfo.Clone();

            return result;
        }
    }
}
