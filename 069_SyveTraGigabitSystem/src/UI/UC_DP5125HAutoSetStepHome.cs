/*
 * Registers, through an MEF export under the UC_AutoSetStepHomeBase contract, a DP5125H step of
 * the auto-set home view. The constructor builds a ChipDP5125HInfo and copies its PWM flag into
 * IsPWMChip. RemoveChannel later passes that same info object to the base's GetMinimumLaw.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_DP5125HAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipDP5125HInfo _chipInfo = null;
        private System.ComponentModel.IContainer components = null;

        public UC_DP5125HAutoSetStepHome()
        {
            InitializeComponent();
            //setting chip type
            _chipInfo = new ChipDP5125HInfo();
            // IsPWMChip is read from the chip info, so this line must come after _chipInfo is
            // created.
            this.IsPWMChip = this._chipInfo.IsPWMChip;
        }

        /// <summary>
        /// 删去不支持的通道
        /// </summary>
        public override void RemoveChannel()
        {
            base.GetMinimumLaw(_chipInfo);
        }

        public override ChipType SelectChipType
        {
            get
            {
                return ChipType.Chip_DP5125H;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_DP5125HAutoSetStepHome";
            this.ResumeLayout(false);
        }
    }
}
