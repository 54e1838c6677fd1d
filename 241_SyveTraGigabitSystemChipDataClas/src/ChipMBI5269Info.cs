/*
 * Describes the MBI5269 chip to the rest of the system through fixed property values, and exposes
 * it to MEF as a ChipInfoBase. Each instance builds its own scanner-capability object and
 * calculator in the constructor and returns them through ScanBdCap and CommonCaculator. Timing
 * work for this chip therefore goes through those two objects.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF imports of the ChipInfoBase contract pick up this type.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5269Info : ChipInfoBase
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
        /// <summary>
        /// Defaults to 16 channels but is writable through ChannelNumPerChip, so a caller can
        /// override it per instance.
        /// </summary>
        private byte _channelNumPerChip = 16;
        public ChipMBI5269Info()
        {
            _scanBdCap = new ChipMBI5269ScannerCapability();
            _commonCaculator = new ChipMBI5269Caculator();
        }
        /// <summary>
        /// Auto-property with no default, so it stays null until something assigns it.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get { return SyveTra.GigabitSystem.Common.ChipType.Chip_MBI5269; }
        }
        public override bool IsCommonChip
        {
            get { return false; }
        }
        public override bool IsPWMChip
        {
            get { return true; }
        }
        public override SyveTra.GigabitSystem.Common.RegConfigMode RegConfigMode
        {
            get { return SyveTra.GigabitSystem.Common.RegConfigMode.MODE16BITREGWITH2CLOCK; }
        }
        public override int RegNum
        {
            // Register count reported for this chip, paired with the 16-bit, two-clock register
            // mode above.
            get { return 21; }
        }
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }
        /// <summary>
        /// Plain auto-property, false until set; nothing here derives it from the chip.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        public override byte DriverFunction
        {
            // Same 0x23 value that ChipMBI5269ScannerConfigData writes into the board's
            // DriverFucntion; change both together.
            get { return 0x23; }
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
        public override bool IsNeedConfigureRegister
        {
            get { return true; }
        }
        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }
        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

        public override bool IsDDRMode
        {
            get { return true; }
        }


        public override bool IsDoubleEdgeCount
        {
            get { return true; }
        }

        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        public override bool IsForTBS
        {
            get { return true; }
        }
    }
}
