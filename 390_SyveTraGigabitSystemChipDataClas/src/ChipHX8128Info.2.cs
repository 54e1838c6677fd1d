/*
 * Describes the HX8128 as a fixed chip model: most properties return constants, namely type 305,
 * the name "HX8128", low-effective output, PWM and 16 channels per chip. The scan-board capability
 * and calculator objects are created once in the constructor and handed out by their getters.
 * Scan-type support and manual refresh-rate adjustment are both reported as unavailable.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8128Info : ChipInfoBase
    {
        /// <summary>
        /// 扫描板能力
        /// </summary>
        private IScanBoardNewCapability _scanBdCap;
        /// <summary>
        /// 扫描板计算器
        /// </summary>
        private ICommonCaculator _commonCaculator;
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }


        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on each read, so each caller gets a separate instance
                // with the same value.
                return new ChipType(305);
                 
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Built fresh on each read, so a caller that changes the returned object does not
                // alter later results.
                return new ChipHighOrLowEffectiveInfo { EffectiveType = ChipEffectiveType.Low, IsGrayBitEnable = true, GrayBit = 0 };
            }
        }

        public override string ChipName
        {
            get
            {
                return "HX8128";
            }
        }

        /// <summary>
        /// Both helper objects are created here once per instance, and ScanBdCap and
        /// CommonCaculator return these same objects.
        /// </summary>
        public ChipHX8128Info()
        {
            _scanBdCap = new ChipHX8128AScannerCapability();
            _commonCaculator = new ChipHX8128Caculator();
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

       public override bool IsPWMChip
       {
            get
            {
                return true;
            }
       }

       public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

       /// <summary>
       /// Plain auto-property that starts false and holds whatever callers set.
       /// </summary>
       public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get 
            {
                return 3;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

       public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

       public override bool IsNoCurrentGainButConfig
        {
            get 
            {
                return false;
            }
        }
       
        /// <summary>
        /// Returns false for every scan type; CanManualAdjustRefreshRate below does the same.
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
