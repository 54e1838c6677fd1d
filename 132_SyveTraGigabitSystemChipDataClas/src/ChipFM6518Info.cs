/*
 * Describes the FM6518 driver chip to the chip library through a MEF export of ChipInfoBase. The
 * constructor builds one scanner-capability object and one calculator, which the ScanBdCap and
 * CommonCaculator overrides hand back. The remaining overrides report fixed traits: a PWM chip
 * with 16 channels, scan types 1..32 and no manual refresh adjustment.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.ChipInfoBase))]
    public class ChipFM6518Info : ChipInfoBase
    {
        /// <summary>
        /// Each info instance owns one capability and one calculator, and every access returns that
        /// same object. The capability's cached timing is therefore shared by all callers of
        /// ScanBdCap. The capability creates its own separate calculator.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipFM6518Info()
            : base()
        {
            _scanBdCap = new ChipFM6518ScannerCapability();
            _commonCaculator = new ChipFM6518Caculator();
        }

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
            get { return ChipType.Chip_FM6518; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Unlike the fixed traits, these two are plain settable auto-properties that start empty
        /// or false.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip { get { return false; } }
        public override bool IsPWMChip { get { return true; } }
        public override byte ChannelNumPerChip { get { return 16; } }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }
        public override byte DriverFunction { get { return 0x23; } }    // 此驱动芯片拥有："扩展配置"、"亮度"、"RGB背光补偿" 三个页面

        public override bool IsPWMAndHavePartNum { get { return true; } }    // 此驱动芯片支持PWN模式且支持三电脑断行扫描

        public override bool IsSupport5042GrayEnhanced { get { return false; } }

        public override bool IsNoCurrentGainButConfig { get { return false; } }


        public override bool IsSupportScanType(ScanType scanType)
        {
            // Checks the enum's integer value: 1 through 32 inclusive is supported, while 0 or 33
            // return false.
            int pNum = (int)scanType;
            if ((pNum >= 1) && (pNum <= 32))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective 
        {
            // A new object is built on each read, so changes made to the returned instance do not
            // persist.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.LowEffective, IsGrayBitEnable = true, GrayBit = 0 }; }
        }

    }
}
