/*
 * Describes the ICND3065 driver chip to the rest of the system as a ChipInfoBase. The constructor
 * creates one scan-board capability object and one ChipICND3065Caculator, and the overriding
 * properties hand out those same instances. The remaining members return fixed chip facts, such as
 * 16 channels per chip, driver function code 0x23, a PWM chip with part numbers, and support for
 * scan types 1 to 32.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3065Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Both helpers are created once per info object, so repeated reads of ScanBdCap and
        /// CommonCaculator return the same instances.
        /// </summary>
        public ChipICND3065Info()
        {
            _scanBdCap = new ChipICND3065ScannerCapability();
            _commonCaculator = new ChipICND3065Caculator();
        }

        #region 芯片基本信息接口
        public override string ChipName
        {
            get { return "ICND3065"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// A new ChipType object is built on every read, so callers get separate objects that
        /// describe the same chip type.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(ChipTypeDefine.ICND3065);
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否为PWM芯片(_可能存在不支持像素调灰的PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片IO口对应的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override byte DriverFunction
        {
            get
            {
                // ChipICND3065RGBVExtendProperty.ToArray writes this same code into byte 35 of the
                // scan-board buffer.
                return 0x23;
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
            get
            {
                return false;
            }
        }

        public override bool IsNeedConfigureRegister
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A fresh settings object is returned on each read: positive effective level, grey bit
        /// flag enabled and GrayBit set to 0.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.Positive,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        #endregion

        #region 芯片基本信息辅助接口
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Accepts scan types whose underlying integer value is 1 to 32 inclusive; 0, negative
            // or larger values return false.
            int value = (int)scanType;
            return value >= 1 && value <= 32;
        }

        /// <summary>
        /// The refresh rate is never manually adjustable for this chip, whatever the scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        #endregion
    }
}
