/*
 * Specializes the auto-set hardware parameter step for one chip type: it reports a fixed chip
 * type, and on construction it copies the PWM flag from a new chip info object into the base
 * control.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动设置，硬件参数
    /// </summary>
    public partial class UC_CX5720AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// 所选芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            get
            {
                // Each read builds a new ChipType from the same fixed arguments.
                return new ChipType(343, false);
            }
        }

        /// <summary>
        /// 自动设置，硬件参数初始化
        /// </summary>
        public UC_CX5720AutoSetStepHome()
        {
            InitializeComponent();

            ChipCX5720Info cx5720Info = new ChipCX5720Info();
            IsPWMChip = cx5720Info.IsPWMChip;
        }
    }
}
