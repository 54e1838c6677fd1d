/*
 * Describes the FM6353 chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase, so a composition container can discover it alongside other chip descriptions. The
 * constructor creates the scanner capability and calculator that the class then exposes read-only.
 * The remaining members report fixed traits, such as a PWM chip with 16 channels per chip and
 * driver function 3.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6353Info : ChipInfoBase
    {
        #region<<<FPGAScanBoardByChipNameInfo>>>
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }
        private ICommonCaculator _commonCaculator = null;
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
                return ChipType.FM6353;
            }
        }

        #region<<<Create>>>

        /// <summary>
        /// Each ChipFM6353Info gets its own capability and calculator instances, and nothing in
        /// this class replaces them after construction.
        /// </summary>
        public ChipFM6353Info()
        {
            _scanBdCap = new ChipFM6353ScannerCapability();
            _commonCaculator = new ChipFM6353Caculator();
        }

        #endregion

        /// <summary>
        /// Unlike the fixed traits, Discription and IsSupportDriverInterDeghostEnable are settable
        /// auto-properties that start as null and false.
        /// </summary>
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
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get {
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

        /// <summary>
        /// Compares the enum's integer values, so every ScanType whose value lies between ST_1_1
        /// and ST_1_32 inclusive counts as supported, including any members declared between those
        /// two.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            if ((int)(scanType) >= (int)(ScanType.ST_1_1) && (int)(scanType) <= (int)(ScanType.ST_1_32))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always false, whatever scan type is passed.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion
    }
}
