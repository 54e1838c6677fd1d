/*
 * Describes the HX8964 driver chip to the rest of the system through fixed identity and capability
 * values plus the two calculators used for its scan timing and gray depth. The constructor creates
 * one ChipHX8964AScannerCapability and one ChipHX8964Caculator, and every read of ScanBdCap and
 * CommonCaculator returns those same instances. State that the capability keeps from its last
 * UpdateParameters call is therefore shared by every user of this object.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片HX8964 A计算规则类
    /// 芯片HX8964 B计算规则类
    /// </summary>
    public class ChipHX8964Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        private ICommonCaculator _commonCaculator = null;

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }


        public ChipHX8964Info()
        {
           // The capability builds its own ChipHX8964Caculator internally, so the calculator
           // created below is a separate instance from the one it uses.
           _scanBdCap = new ChipHX8964AScannerCapability();

           _commonCaculator = new ChipHX8964Caculator();
        }

        /// <summary>
        /// 获取或设置 显示屏驱动芯片的描述 的值。
        /// </summary>
        public override string Discription
        {
            // An auto-property that starts as null and only holds what callers assign.
            get;
            set;
        }

        /// <summary>
        /// 获取 指示显示屏驱动芯片类型 的值。
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built on each read; 0x16a equals 362, the code that
                // ChipHX8964ExtendProperty sets in its constructor.
                return new ChipType(0x16a,false);
               
            }
        }

        /// <summary>
        /// 获取 芯片高低有效信息 的值。
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so changes a caller makes to the returned
                // value are not kept.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.HighEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 获取 芯片名称 的值。
        /// </summary>
        public override string ChipName
        {
            get
            {
                return "HX8964";
            }
        }

        /// <summary>
        /// 获取 指示芯片是否为通用芯片类型 的值。
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
				return false;
            }
        }

        /// <summary>
        /// 获取 指示显示芯片是否为PWM灰度类型 的值。
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 获取 显示屏驱动芯片单片通道数 的值。
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16;}
        }
        /// <summary>
        /// 获取或设置 显示屏驱动芯片是否支持扫描板硬件功能打开扫描板内插扫描功能的配置 的值。
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // An auto-property that starts as false and only holds what callers assign.
            get;
            set;
        }

        /// <summary>
        /// 获取 指示驱动功能配置支持情况的值。
        /// </summary>
        /// <remarks>
        /// 指示驱动功能配置支持情况的值为Int类型的值，每一个Bit作为一种情况的指示标志位。
        /// 每一位对应的驱动功能为：GammaEnable、FrequencyDiv、CurrentGain、GrayOrder、ResetMode、GrayMethod、角度补偿、色彩增强、低灰增强、锁定刷新频率、暗场抖动漏光优化
        /// 配置示例：0x01023，即对应的bit位为1，即为110_0000_0011代表芯片支持Gamma配置、CurrentGain配置、色彩增强功能、低灰增强、锁定刷新频率、暗场抖动漏光优化 功能的配置。
        /// </remarks>
        public override byte DriverFunction
        {
            // 0x23 sets bits 0, 1 and 5 of the flag word described in the remarks.
            get { return 0x23;}
        }

        /// <summary>
        /// 获取 是否是PWM型并且有PartNum（即MBI5042系列）芯片的值。
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取是否5042增强版灰度 的值。
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取 指示该芯片是否没有操作CurrentGain的功能但是有从芯片配置文件中读取CurrentGain的值的功能的值。
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false for every scan type passed in.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every scan type, so no refresh rate is reported as manually adjustable
        /// for this chip.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
