/*
 * Describes the SM16259 driver chip to the rest of the system. It is exported through MEF as a
 * ChipInfoBase, so a composition container importing ChipInfoBase can discover it. It reports
 * fixed chip traits such as PWM operation, 16 default channels, register layout and library
 * version. The constructor builds one ChipSM16259ScannerCapability and one ChipSM16259Caculator,
 * and ScanBdCap and CommonCaculator hand out those same instances for the object's lifetime. Apart
 * from ChannelNumPerChip, Discription and IsSupportDriverInterDeghostEnable, the members return
 * fixed values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// SM16259的芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipSM16259Info : ChipInfoBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16259Info()
        {
            // The capability object is stateful: its fields hold the results of its last
            // UpdateParameters call. Because ScanBdCap returns this single instance, every caller
            // sharing this info object reads the same results.
            _scanBdCap = new ChipSM16259ScannerCapability();
            // The capability class creates its own separate calculator; this instance is the one
            // exposed through CommonCaculator. The calculator has no fields, so having two
            // instances changes no result.
            _commonCaculator = new ChipSM16259Caculator();
        }
        #endregion

        #region 成员字段

        /// <summary>
        /// 扫描板能力生成器
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// 扫描板计算能力
        /// </summary>
        private ICommonCaculator _commonCaculator = null;


        /// <summary>
        /// 每颗芯片有几个通道
        /// </summary>
        private byte _channelNumPerChip = 16;

        #endregion

        #region 属性

        /// <summary>
        /// 扫描板能力生成器
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }


        /// <summary>
        /// 扫描板计算能力
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }


        /// <summary>
        /// 芯片类型 
        /// </summary>
        public override ChipType ChipType
        {
            // Matches the type that ChipSM16259ScannerConfigData's constructor assigns, so both
            // objects report Chip_SM16259.
            get { return ChipType.Chip_SM16259; }
        }

        /// <summary>
        /// 芯片库的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            // Matches the library version that ChipSM16259ScannerConfigData reports for this chip.
            get { return (byte)LibVersion.ChipLibVersion259; }
        }

        /// <summary>
        /// 0.2新寄存器的配置方式
        /// </summary>
        public override RegConfigMode RegConfigMode
        {
            get
            {
                return RegConfigMode.RegConfig02SendGclk;
            }
        }

        /// <summary>
        ///配置寄存器的数量
        /// </summary>
        public override int RegNum
        {
            // The register count comes from the TBS member of Chip259RegNum, in line with IsForTBS
            // returning true.
            get { return (int)Chip259RegNum.Chip259RegNumTBS; }
        }

        /// <summary>
        /// 寄存器数据是否从0x02地址开始
        /// </summary>
        public override bool RegDataIsIn02Addr
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片是否数据是否是串行输出
        /// </summary>
        public override bool DclkIsSeriesOutput
        {
            get { return false; }
        }

        /// <summary>
        /// 是否是DDR模式
        /// </summary>
        public override bool IsDDRMode
        {
            get { return false; }
        }

        /// <summary>
        /// IsDoubleEdgeCount
        /// </summary>
        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }

        /// <summary>
        /// IsEndRiseEdge
        /// </summary>
        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        /// <summary>
        /// 是否提供给TBS的驱动
        /// </summary>        
        public override bool IsForTBS
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region 方法
        public override string Discription
        {
            // This auto-property has no initial value, so it is null until something assigns it.
            get;set;
        }

        /// <summary>
        /// 是否是共阳芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否是PWM类型
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 每颗芯片有几个通道
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                // Defaults to 16 from the field initialiser.
                return _channelNumPerChip;
            }
            set
            {
                // The value is stored as given with no range check, so 0 or any other byte is
                // accepted.
                _channelNumPerChip = value;
            }
        }

        /// <summary>
        /// 是否支持将驱动的驱动间消隐设置为使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 该芯片使用的驱动功能为开启驱动间消隐
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // Same DriverFunctionMode value that ChipSM16259ScannerCapability.UpdateParameters
                // writes into ScanBoardProperty.DriverFucntion, so the chip info and the computed
                // board settings agree.
                return (byte)DriverFunctionMode.EnableInterDeghostWithSwOffLineShock;
            }
        }

        /// <summary>
        /// 芯片是否为PWM并且有转换系数时（强制需要检测）
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否检测扫描板灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否没有开电流调整但配置寄存器
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是0200018000#不是0200034500
        /// </summary>
        public override bool RegValueIn0200
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 设置芯片是否支持特定的扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>是否支持对应设置的扫描方式</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        /// 判断该检测是否允许手动调整刷新率
        /// </summary>
        /// <param name="scanType">要检测的扫描方式</param>
        /// <returns>是否允许手动设定刷新率</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type.
            return false;
        }

        #endregion
    }
}
