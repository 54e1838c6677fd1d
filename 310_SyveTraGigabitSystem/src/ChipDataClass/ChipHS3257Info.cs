/*
 * Describes the chip that ChipHS3257ExtendProperty configures and reports fixed capabilities such
 * as 32 channels per chip, PWM operation and scan types from SCAN_1S through SCAN_32S. It is
 * exported for composition as a ChipInfoBase. Its constructor builds the scanner-capability and
 * calculator objects that ScanBdCap and CommonCaculator then return.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipHS3257Info : ChipInfoBase
    {
        /// <summary>
        /// This field is set once in the constructor and never replaced, so every read of ScanBdCap
        /// returns the same object.
        /// </summary>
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

        public ChipHS3257Info()
        {
            _scanBdCap = new ChipHS3257ScannerCapability();
            _commonCaculator = new ChipHS3257Caculator();
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.EM1832A_HS3257;
            }
        }

        /// <summary>
        /// These are plain settable properties with no value assigned here, unlike the fixed
        /// read-only answers around them.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        public override byte ChannelNumPerChip
        {
            get
            {
                return 32;
            }
        }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get { return 47; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Relies on enum order: any value from SCAN_1S to SCAN_32S inclusive counts as
            // supported, and values outside that range return false.
            if (scanType >= ScanType.SCAN_1S && scanType <= ScanType.SCAN_32S)
            {
                return true;
            }
            return false;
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
        /// Manual refresh-rate adjustment is refused for this chip whatever scan type is given.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
