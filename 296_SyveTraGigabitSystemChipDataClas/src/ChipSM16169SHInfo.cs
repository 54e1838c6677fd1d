/*
 * Describes the SM16169SH chip to the rest of the system with mostly fixed answers: its type,
 * name, channel count, low-effective output and PWM status. The scan-board capability and the
 * calculator are created once in the constructor and returned by reference on every read. ChipType
 * and HighOrLowEffective build a new object on each read.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16169SHInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipSM16169SHInfo()
        {
            // Created per instance, so each info object has its own capability and calculator.
            _scanBdCap = new ChipSM16169SHScannerCapability();
            _commonCaculator = new ChipSM16169SHCaculator();
        }

        public override ChipType ChipType { get { return new ChipType(DriverChip.SM16169_SH); } }

        public override string ChipName { get { return "SM16169SH"; } }

        public override IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }

        public override ICommonCaculator CommonCaculator { get { return _commonCaculator; } }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Low-effective output with gray bit enabled at bit 0.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 驱动功能字
        /// </summary>
        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // No scan type is reported as supported.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate may be adjusted by hand for every scan type.
            return true;
        }
    }
}
