/*
 * Describes the ICN2065 chip to the rest of the system. The class is exported through MEF as a
 * ChipInfoBase and reports fixed capabilities: a PWM chip with part numbers, 16 channels, scan
 * types 1 to 32, and neither automatic nor manual refresh-rate control. Each instance creates one
 * scanner-capability object and one calculator in its constructor and hands the same two objects
 * to every caller.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;

    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

    /// <summary>
    /// Exporting under the base type lets any importer that collects ChipInfoBase parts find this
    /// chip without referencing the class directly.
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipICN2065Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Both helpers are built once here and returned by ScanBdCap and CommonCaculator, so
        /// callers of one instance share these objects and any state they hold.
        /// </summary>
        public ChipICN2065Info()
        {
            this._scanBdCap = new ChipICN2065ScannerCapability();
            this._commonCaculator = new ChipICN2065Caculator();
        }

        #region 重写ChipInfoBase的属性和方法
        public override string Discription
        {
            get;
            set;
        }

        public override ChipType ChipType
        {
            get { return ChipType.ChipICN2065; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// Unlike the fixed getters, this flag and Discription can be set; they start as false and
        /// null.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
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

        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            int type = (int)scanType;
            // Accepts every scan type whose numeric value is 1 through 32 inclusive; it does not
            // check whether the enum defines that value.
            if ((type >= 1) && (type <= 32))
            {
                return true;
            }
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // The scan type is not examined; manual refresh adjustment is refused for all of them.
            return false;
        }
        #endregion
    }
}
