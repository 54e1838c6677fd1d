/*
 * Holds a scan board's constant data: the driver chip version, several chip register group arrays,
 * four lat RAM byte arrays, nested construction, flash, capability, decode, factory, MG2.0 and
 * P615 objects, plus an ICV LED table. Most members start as empty arrays or new instances, so a
 * fresh object has no null members apart from DriverChipVersion. CopyTo and Clone build a deep
 * copy by calling Clone on each nested object and register group. CloneWithoutModulePointsInfo
 * does the same for a subset of members and leaves the construction info null.
 */
using System;
using System.Collections.Generic;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ModuleFlash;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.CapabilityParam;
using Nova.DMLayer.Object.RegValue;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using Nova.DMLayer.Object.ChipManager;
namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 扫描板常数数据
    /// </summary>
    public class ReceiverCardConstData : Nova.SampleFrameWork.Common.IDeepCopyReferenceType<ReceiverCardConstData>,
       Nova.SampleFrameWork.Common.IDeepCloneable<ReceiverCardConstData>
    {
        /// <summary>
        /// 驱动芯片版本号
        /// </summary>
        [JsonProperty(PropertyName = "driverChipVersion")]    
        public DirverChipVersion DriverChipVersion { get; set; }

        /// <summary>
        /// 芯片寄存器组
        /// </summary>
        [JsonProperty(PropertyName = "regValueGroups")]
        private RegValueGroup[] chipRegisterGroups = new RegValueGroup[0];

        /// <summary>
        /// 芯片ahead信息
        /// </summary>
        public RegValueGroup[] ChipRegisterGroups
        {
            // This returns the private field that carries the "regValueGroups" JSON attribute, so
            // the property and that JSON key share one array.
            get
            {
                return chipRegisterGroups;
            }
            set
            {
                chipRegisterGroups = value;
            }
        }
        /// <summary>
        /// 新版准机箱模式使用的结构
        /// </summary>
        [JsonProperty(PropertyName = "createCabinetInfo")]
        public CabinetConstructionInfo CabinetConstructionInfo { get; set; } = new CabinetConstructionInfo();
        /// <summary>
        /// 模组抗灭灯信息
        /// </summary>
        [JsonProperty(PropertyName = "moduleFlashInfo")]
        public ModuleFlashInfo ModuleFlashInfo { get; set; } = new ModuleFlashInfo();
        /// <summary>
        /// 能力集参数
        /// </summary>
        [JsonProperty(PropertyName = "capabilityParam")]
        public CapabilityParam.CapabilityParam CapabilityParam { get; set; } = new CapabilityParam.CapabilityParam();
        /// <summary>
        /// 驱动芯片第二套火箭数据
        /// </summary>
        private byte[] latRamPowerOn = new byte[0];
        /// <summary>
        /// The attribute sits on the property, and the backing field starts as an empty array, so a
        /// fresh instance returns a non-null array.
        /// </summary>
        [JsonProperty(PropertyName = "latRamPowerOn")]
        public byte[] LatRamPowerOn
        {
            get { return latRamPowerOn; }
            set { latRamPowerOn = value; }
        }
        /// <summary>
        /// 驱动芯片第一套火箭数据
        /// </summary>
        private byte[] latRamDisplay = new byte[0];
        [JsonProperty(PropertyName = "latRamDisplay")]
        public byte[] LatRamDisplay
        {
            get { return latRamDisplay; }
            set { latRamDisplay = value; }
        }
        /// <summary>
        /// 驱动芯片第三套火箭数
        /// </summary>
        private byte[] latRamBadPoint = new byte[0];
        [JsonProperty(PropertyName = "latRamBadPoint")]
        public byte[] LatRamBadPoint
        {
            get { return latRamBadPoint; }
            set { latRamBadPoint = value; }
        }
        /// <summary>
        /// 驱动芯片第四套火箭数据
        /// </summary>
        private byte[] latRamPointDetect = new byte[0];
        [JsonProperty(PropertyName = "latRamPointDetect")]
        public byte[] LatRamPointDetect
        {
            get { return latRamPointDetect; }
            set { latRamPointDetect = value; }
        }
        /// <summary>
        /// 芯片寄存器组 启动数据发送
        /// </summary>
        private RegValueGroup[] chipRegisterLatPower = new RegValueGroup[0];
        [JsonProperty(PropertyName = "regValueLatPower")]
        public RegValueGroup[] ChipRegisterLatPower
        {
            get { return chipRegisterLatPower; }
            set { chipRegisterLatPower = value; }
        }
        /// <summary>
        /// 芯片寄存器组 坏点数据发送
        /// </summary>
        private RegValueGroup[] chipRegisterBadPoint = new RegValueGroup[0];
        [JsonProperty(PropertyName = "regValueBadPoint")]
        public RegValueGroup[] ChipRegisterBadPoint
        {
            get { return chipRegisterBadPoint; }
            set { chipRegisterBadPoint = value; }
        }
        /// <summary>
        /// 芯片寄存器组 点检测检测
        /// </summary>
        private  RegValueGroup[] chipRegisterPointDetect = new RegValueGroup[0];
        [JsonProperty(PropertyName = "regValuePointDetect")]
        public RegValueGroup[] ChipRegisterPointDetect
        {
            get { return chipRegisterPointDetect; }
            set { chipRegisterPointDetect = value; }
        }

        /*以下字段屏幕对应接收卡组件里获取的硬件值,与软件读取的值不同 */
        /// <summary>
        /// ICV LED个数64,表示发送多少个LED的数据（R\G\B）
        /// </summary>
        public uint[] ICVLED = new uint[0];

        /// <summary>
        /// 返回默认的LED值:4,3,2,1;8,7,6,5;..
        /// 4,3,2,1需要放到一个地址，依次类推
        /// </summary>
        /// <returns></returns>
        public uint[] GetICVLEDDefault()
        {
            // There are 32 entries, and each holds four 1-based LED indices, so together they
            // cover LEDs 1 to 128.
            uint[] defaultLED = new uint[32];
            for (int i = 0; i < 32; i++)
            {
                // Each entry packs four consecutive indices, with the highest in the top byte. For
                // i = 0 the entry is 0x04030201. For i = 31 the values 128, 127, 126 and 125 give
                // 0x807F7E7D after the cast to uint.
                defaultLED[i] = (uint)(((i * 4 + 4) << 24) | ((i * 4 + 3) << 16) | ((i * 4 + 2) << 8) | (i * 4 + 1));
            }
            return defaultLED;
        }
        /// <summary>
        /// 解析参数
        /// </summary>
        [JsonProperty(PropertyName = "decodeParam")]
        public DecodeParam DecodeParam { get; set; } = new DecodeParam();
        /// <summary>
        /// 产测参数
        /// </summary>
        [JsonProperty(PropertyName = "factoryInfo")]
        public FactoryInfo FactoryInfo { get; set; } = new FactoryInfo();
        /// <summary>
        /// MG2.0参数
        /// </summary>
        [JsonProperty(PropertyName = "mg20Param")]
        public MG20Param MG20Param { get; set; } = new MG20Param();
        /// <summary>
        /// 图像处理的CBB参数
        /// </summary>
        [JsonProperty(PropertyName = "decodeParamCBB")]
        public DecodeParamCbb DecodeParamCBB { get; set; } = new DecodeParamCbb();

        /// <summary>
        /// This starts as a new instance and is serialized under "p615Info".
        /// </summary>
        [JsonProperty(PropertyName = "p615Info")]
        public P615Info P615Info { get; set; } = new P615Info();

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(ReceiverCardConstData obj)
        {
            // A null target returns false and leaves everything untouched.
            if (obj == null)
            {
                return false;
            }
            else
            {
                ReceiverCardConstData tempObj = obj;
                // Clone is called directly on these four objects, so each of them must be non-null
                // or the call throws.
                tempObj.CabinetConstructionInfo = CabinetConstructionInfo.Clone();
                    tempObj.ModuleFlashInfo = ModuleFlashInfo.Clone();
                    tempObj.CapabilityParam = CapabilityParam.Clone();
                    tempObj.DecodeParamCBB = DecodeParamCBB.Clone();
                    // The target's groups are reset to an empty array first, and then a clone of
                    // each source group is appended through AppendRefrence, reassigning the array
                    // each time. A null ChipRegisterGroups would make the foreach throw.
                    tempObj.chipRegisterGroups = new RegValueGroup[0];
                    foreach (RegValueGroup item in this.ChipRegisterGroups)
                    {
                        tempObj.chipRegisterGroups
                            = tempObj.chipRegisterGroups.AppendRefrence(item.Clone());
                    }
                    tempObj.DecodeParam = DecodeParam.Clone();
                    tempObj.FactoryInfo = FactoryInfo.Clone();
                    // MG20Param uses ?., so a null source stays null, unlike the nested objects
                    // above.
                    tempObj.MG20Param = MG20Param?.Clone();
                    // Array.Clone gives each lat RAM array its own byte copy, and a null array
                    // stays null.
                    tempObj.latRamPowerOn = (byte[])latRamPowerOn?.Clone();
                    tempObj.latRamDisplay = (byte[])latRamDisplay?.Clone();
                    tempObj.latRamBadPoint = (byte[])latRamBadPoint?.Clone();
                    tempObj.latRamPointDetect = (byte[])latRamPointDetect?.Clone();
                    // The three specialised register group arrays go through CloneGroups, so each
                    // group object is cloned as well.
                    tempObj.chipRegisterLatPower = CloneGroups(chipRegisterLatPower);
                    tempObj.chipRegisterBadPoint = CloneGroups(chipRegisterBadPoint);
                    tempObj.chipRegisterPointDetect = CloneGroups(chipRegisterPointDetect);
                    // When P615Info is null, a new instance is assigned to this source object
                    // before cloning, so CopyTo can change the object it copies from.
                    if (this.P615Info == null)
                    {
                        this.P615Info = new P615Info();
                    }
                    tempObj.P615Info = this.P615Info.Clone();
                return true;
            }
        }
        /// <summary>
        /// Array.ConvertAll returns a new array of the same length holding each group's clone, so
        /// an empty input gives an empty array. A null array returns null, but a null element
        /// inside the array would throw.
        /// </summary>
        private static RegValueGroup[] CloneGroups(RegValueGroup[] source)
        {
            return source == null ? null : Array.ConvertAll(source, g => g.Clone());
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public ReceiverCardConstData Clone()
        {
            // The new instance starts with the property initializers, and CopyTo then replaces its
            // members.
            ReceiverCardConstData tempObj = new ReceiverCardConstData();
            // CopyTo fails only for a null target, so this branch does not trigger for the freshly
            // created object.
            if (!this.CopyTo(tempObj))
            {
                return null;
            }
            return tempObj;
        }
         /// <summary>
        /// 深拷贝除了模组限流信息未拷贝
        /// </summary>
        /// <returns></returns>
        public ReceiverCardConstData CloneWithoutModulePointsInfo()
        {
            // Members that are not assigned below keep the defaults of a fresh instance: the lat
            // RAM arrays and the three specialised register group arrays stay empty, MG20Param is
            // a new instance, and DriverChipVersion and ICVLED keep their field defaults.
            ReceiverCardConstData tempObj = new ReceiverCardConstData();

            // This replaces the initializer's instance with null, so code reading the result must
            // handle a null CabinetConstructionInfo.
            tempObj.CabinetConstructionInfo = null;
            tempObj.ModuleFlashInfo = ModuleFlashInfo.Clone();
            tempObj.CapabilityParam = CapabilityParam.Clone();
            tempObj.chipRegisterGroups = new RegValueGroup[0];
            // This rebuilds the main register groups by appending clones, the same way CopyTo
            // does.
            foreach (RegValueGroup item in this.ChipRegisterGroups)
            {
                tempObj.chipRegisterGroups
                    = tempObj.chipRegisterGroups.AppendRefrence(item.Clone());
            }
            tempObj.DecodeParamCBB = DecodeParamCBB.Clone();
            tempObj.DecodeParam = DecodeParam.Clone();
            tempObj.FactoryInfo = FactoryInfo.Clone();
            // There is no null guard here, unlike CopyTo, so a null P615Info on the source throws.
            tempObj.P615Info = this.P615Info.Clone();

            return tempObj;
        }
    }
}
