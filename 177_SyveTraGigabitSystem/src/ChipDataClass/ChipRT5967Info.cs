/*
 * Describes the RT5967 chip to the rest of the system through fixed answers: chip type 0x0104, the
 * name "RT5967", 16 channels per chip by default, and a low-effective output with gray bit enabled
 * at bit 0. The constructor creates one scanner-capability object and one calculator, and
 * ScanBdCap and CommonCaculator return those same instances on every call. Most flags are
 * constants, so the chip reports as a PWM chip with a part number, not a common chip, and rejects
 * every scan type passed to it.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5967Info : ChipInfoBase
    {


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
        /// <summary>
        /// Set once in the constructor and never replaced, so every caller shares these instances.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipRT5967Info()
        {
            _scanBdCap = new ChipRT5967ScannerCapability();
            _commonCaculator = new ChipRT5967Caculator();
        }
        /// <summary>
        /// Plain stored text with no default; it stays null until someone assigns it.
        /// </summary>
        public override string Discription { get; set; }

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
        /// Defaults to 16 but can be overwritten, unlike the constant flags in this class.
        /// </summary>
        private byte _channelNumPerChip = 16;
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
        /// Auto-property, so it reads false until a caller sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 低功耗模式
        /// </summary>
        public override byte DriverFunction
        {
            // Always returns 3.
            get { return 3; }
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
        /// Returns false for every scan type, as does CanManualAdjustRefreshRate below.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }


        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// 获取芯片类型号
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Returns a new ChipType on every call, using the same code the extend-property
                // classes assign.
                return new ChipType(0x0104);
            }
        }

        /// <summary>
        /// 芯片型号
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "RT5967";
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object per call, so a caller that edits the returned settings does not
                // affect later calls.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
    }
}
