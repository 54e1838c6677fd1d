/*
 * Describes the LS9937D to the rest of the system through MEF as a ChipInfoBase. It is mostly
 * fixed flags and constants, plus the scanner-capability and calculator objects it creates once
 * and hands out through ScanBdCap and CommonCaculator. Its ChipType is Ls9937D, the same value the
 * extend-property and config-data classes set.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9937DInfo : ChipInfoBase
    {
        #region 声明

        /// <summary>
        /// Both objects are created in the constructor and are readonly, so every caller of this
        /// info object shares the same capability and calculator instances.
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public override string ChipName
        {
            get { return "LS9937D"; }
        }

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
            get { return ChipType.Ls9937D; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changes a caller makes to it are not
                // kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public ChipLS9937DInfo()
        {
            _scanBdCap = new ChipLS9937DScannerCapability();
            _commonCaculator = new ChipLS9937DCaculator();
        }


        #endregion

        /// <summary>
        /// Plain auto-property with no default; it stays null until something assigns it.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return true; }
        }

        public override bool IsPWMChip
        {
            get { return false; }
        }

        public override bool IsLSChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get { return 0; }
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
        /// Gamma tables for this chip use the LS9935 model.
        /// </summary>
        public override GammaModel GammaAlgorithmModel
        {
            get { return GammaModel.LS9935; }
        }

        /// <summary>
        ///  此芯片是否支持扫描方式
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Compares the enum's underlying integers, so every value numerically between Scan1
            // and Scan64, inclusive, is accepted.
            return (int)scanType >= (int)ScanType.Scan1 && (int)scanType <= (int)ScanType.Scan64;
        }

        /// <summary>
        /// 此芯片能否手动调整刷新频率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate cannot be adjusted by hand for any scan type.
            return false;
        }
    }
}
