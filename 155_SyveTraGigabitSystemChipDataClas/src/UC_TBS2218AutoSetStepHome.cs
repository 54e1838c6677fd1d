/*
 * A Windows Forms user control for the auto-set step home page of chip type 304. The constructor
 * builds the designer layout, then creates a ChipTBS2218Info and passes its PWM flag to the base
 * class. Dispose releases the designer components.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
   public class UC_TBS2218AutoSetStepHome: SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase
    {
       private  ChipTBS2218Info _chipInfo;
       private System.ComponentModel.IContainer components = null;

        public override Common.ChipType SelectChipType
        {
            get
            {
                // A new ChipType object is created on every read.
                return new Common.ChipType(304);
            }
        }

        public UC_TBS2218AutoSetStepHome():base()
        {
            InitializeComponent();
            _chipInfo = new ChipTBS2218Info();
            IsPWMChip = _chipInfo.IsPWMChip;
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
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "UC_TBS2218AutoSetStepHome";
            this.ResumeLayout(false);
        }
    }
}
