/*
 * Describes the chip to the rest of the system: its name, type code, capability flags and channel
 * count. It also supplies the scan capability and calculator objects used for timing. The
 * constructor creates one capability and one calculator per instance, and the properties return
 * those same objects on every read.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2270Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICND2270Info()
        {
            _scanBdCap = new ChipICND2270ScannerCapability();
            _commonCaculator = new ChipICND2270Caculator();
        }

        public override string ChipName
        {
            get { return "ICND2270"; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            // A new object is built on every read, so changes a caller makes to the returned value
            // are not kept.
            get { return new ChipHighOrLowEffectiveInfo { EffectiveType = Common.ChipEffectiveType.FromBetweenHighAndLow, IsGrayBitEnable = true, GrayBit = 0 }; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// This type code matches the one the ChipICND2270RGBVExtendProperty constructor assigns.
        /// </summary>
        public override Common.ChipType ChipType { get { return new ChipType(337); } }
        /// <summary>
        /// 芯片库的版本
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }

        public override bool IsCommonChip { get { return false; } }
        public override bool IsPWMChip { get { return true; } }
        public override byte ChannelNumPerChip { get { return 48; } }
        public override byte DriverFunction { get { return 7; } }
        public override bool IsPWMAndHavePartNum { get { return true; } }
        public override bool IsSupport5042GrayEnhanced { get { return false; } }
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
        public override bool IsSupportChipAutoRefreshRate { get { return false; } }

        public override bool IsNeedConfigureRegister { get { return false; } }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Relies on enum order: every ScanType whose value lies between Static and Scan32
            // inclusive is accepted.
            return scanType >= ScanType.Static && scanType <= ScanType.Scan32;
        }

        /// <summary>
        /// The refresh rate is always computed by the scan capability, so manual adjustment is
        /// refused for every scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
