/*
 * Home step of the auto-set flow for chip type 265: the constructor lays out the designer
 * controls, then copies the PWM flag from a new ChipTBS3268Info into the base control.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TBS3268AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipTBS3268Info _chipInfo;

        /// <summary>
        /// 选择的芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get
            {
                // Each read builds a new ChipType instance.
                return new ChipType(265);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_TBS3268AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipTBS3268Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }
    }
}
