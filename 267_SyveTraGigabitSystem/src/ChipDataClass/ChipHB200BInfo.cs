/*
 * Describes the HB200B driver chip to the rest of the system. It is exported as a ChipInfoBase,
 * owns one scanner-capability object and one calculator created in the constructor, and gives
 * fixed answers for chip type, PWM behaviour and feature support. Most flags are constants;
 * callers can change only Discription, ChannelNumPerChip and IsSupportDriverInterDeghostEnable.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export under the base type lets a composition container pick this class up alongside
    /// any other ChipInfoBase exports.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipHB200BInfo : ChipInfoBase
    {

        #region 对外属性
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
            get { return ChipType.Chip_HB200B; }
        }


        #endregion

        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// Both helpers are created once here, and ScanBdCap and CommonCaculator then return these
        /// same instances for the object's whole lifetime.
        /// </summary>
        public ChipHB200BInfo()
        {
            _scanBdCap = new ChipHB200BScannerCapability();
            _commonCaculator = new ChipHB200BCaculator();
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
        /// <summary>
        /// Starts at 3 but has a public setter, so callers can change it per instance.
        /// </summary>
        private byte _channelNumPerChip = 3;
        /// <summary>
        /// ChipA对应三个颜色通道
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set { _channelNumPerChip = value; }
        }

        /// <summary>
        ///空参
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed at 15, the same value (0X0F) that ToArray in the HB200B extend-property class
        /// writes to byte 0X23 of the parameter block.
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// Chip_HB200B带Part号，IsPWMAndHavePartNum属性值为true
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        #region ChipHB200B不支持，20181008
        /// <summary>
        /// 不支持
        /// </summary>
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
        /// Returns false for every scan type, so no scan type is reported as supported for this
        /// chip.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        #endregion

    }
}
