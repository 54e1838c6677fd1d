/*
 * Describes the UCS5603 chip to code that discovers chip types through MEF composition. Its
 * constructor creates the scan-capability and calculator objects that ScanBdCap and
 * CommonCaculator then return on every access. The remaining members are mostly fixed answers: it
 * is a PWM chip with a part number, not a common chip, and it reports no supported scan type and
 * no manual refresh-rate adjustment.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


    /// <summary>
    /// The Export attribute lets MEF composition find this class when it gathers ChipInfoBase
    /// parts.
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
public class ChipUCS5603Info : ChipCommonData.ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// The default is 12 channels; ChannelNumPerChip can overwrite this per instance.
        /// </summary>
        private byte _channelNumPerChip = 12;
        #region Construct
        public ChipUCS5603Info()
            : base()
        {
            // Each info instance owns its own capability and calculator, so state computed by one
            // capability object is not shared with other instances.
            this._scanBdCap = new ChipUCS5603ScannerCapability();
            this._commonCaculator = new ChipUCS5603Caculator();
        }
        #endregion Construct

        #region attribute

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return this._commonCaculator; }
        }

        public override string Discription
        {
            get;
            set;
        }

        public override ChipType ChipType
        {
            get { return ChipType.UCS5603; }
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
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                this._channelNumPerChip = value;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        public override byte DriverFunction
        {
            // This is the same value 15 that ChipUCS5603RGBVExtendProperty.ToArray writes into
            // byte 35 of the extend area.
            get { return 15; }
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


        /// <summary>
        /// Returns false for every scan type, as CanManualAdjustRefreshRate below also does.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion attribute
    }
}
