/*
 * Describes the CNS7153 decoder chip to code that works through ChipInfoBase, and is exported
 * under that base type so MEF composition can find it among other chip descriptions. Most members
 * return fixed answers: a PWM chip with partitions, 16 channels per chip and driver function 3,
 * with no driver deghosting, no 5042 gray enhancement and no manual refresh-rate adjustment. The
 * constructor attaches this chip's own calculator and scanner-capability objects, which hold the
 * timing computations.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region 解码芯片信息类
    /// <summary>
    /// 解码芯片CNS7153芯片信息类
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipCNS7153Info : ChipInfoBase
    {
        #region 属性
        /// <summary>
        /// 扫描板功能能力接口
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get;
            set;
        }

        /// <summary>
        /// 公共数据计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ChipCNS7153; }
        }
        #endregion
        /// <summary>
        /// Each instance gets a fresh calculator and capability object; the capability object
        /// builds its own separate calculator, so the two calculators are not shared.
        /// </summary>
        public ChipCNS7153Info()
        {
            CommonCaculator = new ChipCNS7153Caculator();
            ScanBdCap = new ChipCNS7153ScannerCapability();
        }
        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
        /// <summary>
        /// PWM方式
        /// </summary>
        public override byte DriverFunction
        {
            get { return 3; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get { return false; }
        }
        /// <summary>
        /// 是否为PWM芯片且包含分区数
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否电流增益框下方没有（电流增益配置）按钮，是则为true
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; } 
        }
        /// <summary>
        /// 是否支持该扫描类型
        /// 1扫[1...32]扫描类型1-32合法，其余非法
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int scan = (int)scanType;
            // Only numeric scan types 1 through 32 pass: 1 and 32 return true, while 0 or 33
            // return false.
            if (1 <= scan && scan <= 32)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 该扫描类型是否手动调整刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns false for every scan type, so no scan mode of this chip offers manual
            // refresh-rate adjustment.
            return false;
        }
    }
    #endregion
}
