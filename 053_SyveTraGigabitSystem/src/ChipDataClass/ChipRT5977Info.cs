/*
 * Describes the RT5977 driver chip to the rest of the system by giving fixed answers to the
 * ChipInfoBase questions. It reports a PWM chip that is not a common-type chip, scan function
 * 0x03, no supported scan type and no manual refresh-rate change. The constructor creates one
 * scanner-capability object and one calculator, and the two properties return those same instances
 * for the object's whole lifetime. Callers can change only the description, the per-chip channel
 * count and the deghost flag.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5977Info : ChipInfoBase
    {

        #region 字段及属性

        /// <summary>
        /// 扫描盒性能接口
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                // Returns the instance built in the constructor; the field is readonly, so every
                // read yields the same object.
                return _scanBdCap;
            }
        }

        /// <summary>
        /// 芯片通用计算项的计算项
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }

        /*成员变量*/
        /// <summary>
        /// 扫描盒性能接口
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// 芯片通用计算项的计算项
        /// </summary>
        private readonly ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// 每颗芯片的驱动通道
        /// </summary>
        private byte _channelNumPerChip = 16;

        #endregion


        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipRT5977Info()
        {
            // Both helpers are created here because their fields are readonly and can be set only
            // in a constructor; without these lines both properties would return null.
            _scanBdCap = new ChipRT5977ScannerCapability();
            _commonCaculator = new ChipRT5977Caculator();
        }
        #endregion
        /// <summary>
        /// 驱动芯片描述
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        /// <summary>
        /// 驱动芯片是否是共阴芯片,这里的共阴是指工程概念，不是电路的概念
        /// 如驱动是NMOS管就返回true反之如果是PMOS就返回false
        /// </summary>
        /// <remarks>True表示共阴，FALSE表示共阳</remarks>
        public override bool IsCommonChip
        {
            get
            {
                // Fixed for this chip; there is no setter, so an instance cannot change it.
                return false;
            }
        }

        /// <summary>
        /// 是否为PWM芯片,驱动芯片内部使用PWM算法就返回true反之为FALSE
        /// </summary> 
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 每颗芯片对应的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Starts at 16 and accepts any byte, including 0, without a check.
            get { return _channelNumPerChip; }
            set
            {
                _channelNumPerChip = value;
            }
        }


        /// <summary>
        /// 配置驱动芯片的参数是否支持驱动间去鬼影使能(默认是不打开这个功能的)
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Auto-property, so it stays false until a caller sets it.
            get; set;
        }
        /// <summary>
        /// 驱动芯片的扫描类型
        /// </summary>
        public override byte DriverFunction
        {
            get
            {
                return 0x03;
            }

        }

        /// <summary>
        /// 是否是PWM算法芯片
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否没有电流增益功能但是有配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 芯片是否支持该扫描类型(运算放大器)
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>是否支持这种扫描类型</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Rejects every scan type, because the argument is never inspected.
            return false;
        }

        /// <summary>
        /// 是否可手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>是否支持这种扫描类型</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            //该芯片不支持删改刷新率
            return false;
        }

        public override ChipType ChipType
        {
            // Builds a new ChipType on each read, using the same 359/false arguments that the
            // ChipRT5977RGBVExtendProperty constructor assigns, so both classes describe one chip.
            get { return new ChipType(359, false); }
        }

        public override string ChipName
        {
            get { return "RT5977"; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Returns a fresh object on each read, so a caller that edits the result does not
                // change what later reads see.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.ChipLowEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }
    }
}
