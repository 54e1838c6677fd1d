/*
 * Describes the CS2033 chip to the rest of the system. The class is exported as a ChipInfoBase for
 * composition. Each instance creates its own scanner capability and calculator, which callers
 * reach through ScanBdCap and CommonCaculator. Most other answers are fixed: it is a PWM chip with
 * 16 channels, it is not a common chip, no scan type is reported as supported, and the refresh
 * rate cannot be adjusted by hand.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2033芯片属性类，包含芯片的有效通道数、是否为PWM扫描器、是否PWM扫描器且带有段翻译
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipCS2033Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;                      //获得扫描板能力的接口
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Each instance builds its own capability and calculator objects, so timing state computed
        /// in one capability is never shared with another ChipCS2033Info. The capability also holds
        /// a calculator of its own, separate from _commonCaculator.
        /// </summary>
        public ChipCS2033Info()
        {
            _scanBdCap = new ChipCS2033ScannerCapability();
            _commonCaculator = new ChipCS2033Caculator();
        }

        #region override

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public override string Discription
        {
            // Has no default, so the description stays null until a caller sets it.
            get;
            set;
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.CS2033;
            }
        }

        /// <summary>
        /// 是否为公共芯片(有效通道全部为0)
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否为灰度芯片（PWM扫描器）
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 每个芯片对应的有效通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// Unlike most members here, this is a settable auto-property; it starts as false.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否屏蔽亮度增强(无电流增益)功能
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        #endregion override

        /// <summary>
        /// Returns false for every scan type, so support checks fail for all of them.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Also false for every scan type, so the refresh rate is never offered for manual change.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
