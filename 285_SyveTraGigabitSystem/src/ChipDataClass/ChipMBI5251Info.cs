/*
 * Describes the chip to the rest of the system and is exported through MEF as a ChipInfoBase, so
 * composition finds it rather than direct references. Each instance builds its own scanner
 * capability and calculator in the constructor and hands them out through read-only properties. It
 * reports a PWM chip with part numbers, 16 channels by default and driver function 3. It refuses
 * every scan type and manual refresh-rate adjustment.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5251Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;
        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator => _commonCaculator;
        public ChipMBI5251Info()
        {
            _scanBdCap = new ChipMBI5251ScannerCapability();
            _commonCaculator = new ChipMBI5251Caculator();
        }
        public override ChipType ChipType => ChipType.MBI5251;
        public override string Discription { get; set; }
        public override bool IsCommonChip => false;
        public override bool IsPWMChip => true;
        private byte _channelNumPerChip = 16;
        public override byte ChannelNumPerChip { get { return _channelNumPerChip; } set { _channelNumPerChip = value; } }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction => 3;

        public override bool IsPWMAndHavePartNum => true;
        public override bool IsSupport5042GrayEnhanced => false;
        public override bool IsNoCurrentGainButConfig => false;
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
