using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the ChipInfoBase contract, so the tool picks this chip up by
    /// composition. Written after its NT27003 sibling (369): the driver function, channel count and
    /// flags are that sibling's (placeholders, the tree gives none for this chip).
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipNT27002SInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Each instance creates its own capability and calculator once; the properties hand back
        /// those same objects on every read.
        /// </summary>
        public ChipNT27002SInfo()
        {
            _scanBdCap = new ChipNT27002SScannerCapability();
            _commonCaculator = new ChipNT27002SCaculator();
        }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_NT27002S; }
        }

        public override string ChipName
        {
            get { return "NT27002S"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is built on every read, so a caller that changes it does not
                // affect later reads.
                ChipHighOrLowEffectiveInfo highOrLowEffective = new ChipHighOrLowEffectiveInfo();
                highOrLowEffective.EffectiveType = ChipEffectiveType.HighLowVaild;
                
                highOrLowEffective.IsGrayBitEnable = true;
                highOrLowEffective.GrayBit = 0x00;
               
                return highOrLowEffective;
            }
        }

        /// <summary>
        /// The driver function of the NT270xx chips (0x07).
        /// </summary>
        public override byte DriverFunction
        {
            get { return 0x07; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 69; }
        }

        public override bool IsPWMChip 
        { 
            get { return true; } 
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
