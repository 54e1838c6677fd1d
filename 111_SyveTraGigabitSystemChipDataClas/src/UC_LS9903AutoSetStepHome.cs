/*
 * Adapts the base module auto-setup step, exported through MEF, to the LS9903 chip type. It
 * reports the chip type, hides the remove-channel panel, fixes OE polarity to low, and adjusts
 * inherited controls' layout and defaults.
 */
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;

using System.Security.Permissions;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 模组参数自动设置模块
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_LS9903AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipLS9903Info _chipInfo = null;
        private IContainer components = null;

        public UC_LS9903AutoSetStepHome()
        {
            InitializeComponent();

            _chipInfo = new ChipLS9903Info();
            // The PWM flag comes from a fresh chip info object, so the base step can branch on it.
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override ChipType SelectChipType
        {
            get { return ChipType.Chip_LS9903; }
        }

        protected override void UpdateRemoveChannelUC()
        {
            this.panel_RemoveChannel.Visible = false;
        }

        protected override OEPolarityType GetOEpolarity()
        {
            // Polarity detection is switched off because the returned value is fixed rather than
            // detected.
            ModuleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            return OEPolarityType.OEpolarity_Low;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only inherited controls are changed here, and layout is suspended so it reflows once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Location = new Point(7, 256);
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Size = new Size(497, 180);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new Point(3, 124);
            // 
            // UC_LS9903AutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Name = "UC_LS9903AutoSetStepHome";
            this.Size = new Size(510, 354);
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
