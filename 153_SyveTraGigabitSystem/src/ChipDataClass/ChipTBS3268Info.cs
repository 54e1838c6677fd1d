/*
 * Describes the capabilities of chip type 265 as mostly fixed property values, and returns the
 * scanner capability and calculator objects created in its constructor. It reports a PWM chip with
 * driver function 3, register mode5 with 40 registers, DDR and double-edge counting.
 * ChannelNumPerChip starts at 16 and is settable; the auto-set steps construct a fresh instance
 * and read it, so they get 16. IsSupportScanType and CanManualAdjustRefreshRate return false for
 * every scan type.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ParamsCalc;
using SyveTra.GigabitSystem.Files;
using Nova.Windows.Forms;
using System.Resources;
using Nova.IO;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS3268Info : ChipInfoBase
    {
        #region variable declare
        /// <summary>
        /// Both fields are assigned in the constructor, so ScanBdCap and CommonCaculator return
        /// those objects for the life of the instance.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        #endregion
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
            get { return new ChipType(265); }

        }

        public override string Discription { get; set; }

        public override string ChipName
        {
            get { return "TBS3268"; }
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.AdjustGammaPara; }
        }

        /// <summary>
        /// Only this instance's setter changes it; a new instance always starts at 16, the channel
        /// count the auto-set table math multiplies by.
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


        /// <summary>
        /// A new object is built on each read: low-effective, with gray bit enabled and gray bit
        /// value 0x00.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.LowEffective, IsGrayBitEnable = true, GrayBit = 0x00 }; }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// Matches the driver function 3 written by the auto-set default fill and the scanner
        /// config class.
        /// </summary>
        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.mode5; }
        }

        public override int RegNum
        {
            get { return 40; }
        }

        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        public override bool IsDDRMode { get { return true; } }

        public override bool IsDoubleEdgeCount { get { return true; } }

        public override bool IsEndRiseEdge { get { return false; } }

        public override bool IsForTBS { get { return true; } }

        public ChipTBS3268Info()
        {
            _scanBdCap = new ChipTBS3268ScannerCapability();
            _commonCaculator = new ChipTBS3268Caculator();
        }

        /// <summary>
        /// Returns false for every scan type, unlike the auto-set class, whose own check accepts
        /// defined types from 2 to 60.
        /// </summary>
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
