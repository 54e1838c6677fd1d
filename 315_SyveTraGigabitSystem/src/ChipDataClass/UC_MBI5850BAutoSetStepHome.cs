/*
 * A WinForms control for the automatic calibration settings of the MBI5850B chip, exported through
 * MEF as a UC_AutoSetStepHomeBase. Its constructor lays out the inherited controls and then reads
 * chip settings, and SpecialDataSet writes the chosen driver count into the shared module and
 * scan-board parameters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 自动校正参数设置
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_MBI5850BAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 变量定义

        private ChipMBI5850BInfo _chipInfo = null;     //芯片配置

        private IContainer components = null;

        public override ChipType SelectChipType
        {
            get { return ChipType.Chip_MBI5850B; ; }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_MBI5850BAutoSetStepHome()
        {
            InitializeComponent();

            _chipInfo = new ChipMBI5850BInfo();
            // Copies the chip's PWM flag to the base class, so it must run after _chipInfo is
            // created.
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        #endregion

        #region 界面操作
        public override void SetControlLocation()
        {
            // Shows the panel where the driver count per color is entered.
            this.panel_driverNumPerColor.Visible = true;           
        }
        #endregion

        #region 更新文字
        /// <summary>
        /// 更新文字
        /// </summary>
        public override void UpdatedUCText()
        {
           
        }
        #endregion

        #region 界面参数保存
        /// <summary>
        /// 保存自动设置参数值
        /// </summary>
        public override void SpecialDataSet()
        {
            ModuleAutoSetParam.DriverNumPerColor = (Byte)this.numericUpDown_driverNumPerColor.Value;
            // Stores the count minus one, so 3 drivers per color gives ICNumber 2.
            ScanBoardProp.ICNumber = (Byte)(this.numericUpDown_driverNumPerColor.Value - 1);
        }
        #endregion

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts inherited controls, setting the default module column count to 16.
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
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // UC_MBI5850BAutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "UC_MBI5850BAutoSetStepHome";
            this.Size = new System.Drawing.Size(514, 383);
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
