/*
 * Describes the GS8208 to the rest of the system as a PWM chip with low-effective polarity, a
 * fixed name and chip type code 266. Its constructor builds the capability and calculator objects,
 * which ScanBdCap and CommonCaculator hand out. ChipGS8208RGBVExtendProperty and
 * ChipGS8208ScannerConfigData build the same ChipType(266), and that code is what ties the three
 * classes to one chip. Only ChannelNumPerChip, Discription and IsSupportDriverInterDeghostEnable
 * can be set. Every other member returns a constant or one of the two objects made in the
 * constructor.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// GS8208的芯片信息类
    /// </summary>
    public class ChipGS8208Info : ChipInfoBase
    {
        /// <summary>
        /// GS8208的芯片能力集
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;

        /// <summary>
        /// GS8208的扫描参数计算器
        /// </summary>
        private ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// 获取芯片能力集
        /// </summary>
        /// <value>芯片能力集对象</value>
        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ChipInterface.ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            get
            {
                // A new ChipType is built from 266 on each read, matching the value the extend
                // property's constructor stores.
                return new SyveTra.GigabitSystem.Common.ChipType(266);
            }
        }

        public override string ChipName
        {
            get
            {
                return "GS8208";
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Each read returns a fresh object (low-effective, gray bit enabled, gray bit 0),
                // so a caller that edits it does not change what later reads report.
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo();  
                info.EffectiveType = ChipEffectiveType.Low; 
                info.IsGrayBitEnable = true;
                info.GrayBit = 0;
                return info;
            }
        }

        public ChipGS8208Info()
        {
            // Both objects are made once per chip info and shared by every caller of the two
            // properties. The capability also creates its own separate calculator.
            _scanBdCap = new ChipGS8208ScannerCapability();
            _commonCaculator = new ChipGS8208Caculator();
        }

        /// <summary>
        /// Backing value for ChannelNumPerChip. It starts at 3 and keeps any byte assigned, with no
        /// range check.
        /// </summary>
        private byte _channelNumPerChip = 3;
        public override string Discription { get; set; }
        /// <summary>
        /// 常亮芯片默认值，此处为false
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是PWM芯片默认值，此处为true
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 每个芯片对应的通道数（默认为3）
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get
            {
                return _channelNumPerChip;
            }
            set
            {
                _channelNumPerChip = value;
            }
        }

		/// <summary>
        /// 是否支持消隐模式, 默认false
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 驱动芯片功能设置
        /// </summary>
        public override byte DriverFunction
        {
            // Reports 15, the same value ChipGS8208ScannerConfigData writes to DriverFucntion and
            // ChipGS8208RGBVExtendProperty.ToArray writes as 0x0f to byte 35.
            get { return 15; }
        }

         /// <summary>
        /// 是否为PWM芯片，且区分型号
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持灰度增强，默认:false,目前如果有该特性的芯片有5042
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否支持没有电流增益，但还是下传数据，目前如果有该特性的芯片有2283，2023，5016PWM，
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 当前模块是否支持指定的扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>true 支持, 
        /// false 不支持</returns>
        public override bool IsSupportScanType(Common.ScanType scanType)
        {
            // Every scan type is reported as unsupported, and CanManualAdjustRefreshRate below
            // likewise returns false for any input.
            return false;
        }

        /// <summary>
        /// 用当前模块是否能手动调节刷新率
        /// </summary>
        /// <returns>true 可以, 
        /// false 不可以</returns>
        public override bool CanManualAdjustRefreshRate(Common.ScanType scanType)
        {
            return false;
        }
    }


}
