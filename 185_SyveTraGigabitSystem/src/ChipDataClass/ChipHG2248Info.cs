/*
 * Describes chip type 385 to the rest of the system: its name, its flags, and the helper objects
 * that do its timing and gray calculations. The constructor builds one ChipHG2248ScannerCapability
 * and one ChipHG2248Caculator. ScanBdCap and CommonCaculator return those same instances for the
 * object's lifetime, so state that the capability keeps from UpdateParameters is shared by every
 * caller of one ChipHG2248Info.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHG2248Info : ChipInfoBase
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
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // The same id 385 that the auto-set and scanner-config classes use.
            get { return new ChipType(385, false); }
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "CommonRZCChipV2"; }
        }

        /// <summary>
        /// Both fields are set once in the constructor and are readonly, so ScanBdCap and
        /// CommonCaculator always return the same objects.
        /// </summary>
        readonly IScanBoardNewCapability _scanBdCap = null;
        readonly ICommonCaculator _commonCaculator = null;
        public ChipHG2248Info()
        {
            _scanBdCap = new ChipHG2248ScannerCapability();
            _commonCaculator = new ChipHG2248Caculator();
        }
        
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get 
            {
                // A new object is built on each get, so a caller that changes it does not affect
                // later reads.
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0x00
                };
                return info;
            }
        }
        public override string Discription { get; set; }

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

        /// <summary>
        /// Defaults to 3 channels. ChipHG2248AutoSetProperty reads it from a fresh instance, so it
        /// sees 3 and multiplies it by drivers per colour for irregular modules.
        /// </summary>
        byte _channelNumPerChip = 3;
        public override byte ChannelNumPerChip 
        { 
            get{ return _channelNumPerChip;}
            set{ _channelNumPerChip = value;}
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get
            {
                // The same 0x0F driver function that the auto-set defaults and
                // ChipHG2248ScannerConfigData write into ScanBoardProperty.
                return 0x0F;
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
            get
            {
                return false;
            }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
