/*
 * Describes the DM413 driver chip to the rest of the system. It is exported as a ChipInfoBase for
 * composition, builds its own scanner capability and calculator in the constructor, and reports
 * fixed feature flags: a PWM chip with part numbers, not a common chip, no scan types supported
 * and no manual refresh adjustment. Only the description, the inter-layer deghost flag and the
 * channel count per chip can be set.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export attribute lets a composition container find this class when it collects
    /// ChipInfoBase implementations.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipDM413Info : ChipInfoBase
    {
        /// <summary>
        /// Filled once in the constructor and never replaced, so ScanBdCap and CommonCaculator
        /// always return these same instances.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// Starts at 32 channels and changes only through the ChannelNumPerChip setter.
        /// </summary>
        private byte _channelNumPerChip = 32;

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDM413Info()
        {
            _scanBdCap = new ChipDM413ScannerCapability();
            _commonCaculator = new ChipDM413Caculator();
        }
        #endregion
        /// <summary>芯片的类型</summary>
        public override ChipType ChipType
        {
            get { return ChipType.DM413; }
        }
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>芯片是否支持普通PWM驱动</summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>是否是PWM芯片</summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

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
        /// <summary>是否支持驱芯片层间行消隐</summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        /// <summary>驱动芯片的功能性<para>0:Hub 08</para><para>1:5033 块驱动</para>
        /// <para>2:5033 单驱动</para><para>3:5040单驱动</para><para>4:5040扫描驱动一体</para>
        /// <para>5:5040块驱动</para></summary>
        public override byte DriverFunction
        {
            get
            {
                // Fixed at 3 for every board configuration.
                return 3;
            }
        }
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

       
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; ; }
        }

        /// <summary>
        /// Returns false for every ScanType value passed in.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The refresh rate cannot be adjusted by hand for any scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {

            return false;
        }
    }
   


}
