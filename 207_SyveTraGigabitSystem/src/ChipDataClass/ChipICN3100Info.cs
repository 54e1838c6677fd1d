/*
 * Describes the ICN3100 driver chip to the rest of the system as a ChipInfoBase. It reports fixed
 * identity and capability flags, a settable channel count, and two helper objects that do the
 * capability and calculation work. Each instance builds its own ChipICN3100ScannerCapability and
 * ChipICN3100Caculator in the constructor and returns them through ScanBdCap and CommonCaculator.
 * Because those fields are private and set only there, two ChipICN3100Info objects never share
 * helpers.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using System.Windows.Forms;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


    /// <summary>
    /// ICN3100的芯片信息类
    /// </summary>
    public class ChipICN3100Info : ChipInfoBase
    {
        #region 属性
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
            // A new ChipType value is built on every read, so comparisons must go by value rather
            // than by reference.
            get { return new ChipType(ChipType.ENUM.ICN3100); }
        }
        public override string ChipName { get { return "ICN3100"; } }
        #endregion

        /// <summary>
        /// 扫描板能力
        /// </summary>
        private ChipInterface.IScanBoardNewCapability _scanBdCap = null;

        private ChipInterface.ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// Defaults to 3 channels per chip. Unlike most members here it has a setter, so the value
        /// can differ between instances.
        /// </summary>
        private byte _channelNumPerChip = 3;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN3100Info()
        {
            _scanBdCap = new ChipICN3100ScannerCapability();  //如果能保证是单线程，可以使用静态对象,没必要每次都new
            _commonCaculator = new ChipICN3100Caculator();
        }

        #region 基本信息

        /// <summary>
        /// 描述信息
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 公共恒流芯片还是PWM控制芯片
        /// </summary>
        public override bool IsCommonChip
        {
            // Reports a PWM chip rather than a common constant-current chip, in line with
            // IsPWMChip below.
            get { return false; }
        }

        /// <summary>
        /// 是否是锁存型芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// pwm芯片每颗芯片通道数 
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return _channelNumPerChip; }

            set { _channelNumPerChip = value; }
        }

        /// <summary>
        /// 芯片是否支持扫描板级功能消重，默认不支持，需要时重载 
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable 
        {
            // An auto-property, so it reads false until something assigns it.
            get;
            set; 
        }

        /// <summary>
        /// 芯片支持的扫描板级功能
        ///驱动功能
        ///bit0-bit3恒流驱动支持的功能：bit0：消隐；bit1：点间噪点消除；bit2:行间噪点消除；bit3：滚屏功能
        ///bit4-bit7PWM驱动支持的功能：bit4：休眠功能；bit5:回传功能；bit6：消隐；bit7:亮度平滑
        /// </summary>
        public override byte DriverFunction
        {
            // 0x0F sets bits 0 to 3 and clears bits 4 to 7 of the function table above. The same
            // value is written to DriverFucntion by ChipICN3100ScannerConfigData and to byte 35 by
            // the extended property's ToArray.
            get { return 0x0F; }
        }

        /// <summary>
        /// 是不是pwm芯片，并且分part，需要写库
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片是否支持中国新标或欧标的灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 解决 某些芯片没有电流增益的问题（如ICN3065), 但是其他软件配置会使用到电流增益的情况
        /// 此处和 baseChipInfo的IsNoCurrentGain不一样：
        /// 1. baseChipInfo的IsNoCurrentGain 是当需要下发的电流增益为空的时候不触发 OnSendPackage这个操作
        /// 2. 该属性也是在需要下发的电流增益空的时候不触发 OnSendPackage这个操作，但是，定制软件使用电流增益属性 【请重写相关接口】
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        #endregion

        /// <summary>
        /// 某个驱动是否支持这个扫描方式(增加扫描方式需要重载这个方法)
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>支持扫描方式则返回true,否则返回false</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Every scan type is reported unsupported. Per the summary, a chip that supports scan
            // types overrides this method.
            return false;
        }

        /// <summary>
        /// 是否支持手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>支持</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type.
            return false;
        }
    }
}
