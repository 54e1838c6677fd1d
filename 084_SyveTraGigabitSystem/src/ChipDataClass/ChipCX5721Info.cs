/*
 * Describes the CX5721 to the rest of the system through fixed answers: chip type, name, 16-bit
 * gamma, driver function 3, 16 channels per chip, PWM, and low-effective output. Each instance
 * creates its own ChipCX5721ScannerCapability in the constructor, and ScanBdCap returns it.
 * CommonCaculator returns a field that nothing here assigns, so it stays null.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{   
    public class ChipCX5721Info : ChipCommonData.ChipInfoBase
    {
        #region Membership
        ChipDataClass.ChipInterface.IScanBoardNewCapability _scanBdCap = null;
        ChipDataClass.ChipInterface.ICommonCaculator _commonCaculator = null;
        #endregion

        #region public override
        override public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }
        override public ChipDataClass.ChipInterface.ICommonCaculator CommonCaculator { get { return _commonCaculator; } }
        override public ChipType ChipType { get { return new ChipType(0x0108, false); } }
        override public string ChipName { get { return "CX5721"; } }
        override public GammaAdjustEnum GammaAdjust { get { return GammaAdjustEnum.Enable16Bit; } }
        override public byte DriverFunction { get { return 0X03; } }
        override public byte ChannelNumPerChip { get { return 16; } }
        override public bool IsPWMChip { get { return true; } }
        /// <summary>
        /// A new info object is built on every read, so no two callers share one instance.
        /// </summary>
        override public ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.EffectiveLow,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        #endregion

        #region ctor
        public ChipCX5721Info()
        {
            _scanBdCap = new ChipCX5721ScannerCapability();
        }
        #endregion

        #region Voids
        /// <summary>
        /// This returns false for every scan type, while CanManualAdjustRefreshRate returns true
        /// for every scan type.
        /// </summary>
        override public bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        override public bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
        #endregion
    }
}
