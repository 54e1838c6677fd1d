using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD435A芯片的固有属性, after its sibling CFD325A (ChipCFD325AInfo).
    /// The MEF export lets the tool discover this chip through the ChipInfoBase contract without a
    /// direct reference.
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipCFD435AInfo : ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// Each info instance owns its own capability and calculator objects, created once in the
        /// constructor and returned unchanged by the getters.
        /// </summary>
        private ChipInterface.IScanBoardNewCapability _scanBdCap = null;
        private ChipInterface.ICommonCaculator _commonCaculator = null;

        public ChipCFD435AInfo()
            : base()
        {
            this._scanBdCap = new ChipCFD435AScannerCapability();
            this._commonCaculator = new ChipCFD435ACaculator();
        }

        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ChipInterface.ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_CFD435A; }
        }

        public override string ChipName
        {
            get { return "CFD435A"; }
        }

        public override string Discription
        {
            get;
            set;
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
            get { return 16; }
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
                // PLACEHOLDER: the tree gives no CFD435A function code; this is its sibling CFD325A's.
                return 35; 
            }
        }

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

        /// <summary>
        /// This chip reports no supported scan type here, yet the refresh rate can still be
        /// adjusted manually for any scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every get, so callers may change it without affecting
                // later reads.
                ChipHighOrLowEffectiveInfo highOrLow = new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
                return highOrLow;
            }
        }
    }
}
