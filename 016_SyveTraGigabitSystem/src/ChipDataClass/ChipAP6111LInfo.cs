/*
 * Describes the AP6111L chip to the rest of the system as a PWM, non-common chip of type 261 with
 * driver function 0x0F and low-effective output. The constructor creates its own
 * scanner-capability and calculator objects. The read-only ScanBdCap and CommonCaculator
 * properties then hand these out, so each ChipAP6111LInfo owns a separate pair. Most flags are
 * constants, and every scan type is reported as unsupported.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片信息，其中芯片名称是必须有的，以供UI进行芯片，液晶屏，芯片的自动和计算
    /// 
    /// 特定属性，不应该在公共代码中实现，传进变量进行属性区分
    /// </summary>
    public class ChipAP6111LInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// Both helpers are created here and never replaced, so they exist before ScanBdCap or
        /// CommonCaculator can be read.
        /// </summary>
        public ChipAP6111LInfo()
        {
            _scanBdCap = new ChipAP6111LScannerCapability();
            _commonCaculator = new ChipAP6111LCaculator();
        }

        public override string Discription
        {
            get;
            set;
        }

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
        /// Defaults to 3 and, unlike most members here, can be changed by callers.
        /// </summary>
        private byte _channelNumPerChip = 3;
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            set;
            get;
        }

        public override byte DriverFunction
        {
            get
            {
                // ChipAP6111LScannerConfigData writes the same 0x0F into DriverFucntion, and the
                // extend property writes it at byte 0x23 of the parameter block.
                return 0x0F;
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

        public override Common.ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read. The extend property, scanner config data
                // and special-IC data classes also use type 261.
                return new Common.ChipType(261);
            }
        }

        public override string ChipName
        {
            get { return "AP6111L"; }
        }

        public override Common.ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on each read, so a caller that changes it does not
                // affect later reads. It is low-effective with gray bit 0 enabled.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        /// <summary>
        /// Reports false for every scan type; CanManualAdjustRefreshRate below does the same.
        /// </summary>
        public override bool IsSupportScanType(Common.ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(Common.ScanType scanType)
        {
            return false;
        }
    }
}
