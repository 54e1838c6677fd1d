/*
 * Describes the fixed traits of the CFD855A chip through the ChipInfoBase overrides: its type
 * value, name, 16 channels per chip, PWM drive, a driver-function code and gray-bit settings. The
 * constructor creates one scanner-capability object and one calculator, and the ScanBdCap and
 * CommonCaculator getters hand out those same objects on every call.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD855AInfo : ChipInfoBase
    {

        #region Ctor
        public ChipCFD855AInfo()
        {
            this._scanBdCap = new ChipCFD855AScannerCapability();
            this._commonCaculator = new ChipCFD855ACaculator();
        }
        #endregion
        public override ChipType ChipType
        {
            // A new ChipType value is built on every read.
            get { return new ChipType(336, false); }
        }

        public override string ChipName
        {
            get { return "CFD855A"; }
        }

        private IScanBoardNewCapability _scanBdCap;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get 
            {
                // Each read returns a fresh object, so changes a caller makes to it are not kept.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.A,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 0x03;
            }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// CFD855A芯片目前不支持奇偶行扫描
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, whatever the argument.
            return false;
        }

        /// <summary>
        /// 支持扫描速度调整
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns true for every scan type.
            return true;
        }
    }
}
