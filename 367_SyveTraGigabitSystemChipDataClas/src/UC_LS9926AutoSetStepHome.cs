/*
 * Provides the LS9926 variant of the automatic step home control, exported through MEF as
 * UC_AutoSetStepHomeBase and built on UC_LSAutoSetStepHome.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using Nova.Control;
    using SyveTra.GigabitSystem.Common;
    using Nova.Windows.Forms;

    using SyveTra.GigabitSystem.UI;
    using SyveTra.GigabitSystem.UI.NewChip;

    [Export(typeof(SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase))]
    public partial class UC_LS9926AutoSetStepHome : UC_LSAutoSetStepHome
    {

        /// <summary>
        /// 构造函数
        /// </summary> 
        public UC_LS9926AutoSetStepHome()
            : base()
        {
            InitializeComponent();

            // Assigns the LS9926 chip type and a new LS9926 chip info object to the inherited
            // fields.
            SelectChipType = ChipType.Chip_LS9926;
            _chipInfo = new ChipLS9926Info();
        }
    }
}
