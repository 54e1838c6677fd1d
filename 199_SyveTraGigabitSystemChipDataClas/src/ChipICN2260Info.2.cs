/*
 * Describes the ICN2260 driver chip to the rest of the system through ChipInfoBase. It reports
 * fixed flags, a 48-channel count, a library version of zero and the scan types it accepts. Each
 * instance creates its own scanner-capability and calculator objects in the constructor and hands
 * the same two objects back on every read of ScanBdCap and CommonCaculator. State kept by the
 * capability object therefore persists between calls. HighOrLowEffective and ChipType instead
 * build a new object on each read.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICN2260属性
    /// </summary>
    public class ChipICN2260Info : ChipInfoBase
    {
        /// <summary>
        /// Created once per instance. It keeps its timing results in its own fields between
        /// UpdateParameters calls.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICN2260Info()
        {
            // The capability object creates its own ChipICN2260Caculator, so it does not share the
            // calculator held in _commonCaculator.
            _scanBdCap = new ChipICN2260ScannerCapability();
            _commonCaculator = new ChipICN2260Caculator();
        }
        public override string ChipName
        {
            get { return "ICND2260"; }
        }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // High-active output with the gray-bit flag on and a gray bit of zero. A new
                // object is returned on each read, so changes made to one do not carry over to the
                // next read.
                return new ChipHighOrLowEffectiveInfo { EffectiveType = ChipEffectiveType.High, IsGrayBitEnable = true, GrayBit = (byte)0 };
            }
        }
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(EnumChip.CHIP_ICN2260);
            }
        }
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }
        /// <summary>
        /// 是否为通用芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 获取一个芯片内部集成的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 48;
            }
        }
        /// <summary>
        /// 芯片功能（00E0:安霸  E2：5951  80:9732..）
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0x07;
            }
        }
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 芯片属性中是否记录PWM及恒流 灰度增强相关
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
            get
            {
                return false;
            }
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
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Compares integer values of the enum. Any value from ScanType1 to ScanType32, both
            // ends included, is accepted, and any value outside that range is rejected, including
            // casts of undefined numbers.
            return ((int)scanType >= (int)ScanType.ScanType1 && (int)scanType <= (int)ScanType.ScanType32);
        }

        /// <summary>
        /// 频率是否支持手动调节
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate is never manually adjustable, whatever scan type is passed.
            return false;
        }
    }
}
