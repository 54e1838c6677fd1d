/*
 * Describes the HBS1910 as a PWM chip with three channels per chip and is exported through MEF as
 * a ChipInfoBase. The constructor creates one ChipHBS1910ScannerCapability, which ScanBdCap
 * returns for the life of this object. Most other members are fixed answers. IsSupportScanType
 * checks a numeric range, and Discription and IsSupportDriverInterDeghostEnable are plain stored
 * values.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipHBS1910Info : ChipInfoBase
    {
        /// <summary>
        /// Created once in the constructor, so every caller of ScanBdCap shares the same capability
        /// object and its cached timing values.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// Nothing in this class assigns this field, so CommonCaculator returns null.
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        public ChipHBS1910Info()
        {
            this._scanBdCap = new ChipHBS1910ScannerCapability();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return this._scanBdCap; }
        }

        #region IChipInfo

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

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return ChipType.Chip_HBS1910;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// An auto-property, so it stays false until a caller sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            // The same value that ChipHBS1910RGBVExtendProperty.ToArray writes into byte 35 of the
            // parameter table.
            get { return 0xf; }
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
        /// Only the enum's numeric value matters. For example, 1 and 64 give true, while 0 and 65
        /// give false.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int nScanType = (int)scanType;
            if ((1 <= nScanType) && (nScanType <= 64))
            {
                return true;
            }

            return false;
        }


        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            //显示模组的扫描类型都不支持调整扫描板刷新率
            return false;
        }

        #endregion //IChipInfo
    }
}
