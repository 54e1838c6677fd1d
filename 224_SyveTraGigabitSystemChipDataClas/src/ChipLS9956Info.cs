/*
 * Describes the LS9956 driver chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase. The constructor creates one scanner-capability object and one calculator, and
 * ScanBdCap and CommonCaculator return those same instances on every read. The other members
 * report fixed traits: 16 channels per chip, a common rather than PWM chip, high-effective output
 * with gray bit 0, scan types 1 to 64, and no manual refresh-rate adjustment.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9956Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// 
        /// </summary>
        public override string ChipName
        {
            get { return "LS9956"; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ChipLS9956; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changes a caller makes to it are not
                // kept.
                ChipHighOrLowEffectiveInfo effectiveinfo = new ChipHighOrLowEffectiveInfo();
                effectiveinfo.EffectiveType = ChipEffectiveType.HighEffective;
                effectiveinfo.IsGrayBitEnable = true;
                effectiveinfo.GrayBit = 0;
                return effectiveinfo;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ChipLS9956Info()
            : base()
        {
            _scanBdCap = new ChipLS9956ScannerCapability();
            _commonCaculator = new ChipLS9956Caculator();
        }

        /// <summary>
        /// 
        /// </summary>
        public override string Discription
        {
            // A plain stored value with no initializer, so it reads null until set.
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsCommonChip
        {
            get { return true; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsPWMChip
        {
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // A stored flag that reads false until a caller sets it.
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public override byte DriverFunction
        {
            // Fixed at 0, the same value the scanner config data writes into DriverFucntion.
            get { return 0; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Compares the enum's integer value, so any ScanType from 1 to 64 inclusive passes,
            // and 0 or anything above 64 fails.
            return (int)scanType >= 1 && (int)scanType <= 64;
        }

        /// <summary>
        /// 是否支持以配置+限制频率(在设定的刷新率范围内，调整频率)的方式(也就是手动调节频率的方式)控制刷新率
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scan type, including those IsSupportScanType accepts.
            return false;
        }
    }
}
