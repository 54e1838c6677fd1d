/*
 * Describes the DP3230 driver chip to the rest of the system. It is exported through MEF as a
 * ChipInfoBase, and its fixed answers mark it as a PWM chip rather than a common chip. It has six
 * channels per chip by default and supports no scan type. Each instance builds its own
 * scanner-capability and calculator objects in the constructor, and ScanBdCap and CommonCaculator
 * hand out those same objects for the instance's lifetime.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF finds this class through the ChipInfoBase contract, so composition relies on the public
    /// parameterless constructor below.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipDP3230Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
       
        public override ChipType ChipType
        {
            get { return ChipType.Chip_DP3230; }
        }

        /// <summary>
        /// Starts at 6; the ChannelNumPerChip setter can change it for this instance only.
        /// </summary>
        byte _channelNumPerChip = 6;

        public ChipDP3230Info()
        {
            _scanBdCap = new ChipDP3230ScannerCapability();
            _commonCaculator = new ChipDP3230Caculator();
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }

        /// <summary>
        /// 是否支持正隔行功能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 驱动芯片的功能标识
        /// </summary>
        public override byte DriverFunction
        {
            // ChipDP3230RGBVExtendProperty.ToArray writes this same value, 15, into byte 35 of the
            // parameter block.
            get { return 15; }
        }

        /// <summary>
        /// 驱动芯片是否启用了 型号选择，PWM
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持框图5042的灰度增强版
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 仅配置偏置/增益的芯片为True,  其他的芯片为false
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for every scan type, as CanManualAdjustRefreshRate below does.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

    }
}
