/*
 * Provides the QS2633 version of the auto-set home step control, which MEF exports under its base
 * type and which reports its chip through SelectChipType. The constructor builds the layout first,
 * then creates the chip info and copies its PWM flag.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using System.ComponentModel.Composition;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Common = SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_QS2633AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get { return ChipType.QS2633; }
        }

        private ChipQS2633Info _chipInfo = null;

        private IContainer components = null;

        public UC_QS2633AutoSetStepHome()
        {
            InitializeComponent();
            // The chip info must be created before IsPWMChip is read from it.
            _chipInfo = new ChipQS2633Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, and is skipped while it is
            // still null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Margin = new Padding(0);
            this.Name = "UC_UCS5603AutoSetStepHome";
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
