/*
 * Holds one set of scan and timing parameters for a driver chip, and copies them between
 * instances. Most members are serialized by Json.NET under the names in their JsonProperty
 * attributes. Some JSON keys differ from the C# names: GclkUnitCycle is "gclkRate", GclkHigh is
 * "gclkDuty" and TDclkFreMin is "dclkFreMin". Members without the attribute keep their C# names
 * under Json.NET's default naming. Clone builds a new instance and fills it through CopyTo, so the
 * two agree on every member CopyTo assigns. They differ only in the rest: Clone leaves initializer
 * defaults there, while CopyTo leaves whatever the target already held.
 */
using System;
using System.Collections.Generic;
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.CapabilityParam
{
    /// <summary>
    /// 灵动参数
    /// </summary>
    public class CapabilityParam : IDeepCopyReferenceType<CapabilityParam>, IDeepCloneable<CapabilityParam>
    {
        /// <summary>
        /// 每个场描述符个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "refNumPerVs")]
        public uint RefNumPerVs { get; set; }

        /// <summary>
        /// 串行位宽）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "grayDepth")]
        public uint GrayDepth { get; set; }

        /// <summary>
        /// 是否高有效
        /// </summary>
        public bool IsHighValid { get; set; }

        /// <summary>
        /// 并行位宽）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "xbitGrayDepth")]
        public uint XbitGrayDepth { get; set; }

        /// <summary>
        /// 灰度优化
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "grayMode")]
        public GrayModeType GrayModeType { get; set; }

        /// <summary>
        /// 灰度实现方式：消顶或平衡
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "grayRealize")]
        public GrayRealizeType GrayRealizeType { get; set; }
       
        /// <summary>
        /// 低灰查询模式
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowGrayQueryMode")]
        public LowGrayQueryMode LowGrayQueryMode { get; set; }
        
        /// <summary>
        /// 第1个子场的0灰度亮
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ligthtFrom1stGray")]
        public bool LightFrom1stGrayEnable { get; set; }

        /// <summary>
        /// 第１个子场的低灰补偿系数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowGrayCompensation1st")]
        public uint LowGrayCompensation1st { get; set; }

        /// <summary>
        /// 其它子场的0灰度亮
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ligthtFromOtherGray")]
        public bool LightFromOtherGrayEnable { get; set; }

        /// <summary>
        /// 其它子场的低灰补偿系数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowGrayCompensation")]
        public uint LowGrayCompensation { get; set; }

        /// <summary>
        /// 每扫描周期的消隐数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blankUintNumPerScan")]
        public uint BlankUintNumPerScan { get; set; }

        /// <summary>
        /// 消隐时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blankTime")]
        public uint BlankTime { get; set; }

        /// <summary>
        /// 行切换点
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "rowChangePoint")]
        public uint RowChangePoint { get; set; }

        /// <summary>
        /// 亮消隐比例
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lightTimeRation")]
        public uint LightTimeRation { get; set; }

        /// <summary>
        ///点亮时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lightTime")]
        public uint LightTime { get; set; }

        /// <summary>
        ///子场行切换的点亮时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lightTimeNum2")]
        public uint LightTimeNum2 { get; set; }

        /// <summary>
        ///时钟子单元个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "shiftUnitCount")]
        public uint ShiftUnitCount { get; set; }

        /// <summary>
        ///实际时钟子单元个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "realShiftUnitCount")]
        public uint RealShiftUnitCount { get; set; }

        /// <summary>
        /// 驱芯片的通道数每路驱
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "pointCountPerDriver")]
        public uint PointCountPerDriver { get; set; }

        /// <summary>
        ///点亮组个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lightGroupNum")]
        public uint LightGroupNum { get; set; }

        /// <summary>
        ///模组扫描数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "totalUnitCount")]
        public uint TotalUnitCount { get; set; }

        /// <summary>
        ///DCLK时钟子单元数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dclkUnitCycle")]
        public uint DclkUnitCycle { get; set; }

        /// <summary>
        ///DCLK相位
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dclkPhase")]
        public uint DclkPhase { get; set; }
        
        /// <summary>
        ///DCLK高电平
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dclkHigh")]
        public uint DclkHigh { get; set; }

        /// <summary>
        ///DCLK相对GCLK的占空比
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dclkHighRatio")]
        public uint DclkHighRatio { get; set; }

        /// <summary>
        ///1455软件计算的最小DCLK频率(MHz)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dclkFreMin")]
        public uint TDclkFreMin { get; set; }

        /// <summary>
        /// 亮度效率范围使能
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "brightEfficeEn")]
        public Int32 BrightEfficeEn { get; set; }

        /// <summary>
        /// 写芯片GCLK速率计算出来的GCLK
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkRate")]
        public uint GclkUnitCycle { get; set; }

        /// <summary>
        /// GCLK相位
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkPhase")]
        public uint GclkPhase { get; set; }

        /// <summary>
        /// GCLK高电平(计算GCLK频率占空比)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkDuty")]
        public uint GclkHigh { get; set; }

        /// <summary>
        /// 控制OE减少时间达到集中控制提升灰度的结束点
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ctrlEndPoint")]
        public uint CtrlEndPoint { get; set; }

        /// <summary>
        /// 灵动算法计算出来场的个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subFields")]
        public uint SubFields { get; set; }

        /// <summary>
        /// 灵动算法计算出来场的划分
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "subFieldPart")]
        public byte[] SubFieldPart { get; set; }

        /// <summary>
        /// 灵动算法计算出来的每扫周期的gclk周期数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "totalGclkUintCountPerScan")]
        public uint TotalGclkUintCountPerScan { get; set; }

        /// <summary>
        /// ２开６算法灵动1455计算下发CDM的总亮度
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "totalLightCdfResult")]
        public uint TotalLightCdfResult { get; set; }

        /// <summary>
        /// 是否开启Mx
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "enabledMxTran")]
        public bool IsEnabledMxTran { get; set; }

        /// <summary>
        /// M1场个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "m1TranCount")]
        public uint M1TranCount { get; set; }

        /// <summary>
        /// M2场个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "m2TranCount")]
        public uint M2TranCount { get; set; }

        /// <summary>
        /// 820v5芯片计算后输入参数：GCLK1周期中包含的GCLK数 / GCLK时钟频率倍频
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkCountPerScan")]
        public uint GclkCountPerScan { get; set; }

        /// <summary>
        /// 亮度效率
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "brightEfficiency")]
        public float BrightEfficiency { get; set; }

        /// <summary>
        /// Min  OE 宽度
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "minOE")]
        public uint MinOE { get; set; }

        /// <summary>
        /// 消隐优化等级
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blankOptimizationLevel")]
        public uint BlankOptimizationLevel { get; set; }

        /// <summary>
        /// 使能GCLK倍频
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "enableGCLKMutiplier")]
        public bool EnableGclk { get; set; }

        /// <summary>
        /// 低灰补偿度补偿1
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowAshCompensationOne")]
        public uint LowAshCompensationOne { get; set; }

        /// <summary>
        /// 低灰补偿度补偿2
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowAshCompensationTwo")]
        public uint LowAshCompensationTwo { get; set; }

        /// <summary>
        /// 低灰补偿度补偿1  适用于5253
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowAshCompensationOne5253")]
        public uint LowAshCompensationOne5253 { get; set; }

        /// <summary>
        /// 低灰补偿度补偿2  适用于5253
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowAshCompensationTwo5253")]
        public uint LowAshCompensationTwo5253 { get; set; }

        /// <summary>
        /// 扩展地址数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "addrExtendData")]
        public uint AddrExtendData { get; set; }
        
        /// <summary>
        /// 设置49脚
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "mbi515xDeltaT")]
        public uint Mbi515xDeltaT { get; set; }

        /// <summary>
        /// 设置33脚
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "mbi515xDhT")]
        public uint Mbi515xDhT { get; set; }

        /// <summary>
        /// 最大gamma灰度描述符计算出来的亮度值
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "maxGamma")]
        public uint MaxGamma { get; set; }

        /// <summary>
        /// 最大gamma灰度描述符计算出来的亮度值(带小数点)
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "max2053Gamma")]
        public float Max2053Gamma { get; set; }

        /// <summary>
        /// 场中保留增加像素数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blackFieldReserved")]
        public uint BlackFieldReserved { get; set; }

      
        /// <summary>
        /// 灵动算法输入参数：黑场中剩余的保留长度
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "calcBlackFieldReserved")]
        public uint CalcBlackFieldReserved { get; set; }

        /// <summary>
        ///每个子场流水亮时间数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "autoLightTimePerSubFieldNew")]
        public ushort AutoLightTimePerSubFieldNew { get; set; }

        /// <summary>
        /// 渐变画面优化量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gradualTransitionOptimizationH")]
        public uint GradualTransitionOptimizationH { get; set; }
        /// <summary>
        /// 渐变画面优化量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gradualTransitionOptimizationL")]
        public uint GradualTransitionOptimizationL { get; set; }

        /// <summary>
        /// 通道输出使能8081芯片规范
        /// </summary>
        public bool ChannelOutputEnable8081 { get; set; }

        /// <summary>
        /// 通道关闭时间8081芯片规范
        /// </summary>
        public Int32 ChannelCloseTime8081 { get; set; }
        /// <summary>
        /// 芯片规范5253
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ICNumber")]
        public byte ICNumber { get; set; }

        /// <summary>
        /// 芯片规范5253
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "Driver24BitEn")]
        public byte Driver24BitEn { get; set; }

        /// <summary>
        /// 量化参数
        /// </summary>
        public byte[] Magnitude { get; set; }

        // 下面的几个属性不是用于发送的，是在模组参数变化的时候和描述符信息，计算之后用，本身不属于灵动参数
        /// <summary>
        /// 每个场描述符个数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "autoRefNumPerVs")]
        public ushort AutoRefNumPerVs { get; set; }

        /// <summary>
        /// GCLK周期中包含的DCLK数：GCLK频率/DCLK时钟频率倍频
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "autoGclkUnitCycle")]
        public byte AutoGclkUnitCycle { get; set; }

        /// <summary>
        /// 模组扫描数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "autoTotalUnitCount")]
        public ushort AutoTotalUnitCount { get; set; }

        /// <summary>
        /// 每扫描中传输的GCLK数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "autoTotalGclkUnitNumPerScan")]
        public ushort AutoTotalGclkUnitNumPerScan { get; set; }


        /// <summary>
        /// GCLK频率参数P4
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkFreqP")]
        public byte GclkFreqP { get; set; } = 12;

        /// <summary>
        /// GCLK频率参数P2
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkFreqM")]
        public byte GclkFreqM { get; set; } = 3;

        /// <summary>
        /// GCLK频率参数P3
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "gclkFreqN")]
        public byte GclkFreqN { get; set; } = 2;

        /// <summary>
        /// 采样数据开始时刻
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dataTimeLatStartPosit")]
        public ushort DataTimeLatStartPosit { get; set; } = 2;

        /// <summary>
        /// 采样脉冲宽度
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dataTimeLatHighNum")]
        public byte DataTimeLatHighNum { get; set; } = 2;

        /// <summary>
        /// 进行扫描的OE外扩时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "oeScanExternTime")]
        public ushort OeScanExternTime { get; set; } = 0;

        /// <summary>
        /// 第二场及之后场OE外扩时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "oeRefExternTime")]
        public ushort OeRefExternTime { get; set; } = 0;

        /// <summary>
        /// 扫描出现偏差时是否需要扫描翻转
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "scanToggleFalg")]
        public bool ScanToggleFalg { get; set; } = false;

        /// <summary>
        /// 源数据达OE状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "oeTimeRamStartSourceSel")]
        public byte OeTimeRamStartSourceSel { get; set; } = 0;

        /// <summary>
        /// 05体系芯片参数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "sdiRxSampleModeCtrl0")]
        public byte SdiRxSampleModeCtrl0 { get; set; } = 0;

        /// <summary>
        /// 05体系芯片参数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "sdiRxSampleModeCtrl1")]
        public byte SdiRxSampleModeCtrl1 { get; set; } = 0;

        /// <summary>
        /// 5253芯片特有
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "sdiRxSampleModeCtrl2")]
        public byte SdiRxSampleModeCtrl2 { get; set; } = 0;

        /// <summary>
        /// OE外扩时间单位选择
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "oeOptExternTimeUnit")]
        public byte OeOptExternTimeUnit { get; set; } = 0;

        /// <summary>
        /// 5253灰度输出低延时使能
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "lowLatencyEn")]
        public byte LowLatencyEn { get; set; } = 0;

        /// <summary>
        /// 消隐优化
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blankOptPreSet")]
        public ushort BlankOptPreSet { get; set; } = 80;

        /// <summary>
        /// 8010输出消隐优化使能
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "blankOptEn")]
        public byte BlankOptEn { get; set; } = 0;

        /// <summary>
        /// 老屏的RGB是何顺序输入的 需要跟点校正统一
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "serialRegRGBCode")]
        public byte SerialRegRGBCode { get; set; } = 0;

        /// <summary>
        /// 逻辑模组驱动方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "logicalTotalGroupNumH")]
        public byte LogicalTotalGroupNumH { get; set; } = 0;

        /// <summary>
        /// Screen_DriveType：不同驱动芯片的资源分配方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "screenDriveType")]
        public byte ScreenDriveType { get; set; } = 0;


        // 记录GCLK频率参数值
        public byte GclkFreqDIV { get; set; } = 2;
        /// <summary>
        /// GclkFreqDIV and GclkFreqG have no JsonProperty attribute, so Json.NET writes them under
        /// their C# names. Both start at 2.
        /// </summary>
        public byte GclkFreqG { get; set; } = 2;

        /// <summary>
        /// 从节目灰度描述符转换的亮度值
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "realBrightnessOf2053")]
        public uint RealBrightnessOf2053 { get; set; } = 255;

        /// <summary>
        /// 是否开启低灰补偿
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "isOpenLowAshCompensation")]
        public bool IsOpenLowAshCompensation = false;

        /// <summary>
        /// MBI555xx初始化阶段写入设备的灰度透传数据，该灰度透传数据包含的时钟信号按write02参数一致配置模组
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "MBI515xResetEn")]
        public bool MBI515xResetEn { get; set; } = false;
        /// <summary>
        /// 通道数据地址扩展
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "AddrExtend")]
        public byte AddrExtend { get; set; } = 5;

        /// <summary>
        /// 芯片工作模式
        /// </summary>
        public SyveTra.GigabitSystem.Common.ChipOperatingMode OperatingMode { get; set; } = SyveTra.GigabitSystem.Common.ChipOperatingMode.Invalid;
        
        /// <summary>
        /// 微调消隐时间的数值
        /// </summary>
        public int BlankFinetuning { get; set; } = 0;

        /// <summary>
        /// 控制芯片选择GCLK有效电平的低G,中G,高G
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "dataRGBCode")]
        public byte DataRGBCode { get; set; } = 0xff;

        /// <summary>
        /// 并行串行模式
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "parallelMode")]
        public byte ParallelMode { get; set; } = 3;       

        /// <summary>
        /// 选择需要的GCLK频率
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "targetGclk")]
        public float TargetGclk { get; set; } = 12.5f;

        /// <summary>
        /// 深拷贝参数
        /// </summary>
        /// <param name="obj">被拷贝的参数实例</param>
        /// <returns></returns>
        public bool CopyTo(CapabilityParam obj)
        {
            // A null target is the only failure case: nothing is written and false is returned.
            if (obj == null)
                return false;
            // Each following line overwrites one member of the target through this alias. For
            // every member listed the target's earlier value is lost, and for every member not
            // listed it is kept.
            var container = obj;
            // RefNumPerVs is the serialized "refNumPerVs". The separate AutoRefNumPerVs, one of
            // the values computed after module parameters change, is not assigned anywhere in this
            // method and keeps the target's own value.
            container.RefNumPerVs = this.RefNumPerVs;
            container.GrayDepth = this.GrayDepth;
            container.XbitGrayDepth = this.XbitGrayDepth;
            // IsHighValid has no JsonProperty, so Json.NET writes it as "IsHighValid"; it is still
            // copied here, next to the serial and parallel gray widths.
            container.IsHighValid = this.IsHighValid;
            // The three gray enums are value types, so plain assignment gives the target its own
            // value with nothing shared between the objects.
            container.GrayModeType = this.GrayModeType; 
            container.GrayRealizeType = this.GrayRealizeType;
            container.LowGrayQueryMode = this.LowGrayQueryMode;
            // The first-subfield switch and coefficient are copied together with the
            // other-subfield pair just below. After a successful call the target therefore never
            // mixes low-gray compensation settings from two sources.
            container.LightFrom1stGrayEnable = this.LightFrom1stGrayEnable; 
            container.LowGrayCompensation1st = this.LowGrayCompensation1st; 
            container.LightFromOtherGrayEnable = this.LightFromOtherGrayEnable; 
            container.LowGrayCompensation = this.LowGrayCompensation; 
            // The blanking and lighting values (blank units, blank time, row change point, light
            // ratio and both light times) are plain uint copies with no range check. Any value the
            // source holds, zero included, reaches the target unchanged.
            container.BlankUintNumPerScan = this.BlankUintNumPerScan;
            container.BlankTime = this.BlankTime;
            container.RowChangePoint = this.RowChangePoint;
            container.LightTimeRation = this.LightTimeRation;
            container.LightTime = this.LightTime;
            container.LightTimeNum2 = this.LightTimeNum2;
            // Both the nominal and the actual clock sub-unit counts are copied, so the pair on the
            // target comes from one source.
            container.ShiftUnitCount = this.ShiftUnitCount;
            container.RealShiftUnitCount = this.RealShiftUnitCount;
            container.PointCountPerDriver = this.PointCountPerDriver;
            container.LightGroupNum = this.LightGroupNum;
            container.TotalUnitCount = this.TotalUnitCount;
            // The four DCLK values are copied as a block; TDclkFreMin, the DCLK minimum, is copied
            // separately near the end.
            container.DclkUnitCycle = this.DclkUnitCycle;
            container.DclkPhase = this.DclkPhase;
            container.DclkHigh = this.DclkHigh;
            container.DclkHighRatio = this.DclkHighRatio;
            // Copying works by C# member, so the JSON key mismatch (GclkUnitCycle as "gclkRate",
            // GclkHigh as "gclkDuty") has no effect here.
            container.GclkUnitCycle = this.GclkUnitCycle;
            container.GclkPhase = this.GclkPhase;
            container.GclkHigh = this.GclkHigh;
            container.CtrlEndPoint = this.CtrlEndPoint;
            // SubFields is the number of fields from the algorithm and SubFieldPart holds its
            // division, so copying both keeps the count and the partition consistent on the
            // target.
            container.SubFields = this.SubFields;
            // SubFieldPart is a byte array, so it goes through ArrayUtils.Copy and not plain
            // assignment; plain assignment of an array would leave both objects referring to the
            // same array. Magnitude is handled the same way further down.
            container.SubFieldPart = Nova.SampleFrameWork.Utilities.ArrayUtils.Copy(this.SubFieldPart);
            container.TotalGclkUintCountPerScan = this.TotalGclkUintCountPerScan;
            container.TotalLightCdfResult = this.TotalLightCdfResult;
            // The Mx switch and the M1 and M2 counts are copied together; the counts are copied
            // whether or not IsEnabledMxTran is set.
            container.IsEnabledMxTran = this.IsEnabledMxTran;
            container.M1TranCount = this.M1TranCount;
            container.M2TranCount = this.M2TranCount;
            container.GclkCountPerScan = this.GclkCountPerScan;
            // BrightEfficiency is a float, while the related BrightEfficeEn, copied near the end,
            // is an Int32.
            container.BrightEfficiency = this.BrightEfficiency;
            container.MinOE = this.MinOE;
            container.BlankOptimizationLevel = this.BlankOptimizationLevel;
            // EnableGclk is serialized as "enableGCLKMutiplier", not under a name matching the
            // property.
            container.EnableGclk = this.EnableGclk;
            // The two general low-gray compensation values are copied here and their 5253
            // counterparts further down. The on/off switch IsOpenLowAshCompensation is copied
            // later as well.
            container.LowAshCompensationOne = this.LowAshCompensationOne;
            container.LowAshCompensationTwo = this.LowAshCompensationTwo;      
            // AddrExtendData (uint, "addrExtendData") and AddrExtend (byte, default 5,
            // "AddrExtend") are separate members, and both are copied at different points in this
            // list.
            container.AddrExtendData = this.AddrExtendData;
            // These two values are distinct from MBI515xResetEn, which has a similar name and is
            // copied further down.
            container.Mbi515xDeltaT = this.Mbi515xDeltaT;
            container.Mbi515xDhT = this.Mbi515xDhT;
            // MaxGamma is a whole number and Max2053Gamma is its float form according to their
            // property comments; both are copied so the pair stays in step.
            container.MaxGamma = this.MaxGamma;
            container.Max2053Gamma = this.Max2053Gamma;
            // The GCLK frequency parameters P, M, N, DIV and G are copied as one block. A source
            // still at its defaults gives the target 12, 3, 2, 2 and 2.
            container.GclkFreqP = this.GclkFreqP;
            container.GclkFreqM = this.GclkFreqM;
            container.GclkFreqN = this.GclkFreqN;
            container.GclkFreqDIV = this.GclkFreqDIV;
            container.GclkFreqG = this.GclkFreqG;
            // RealBrightnessOf2053 starts at 255 on a new instance, so a source that never set it
            // passes 255 on.
            container.RealBrightnessOf2053 = this.RealBrightnessOf2053;
            // The reserved length and the algorithm input CalcBlackFieldReserved are two distinct
            // values, and both are copied.
            container.BlackFieldReserved = this.BlackFieldReserved;
            container.CalcBlackFieldReserved = this.CalcBlackFieldReserved;
            // AutoLightTimePerSubFieldNew is a ushort and, unlike the other Auto-prefixed members,
            // is copied.
            container.AutoLightTimePerSubFieldNew = this.AutoLightTimePerSubFieldNew;
            // IsOpenLowAshCompensation is a public field, not a property, so this is a field
            // assignment. Json.NET still reads and writes it under "isOpenLowAshCompensation".
            container.IsOpenLowAshCompensation = this.IsOpenLowAshCompensation;
            // The H and L optimization amounts share one property comment and are copied as a
            // pair.
            container.GradualTransitionOptimizationH = this.GradualTransitionOptimizationH;
            container.GradualTransitionOptimizationL = this.GradualTransitionOptimizationL;
            container.LowAshCompensationOne5253 = this.LowAshCompensationOne5253;
            container.LowAshCompensationTwo5253 = this.LowAshCompensationTwo5253;
            // ICNumber and Driver24BitEn are copied. The 8081 channel members
            // ChannelOutputEnable8081 and ChannelCloseTime8081 are not among the assigned members
            // and keep the target's values.
            container.ICNumber = this.ICNumber;
            container.Driver24BitEn = this.Driver24BitEn;
            container.MBI515xResetEn = this.MBI515xResetEn;
            container.AddrExtend = this.AddrExtend;
            // BlankFinetuning has no JsonProperty and is copied. OperatingMode, also without the
            // attribute, is not copied, so the target keeps its own mode, which is Invalid on a
            // new instance.
            container.BlankFinetuning = this.BlankFinetuning;
            // Magnitude has no JsonProperty and no initializer, so it is null on a new instance
            // until assigned. Like SubFieldPart, it goes through ArrayUtils.Copy.
            container.Magnitude = Nova.SampleFrameWork.Utilities.ArrayUtils.Copy(this.Magnitude);
            // TargetGclk is a float defaulting to 12.5f and is copied as is.
            container.TargetGclk = this.TargetGclk;
            container.BrightEfficeEn = this.BrightEfficeEn;
            // TDclkFreMin is serialized as "dclkFreMin"; its property comment gives MHz as the
            // unit.
            container.TDclkFreMin = this.TDclkFreMin;
            // Only a non-null target reaches this line. Members left untouched include the other
            // Auto-prefixed values, the OE and sampling timing members such as OeScanExternTime
            // and DataTimeLatStartPosit, BlankOptPreSet, BlankOptEn, ScreenDriveType, DataRGBCode
            // and ParallelMode. For example, copying onto an object whose BlankOptPreSet is 40
            // leaves it at 40, whatever the source holds.
            return true;
        }

        /// <summary>
        /// Returns a fresh instance filled through CopyTo. Members that CopyTo does not assign keep
        /// the initializer defaults of a new object, e.g. BlankOptPreSet 80.
        /// </summary>
        public CapabilityParam Clone()
        {
            // The new instance starts from initializer defaults. Members CopyTo skips therefore
            // come out as defaults, such as ParallelMode 3 and DataRGBCode 0xff, not as the
            // source's values.
            var container = new CapabilityParam();
            // CopyTo fails only on a null target, and the target here was just created, so the
            // null branch cannot be taken.
            if (!this.CopyTo(container))
                return null;
            else
                return container;
        }
    }
}
