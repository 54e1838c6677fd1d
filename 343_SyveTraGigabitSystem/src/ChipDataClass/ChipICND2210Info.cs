/*
 * Registers the ICND2210 chip with MEF as a ChipInfoBase export and describes its fixed traits. It
 * is a PWM chip with 24 channels by default, it reports no supported scan type, it allows manual
 * refresh rate adjustment for every scan type, and its driver function set is brightness, gray and
 * blank line. The constructor builds one scanner capability and one calculator, and the two
 * properties return those same instances on every call.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    //MEF标识ICND2210芯片支持
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipICND2210Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        public ChipICND2210Info()
        {
            _scanBdCap = new ChipICND2210ScannerCapability();
            _commonCaculator = new ChipICND2210Caculator();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override string Discription
        {
            get;
            set;
        }

        public override ChipType ChipType
        {
            get { return ChipType.Icnd2210; }
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }
        public override bool IsPWMChip
        {
            get { return true; }
        }
        /// <summary>
        /// Default channel count; the setter lets callers change it per instance.
        /// </summary>
        private byte _channelNumPerChip = 24;
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }
            set { _channelNumPerChip = value; }
        }
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get
            {
                // The enum value is narrowed to a byte, so the chip's function flags are reported
                // in that single byte.
                return (byte)DriverChipFunctionSupport.Brightness_Gray_BlankLine;
            }
        }
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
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

        /// <summary>
        /// Answers false for every scanType argument.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
