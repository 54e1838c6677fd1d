/*
 * Describes the FM6565CE driver chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase. Most members return fixed capability values, such as 16 channels per chip and PWM
 * operation. The constructor gives each instance its own ChipFM6565CEScannerCapability for scan
 * timing and ChipFM6565CECaculator for gray depth, which callers reach through ScanBdCap and
 * CommonCaculator.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6565CE芯片属性特性
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipFM6565CEInfo : ChipInfoBase
    {
        #region 接口属性字段
        //扫描板能力接口
        private IScanBoardNewCapability _scanBdCap = null;
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        //灰度分辨率接口
        private ICommonCaculator _commonCaculator = null;
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        public override ChipType ChipType
        {
            get { return ChipType.Chip_FM6565CE; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// Each instance creates its own capability object. That object keeps the results of its
        /// last calculation in fields, so separate instances do not share timing state.
        /// </summary>
        public ChipFM6565CEInfo()
        {
            _scanBdCap = new ChipFM6565CEScannerCapability();  //实现了IScanBoardNewCapability接口
            _commonCaculator = new ChipFM6565CECaculator();
        }

        /// <summary>
        /// Discription and IsSupportDriverInterDeghostEnable are plain settable properties with no
        /// fixed value, unlike the other flags.
        /// </summary>
        public override string Discription { get; set; }
        /// <summary>
        /// 是否是一体化芯片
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
        /// 芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 是否支持配置驱动消影使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 驱动功能类型
        /// </summary>
        public override byte DriverFunction
        {
            get { return 35; } // 00100011
        }

        /// <summary>
        /// 是否是PWM及单双根配置
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否提升灰度分辨率
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 设置电流，但无寄存器体现
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 是否支持芯片自动刷新率
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 是否需要配置寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        #region 芯片能力接口
        /// <summary>
        /// 是否支持该集合扫描方式
        /// </summary>
        /// <param name="scanType">集合扫描方式</param>
        /// <returns>状态值</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The ScanType value is read as a scan count, and any count from 1 to 64 inclusive is
            // accepted, so 32 passes while 0 or 65 is rejected.
            int scanCnt = (int)scanType;
            if (scanCnt >= 1 && scanCnt <= 64)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 通用算法类 for batch config

        /// <summary>
        /// 能否手动调整刷新率
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        /// <returns>能否</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scan type.
            return false;
        }
        #endregion

    }
}
