/*
 * Describes the DP3365S chip type to the rest of the system through fixed property overrides, and
 * builds one scanner-capability object and one calculator object per instance. Most members return
 * constants. The chip type number 376 and driver function value 35 match the values that
 * ChipDP3365SRGBVExtendProperty uses for the same chip.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3365S芯片类型信息
    /// </summary>
    public class ChipDP3365SInfo : ChipInfoBase
    {
        /// <summary>
        /// 扫描板新版本功能能力
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// 通用计算类
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipDP3365SInfo()
        {
            // Both helpers are created once here, so ScanBdCap and CommonCaculator return the same
            // instances on every read.
            this._scanBdCap = new ChipDP3365SScannerCapability();
            this._commonCaculator = new ChipDP3365SCaculator();
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on each read; the extend property's constructor and its
            // group-strategy lookups use the same 376.
            get { return new ChipType(376, false); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "DP3365S"; }
        }

        /// <summary>
        /// 获取扫描板新版本功能能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        /// <summary>
        /// 获取通用计算类
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        /// <summary>
        /// 芯片高电平有效 和低电平有效
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on every read, so a caller that changes it does not
                // affect later reads.
                ChipHighOrLowEffectiveInfo result = new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0x00
                };
                return result;
            }
        }

        /// <summary>
        /// 伽马校正
        /// </summary>
        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.Software; }
        }

        /// <summary>
        /// 9208驱动功能位
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                // ChipDP3365SRGBVExtendProperty.ToArray writes this same value, 35, into byte 35
                // of the scan-board array.
                return 35;
            }
        }

        /// <summary>
        /// 每个驱动芯片驱动的通道数量
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // The value is fixed at 16 channels per chip, whatever the configuration.
            get { return 16; }
        }

        /// <summary>
        /// 芯片是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 是否可以设置消隐方式
        /// </summary>
        /// <param name="scanType">消隐方式</param>
        /// <returns>true：成功；false：失败</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // No scan type is reported as settable: the argument is ignored and every input gives
            // false.
            return false;
        }

        /// <summary>
        /// 是否支持设置刷新率
        /// </summary>
        /// <param name="scanType">消隐方式</param>
        /// <returns>true：支持；false：不支持</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type, since the argument is
            // ignored.
            return false;
        }
    }
}
