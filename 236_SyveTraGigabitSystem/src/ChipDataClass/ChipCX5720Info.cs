namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// ChipCX5720Info.cs文件
    /// </summary>
    public class ChipCX5720Info : ChipInfoBase
    {
        /// <summary>
        /// 扫描板能力列表
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap;

        /// <summary>
        /// 计算方法
        /// </summary>
        private readonly ICommonCaculator _commonCaculator;

        /// <summary>
        /// Gets 扫描板能力列表
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// Gets  芯片计算方法
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// Gets 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on each read. Type 343 matches both extend property classes.
            get { return new ChipType(343, false); }
        }

        /// <summary>
        /// Gets 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "CX5720"; }
        }

        /// <summary>
        /// Gets 驱动Ic功能码，只有驱动器有效
        /// </summary>
        public override byte DriverFunction
        {
            get { return 3; }
        }

        /// <summary>
        /// Gets 一颗芯片可以驱动的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// Gets a value indicating whether 是否是pwm芯片（常规驱动芯片，运维驱动芯片）
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Gets 芯片高低电平有效标识
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is returned on each read, so changes a caller makes to it are not
                // kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCX5720Info()
        {
            // The scanner capability is created once for each info object.
            this._scanBdCap = new ChipCX5720ScannerCapability();
        }

        /// <summary>
        /// 是否支持当前扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>true 支持 false不支持</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // This returns false for every scan type, while CanManualAdjustRefreshRate returns
            // true for every type.
            return false;
        }

        /// <summary>
        /// 能否手动调整刷新率
        /// </summary>
        /// <param name="scanType">扫描方式枚举</param>
        /// <returns>true 支持 false不支持</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
