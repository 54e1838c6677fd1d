/*
 * An auto-set page that reuses UC_AutoSetStepHomeBase and supplies only the chip context, read
 * from MLCore on each access rather than cached. That context is whether the chip is PWM and which
 * chip type is selected.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SyveTra.GigabitSystem.Common;

using RalsaTia.Shell;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipToolChainML.Controls
{
    public class UC_MLAutoSet : SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase
    {
        private System.ComponentModel.IContainer components = null;

        public UC_MLAutoSet()
        {
            InitializeComponent();
        }

        public override bool IsPWMChip { get => MLCore.IsPWMChip; }
        /// <summary>
        /// The integer id is cast directly onto ChipType, so the member with the same underlying
        /// value is used.
        /// </summary>
        public override ChipType SelectChipType { get => (ChipType)MLCore.SelectedChipId; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
