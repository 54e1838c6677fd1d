/*
 * Shows the opening step of the automatic setup for the 9937 chip, exported through MEF as a
 * UC_AutoSetStepHomeBase.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 初始化步骤界面
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_LS9937AutoSetStepHome : UC_LSAutoSetStepHome
    {
        public UC_LS9937AutoSetStepHome()
        {
            InitializeComponent();
            // The chip type and chip info select 9937 behavior in the shared base class.
            SelectChipType = ChipType.Scan9937;
            _chipInfo = new ChipLS9937Info();
        }

    }
}
