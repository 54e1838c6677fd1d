/*
 * Registers the UCS8603 start page of the automatic module setup, which reports ChipType 276 and
 * takes its PWM flag from a ChipUCS8603Info.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_UCS8603AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        
        private ChipUCS8603Info _chipInfo = null;

        public override ChipType SelectChipType
        {
            get
            {
                return new ChipType(276);
            }
        }

        public UC_UCS8603AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipUCS8603Info();
            // The flag is copied once, at construction.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }
        /// <summary>
        /// No chip-specific data is applied here, so the override does nothing.
        /// </summary>
        public override void SpecialDataSet()
        {
        }
    }
}
