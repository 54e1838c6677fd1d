/*
 * Describes the UCS8603 as chip type 276 to the rest of the system: fixed capability flags, its
 * name, polarity info and driver function, plus the per-chip helpers. Each instance builds its own
 * ChipUCS8603ScannerCapability and ChipUCS8603Caculator in the constructor and hands them out
 * through ScanBdCap and CommonCaculator. Callers therefore reach those helper objects only through
 * this class, and each Info object carries a separate pair.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public  class ChipUCS8603Info : ChipInfoBase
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
        /// Defaults to three channels. Unlike most flags here this one is writable, so a caller's
        /// value persists on this instance.
        /// </summary>
        private byte _channelNumPerChip = 3;
        public ChipUCS8603Info()
            : base()
        {
            _scanBdCap = new ChipUCS8603ScannerCapability();
            _commonCaculator = new ChipUCS8603Caculator();
        }
        public override ChipType ChipType
        {
            // Chip type 276 is the same number the extend-property and scanner-config classes use
            // for this chip, so all of them must stay in step.
            get { return new ChipType(276); }
        }
        public override string ChipName
        {
            get { return "UCS8603"; }
        }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changing the returned instance does not
                // affect later reads.
                ChipHighOrLowEffectiveInfo ret = new ChipHighOrLowEffectiveInfo();
                ret.EffectiveType = ChipEffectiveType.ReverseAll;
                ret.IsGrayBitEnable = true;
                ret.GrayBit = 0;
                return ret;
            }
        }
        /// <summary>
        /// The auto-properties here start as null and false and are only changed by callers.
        /// </summary>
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
            // Matches the value ChipUCS8603ScannerConfigData writes into the scan board property's
            // driver function.
            get { return (byte)DriverFunctionNumber.AllSendSignal; }
        }
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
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
        /// Returns false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        #region 手动调整刷新率
        /// <summary>
        /// 8603不支持手动调整刷新率
        /// </summary>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion
    }
}
