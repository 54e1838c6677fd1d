/*
 * Describes the FM6565E chip to the rest of the system through fixed answers: its type number,
 * name, channel count, driver function, register settings and PWM and clock-edge flags. The
 * constructor creates one ChipFM6565EScannerCapability and one ChipFM6565ECaculator, and ScanBdCap
 * and CommonCaculator return those same instances on every read, so state the capability object
 * keeps between calculations is shared by every caller of this info object. The type number 405
 * matches the one used by the extend property, RAM data and scanner config classes.
 */
using System;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片FM6565E的基本信息类
    /// </summary>
    public class ChipFM6565EInfo : ChipInfoBase
    {
        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }
        IScanBoardNewCapability _scanBdCap { get; set; }= null;

        /// <summary>
        /// 通用芯片计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get
            {                
                return _commonCaculator;
            }
        }
        ICommonCaculator _commonCaculator { get; set; } = null;

        /// <summary>
        /// A new ChipType is built on each read, so callers each get a separate instance.
        /// </summary>
        public override ChipType ChipType { get { return new ChipType(405, false); } }
        public override byte ChipLibVersion { get { return 0; } }
        public override String ChipName { get { return "FM6565E"; } }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Each read returns a new object, so a caller that changes it does not affect
                // later reads.
                ChipHighOrLowEffectiveInfo high = new ChipHighOrLowEffectiveInfo();
                high.EffectiveType = ChipEffectiveType.LowEffective;
                high.IsGrayBitEnable = true;
                high.GrayBit = 0;
                return high;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM6565EInfo()
        {
            _scanBdCap = new ChipFM6565EScannerCapability(); 
            _commonCaculator = new ChipFM6565ECaculator();
        }

        /// <summary>
        /// 芯片描述，此值通过加载芯片资源dll获取
        /// </summary>
        public override string Discription{ get; set; }
        public override bool IsCommonChip { get { return false; } }
        public override bool IsPWMChip { get { return true; } }
        public override byte ChannelNumPerChip { get { return 16; } }
        /// <summary>
        /// 是否支持驱动接口反鬼影使能
        /// </summary>
        public override Boolean IsSupportDriverInterDeghostEnable { get; set; }
        /// <summary>
        /// Matches the DriverFucntion value that ChipFM6565EScannerConfigData writes onto FM6565E
        /// scan boards.
        /// </summary>
        public override byte DriverFunction { get { return 35; } }
        public override bool IsPWMAndHavePartNum { get { return true; } }
        public override bool IsSupport5042GrayEnhanced { get { return false; } }
        public override bool IsNoCurrentGainButConfig { get { return false; } }
        public override bool IsSupportChipAutoRefreshRate { get { return false; } }
        public override bool IsNeedConfigureRegister { get { return false; } }
        //芯片寄存器配置方式
        public override RegConfigMode RegConfigMode { get { return RegConfigMode.LocalMustConfigRow; } }
        public override int RegNum { get { return 41; } }
        /// <summary>
        /// 芯片寄存器数据是否在02发送帧
        /// </summary>
        public override bool RegDataIsIn02Addr { get { return false; } }
        public override bool DclkIsSeriesOutput { get { return true; } }
        public override bool IsDDRMode { get { return false; } }
        public override bool IsDoubleEdgeCount { get { return false; } }
        public override bool IsEndRiseEdge { get { return false; } }
        public override bool IsForTBS { get { return true; } }


        /// <summary>
        /// 是否支持该扫描方式（1-32扫）
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Accepts any scan type whose numeric value is 1 to 32 inclusive, e.g. 16 passes and
            // 33 fails, whether or not the value is a named ScanType member.
            int type = (int)scanType;
            if (type >= 1 && type <= 32)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh rate is not adjustable by hand for any scan type; RefNumPerVs is computed by
            // ChipFM6565EScannerCapability.
            return false;
        }
    }
}
