/*
 * Start page of the automatic setup wizard for the MT100 chip; the constructor builds the chip
 * info and copies its PWM flag into the base class, and the selected chip type is fixed.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MT100AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipMT100Info _chipInfo;

        #region set/get

        public override SyveTra.GigabitSystem.Common.ChipType SelectChipType
        {
            get
            {
                // Returns a new object on each read, with the same code as UC_Capability_ChipMT100
                // uses.
                return new Common.ChipType(303);
            }
        }
        #endregion

        #region Construction
        public UC_MT100AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipMT100Info();
            IsPWMChip = _chipInfo.IsPWMChip;
        }
        #endregion

        /// <summary>
        /// 芯片相关特殊更改
        /// </summary>
        public override void SpecialDataSet()
        {

        }
    }
}
