/*
 * Describes the CFD955C chip to the rest of the system through ChipInfoBase: fixed identity, flags
 * and capabilities. Each instance builds its own scanner-capability object and its own calculator.
 * The capability object creates a separate calculator internally, so values computed through
 * ScanBdCap.UpdateParameters do not appear in the CommonCaculator instance exposed here.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C芯片的信息
    /// </summary>
    public class ChipCFD955CInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public ChipCFD955CInfo()
        {
            _scanBdCap = new ChipCFD955CScannerCapability();
            _commonCaculator = new ChipCFD955CCaculator();
        }

        /// <summary>
        /// 属性：获取芯片型号
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType with code 400 and false is built on every get.
            // ChipCFD955CScannerConfigData uses the same pair.
            get { return new ChipType(400, false); }
        }
        
        /// <summary>
        /// 属性：芯片的名称
        /// </summary>
        public override string ChipName
        {
            get { return "CFD955C"; }
        }

        /// <summary>
        /// 属性：得到扫描板能力接口
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 属性：得到芯片通用计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 属性：返回OE信号的高低电平有效类型及GrayBit信息
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on each access. It describes a low-active OE signal
                // with GrayBit enabled and set to zero.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0x00
                };
            }
        }

        /// <summary>
        /// 属性：返回每颗芯片的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 属性：返回芯片驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            // Matches the 0x03 that ChipCFD955CScannerConfigData writes into the scan board's
            // DriverFucntion.
            get { return 0x03; }
        }

        /// <summary>
        /// 属性：是否是通用芯片（有些情况下配成大通道芯片显示）
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }
        
        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            // This chip is reported as PWM, but IsPWMAndHavePartNum below is false.
            get { return true; }
        }

        /// <summary>
        /// 属性：芯片显示的描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 属性：GCLK是否支持靠前靠后
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 属性：是否是PWM芯片 并且是否有PartNum
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        /// <summary>
        /// 属性：是否支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 属性：电流分段调节是否没有电流增益但配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        /// <summary>
        /// 给出是否支持扫描板类型
        /// </summary>
        /// <param name="scanType">要校验的扫描板类型</param>
        /// <returns>返回是否支持校验的扫描板类型</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, while CanManualAdjustRefreshRate returns true for
            // every one.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true; 
        }

    }
}
