/*
 * Describes the MBI6033 as a PWM chip for the chip registry. The class is exported through MEF
 * under ChipInfoBase, so it is found as one implementation among others rather than built by name.
 * Each instance creates its own scanner-capability and calculator objects in the constructor and
 * hands them out through ScanBdCap and CommonCaculator. The other members report fixed chip
 * traits; only the channel count and one flag can be set.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 采集芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI6033Info : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// Both objects are created once per chip-info instance and never replaced, so every
        /// ScanBdCap call returns the same capability object, and its computed state persists
        /// between updates.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// Defaults to 12 channels per chip; the setter lets a caller override this for one
        /// instance.
        /// </summary>
        byte _channelNumPerChip = 12;
        public ChipMBI6033Info()
        {
            _scanBdCap = new ChipMBI6033ScannerCapability();
            _commonCaculator = new ChipMBI6033Caculator();
        }

        public override ChipType ChipType
        {
            get { return ChipType.MBI6033; }
        }

        public override string Discription { get; set; }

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
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            get
            {
                return 0x0f;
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
            get { return false; }
        }

        /// <summary>
        /// 没有电流范围。
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// No scan type is reported as supported, whatever value is passed, and the same holds for
        /// manual refresh-rate adjustment below.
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
