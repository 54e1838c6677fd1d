/*
 * Provides the DP3230 variant of UC_AutoSetStepHomeBase, exported through MEF under that base
 * type; it reports Chip_DP3230 and copies the PWM flag from the ChipDP3230Info it creates.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_DP3230AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get
            {
                return ChipType.Chip_DP3230;
            }
        }

        private ChipDP3230Info _chipInfo = null;

        public UC_DP3230AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipDP3230Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void RemoveChannel()
        {
            // Channel removal is passed to the base GetMinimumLaw with this chip's info.
            GetMinimumLaw(_chipInfo);
        }
    }
}
