/*
 * Describes the TA8028 to the rest of the system as a PWM chip with type number 301 and name
 * TA8028, active-low, with the gray bit enabled. The constructor creates one
 * ChipTA8028ScannerCapability and one ChipTA8028Caculator, and ScanBdCap and CommonCaculator
 * return those same instances for the object's lifetime. Most other members are constants; only
 * Discription, ChannelNumPerChip and IsSupportDriverInterDeghostEnable can be set by callers.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTA8028Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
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
                // The same number 301 is used as the chip type in ChipTA8028RGBVExtendProperty and
                // ChipTA8028ScannerConfigData.
                return (ChipType)301;
            }
        }
        public override string ChipName
        {
            get
            {
                return "TA8028";
            }
        }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changing the returned value has no
                // effect on what later reads see.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.eActiveLow,
                    IsGrayBitEnable = true,
                    GrayBit = 0x00
                };
            }
        }



        public ChipTA8028Info()
        {
            // Both objects are created once here; the capability reports zero for its computed
            // values until its UpdateParameters has run.
            _scanBdCap = new ChipTA8028ScannerCapability();
            _commonCaculator = new ChipTA8028Caculator();
        }

        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip { get { return false; } }
        public override bool IsPWMChip { get { return true; } }

        private byte _channelNumPerChip = 1;
        /// <summary>
        /// 芯片提供通道数
        /// </summary>
        public override byte ChannelNumPerChip 
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }
        /// <summary>
        /// 是否支持扫描板自动消隐
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        /// <summary>
        /// 需要设置的扫描板功能
        /// </summary>
        public override byte DriverFunction { get { return 0x07; } } 
        /// <summary>
        /// 是否是PWM,是芯片，并且是送ParNumPerRef的
        /// </summary>
        public override bool IsPWMAndHavePartNum { get { return true; } }
        
        /// <summary>
        /// 是否支持5042增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 是否支持扫描方式
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, and CanManualAdjustRefreshRate below does the
            // same.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
