/*
 * Describes the fixed traits of the ICN2260 chip to the rest of the system by overriding
 * ChipInfoBase. Nearly every member returns a constant: it is a PWM chip with an integrated FPGA
 * and 40 channels per chip, and it has no automatic or manual refresh-rate support. The
 * constructor builds one scanner-capability object and one ChipICN2260Caculator. ScanBdCap and
 * CommonCaculator hand out those same two instances for the life of the info object.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    ///<summary>
    /// 芯片ICN2260属性集
    ///</summary>
    public class ChipICN2260Info : ChipInfoBase
    {
        /// <summary>
        /// Created once in the constructor and returned by ScanBdCap, so every caller of one info
        /// instance shares this capability object.
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// Returned by CommonCaculator; it is the calculator that supplies gray scale, GCLK counts
        /// and shift units for this chip.
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        public ChipICN2260Info()
        {
            _scanBdCap = new ChipICN2260ScannerCapability();
            _commonCaculator = new ChipICN2260Caculator();
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName
        {
            get { return "ICND2260TTL_V2.0"; }
        }

        /// <summary>
        /// 芯片高低电平有效
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            // A new object is built on every read, so a caller that edits the returned value does
            // not change what later reads give.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.High, IsGrayBitEnable = true, GrayBit = 0 }; }
        }
        /// <summary>
        /// 获取芯片扫描板属性，扫描板可调最大刷新率扫描线数
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap { get { return _scanBdCap; } }

        /// <summary>
        /// 通用的计算函数接口
        /// </summary>
        public override ICommonCaculator CommonCaculator { get { return _commonCaculator; } }

        /// <summary>
        /// 芯片型号：ChipType
        /// 1.高八位表示产品的大版本号  小于10
        /// 2.高八位bit7表示产品分支  0：基本芯片 1：专用芯片
        /// 3.低八位表示产品型号
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A fresh ChipType is built on each read. The value 291 is the same one that
                // ChipICN2260RGBVExtendProperty and ChipICN2260RamICData use, so these classes
                // must be changed together.
                return new ChipType(291, false);
            }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片单包驱动最大点数（=驱动点数*每一位的个数）
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // The same 40 per chip that ChipICN2260Caculator multiplies by ICNumber to get the
            // shift-unit count.
            get { return 40; }
        }

        /// <summary>
        /// 芯片驱动器件的功能标志
        /// </summary>
        public override byte DriverFunction
        {
            get { return (byte)ICDriverFunction.PWM; }
        }

        /// <summary>
        /// 芯片寄存器的定义与具体厂家的PWM芯片有关，属于PWM芯片且用该芯片的扫描板显示屏数据需要依据该标志位判断芯片是否进行分时赋值
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片是否支持5042灰度增强（仅发送对应是的多通道灰度数据，通道0-4）
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片没有Current Gain选项配置，但需要下发当前配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片能否实现自适应刷新率
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 是否是内部集成FPGA的芯片
        /// </summary>
        public override bool IntegratedRCChip
        {
            get { return true; }
        }

        /// <summary>
        /// 是否需要额外下发芯片配置寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片是否支持当前扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>返回true：支持当前扫描方式；返回false：不支持当前扫描方式</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The enum is compared by its numeric value: any ScanType from 1 to 32 inclusive is
            // accepted, and anything else, including 0, is rejected.
            int scanTypeVal = (int)scanType;
            if (1 <= scanTypeVal && scanTypeVal <= 32)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 芯片能否配置自刷新率
        /// SDK2.0的芯片才支持去配置内部自刷新
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>true：能配置自刷新率；false:不能配置自刷新率</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type; the argument is not
            // read.
            return false;
        }
    }
}
