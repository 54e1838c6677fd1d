/*
 * Describes the LS9932 driver chip as a ChipInfoBase, mostly through properties that return fixed
 * values, so callers read its capabilities rather than configure them. The constructor creates one
 * scanner-capability object and one calculator per instance. ScanBdCap and CommonCaculator return
 * those same instances on every read. Only Discription and IsSupportDriverInterDeghostEnable hold
 * settable state.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    public class ChipLS9932Info : ChipInfoBase
    {
        #region Private Member
        private readonly ICommonCaculator _commonCaculator;
        private readonly IScanBoardNewCapability _scanBdCap;
        #endregion


        public ChipLS9932Info()
        {
            _scanBdCap = new ChipLS9932ScannerCapability();
            _commonCaculator = new ChipLS9932Caculator();
        }

        public override string ChipName
        {
            get { return "LS9932"; }
        }        

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        } 
 
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.LS9932; }
        }

        /// <summary>
        /// Builds a new settings object on each read, so changes made to a returned instance are
        /// not kept. Callers always see high-level effective output with the gray bit enabled at
        /// position 0.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,                    
                    GrayBit = 0,
                };
            }
        }

        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return true; }
        }

        public override bool IsPWMChip
        {
            get { return false; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get { return 7; }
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

        public override GammaModel GammaAlgorithmModel
        {
            get { return GammaModel.Model13Bit; }
        }

        public override bool IsLSChip { get { return true; } }

        /// <summary>
        /// Casts the enum to int and accepts only the value 1, because the lower and upper bounds
        /// of the range check are equal; every other scan type, including 0, returns false.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int scanTypeVal = (int)scanType;
            return (1 <= scanTypeVal && scanTypeVal <= 1);
        }

        /// <summary>
        /// Manual refresh-rate adjustment is refused for every scan type, and the argument is never
        /// consulted.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
