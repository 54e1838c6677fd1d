namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipDP5125H
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBox_staticPartNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lineMultiple36;
        private System.Windows.Forms.ComboBox comboBox_GrayScale;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private System.Windows.Forms.ComboBox comboBox_RefreshRate;
        private System.Windows.Forms.Label label_18BitModel;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankOptimizationLevel;
        private System.Windows.Forms.Label label_LevelRange;
        private System.Windows.Forms.Label label_BlankOptimizationLevel;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_ShiftClock36;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_MHZ36;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
    }
}
