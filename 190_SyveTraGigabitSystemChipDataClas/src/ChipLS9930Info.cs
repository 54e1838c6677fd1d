/*
 * Describes the LS9930 chip to the chip registry and is exported as a ChipInfoBase. It reports
 * fixed capability flags: a common, non-PWM chip with 16 channels, no manual refresh adjustment
 * and scan types 1 to 64. Each instance builds its own scanner capability and calculator in the
 * constructor, so timing state is not shared between instances.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9930Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;
        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;
        public override ICommonCaculator CommonCaculator => _commonCaculator;
        public override ChipType ChipType
        {
            get { return ChipType.Chip_LS9930; }
        }

        public ChipLS9930Info()
        {
            _scanBdCap = new ChipLS9930ScannerCapability();
            _commonCaculator = new ChipLS9930Caculator();
        }

        #region ChipInfoBase
        /// <summary>
        /// No default is set, so this is null and the deghost flag below is false until assigned.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip => true;
        public override bool IsPWMChip
        {
            get { return false; }
        }
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// Matches the zero that ChipLS9930ScannerConfigData writes into the board's
        /// DriverFucntion.
        /// </summary>
        public override byte DriverFunction => 0;

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // The enum value is taken as a scan count: 32 is supported, while 0 or 65 is not.
            int scanNum = (int)scanType;
            if (scanNum >= 1 && scanNum <= 64)
            {
                return true;
            }
            return false;
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion
    }
}
