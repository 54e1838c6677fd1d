/*
 * Describes the UCS512C_V2 RGBV chip to the rest of the system. It reports a fixed identity and a
 * three-channel PWM driver at capability level 15, and it supports no scan type and no manual
 * refresh-rate adjustment. The constructor creates one scanner-capability object and one
 * calculator. ScanBdCap and CommonCaculator then return those same two objects for the life of the
 * instance, so any state the capability object keeps between updates is shared by everyone who
 * reads it.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS512_V2Info : ChipInfoBase
    {
        #region 二级数据
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        #endregion

        #region 一级数据
        /// <summary>
        /// A new ChipType is built on every read. It uses the same device code that the
        /// extend-property and scanner-config classes in this document set.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                return new ChipType((ushort)SyveTra.GigabitSystem.Common.LCTDevCode.UCS512C_V2_RGBV, false);
            }
        }
        public override string ChipName
        {
            get { return "UCS512C_V2"; }
        }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Each read returns a fresh object, so a caller that changes it does not change
                // what later reads return. The values are high-level effective, with the gray bit
                // enabled at bit 0.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
        public ChipUCS512_V2Info()
        {
            _scanBdCap = new ChipUCS512_V2ScannerCapability();
            _commonCaculator = new ChipUCS512_V2Caculator();
        }
        #endregion

        #region 基本属性
        /// <summary>
        /// This is a plain auto-property with no default, so it stays null until a caller sets it.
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
            get { return 3; }
        }
        /// <summary>
        /// This auto-property starts false and only changes when a caller sets it.
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
        #endregion

        #region 全局功能
        /// <summary>
        /// Level 15 matches the value that the extend property writes to byte 35 and that the
        /// scanner config data puts into DriverFucntion.
        /// </summary>
        public override byte DriverFunction
        {
            get { return (byte)ScanDriverCapabilityLevel.Level15; }
        }
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }
        /// <summary>
        /// 是否支持灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        #endregion

        #region 屏幕症状
        /// <summary>
        /// Returns false for every scan type, including any the enum may gain later.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        #endregion 

        #region 刷新率调节
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
        #endregion

    }
}
