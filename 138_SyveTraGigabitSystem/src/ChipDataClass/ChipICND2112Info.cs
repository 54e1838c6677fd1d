/*
 * Describes the ICND2112 driver chip to the rest of the program as a ChipInfoBase that MEF
 * exports, so it is found alongside other chip descriptions. The constructor creates one
 * scanner-capability object and one calculator, and the two read-only overrides hand out those
 * same instances for the object's lifetime. Most other members return fixed values: a PWM,
 * non-common chip with 16 channels, library version 0, and no manual refresh-rate adjustment.
 * Scan-type support is a numeric range check, and the description and deghost flag are plain
 * settable properties.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports this type under the ChipInfoBase contract, so importers see it only through the
    /// base type.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipICND2112Info : ChipInfoBase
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
        /// <summary>
        /// Both helpers are built once here and never replaced, so callers that cast ScanBdCap to
        /// ChipICND2112ScannerCapability, or CommonCaculator to ChipICND2112Caculator, rely on this
        /// construction.
        /// </summary>
        public ChipICND2112Info()
        {
            _scanBdCap = new ChipICND2112ScannerCapability();
            _commonCaculator = new ChipICND2112Caculator();
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.ICND2112; }
        }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public override string Discription
        {
            get;
            set;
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
        /// 每个芯片包含的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 驱动芯片的功能（当支持停显时，要或0x04;当支持亮度同步闪烁时，要或0x02）
        /// </summary>
        public override byte DriverFunction
        {
            // 0x0F sets the low four bits, which include both the 0x04 and 0x02 flags named in the
            // summary above.
            get { return 0x0F; }
        }

        /// <summary>
        /// PWM芯片有些没有实现 12bit PartNum的设置，这里统一判断
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否可以手动修改刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// 是否支持扫描类型
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Only the numeric value of the enum matters: values 1 through 32 inclusive pass, so
            // 16 returns true while 0 or 33 returns false.
            int type = (int)scanType;
            if (type >= 1 && type <= 32)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 当bit有效数升级时，是否支持新的增强灰度算法
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }
        /// <summary>
        /// 不用配置电流增益，但是设置，
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }
        /// <summary>
        /// 是否支持驱动芯片的盲区消除
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }
    }
}
