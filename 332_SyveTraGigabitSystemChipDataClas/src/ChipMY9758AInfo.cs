/*
 * Describes the MY9758A chip to the rest of the system: fixed answers for its name, type and
 * feature flags, plus a scanner capability object and a calculator object. Each of those two
 * objects is created once in the constructor and returned on every read. Callers can change only
 * the channel count, the description and the inter-deghost flag.
 */
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMY9758AInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Channels per chip start at 48 and can be overwritten through ChannelNumPerChip.
        /// </summary>
        private byte _channelNumPerChip = 48;

        public ChipMY9758AInfo()
            : base()
        {
            // Each info instance owns its own capability and calculator. The capability object
            // builds its own ChipMY9758ACaculator, so it does not share the one created here.
            this._scanBdCap = new ChipMY9758AScannerCapability();
            this._commonCaculator = new ChipMY9758ACaculator();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        public override ChipType ChipType
        {
            get { return ChipType.MY9758A; }
        }

        public override string ChipName
        {
            get { return "MY9758A"; }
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
            get
            {
                return this._channelNumPerChip;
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

        //配置寄存器时没有色彩增益调节
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        //需要配置芯片寄存器
        public override bool IsNeedConfigureRegister
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false for every scan type, while CanManualAdjustRefreshRate below returns true
        /// for every one.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so any changes a caller makes to it are not
                // kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
    }
}
