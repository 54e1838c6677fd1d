/*
 * Describes the CFD304 chip to the rest of the system through fixed answers: a PWM, four-channel,
 * manually configured chip with nine registers. IsSupportScanType rejects every scan type, but
 * manual refresh-rate changes are allowed. The constructor creates one scanner capability and one
 * calculator, which the two properties return unchanged. The capability builds its own calculator
 * internally, so the calculator exposed here is a separate instance and does not see the values
 * the capability's updates cache.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD304Info : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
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
                // A new ChipType is built on each read, with the same values the extended
                // property's constructor assigns.
                return new ChipType((ushort)ChipTypeEnum.CFD304, false);
            }
        }

        public override RegConfigMode RegConfigMode
        {
            get { return Common.RegConfigMode.Manually; }
        }

        public override int RegNum
        {
            // Matches the nine-entry register array kept by ChipCFD304ExtendProperty.
            get { return 9; }
        }

        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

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

        /// <summary>
        /// Assigned once in the constructor and read-only afterwards, so every read of ScanBdCap or
        /// CommonCaculator on one instance returns the same object.
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap = null;
        private readonly ICommonCaculator _commonCaculator = null;

        public ChipCFD304Info()
        {
            _scanBdCap = new ChipCFD304ScannerCapability();
            _commonCaculator = new ChipCFD304Caculator();
        }

        /// <summary>
        /// A plain stored value; besides IsSupportDriverInterDeghostEnable it is the only settable
        /// member here.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片的寄存器是否需要组帧配置
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        /// <summary>
        /// 该芯片是否是通用芯片，就是将芯片的功能会合到扫描板中
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip { get { return true; } }

        /// <summary>
        /// 一个芯片驱动通道的数量
        /// </summary>
        public override byte ChannelNumPerChip { get { return 4; } }

        /// <summary>
        /// 是否支持驱动器内部消重影
        /// </summary>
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

        /// <summary>
        /// 芯片是否支持本类型的箱板/老化
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type passed in.
            return false;
        }

        /// <summary>
        /// 能否手动调节刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns>是否允许修改刷新率</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        /// <summary>
        /// 芯片名字
        /// </summary>
        public override string ChipName
        {
            get { return "CFD304"; }
        }

        /// <summary>
        /// 数据高/低电平有效信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            // A new info object is built on every read, so any change a caller makes to it is not
            // kept here.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.EffectiveWhenHigh, IsGrayBitEnable = true, GrayBit = 0 }; }
        }
    }

}
