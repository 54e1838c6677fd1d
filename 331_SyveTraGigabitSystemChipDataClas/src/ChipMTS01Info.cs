/*
 * Describes the MTS01 chip to the host. MEF exports it as a ChipInfoBase that reports fixed
 * capability flags. Each instance creates its own scanner capability and calculator and exposes
 * them through ScanBdCap and CommonCaculator. ChannelNumPerChip starts at 16 and can be changed,
 * while Discription and IsSupportDriverInterDeghostEnable are plain auto-properties with default
 * values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MTS01扫描板芯片管理类
    /// 使用MEF：用属性说明该类型作为插件程序
    /// </summary>
    [Export(typeof(ChipCommonData.ChipInfoBase))]
    public class ChipMTS01Info : ChipInfoBase
    {
        /// <summary>
        /// Each info instance owns its own capability object, so the timing cached by
        /// UpdateParameters belongs to that instance only.
        /// </summary>
        private ChipInterface.IScanBoardNewCapability _scanBdCap;
        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }
        private ChipInterface.ICommonCaculator _commonCaculator;
        public override ChipInterface.ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }        

        public override ChipType ChipType
        {
            get { return Common.ChipType.Chip_MTS01; }
        }

        /// <summary>
        /// MTS01芯片管理类的构造函数
        /// </summary>
        public ChipMTS01Info()
            : base()
        {
            // Both helpers are created once here and never replaced, because the properties above
            // have no setters.
            _scanBdCap = new ChipMTS01ScannerCapability();
            _commonCaculator = new ChipMTS01Caculator();
        }

        public override string Discription { get; set; }

        /// <summary>
        /// 是否是公共驱动芯片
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
        /// Defaults to 16. The auto-set factory reads it from a new instance, so a value set on
        /// another instance is not seen there.
        /// </summary>
        private byte _channelNumPerChip = 16;
        /// <summary>
        /// 芯片每个驱动能驱动的Line数
        /// </summary>
        public override byte ChannelNumPerChip
        {

            get { return _channelNumPerChip; }
            set
            {
                _channelNumPerChip = value;
            }
        }


        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 驱动功能，0x03：非翻转驱动器
        /// </summary>
        public override byte DriverFunction
        {
            // Always 0x03. The scanner config data also forces the board's DriverFucntion to 0x03,
            // while the auto-set defaults write 0x23.
            get { return 0x03; }
        }

        /// <summary>
        /// 标识芯片是否是PWM芯片并且有PartNum
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }


        public override bool IsSupport5042GrayEnhanced { get { return false; } }

        /// <summary>
        /// 是否没有电流增益寄存器但仍需配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要配置寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get
            {
                return true;
            }
        }
    }
}
