/*
 * Provides the HBS1910 page of the automatic step setup, exported through MEF as a
 * UC_AutoSetStepHomeBase; it reports its chip type and passes an HBS1910 chip description to the
 * base class.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
// (no part declares SyveTra.GigabitSystem.UI.Core and nothing here uses it)


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_HBS1910AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get
            {
                return ChipType.Chip_HBS1910;
            }
        }

        #region 公有方法

        public override void RemoveChannel()
        {
            // Hands the chip description to the base's GetMinimumLaw.
            GetMinimumLaw(_chipInfo);
        }
        #endregion

        #region 私有数据

        private ChipHBS1910Info _chipInfo = null;

        #endregion

        public UC_HBS1910AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipHBS1910Info();
            // Copies the chip's PWM flag onto the base property once, at construction.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }
    }
}
