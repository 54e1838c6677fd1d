/*
 * Describes the LS9917 for MEF discovery as a common, non-PWM driver chip with 16 channels. It
 * hands out one scan-board capability instance and one calculator instance, both created in the
 * constructor and kept for the object's lifetime.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase))]
    public class ChipLS9917Info : ChipInfoBase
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

        public override SyveTra.GigabitSystem.ChipDataClass.ChipInterface.ICommonCaculator CommonCaculator
        {
            get 
            {
                return _commonCaculator; 
            }
        }

        public override ChipType ChipType
        {
            get 
            {
                return ChipType.Chip_LS9917;
            }
        }

        public ChipLS9917Info()
        {
            _scanBdCap = new ChipLS9917ScannerCapability();
            _commonCaculator = new ChipLS9917Caculator();
        }

        /// <summary>
        /// Discription and IsSupportDriverInterDeghostEnable are the only settable members; every
        /// other flag and value is fixed for this chip.
        /// </summary>
        public override string Discription { get; set; }
        public override bool IsCommonChip { get { return true; } }
        public override bool IsPWMChip { get { return false; } }
        public override byte ChannelNumPerChip { get { return 16; } }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction { get { return 0x00; } }
        public override bool IsPWMAndHavePartNum { get { return false; } }
        public override bool IsSupport5042GrayEnhanced { get { return false; } }
        public override bool IsNoCurrentGainButConfig { get { return false; } }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Only scan types whose numeric value lies from 1 to 64 inclusive are accepted; 0,
            // negative values and values above 64 are rejected.
            int intScanType = (int)scanType;
            if ((intScanType >= 1) && (intScanType <= 64))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // The refresh rate cannot be adjusted by hand for any scan type on this chip.
            return false;
        }
    }
}
