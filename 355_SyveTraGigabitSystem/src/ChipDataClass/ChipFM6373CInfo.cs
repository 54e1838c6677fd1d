using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6373C芯片的属性类
    /// </summary>
    public class ChipFM6373CInfo : SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// Each info object owns one capability and one calculator. The capability keeps a separate
        /// calculator instance of its own.
        /// </summary>
        public ChipFM6373CInfo()
        {
            _scanBdCap = new ChipFM6373CScannerCapability();
            _commonCaculator = new ChipFM6373CCaculator();
        }

        #region chip properties
        /// <summary>
        /// 描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否为公共芯片，FM6353、DP2150、DP2553等芯片都是公共芯片,多个芯片共用一个芯片的类型
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 该芯片类型是否是PWM芯片(无低灰补偿,固件无需计算GclkNum,像FM5050C等) chip is Support PWmChip

        /// </summary> 
        public override bool IsPWMChip
        {
            get
            {
                // True means, per its own summary, that there is no low-grey compensation and the
                // firmware does not compute GclkNum.
                return true;
            }
        }
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }


        /// <summary>
        ///芯片是否支持调节芯片的驱动能力互补消隐
        ///通过ledmParameterSet (ledmType.HARDDEFINE_DRIVERINTERDEGHOSTENABLE)  cmdBackup(ledmParameterID.LEDMPARMID_DRIVERINTERDEGHOSTENABLE) 进行调节
        ///非该类型的芯片的 该属性不起作用
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 用该值设置芯片具体功能
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
        }
        /// <summary>
        /// 芯片类型是否是PWM芯片 并且含有 分线时钟(Do not Support Reg Gain GainRed GainGreen GainBlue GammaValue10 CouplingMode CouplingAdjust LumMode)
        /// 颜色值 gainRedDiv0 gainGreenDiv0 gainBlueDiv0全为0时 表情视频/图片的颜色(因无需计算GclkNum,无低灰补偿)chip is PwmChip and Have Part Clock
        /// </summary>
        public override bool IsPWMAndHavePartNum { get { return true; } }


        /// <summary>
        /// 芯片是否支持5042GradedRange设置功能
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 小间距是否支持调节电流但页面不显示
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        /// <summary>
        /// 芯片是否支持自动刷新率
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否需要配置寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }
        
        /// <summary>
        /// 寄存器的配置方式
        /// </summary>
        public override SyveTra.GigabitSystem.Common.RegConfigMode RegConfigMode
        {
            get
            {
                return RegConfigMode.TwoGroup;
            }
        }

        /// <summary>
        /// 寄存器数据长度
        /// </summary>
        public override int RegNum
        {
            // This count is independent of ChipFM6373CExtendProperty.RegLength, which defaults to
            // 42.
            get { return 41 ; }
        }

        /// <summary>
        /// 失效/有效/灰度位数/色彩深度
        /// </summary> 
        public override SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // GrayBit stays 0 even though IsGrayBitEnable is true.
                return new SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo() { EffectiveType = SyveTra.GigabitSystem.Common.ChipEffectiveType.HighEffective, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            // Must match the ChipType set in the ChipFM6373CExtendProperty constructor, 406.
            get { return new SyveTra.GigabitSystem.Common.ChipType(406, false); }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 芯片库名称
        /// </summary>
        public override string ChipName
        {
            get { return "FM6373C"; }
        }
        /// <summary>
        /// 扫描板接口协议特性能力
        /// </summary>
        private SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability _scanBdCap { get; set; } = null;
        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return  _scanBdCap; }
        }

        private SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator _commonCaculator { get; set; } = null;
        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        public override bool IsSupportScanType(ScanType scanType)
        {
            int tempValue = (int)scanType;
            // A numeric range check that relies on ScanType values being scan counts in order. Any
            // value from t1 to t64 passes.
            if (tempValue >= (int)ScanType.t1 && tempValue <= (int)ScanType.t64)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否支持手动调节行频率(当行扫描次数大于1时，才需调节行频率。小间距半常规屏一般不支持手动调节的
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Always false: this chip never offers manual refresh-rate adjustment, whatever the
            // scan type.
            return false;
        }
        public override bool DclkIsSeriesOutput { get { return true; } }
        /// <summary>
        /// 是否为DDR模式
        /// </summary>
        public override bool IsDDRMode { get { return false; } }
        /// <summary>
        /// DDR计算模式下 是否两个时钟沿计数 来显示循环灰度
        /// </summary>
        public override bool IsDoubleEdgeCount { get { return false; } }

        /// <summary>
        /// DDR模式下 开启跳过20-41位 设置为RiseEdgeNum
        /// </summary>
        public override bool IsEndRiseEdge { get { return false; } }
        
        /// <summary>
        /// 寄存器数组[0 ,42)是否数值软件上传给FGPA 在FGPA上 属于02远寄存器区的
        /// 当[0,42)不属于02远寄存器区时 始终载FPGA上[22 , 24)位置 添加 32 bit状态码 { 统一方案 添加状态码 }
        /// 属于则先判断固件是否支持状态码协议 如果支持则添加
        /// 固件库在 SendConfigureRegister时会判断是否写入新增状态码
        /// 新增状态码的设计方便FPGA结合回读状态码来控制是否更新FGPA的02远寄存器区 通过芯片反馈的状态码来避免重复刷新
        /// 当全0时认为芯片通道去 特殊通道 驱动芯片 总开关 的接入
        /// </summary> 
        public override bool RegDataIsIn02Addr
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 数据有效 在单数据类型的发送方式中 true 有效 false 无效
        /// 作用 方便梯形 垒视 等模块对数据判空的判断
        /// </summary>
        public override bool IsForTBS { get { return true; } }

        #endregion
    }
}
