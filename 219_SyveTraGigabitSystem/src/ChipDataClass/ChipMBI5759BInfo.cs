/*
 * Describes the MBI5759B chip to the rest of the system. It gives the chip's type 269, its name
 * and fixed capability flags. The scanner capability and the calculator are created once in the
 * constructor and handed out through ScanBdCap and CommonCaculator. Most other members return
 * constants. Discription, ChannelNumPerChip and IsSupportDriverInterDeghostEnable are the only
 * settable values.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5759BInfo :ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// Assigned only in the constructor, so each read of ScanBdCap returns the same instance.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// Holds a ChipMBI5759BCaculator created in the constructor. Gray grades and gclk counts
        /// are derived there.
        /// </summary>
        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on each read. 269 matches the type set by the
                // ChipMBI5759BExtendProperty constructor.
                return new ChipType(269);
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read: high-effective, with the gray bit enabled at
                // bit 0.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.EffectiveHigh,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override string ChipName
        {
            get
            {
                return "MBI5759B";
            }
        }

        /// <summary>
        /// 除了接收卡之外，还需要显示控制卡可以知道芯片描述
        /// </summary>
        public override string  Discription
        {
            // Auto-property with no default value, so it stays null until assigned.
            get;
            set;
        }

        public ChipMBI5759BInfo()
            : base()
        {
            _scanBdCap = new ChipMBI5759BScannerCapability();
            _commonCaculator = new ChipMBI5759BCaculator();
        }
        /// <summary>
        /// 公共芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Defaults to 48 channels, and the setter can change it.
        /// </summary>
        private byte _channelNumPerChip = 48;
        /// <summary>
        /// 单颗芯片通道数量,单颗为48
        /// </summary>
        public override byte  ChannelNumPerChip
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
        /// 屏内多片驱芯片时，最后一片上电延时，前面所有芯片消影
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        public override byte DriverFunction
        {
            get 
            {
                
                // 35 matches the 0x23 that ChipMBI5759BExtendProperty.ToArray writes at byte 35.
                return 35;
            }
        }


        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }

        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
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
        /// Likewise false for every scan type, so the refresh rate cannot be set by hand.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
