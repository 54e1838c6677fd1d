/*
 * Describes the LS9926 chip to the rest of the system and is exported through MEF as a
 * ChipInfoBase. The constructor creates one scanner-capability object and one calculator, and the
 * ScanBdCap and CommonCaculator properties return those same instances. Callers holding the same
 * Info object therefore share their state. The other members are fixed answers: a common chip, not
 * PWM, 16 channels per chip, driver function 0, no 5042 gray enhancement, no manual refresh-rate
 * adjustment. Discription and IsSupportDriverInterDeghostEnable are plain settable values.
 */
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9926芯片信息
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9926Info : ChipInfoBase
    {
        /// <summary>
        /// 扫描板能力接口对象
        /// </summary>
        private IScanBoardNewCapability _scanBdCap = null;
        /// <summary>
        /// 芯片计算接口对象
        /// </summary>
        private ICommonCaculator _commonCaculator = null;
        /// <summary>
        /// 扫描板能力接口对象
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        /// <summary>
        /// 计算模块接口
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_LS9926; }
        }

        /// <summary>
        /// 芯片信息构造函数
        /// </summary>
        public ChipLS9926Info()
        {
            // These instances are created once per Info object, and the getters return them as
            // they are. Changes made through ScanBdCap.UpdateParameters are visible to every later
            // caller.
            _scanBdCap = new ChipLS9926ScannerCapability();
            _commonCaculator = new ChipLS9926Caculator();
        }
        /// <summary>
        /// 描述，中芯释义
        /// </summary>
        public override string Discription
        {
            // Plain auto-property with no default, so it is null until something assigns it.
            get;
            set;
        }

        /// <summary>
        /// 是否是同芯片类型
        /// </summary>
        public override bool IsCommonChip
        {
            get { return true; }
        }
        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get { return false; }
        }
        /// <summary>
        /// 每个芯片有多少个通道，这个将决定故障软件有几个明暗线界面
        /// </summary>
        public override byte ChannelNumPerChip
        {
            // Fixed at 16 channels for this chip.
            get { return 16; }
        }
        /// <summary>
        /// 是否支持驱动内部去鬼影开启
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable
        {
            // Plain settable flag that defaults to false, with no logic behind it.
            get;
            set;
        }
        /// <summary>
        /// 当前驱动芯片支持的功能
        /// </summary>
        public override byte DriverFunction
        {
            get { return 0; }
        }

        /// <summary>
        /// 一个芯片对应几个PWM，True 表示对应一个(用于管控连接屏显示管控图)；False 表示对应多个（用于故障软件连接屏显示故障）

        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }
        /// <summary>
        /// 是否支持5042增强型灰阶
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否没有电流增益，但有寄存器可以配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 是否支持该扫描类型
        /// </summary>
        /// <param name="scanType">输入参数扫描类型</param>
        /// <returns>是否支持该扫描类型</returns>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // The check uses the numeric value of the ScanType enum. For example, a value of 16 is
            // supported, while 0 or 33 is not.
            int index = (int)scanType;
            if (index >= 1 && index <= 32)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 是否可以手动调整刷新率明暗线
        /// </summary>
        /// <param name="scanType">输入参数扫描类型</param>
        /// <returns>布尔型 默认为false</returns>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Refresh-rate adjustment is not offered for any scan type.
            return false;
        }
    }
}
