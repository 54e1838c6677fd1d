/*
 * The LS9930 auto-set home step is exported through MEF; it reuses the LS base step and only sets
 * its chip type and chip info.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_LS9930AutoSetStepHome : UC_LSAutoSetStepHome
    {
        public UC_LS9930AutoSetStepHome()
        {
            InitializeComponent();
            this.SelectChipType = ChipType.Chip_LS9930;
            _chipInfo = new ChipLS9930Info();
        }
    }
}
