using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 当前芯片基础属性
    /// </summary>
    public class ChipBaseProp
    {
        /// <summary>
        /// 芯片功能属性，VideoPlayer = (byte)(Class1 << 4| Class6)
        /// </summary>
        [JsonProperty(PropertyName = "ChipFunction")]
        public byte ChipFunction { get; set; }

        // 第1个位域表示：控制系统功能分类 0:播控系统 1：视频处理放大系统
        // 第2个位域表示：表示某一功能类别下的子分类 Class1=0时，0：国产  Class=1时，0：国产  1： V6（第6代以后芯片）
        // 第3个位域表示: 表示 Class1=0 && Class6=1时，0：PWM(数码)芯片；1：时钟（模拟）芯片； Class1=1 && Class6=1时，0:视频输出,1:OSD内码; 同时只能有一个特性

        /// <summary>
        /// 芯片通道数
        /// </summary>
        [JsonProperty(PropertyName = "ChannelCnt")]
        public byte ChannelCnt { get; set; }

        /// <summary>
        /// 是否支持盲点检测
        /// </summary>
        [JsonProperty(PropertyName = "IsSupportPointDetect")]
        public bool IsSupportPointDetect { get; set; }

        /// <summary>
        /// 是否支持可配置电流增益
        /// </summary>
        [JsonProperty(PropertyName = "IsSupportCurrentGain")]
        public bool IsSupportCurrentGain { get; set; }

        /// <summary>
        /// 是否为PULSE点亮类型芯片
        /// </summary>
        [JsonProperty(PropertyName = "IsPWMChip")]
        public bool IsPWMChip { get; set; }

        /// <summary>
        /// 是否为双锁存芯片
        /// </summary>
        [JsonProperty(PropertyName = "IsDoubleLock")]
        public bool IsDoubleLock { get; set; }

        /// <summary>
        /// 是否可以手动配置刷新率
        /// </summary>
        [JsonProperty(PropertyName = "IsCanManualAdjustRefreshRate")]
        public bool IsCanManualAdjustRefreshRate { get; set; }

        /// <summary>
        /// 是否拥有扩展页属性
        /// </summary>
        [JsonProperty(PropertyName = "IsHasExtendProperty")]
        public bool IsHasExtendProperty { get; set; }

        /// <summary>
        /// 芯片最大扫描数
        /// </summary>
        [JsonProperty(PropertyName = "MaxScanCnt")]
        public byte MaxScanCnt { get; set; }

        /// <summary>
        /// 芯片寄存器组个数
        /// </summary>
        [JsonProperty(PropertyName = "RegGroupCnt")]
        public ushort RegGroupCnt { get; set; }

        /// <summary>
        /// 芯片一组寄存器个数
        /// </summary>
        [JsonProperty(PropertyName = "CfgRegNum")]
        public ushort CfgRegNum { get; set; }

        /// <summary>
        /// 芯片寄存器配置方式 取值 iCubeConfig.ECfgRegMode
        /// 0代表：由系统读取历史寄存器，再与页面寄存器进行对比，识别难度较大，选择固定寄存器，小系统
        /// 1代表：由系统读取历史寄存器，再与页面寄存器进行对比，识别难度较大，选择可变寄存器，大系统
        /// 2代表：直接发送配置，但是不读取寄存器值
        /// </summary>
        [JsonProperty(PropertyName = "RegCfgMode")]
        public byte RegCfgMode { get; set; }

        /// <summary>
        /// 是否驱动刷Dclk，true：驱动刷图，false：内部自动刷图
        /// 5102\5202\8302驱动式刷图，8106\
        /// </summary>
        [JsonProperty(PropertyName = "DrivedDclkModeContinuation")]
        public byte DrivedDclkModeContinuation { get; set; }

        /// <summary>
        /// 是否驱动刷Dclk
        /// </summary>
        [JsonProperty(PropertyName = "DrivedDclkMode")]
        public byte DrivedDclkMode { get; set; }

        /// <summary>
        /// 芯片锁存数计数模式,8096芯片为假消隐刷新
        /// 0x00 - 高速锁存数，锁存一行[high-16(x) +low-16(x)]
        /// 0x01 - 锁存分主次扫
        /// 0x02 - 5102系列的高速锁存数
        /// 0x03 - 125\185\中八代芯片锁存数
        /// 0x04 - OUTR的锁存数；
        /// </summary>
        [JsonProperty(PropertyName = "LatchCountMode")]
        public byte LatchCountMode { get; set; }

        /// <summary>
        /// 芯片锁存数的结束时间模式,8096芯片为账余消隐刷新 
        /// 5202 电流时设置0,其它设置为1 
        /// 0x00:Dclk升起后 
        /// 0x01:Dclk升起前 
        /// 0x02:DclK升起前，3264在2020.3.9日前面的板子为0x00，后面的板子要用0x02
        /// </summary>
        [JsonProperty(PropertyName = "LacthEndMode")]
        public byte LacthEndMode { get; set; }

        /// <summary>
        /// 一组寄存器的字节数
        /// </summary>
        [JsonProperty(PropertyName = "OneGroupRegisterBytes")]
        public int OneGroupRegisterBytes { get; set; }

        /// <summary>
        /// The chip takes the CBB segment (ram) tables.
        /// </summary>
        public bool SupportCbb { get; set; }

        /// <summary>
        /// The chip takes the P615 segment (ram) tables.
        /// </summary>
        public bool SupportP615 { get; set; }

        /// <summary>
        /// The chip has per-channel colour settings (the channel-colour wizard step).
        /// </summary>
        public bool SupportChannelColor { get; set; }

        /// <summary>
        /// How the refreshes per frame are adjusted to a rate (0: not adjusted; the chip's script
        /// gives the mode).
        /// </summary>
        public int RefNumAdjustMode { get; set; }

        // Properties of the chip script that LCT's chip tool (341) shows on its chip settings;
        // their JSON names are taken from the property names, as the ones above.
        [JsonProperty(PropertyName = "IntegratedRCChip")]
        public bool IntegratedRCChip { get; set; }

        [JsonProperty(PropertyName = "SupportDoubleRam")]
        public bool SupportDoubleRam { get; set; }

        [JsonProperty(PropertyName = "IsAutoGamma")]
        public bool IsAutoGamma { get; set; }

        [JsonProperty(PropertyName = "IsNeedConfigureRegister")]
        public bool IsNeedConfigureRegister { get; set; }

        /// <summary>
        /// True when the chip's OE is active low.
        /// </summary>
        [JsonProperty(PropertyName = "HighOrLowEffective")]
        public bool HighOrLowEffective { get; set; }
    }
}
