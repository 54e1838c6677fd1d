/*
 * Describes the NT27003 chip to the system as a MEF-exported ChipInfoBase. It returns fixed
 * identity values, flags and a driver function code. It also hands out one scanner-capability
 * object and one calculator, both created in the constructor and returned by the ScanBdCap and
 * CommonCaculator getters.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipNT27003Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Both helpers are created once per instance, so every caller of the getters shares the
        /// same capability object and whatever state its UpdateParameters stored.
        /// </summary>
        public ChipNT27003Info()
        {
            _scanBdCap = new ChipNT27003ScannerCapability();
            _commonCaculator = new ChipNT27003Caculator();
        }

        public override ChipType ChipType
        {
            get { return ChipType.CT_NT27003; }
        }

        public override string ChipName
        {
            get { return "NT27003"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /// <summary>
        /// A new object is built on every read, so changes a caller makes to it do not carry into
        /// later reads.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                ChipHighOrLowEffectiveInfo highOrLowEffective = new ChipHighOrLowEffectiveInfo();
                highOrLowEffective.EffectiveType = ChipEffectiveType.HighLowVaild;
                
                highOrLowEffective.IsGrayBitEnable = true;
                highOrLowEffective.GrayBit = 0x00;
               
                return highOrLowEffective;
            }
        }

        /// <summary>
        /// 0x07 is the same code that ChipNT27003ScannerConfigData writes into DriverFucntion.
        /// </summary>
        public override byte DriverFunction
        {
            get { return 0x07; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 69; }
        }

        public override bool IsPWMChip 
        { 
            get { return true; } 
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
    }
}
