namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;
    using ChipDataClass.ChipCommonData;
    using ChipDataClass.ChipInterface;
    using Common;

    /// <summary>
    /// Specify the module characteristics of chip DP3265.
    /// </summary>
    /// <remarks>
    ///     Note: This class is used to manage the characteristics of different chips.
    ///             When adding new chips or updating the characteristics, please update this class.
    /// </remarks>
    [Export(typeof(ChipInfoBase))]
    public class ChipDP3265Info : ChipInfoBase
    {
        /// <summary>
        /// 容器：扫描控制盒所支持的芯片特性
        /// </summary>
        IScanBoardNewCapability _scanBdCap { get; set; } = null;

        /// <summary>
        /// 容器：芯片通用的计算方法
        /// </summary>
        ICommonCaculator _commonCaculator { get; set; } = null;

        /// <summary>
        /// 扫描控制盒支持的芯片特性
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 芯片统一的计算方法
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 芯片高低有效信息
        /// </summary>
        public override Common.ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new instance is built on every read, so changing the returned object does not
                // affect later reads.
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo() {
                    EffectiveType = ChipEffectiveType.HighEffective, IsGrayBitEnable = true, GrayBit = 0
                };

                return info;
            }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_DP3265; }
        }

        /// <summary>
        /// 该芯片功能对应索引，不可更改
        /// </summary>
        public override byte DriverFunction => 0x23;

        /// <summary>
        /// 芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Sixteen output channels per chip.
            get { return 16; }
        }

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip => true;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChipDP3265Info()
        {
            // Each info instance gets its own capability and calculator objects, and only this
            // constructor assigns them.
            this._scanBdCap = new ChipDP3265ScannerCapability();
            _commonCaculator = new ChipDP3265Caculator();
        }

        /// <summary>
        /// Check if the specified scan type is supported.
        /// </summary> 
        /// <param name="scanType">The specified scan type.</param>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Every scan type is reported as unsupported.
            return false;
        }
        /// <summary>
        /// 芯片支持手动调整刷新，但是设置参数还是1
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh adjustment is allowed for every scan type.
            return true;
        }
    }
}
