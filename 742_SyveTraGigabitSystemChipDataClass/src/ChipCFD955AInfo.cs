using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.HardwareFiles
{
    /// <summary>
    /// CFD955A芯片的固有属性
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipCFD955AInfo : ChipInfoBase
    {
        public override ChipType ChipType
        {
            get { return ChipType.Chip_CFD955A; }
        }

        /// <summary>
        /// 芯片是否支持PWM灰度的亮度调节
        /// </summary>
        public override bool IsPWMChip
        {
            // A PWM chip like its siblings CFD955B/CFD955C and CS2066.
            get { return true; }
        }

        /// <summary>
        /// 一个芯片内含有的通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
    }
}
