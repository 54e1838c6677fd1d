/*
 * Describes the FM6363 chip to the rest of the system and is published through MEF as a
 * ChipInfoBase export, so composition can find it. Each instance builds its own scanner capability
 * and calculator in the constructor and hands them out through read-only properties. The remaining
 * members are fixed answers: a 16-channel PWM chip that accepts scan types 1 to 32 and never
 * allows manual refresh-rate adjustment.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6363Info : ChipInfoBase
    {
        IScanBoardNewCapability _scanBdCap = null;
        ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public ChipFM6363Info()
            : base()
        {
            // Both helpers are created here and never replaced, so ScanBdCap and CommonCaculator
            // return the same objects for the life of this instance.
            _scanBdCap = new ChipFM6363ScannerCapability();
            _commonCaculator = new ChipFM6363Caculator();
        }

        public override ChipType ChipType
        {
            get { return ChipType.FM6363; }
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

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Unlike the fixed flags around it, this is a plain stored value that starts false and
        /// changes only when someone sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        { get; set; }


        public override bool IsSupportScanType(ScanType scanType)
        {
            // Compares the enum's underlying integer, so 16 passes while 0 and 33 return false.
            int scanNum = (int)scanType;
            if (scanNum >= 1 && scanNum <= 32)
            {
                return true;
            }
            return false;
        }

        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
