/*
 * Describes the ICND2165 chip to the rest of the system through fixed answers to the ChipInfoBase
 * queries. It reports a 16-channel PWM chip with part numbers and driver function code 0x23, with
 * no gray enhancement and no automatic or manual refresh-rate adjustment, and it accepts scan
 * types numbered 1 through 32. The constructor creates one scanner capability object and one
 * calculator object, which ScanBdCap and CommonCaculator return on every call. HighOrLowEffective
 * and ChipType build a new object on each access.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2165Info : ChipInfoBase
    {
        /// <summary>
        /// Created once in the constructor; every ScanBdCap call returns this same object.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap;
        /// <summary>
        /// Created once in the constructor; every CommonCaculator call returns this same object.
        /// </summary>
        private ICommonCaculator _commonCaculator;

        public ChipICND2165Info()
        {
            this._scanBdCap = new ChipICND2165ScannerCapability();
            this._commonCaculator = new ChipICND2165Caculator();
        }

        /// <summary>
        /// 芯片名称。
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "ICND2165";
            }
        }

        /// <summary>
        /// 获取芯片高低有效信息。
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object on each call, so a caller that changes it does not affect what
                // later calls return.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.E_CHIP_NORMAL_SAVE_BRIGHT_TEMP,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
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

        /// <summary>
        /// 获取芯片类型。
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Built anew each time from the same enum value that ChipICND2165ExtendProperty
                // assigns in its constructor.
                return new ChipType(Enum_Chiptype.emValue_ICND2165);
            }
        }

        /// <summary>
        /// 芯片变色补偿版本。
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取当前芯片是否为普通群芯片。
        /// </summary>
        /// <returns>群芯片标记</returns>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取当前芯片是否PWM芯片。
        /// </summary>
        /// <returns>PWM芯片标记</returns>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 每个芯片含有的通道数量。
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// 获取驱动芯片功能符
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0x23;
            }
        }

        /// <summary>
        /// 判断该芯片是PWM并且存在局号。
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持灰度增强。
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否无增益但需要配置。
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否支持刷新率自动调节。
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 是否支持该扫描方式。
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>true 支持。false 不支持。</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Compares the enum's numeric value, so any member numbered 1 to 32 is accepted and
            // any value outside that range, including 0, is rejected.
            int num = (int)scanType;
            return 1 <= num && num <= 32;
        }

        /// <summary>
        /// 能否手动调节刷新率。
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scan type; the argument is not consulted.
            return false;
        }

        /// <summary>
        /// 特殊寄存器配置是否含义有效配置。
        /// </summary>
        public override bool IsNeedConfigureRegister { get { return false; } }
    }
}
