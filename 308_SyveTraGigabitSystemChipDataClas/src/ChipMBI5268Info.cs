/*
 * Chip description for the MBI5268 that MEF exports as a ChipInfoBase. The host discovers it
 * beside other chips and reads fixed capability flags from it. Each instance builds its own
 * ChipMBI5268ScannerCapability and ChipMBI5268Caculator and hands them out through ScanBdCap and
 * CommonCaculator. Most values are constants that describe the chip as a PWM part configured by
 * register per sub-field.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5268Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        public override ChipType ChipType
        { get { return ChipType.Chip_MBI5268; } }

        /// <summary>
        /// The two helpers are created here, so the getters above never return null for an instance
        /// built by this constructor.
        /// </summary>
        public ChipMBI5268Info()
        {
            _scanBdCap = new ChipMBI5268ScannerCapability();
            _commonCaculator = new ChipMBI5268Caculator();
        }

        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 每个芯片的通道数
        /// </summary>
        private byte _channelNumPerChip = 16;
        /// <summary>
        /// Defaults to 16 channels; the setter lets callers change it per instance.
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

        /// <summary>
        /// 是否支持驱芯的消重影功能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        { get; set; }

        /// <summary>
        /// 芯片功能
        /// </summary>
        public override byte DriverFunction
        {
            // The value 35 is the same one that ChipMBI5268ScannerConfigData writes into
            // ScanBoardProperty.DriverFucntion.
            get { return 35; }
        }

        /// <summary>
        /// PWM芯片且带ic
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 是否支持灰度增强    
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }


        /// <summary>
        ///  属性bool，是否没有配电流增益但是需要配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override bool IsNeedConfigureRegister
        {
            get { return true; }
        }
        public override RegConfigMode RegConfigMode
        {
            get
            {
                // Registers are configured per sub-field.
                return RegConfigMode.BySubField;
            }
        }
        public override int RegNum
        {
            get
            {
                // Matches ChipMBI5268ExtendProperty.REG_LENGTH, the length of its register array.
                return 16;
            }
        }
        public override bool RegDataIsIn02Addr
        {
            get
            {
                return false;
            }
        }
        public override bool DclkIsSeriesOutput
        {
            get
            {
                return true;
            }
        }
        public override bool IsDDRMode
        {
            get
            {
                return true;
            }
        }
        public override bool IsDoubleEdgeCount
        {
            get
            {
                return true;
            }
        }
        public override bool IsEndRiseEdge
        {
            get
            {
                return false;
            }
        }
        public override bool IsForTBS
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Manual refresh-rate adjustment is refused for every scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
