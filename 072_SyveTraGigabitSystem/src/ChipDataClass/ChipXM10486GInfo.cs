/*
 * Describes the XM10486G driver chip to the rest of the system through fixed identity values and
 * feature flags. It also holds a 48-channel default that callers may change. The constructor
 * builds one capability object and one calculator, and ScanBdCap and CommonCaculator return those
 * same instances on every read. Anything the capability object stores during UpdateParameters
 * therefore stays with this chip instance. HighOrLowEffective builds a new object on each read,
 * describing low-effective driving with the gray bit enabled at bit 0.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipXM10486GInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;
        public override ChipType ChipType
        {
            get { return ChipType._10486g; }
        }

        public override String ChipName
        {
            get { return "XM10486G"; }
        }
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.LowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        /// <summary>
        /// Default of 48 channels per chip. The ChannelNumPerChip setter replaces it for this
        /// instance only.
        /// </summary>
        private byte _channelNumPerChip = 48;
        public ChipXM10486GInfo()
        {
            _scanBdCap = new ChipXM10486GScannerCapability();
            _commonCaculator = new ChipXM10486GCaculator();
        }
        /// <summary>
        /// Auto property with no initial value, so it stays null until something sets it.
        /// </summary>
        public override String Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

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



        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }


        public override byte DriverFunction
        {
            // Returns 15, the same code that ChipXM10486GScannerConfigData writes into
            // DriverFucntion.
            get { return 15; }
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

        public override bool IsNeedConfigureRegister
        {
            get
            {
                return true;//在此芯片中，是可以配置寄存器的，并且要用存在底层的数据
            }
        }

        /// <summary>
        /// Reports every scan type as unsupported, whatever is passed. CanManualAdjustRefreshRate
        /// below allows manual refresh adjustment for all of them.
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
