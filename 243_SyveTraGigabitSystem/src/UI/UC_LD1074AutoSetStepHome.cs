/*
 * User control that fixes its base class to the LD1074 chip type, moves and presets inherited
 * controls, then copies the PWM flag from new chip info to the base.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_LD1074AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get { return ChipType.LD1074; }
        }
        #region 成员        
        /// <summary>
        /// Created once in the constructor and used there only to supply IsPWMChip.
        /// </summary>
        ChipLD1074Info _chipInfo = null;

        private IContainer components = null;
        #endregion

        public UC_LD1074AutoSetStepHome()
        {
            InitializeComponent();
                        
            _chipInfo = new ChipLD1074Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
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
        /// Only adjusts controls the base already has: three panel positions, a default of 16
        /// columns per module, and the control's appearance.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_PixelInfo.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Location = new Point(3, 93);
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new Point(3, 131);
            // 
            // UC_LD1074AutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Margin = new Padding(0);
            this.Name = "UC_LD1074AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
