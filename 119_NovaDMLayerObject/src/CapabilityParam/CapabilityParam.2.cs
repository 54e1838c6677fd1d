/*
 * Holds one set of display-driver capability and timing settings, such as refresh, gray depth,
 * blanking, DCLK/GCLK timing, low-gray compensation and chip-specific values, as a plain bag of
 * mostly numeric and boolean properties. Newtonsoft.Json maps most members to camel-case names
 * through JsonProperty attributes. Public members without the attribute are serialized under their
 * C# names by Json.NET's default rules. CopyTo writes this object's values onto an existing
 * instance member by member, and Clone builds on it by creating a fresh instance and filling it
 * through CopyTo. No state is shared between instances.
 */
using Newtonsoft.Json;
using Nova.DMLayer.Object.Tree;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;

namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 能力参数原始定义
    /// </summary>
    public class CapabilityParam : IDeepCopyReferenceType<CapabilityParam>, IDeepCloneable<CapabilityParam>
    {
        #region 公有属性

        /// <summary>
        /// 单场刷新率
        /// </summary>
        [JsonProperty(PropertyName = "refNumPerVs")]
        public uint RefNumPerVs { get; set; }

        /// <summary>
        /// 灰度位数
        /// </summary>
        [JsonProperty(PropertyName = "grayDepth")]
        public uint GrayDepth { get; set; }

        /// <summary>
        /// 芯片高无效判断>
        /// </summary>
        public bool IsHighValid { get; set; }

        /// <summary>
        /// X BIT 灰度扩展位数
        /// </summary>
        [JsonProperty(PropertyName = "xbitGrayDepth")]
        public uint XbitGrayDepth { get; set; }

        /// <summary>
        /// 灰度架构
        /// </summary>
        [JsonProperty(PropertyName = "grayMode")]
        public GrayModeType GrayModeType { get; set; }

        /// <summary>
        /// 灰度实现
        /// </summary>
        [JsonProperty(PropertyName = "grayRealize")]
        public GrayRealizeType GrayRealizeType { get; set; }

        /// <summary>
        /// 低灰补偿（开关）
        /// </summary>
        [JsonProperty(PropertyName = "ligthtFrom1stGray")]
        public bool LightFrom1stGrayEnable { get; set; }

        /// <summary>
        /// 低灰补偿（灰度等级）
        /// </summary>
        [JsonProperty(PropertyName = "lowGrayCompensation1st")]
        public uint LowGrayCompensation1st { get; set; }
        /// <summary>
        /// 消隐（开关）
        /// </summary>
        [JsonProperty(PropertyName = "ligthtFromOtherGray")]
        public bool LightFromOtherGrayEnable { get; set; }
        /// <summary>
        /// 消隐（灰度等级）
        /// </summary>
        [JsonProperty(PropertyName = "lowGrayCompensation")]
        public uint LowGrayCompensation { get; set; }

        /// <summary>
        /// 单场消隐单元（场消隐）
        /// </summary>
        [JsonProperty(PropertyName = "blankUintNumPerScan")]
        public uint BlankUintNumPerScan { get; set; }

        /// <summary>
        /// 消隐时间
        /// </summary>
        [JsonProperty(PropertyName = "blankTime")]
        public uint BlankTime { get; set; }

        /// <summary>
        /// 行交换点
        /// </summary>
        [JsonProperty(PropertyName = "rowChangePoint")]
        public uint RowChangePoint { get; set; }

        /// <summary>
        /// 单场灰度时间的比例
        /// </summary>
        [JsonProperty(PropertyName = "lightTimeRation")]
        public uint LightTimeRation { get; set; }

        /// <summary>
        /// 单场灰度时间
        /// </summary>
        [JsonProperty(PropertyName = "lightTime")]
        public uint LightTime { get; set; }

        /// <summary>
        /// 移位单元数
        /// </summary>
        [JsonProperty(PropertyName = "shiftUnitCount")]
        public uint ShiftUnitCount { get; set; }

        /// <summary>
        /// 行偏移数
        /// </summary>
        [JsonProperty(PropertyName = "realShiftUnitCount")]
        public uint RealShiftUnitCount { get; set; }

        /// <summary>
        /// 移位消隐空P
        /// </summary>
        [JsonProperty(PropertyName = "pointCountPerDriver")]
        public uint PointCountPerDriver { get; set; }

        /// <summary>
        ///  单场总移位单元数
        /// </summary>
        [JsonProperty(PropertyName = "totalUnitCount")]
        public uint TotalUnitCount { get; set; }

        /// <summary>
        ///  DCLK周期 
        /// </summary>
        [JsonProperty(PropertyName = "dclkUnitCycle")]
        public uint DclkUnitCycle { get; set; }

        /// <summary>
        ///  DCLK相位
        /// </summary>
        [JsonProperty(PropertyName = "dclkPhase")]
        public uint DclkPhase { get; set; }

        /// <summary>
        /// DCLK占空比
        /// </summary>
        [JsonProperty(PropertyName = "dclkHigh")]
        public uint DclkHigh { get; set; }

        /// <summary>
        /// DCLK高点数比例，百分比
        /// </summary>
        [JsonProperty(PropertyName = "dclkHighRatio")]
        public uint DclkHighRatio { get; set; }

        /// <summary>
        /// GCLK周期
        /// </summary>
        [JsonProperty(PropertyName = "gclkRate")]
        public uint GclkUnitCycle { get; set; }

        /// <summary>
        /// GCLK相位
        /// </summary>
        [JsonProperty(PropertyName = "gclkPhase")]
        public uint GclkPhase { get; set; }

        /// <summary>
        /// GCLK占空比
        /// </summary>
        [JsonProperty(PropertyName = "gclkDuty")]
        public uint GclkHigh { get; set; }

        /// <summary>
        /// 控制数据有效端点
        /// </summary>
        [JsonProperty(PropertyName = "ctrlEndPoint")]
        public uint CtrlEndPoint { get; set; }

        /// <summary>
        /// 子场数
        /// </summary>
        [JsonProperty(PropertyName = "subFields")]
        public uint SubFields { get; set; }

        /// <summary>
        /// 子场部分比例
        /// </summary>
        [JsonProperty(PropertyName = "subFieldPart")]
        public byte[] SubFieldPart { get; set; }

        /// <summary>
        /// 单帧GCLK个数
        /// </summary>
        [JsonProperty(PropertyName = "totalGclkUintCountPerScan")]
        public uint TotalGclkUintCountPerScan { get; set; }

        /// <summary>
        /// CAL结果CDF
        /// </summary>
        [JsonProperty(PropertyName = "totalLightCdfResult")]
        public uint TotalLightCdfResult { get; set; }

        /// <summary>
        /// 开关混传
        /// </summary>
        [JsonProperty(PropertyName = "enabledMxTran")]
        public bool IsEnabledMxTran{ get; set; }

        /// <summary>
        /// 前传数目
        /// </summary>
        [JsonProperty(PropertyName = "m1TranCount")]
        public uint M1TranCount { get; set; }

        /// <summary>
        /// 后传数目
        /// </summary>
        [JsonProperty(PropertyName = "m2TranCount")]
        public uint M2TranCount { get; set; }

        /// <summary>
        /// GCLK数目
        /// </summary>
        [JsonProperty(PropertyName = "gclkCountPerScan")]
        public uint GclkCountPerScan { get; set; }

        /// <summary>
        /// 亮度系数
        /// </summary>
        [JsonProperty(PropertyName = "brightEfficiency")]
        public float BrightEfficiency { get; set; }

        /// <summary>
        /// 最小OE宽度
        /// </summary>
        [JsonProperty(PropertyName = "minOE")]
        public uint MinOE { get; set; }

        /// <summary>
        /// 消隐优化等级
        /// </summary>
        [JsonProperty(PropertyName = "blankOptimizationLevel")]
        public uint BlankOptimizationLevel { get; set; }

        /// <summary>
        /// GCLK增强模式
        /// </summary>
        [JsonProperty(PropertyName = "enableGCLKMutiplier")]
        public bool EnableGclk { get; set; }

        /// <summary>
        /// 低灰补偿使能1
        /// </summary>
        [JsonProperty(PropertyName = "lowAshCompensationOne")]
        public uint LowAshCompensationOne { get; set; }

        /// <summary>
        /// 低灰补偿使能2
        /// 从自己需要的低灰补偿scan场数
        /// </summary>
        [JsonProperty(PropertyName = "lowAshCompensationTwo")]
        public uint LowAshCompensationTwo { get; set; }

        /// <summary>
        /// 低灰补偿使能1 mbi5253
        /// </summary>
        [JsonProperty(PropertyName = "lowAshCompensationOne5253")]
        public uint LowAshCompensationOne5253 { get; set; }

        /// <summary>
        /// 低灰补偿使能2 mbi5253
        /// </summary>
        [JsonProperty(PropertyName = "lowAshCompensationTwo5253")]
        public uint LowAshCompensationTwo5253 { get; set; }
        /// <summary>
        /// 地址扩展的相关数据
        /// </summary>
        [JsonProperty(PropertyName = "addrExtendData")]
        public uint AddrExtendData { get; set; }
        /// <summary>
        /// 是否支持MBI515x
        /// </summary>
        [JsonProperty(PropertyName = "MBI515xResetEn")]
        public bool MBI515xResetEn { get; set; } = false;
        /// <summary>
        /// 5153的扩展公式中的△t
        /// </summary>
        [JsonProperty(PropertyName = "mbi515xDeltaT")]
        public uint Mbi515xDeltaT { get; set; }
        /// <summary>
        /// 5153的扩展公式中的死电平时间
        /// </summary>
        [JsonProperty(PropertyName = "mbi515xDhT")]
        public uint Mbi515xDhT { get; set; }

        /// <summary>
        /// 对比度
        /// </summary>
        [JsonProperty(PropertyName = "maxGamma")]
        public uint MaxGamma { get; set; }

        /// <summary>
        /// 芯片光衰比计算值
        /// </summary>
        [JsonProperty(PropertyName = "realBrightnessOf2053")]
        public uint RealBrightnessOf2053 { get; set; } = 255;

        /// <summary>
        /// MBI2053亮度修正系数
        /// </summary>
        [JsonProperty(PropertyName = "max2053Gamma")]
        public float Max2053Gamma { get; set; }

        /// <summary>
        /// 芯片复位预留位
        /// </summary>
        [JsonProperty(PropertyName = "blackFieldReserved")]
        public uint BlackFieldReserved { get; set; }

        /// <summary>
        /// 芯片复位预留公式计算结果
        /// </summary>
        [JsonProperty(PropertyName = "calcBlackFieldReserved")]
        public uint CalcBlackFieldReserved { get; set; }

        /// <summary>
        /// 单帧增强自动增删分解后的单场刷新数
        /// </summary>
        [JsonProperty(PropertyName = "autoTotalUnitCount")]
        public ushort AutoTotalUnitCount { get; set; }

        /// <summary>
        /// 单帧增强自动增删分解后的单场GCLK数
        /// </summary>
        [JsonProperty(PropertyName = "autoTotalGclkUnitNumPerScan")]
        public ushort AutoTotalGclkUnitNumPerScan { get; set; }

        /// <summary>
        /// 单帧增强自动增删分解后的单场刷新率
        /// </summary>
        [JsonProperty(PropertyName = "autoRefNumPerVs")]
        public ushort AutoRefNumPerVs { get; set; }

        /// <summary>
        /// 单帧增强自动增删分解后的GCLK周期(1<x<7, 范围内calcGclkTime可调）
        /// </summary>
        [JsonProperty(PropertyName = "autoGclkUnitCycle")]
        public byte AutoGclkUnitCycle { get; set; }

        /// <summary>
        /// 单帧增强微调补光后的单场子场时间
        /// </summary>
        [JsonProperty(PropertyName = "autoLightTimePerSubFieldNew")]
        public ushort AutoLightTimePerSubFieldNew { get; set; }

        /// <summary>
        /// 渐变优化的高灰度
        /// </summary>
        [JsonProperty(PropertyName = "gradualTransitionOptimizationH")]
        public uint GradualTransitionOptimizationH { get; set; }

        /// <summary>
        /// 渐变优化的低灰度
        /// </summary>
        [JsonProperty(PropertyName = "gradualTransitionOptimizationL")]
        public uint GradualTransitionOptimizationL { get; set; }

        /// <summary>
        /// 8080
        /// </summary>
        public bool ChannelOutputEnable8081 { get; set; }

        /// <summary>
        /// 8080
        /// </summary>
        public int ChannelCloseTime8081 { get; set; }

        /// <summary>
        /// 是否开启低灰补偿
        /// </summary>
        [JsonProperty(PropertyName = "isOpenLowAshCompensation")]
        public bool IsOpenLowAshCompensation = false;

        /// <summary>
        /// mbi5253架构多少个ic
        /// </summary>
        [JsonProperty(PropertyName = "ICNumber")]
        public byte ICNumber { get; set; }

        /// <summary>
        /// 5253 24bit使能
        /// </summary>
        [JsonProperty(PropertyName = "Driver24BitEn")]
        public byte Driver24BitEn { get; set; }

        /// <summary>
        /// 新的GCLK频率参数，P:9~255
        /// </summary>
        [JsonProperty(PropertyName = "gclkFreqP")]
        public byte GclkFreqP { get; set; } = 12;

        /// <summary>
        /// 1,2,3.<M=新芯片
        /// </summary>
        [JsonProperty(PropertyName = "gclkFreqM")]
        public byte GclkFreqM { get; set; } = 3;

        /// <summary>
        /// 1,2,3
        /// </summary>
        [JsonProperty(PropertyName = "gclkFreqN")]
        public byte GclkFreqN { get; set; } = 2;

        /// <summary>
        /// GCLK频率分频系数DIV=(1,2)
        /// </summary>
        public byte GclkFreqDIV { get; set; } = 2;

        /// <summary>
        /// GCLK频率计算临时参数
        /// </summary>
        public byte GclkFreqG { get; set; } = 2;

        /// <summary>
        /// Add addr extend(5:55/60/66/72Hz,7:30Hz
        /// </summary>
        [JsonProperty(PropertyName = "AddrExtend")]
        public byte AddrExtend { get; set; } = 5;
        /// <summary>
        /// Signed int, unlike most of the uint settings, so it can hold a negative adjustment. It
        /// has no JsonProperty attribute, so Json.NET reads and writes it under the name
        /// "BlankFinetuning". A freshly constructed object starts at 0.
        /// </summary>
        public int BlankFinetuning { get; set; } = 0;

        #endregion

        #region 公有方法

        /// <summary>
        /// Copies every setting listed below onto obj and returns true, or returns false and
        /// changes nothing when obj is null. Properties not assigned here keep whatever value the
        /// target already held: ChannelOutputEnable8081 and ChannelCloseTime8081. When a new
        /// property is added to the class, it must also be
        /// added here, or Clone will not carry it over.
        /// </summary>
        public bool CopyTo(CapabilityParam obj)
        {
            // A null target is the only case that returns false. Clone relies on this and turns a
            // false result into a null return.
            if (obj == null)
            {
                return false;
            }
            // temp refers to the same object as obj, so every assignment below changes the
            // caller's instance in place rather than a copy of it.
            CapabilityParam temp = obj as CapabilityParam;
            // Every member shown here is an auto-property or a public field with no logic in its
            // setter. The assignments therefore have no side effects on each other, and their
            // order does not change the result.
            temp.RefNumPerVs = RefNumPerVs;
            temp.GrayDepth = GrayDepth;
            temp.XbitGrayDepth = XbitGrayDepth;
            // IsHighValid has no JsonProperty attribute, so it travels in JSON under its C# name.
            // It is still copied here like the attributed settings.
            temp.IsHighValid = IsHighValid;
            // GrayModeType and GrayRealizeType are assigned by plain assignment, the same way as
            // the numeric settings around them.
            temp.GrayModeType = GrayModeType;
            temp.GrayRealizeType = GrayRealizeType;
            temp.LightFrom1stGrayEnable = LightFrom1stGrayEnable;
            temp.LowGrayCompensation1st = LowGrayCompensation1st;
            temp.LightFromOtherGrayEnable = LightFromOtherGrayEnable;
            temp.LowGrayCompensation = LowGrayCompensation;
            temp.BlankUintNumPerScan = BlankUintNumPerScan;
            temp.BlankTime = BlankTime;
            temp.RowChangePoint = RowChangePoint;
            temp.LightTimeRation = LightTimeRation;
            temp.LightTime = LightTime;
            temp.ShiftUnitCount = ShiftUnitCount;
            temp.RealShiftUnitCount = RealShiftUnitCount;
            // PointCountPerDriver uses the JSON name "pointCountPerDriver". Its property name and
            // its JSON name match, even though its summary describes something else.
            temp.PointCountPerDriver = PointCountPerDriver;
            temp.TotalUnitCount = TotalUnitCount;
            temp.DclkUnitCycle = DclkUnitCycle;
            temp.DclkPhase = DclkPhase;
            temp.DclkHigh = DclkHigh;
            temp.DclkHighRatio = DclkHighRatio;
            // GclkUnitCycle and GclkHigh use the JSON names "gclkRate" and "gclkDuty", which
            // differ from their property names. The pairing matters when the stored JSON is edited
            // by hand.
            temp.GclkUnitCycle = GclkUnitCycle;
            temp.GclkPhase = GclkPhase;
            temp.GclkHigh = GclkHigh;
            temp.CtrlEndPoint = CtrlEndPoint;
            temp.SubFields = SubFields;
            // SubFieldPart is the only array member. It goes through ArrayUtils.Copy instead of
            // the plain assignment used for the other numeric and boolean settings.
            temp.SubFieldPart = ArrayUtils.Copy(SubFieldPart);
            temp.TotalGclkUintCountPerScan = TotalGclkUintCountPerScan;
            temp.TotalLightCdfResult = TotalLightCdfResult;
            temp.IsEnabledMxTran = IsEnabledMxTran;
            temp.M1TranCount = M1TranCount;
            temp.M2TranCount = M2TranCount;
            temp.GclkCountPerScan = GclkCountPerScan;
            // BrightEfficiency is a float and is copied as is. Together with Max2053Gamma, it is
            // one of only two float settings in the class.
            temp.BrightEfficiency = BrightEfficiency;
            temp.MinOE = MinOE;
            temp.BlankOptimizationLevel = BlankOptimizationLevel;
            temp.EnableGclk = EnableGclk;
            // These are the general low-gray compensation values. The separate 5253 pair is copied
            // further down, so the two pairs never overwrite each other.
            temp.LowAshCompensationOne = LowAshCompensationOne;
            temp.LowAshCompensationTwo = LowAshCompensationTwo;
            temp.AddrExtendData = AddrExtendData;
            // The 515x timing pair, ΔT and the dead-level time, is copied together with
            // AddrExtendData. The MBI515xResetEn switch that goes with it is set near the end of
            // the method.
            temp.Mbi515xDeltaT = Mbi515xDeltaT;
            temp.Mbi515xDhT = Mbi515xDhT;
            temp.MaxGamma = MaxGamma;
            temp.Max2053Gamma = Max2053Gamma;
            // The five GCLK frequency parameters are copied as a group. DIV and G have no
            // JsonProperty attribute, yet they are still carried over here. This means a clone
            // keeps the source's values rather than the initializer defaults of 12, 3, 2, 2 and 2.
            temp.GclkFreqP = GclkFreqP;
            temp.GclkFreqM = GclkFreqM;
            temp.GclkFreqN = GclkFreqN;
            temp.GclkFreqDIV = GclkFreqDIV;
            temp.GclkFreqG = GclkFreqG;
            // RealBrightnessOf2053 starts at 255 in a new instance. This assignment replaces that
            // default with the source's value, even when the source holds 0.
            temp.RealBrightnessOf2053 = RealBrightnessOf2053;
            // The reserved value and its calculated result on the next line are copied together,
            // so the target never holds one without the other.
            temp.BlackFieldReserved = BlackFieldReserved;
            temp.CalcBlackFieldReserved = CalcBlackFieldReserved;   //进行CalcBlackFieldReserved ，不然重新计算会有bug
            // The Auto* values are ushort or byte, narrower than the uint settings above. They are
            // copied between properties of the same type, so no narrowing happens during the copy.
            temp.AutoTotalUnitCount = AutoTotalUnitCount;
            temp.AutoTotalGclkUnitNumPerScan = AutoTotalGclkUnitNumPerScan;
            temp.AutoRefNumPerVs = AutoRefNumPerVs;
            temp.AutoGclkUnitCycle = AutoGclkUnitCycle;
            temp.AutoLightTimePerSubFieldNew = AutoLightTimePerSubFieldNew;
            // IsOpenLowAshCompensation is a public field, not a property. Plain assignment copies
            // it just the same, and it is serialized under "isOpenLowAshCompensation" through its
            // attribute.
            temp.IsOpenLowAshCompensation = IsOpenLowAshCompensation;
            // The high and low gradual-transition thresholds are copied as a pair. Nothing here
            // checks that the high value is at least the low value.
            temp.GradualTransitionOptimizationH = GradualTransitionOptimizationH;
            temp.GradualTransitionOptimizationL = GradualTransitionOptimizationL;
            // The 5253 low-gray pair is stored apart from LowAshCompensationOne and
            // LowAshCompensationTwo. Each pair must be copied on its own line, as it is here.
            temp.LowAshCompensationOne5253 = LowAshCompensationOne5253;
            temp.LowAshCompensationTwo5253 = LowAshCompensationTwo5253;
            // ICNumber and Driver24BitEn are bytes with attribute names in PascalCase, unlike the
            // camel-case names used by most other settings.
            temp.ICNumber = ICNumber;
            temp.Driver24BitEn = Driver24BitEn;

            // MBI515xResetEn defaults to false in a new instance. Copying it here lets a clone
            // keep an enabled reset switch.
            temp.MBI515xResetEn = MBI515xResetEn;
            // AddrExtend defaults to 5 in a new instance. The source's value, whatever it is,
            // replaces that default here.
            temp.AddrExtend = AddrExtend;
            temp.BlankFinetuning = BlankFinetuning;

            // true is returned only after every listed member has been written. A caller that sees
            // true has a target matching the source on all of those members.
            return true;
        }

        /// <summary>
        /// Returns a new instance holding this object's settings. Because CopyTo skips some
        /// properties, those take their initializer values in the clone, not the source's values.
        /// For example, ChannelCloseTime8081 is always 0 in a fresh clone.
        /// </summary>
        public CapabilityParam Clone()
        {
            // The new instance starts with the property initializers, such as GclkFreqP 12,
            // GclkFreqM 3 and AddrExtend 5. CopyTo then overwrites every member it lists.
            CapabilityParam param = new CapabilityParam();
            // param was just created and is not null, so CopyTo takes its copying path and returns
            // true in this call.
            if (!CopyTo(param))
                return null;
            // The caller receives a separate instance. Changing its plain numeric or boolean
            // settings later does not affect the source object.
            return param;
        }

        #endregion
    }
}
