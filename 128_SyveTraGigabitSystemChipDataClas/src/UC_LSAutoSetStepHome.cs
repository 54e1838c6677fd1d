/*
 * Customizes an inherited auto-set home step control. It hides the remove-channel panel, always
 * reports positive OE polarity while clearing the matching detection flag, and repositions
 * inherited controls.
 */
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class UC_LSAutoSetStepHome : SyveTra.GigabitSystem.UI.UC_AutoSetStepHomeBase
    {
        protected ChipInfoBase _chipInfo = null;//芯片信息

        private System.ComponentModel.IContainer components = null;

        public UC_LSAutoSetStepHome()
        {
            InitializeComponent();
        }

        //更新删差错道UI的内容
        protected override void UpdateRemoveChannelUC()
        {
            this.panel_RemoveChannel.Visible = false;
        }

        /// <summary>
        /// 获取OE极性
        /// </summary>
        protected override OEPolarityType GetOEpolarity()
        {
            // Clearing this flag before returning keeps polarity out of the items to discern.
            ModuleAutoSetParam.NeedDiscernItem.syvoTixPolarity = false;
            return OEPolarityType.PositivePolarity;
        }

        /// <summary>
        /// 这些函数必须从基类中移动过来，否则可视化设计器无法正常识别控件
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Only inherited controls are adjusted here, and each BeginInit or SuspendLayout call is
        /// paired with EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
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
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(7, 256);
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(497, 180);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 124);
            // 
            // UC_LSAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "UC_LSAutoSetStepHome";
            this.Size = new System.Drawing.Size(510, 354);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
