/*
 * Describes the ICND1065 chip to the chip framework: its fixed type code 0x0126 and name, that it
 * is a PWM chip with part numbers, 16 channels per chip, and which scan types it accepts. The
 * constructor creates one scanner-capability object and one ChipICND1065Caculator. The ScanBdCap
 * and CommonCaculator overrides then hand these same two objects out for the object's lifetime.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065Info : ChipCommonData.ChipInfoBase
    {
        /// <summary>
        /// Assigned only in the constructor; there is no setter.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                // A new ChipType is built on every read; 0x0126 equals the 294 set by
                // ChipICND1065RGBVExtendProperty's constructor.
                return new SyveTra.GigabitSystem.Common.ChipType(0x0126);
            }
        }

        public override string ChipName
        {
            get
            {
                return "ICND1065";
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public override SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Built fresh on each read, so callers may change the returned object without
                // affecting later reads.
                SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo info = new SyveTra.GigabitSystem.Common.ChipHighOrLowEffectiveInfo();
                info.EffectiveType = Common.ChipEffectiveType.AlwayHigh;
                info.IsGrayBitEnable = true;
                info.GrayBit = 0;
                return info;
            }
        }

        public ChipICND1065Info()
            : base()
        {
            this._scanBdCap = new ChipICND1065ScannerCapability();
            this._commonCaculator = new ChipICND1065Caculator();
        }

        /// <summary>
        /// Auto-property with no initial value, so it stays null until set.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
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
                return 16; //驱动IC1芯片的RGB通道数
            }
        }

        /// <summary>
        /// Stored flag, false until a caller sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }


        public override byte DriverFunction
        {
            get
            {
                return 0; //芯片自带的默认功能
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否没有电流增益只有配置的概念
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }


        /// <summary>
        /// 是否需要下发特殊的寄存器组类型
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        public override bool IsSupportScanType(Common.ScanType scanType)
        {
            int typeVal = (int)scanType;
            // Inclusive range on the enum's numeric value: 1 and 32 are accepted, 0 and 33 are
            // not.
            if (1 <= typeVal && typeVal <= 32)
            {
                return true;
            }
            return false;
        }

        public override bool CanManualAdjustRefreshRate(Common.ScanType scanType)
        {
            // Returns true for every scan type, including those IsSupportScanType rejects.
            return true;
        }
    }
}
