/*
 * Supplies the LS9956 variant of the automatic step-home control, which MEF exports as a
 * UC_AutoSetStepHomeBase. Its constructor only selects the LS9956 chip type and creates the
 * matching chip info. All other behaviour comes from UC_LSAutoSetStepHome.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_LS9956AutoSetStepHome : UC_LSAutoSetStepHome
    {
        private System.ComponentModel.IContainer components;

        public UC_LS9956AutoSetStepHome()
        {
            InitializeComponent();
            this.SelectChipType = ChipType.eChipTypeLS9956;
            _chipInfo = new ChipLS9956Info();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only turns off automatic scaling and sets the control name; no child controls are added
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UC_LS9956AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9956AutoSetStepHome";
            this.ResumeLayout(false);

        }
    }
}
