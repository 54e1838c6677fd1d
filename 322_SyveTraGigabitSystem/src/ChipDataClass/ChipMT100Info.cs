/*
 * Describes the MT100 chip to the rest of the system with fixed answers: a PWM chip with part
 * numbers, low-level effective with gray bit 0, three lamp-check driver flags, and no supported
 * scan type or manual refresh-rate change. The constructor builds one scanner capability and one
 * calculator, and the two override properties hand these out unchanged. Only the per-chip channel
 * count (3 by default), the description and the deghost flag can change after construction.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMT100Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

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
            get
            {
                // Type value 303 is also used by the MT100 extend property and the scanner config
                // data, so the three must stay in step.
                return (ChipType)303;
            }
        }

        public override string ChipName
        {
            get
            {
                return "MT100";
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so edits to a returned instance are not
                // kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        private byte _channelNumPerChip = 3; //默认一颗芯片3路
        public ChipMT100Info()
        {
            // Built once here; ScanBdCap and CommonCaculator return these same instances for the
            // object's lifetime.
            _scanBdCap = new ChipMT100ScannerCapability();
            _commonCaculator = new ChipMT100Caculator();
            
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

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get; set;
        }

        public override byte DriverFunction
        {
            get
            {
                // The same three flags are written to the scan board by
                // ChipMT100ScannerConfigData.ScanBoardPropertyConfigEx.
                return (byte)(DriverSetting.LampOpenCheckEnable | DriverSetting.LampShortCheckEnable | DriverSetting.LampWorkCheck);
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持 5042 会影响的 灰度提升--默认不支持
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否是没有当前亮度但能配置PWM亮度的芯片
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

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
