/*
 * Describes the ICND2169 driver chip to the rest of the system through fixed answers to
 * ChipInfoBase. These cover the register count and configuration mode, clock-edge and DDR flags,
 * PWM behaviour, 16 channels per chip, the chip type code and the driver function code. The
 * constructor creates one scanner-capability object and one ChipICND2169Caculator. ScanBdCap and
 * CommonCaculator hand back those same two instances for the object's whole lifetime, so every
 * caller shares them.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2169Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;

        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Both helpers are created once, here, because the properties below only return the stored
        /// references and never create new ones.
        /// </summary>
        public ChipICND2169Info()
        {
            _scanBdCap = new ChipICND2169ScannerCapability();
            _commonCaculator = new ChipICND2169Caculator();
        }

        #region ChipInfoBase 成员

        public override Common.RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.RUNNING_REG_CONFIG; }
        }

        public override int RegNum
        {
            get { return 47; }
        }

        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

        public override bool IsDDRMode
        {
            get { return false; }
        }

        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }

        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        public override bool IsForTBS
        {
            get { return true; }
        }

        public override string ChipName
        {
            get { return "ICND2169"; }
        }
        /// <summary>
        /// 对应芯片的消影灰度
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so a caller that modifies the returned info
                // does not change what the next caller sees.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HIGH_EFFECTIVE,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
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
            // The code 288 and the false flag match the ChipType assigned in the
            // ChipICND2169RGBVExtendProperty constructor. A new instance is returned on each read.
            get { return new ChipType(288, false); }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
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
            get { return 16; }
        }

        public override byte DriverFunction
        {
            // The same 0x23 is what ChipICND2169RGBVExtendProperty.ToArray writes at offset 0x23
            // of the scanner parameter block.
            get { return 0x23; }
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

        public override bool IsSupportChipAutoRefreshRate
        {
            get
            {
                return false;
            }
        }

        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        #endregion

        #region IScanBoardNewCapability 成员

        /// <summary>
        /// 判断该芯片是否支持该扫描类型
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>芯片是否支持该种扫描类型，返回true支持</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The range is inclusive on both ends. An enum value of 0, or any value above 0x40, is
            // reported as unsupported.
            return ((int)scanType >= 0x01 && (int)scanType <= 0x40);
        }
        /// <summary>
        /// 芯片是否支持手动调整刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false whatever scan type is passed.
            return false;
        }
        #endregion
    }
}
