/*
 * Describes the SM16380 driver chip through fixed answers to the ChipInfoBase queries. It reports
 * a PWM chip with part numbers, 16 channels by default, seven registers in two-address mode, and
 * IsForTBS set to true. The MEF Export attribute lets a container that composes ChipInfoBase parts
 * pick it up. The constructor creates the scanner capability and calculator that ScanBdCap and
 * CommonCaculator return.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipSM16380Info : ChipInfoBase
    {
        #region Common

        /// <summary>
        /// This auto-property has no initial value, so it is null until assigned.
        /// IsSupportDriverInterDeghostEnable below likewise starts as false.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// Default of 16 channels per chip. Unlike the other capabilities, this value is settable
        /// per instance.
        /// </summary>
        private byte _channelNumPerChip = 16;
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
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        #endregion

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        #region private properties

        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        #endregion

        /// <summary>
        /// Each instance gets its own capability and calculator. The capability creates a separate
        /// ChipSM16380Caculator of its own, so the two calculators are not shared.
        /// </summary>
        public ChipSM16380Info()
        {
            _scanBdCap = new ChipSM16380ScannerCapability();
            _commonCaculator = new ChipSM16380Caculator();
        }

        #region IChipInfo接口

        public override ChipType ChipType
        {
            get { return ChipType.Chip_SM16380; }
        }

        #region 寄存器配置属性

        public override RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.TwoAddress; }
        }

        public override int RegNum
        {
            // Matches ChipSM16380ExtendProperty.REG_LENGTH, the length of that class's
            // RegisterArray.
            get { return 7; }
        }

        public override bool RegDataIsIn02Addr
        {
            get
            {
                return false;
            }
        }
        public override bool DclkIsSeriesOutput
        {
            get { return false; }
        }

        #endregion

        #region 扫描类型属性

        /// <summary>
        /// Returns false for every scan type, while CanManualAdjustRefreshRate below returns true
        /// for every one. Neither method looks at its argument.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        #endregion

        public override bool IsDDRMode
        {
            get { return false; }
        }
        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }

        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        public override bool IsForTBS
        {
            get { return true; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
        #endregion
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }
    }
}
