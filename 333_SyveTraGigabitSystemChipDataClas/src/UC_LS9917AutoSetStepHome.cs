/*
 * MEF-exported auto-set step page for the LS9917 chip; the constructor selects Chip_LS9917 and
 * gives the base class a ChipLS9917Info.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_LS9917AutoSetStepHome : UC_LSAutoSetStepHome
    {
        public UC_LS9917AutoSetStepHome()
        {

            InitializeComponent();
            this.SelectChipType = ChipType.Chip_LS9917;
            _chipInfo = new ChipLS9917Info();
        }
    }

}
