/*
 * Describes the RT5965 chip to the rest of the system: it is a PWM chip with 16 channels by
 * default, supports no scan type here, and does not allow manual refresh adjustment. It is
 * exported through MEF as a ChipInfoBase, and each instance creates and owns its own scanner
 * capability and calculator. Most flags are fixed constants, while Discription, the channel count
 * and the deghost flag can be set.
 */
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipRT5965Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator = null;

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }


        #region 其他信息
        /// <summary>
        /// This default of 16 can be changed through ChannelNumPerChip.
        /// </summary>
        private byte _channelNumPerChip = 16;
        #endregion

        public override ChipType ChipType
        {
            get { return ChipType.ChipRT5965; }
        }

        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// Each instance gets its own capability object, so the timing state that object caches is
        /// not shared between chip-info instances.
        /// </summary>
        public ChipRT5965Info()
            : base()
        {
            _scanBdCap = new ChipRT5965ScannerCapability();
            _commonCaculator = new ChipRT5965Caculator();
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            // The driver function code is fixed at 3.
            get { return 3; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Both checks return false whatever scan type is passed.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
