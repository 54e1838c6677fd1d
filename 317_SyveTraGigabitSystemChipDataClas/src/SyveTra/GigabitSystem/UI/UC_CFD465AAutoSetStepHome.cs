/*
 * User control for this chip's automatic setup home step, built on UC_AutoSetStepHomeBase. The
 * constructor lays out the inherited controls, creates a chip info object and copies its PWM flag
 * to the base. RemoveChannel then passes that same object to the base GetMinimumLaw.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.Common;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// CFD465A首页自动搭建用户控件
    /// </summary>
    public class UC_CFD465AAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 成员变量

        /// <summary>
        /// Created once in the constructor and reused by RemoveChannel, so it is set for every call
        /// made after construction.
        /// </summary>
        ChipCFD465AInfo _chipInfo;
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion 成员变量

        #region 属性

        /// <summary>
        /// 当前首页对应着的选择芯片类型
        /// </summary>
        public override GigabitSystem.Common.ChipType SelectChipType
        {
            get
            {
                // A new ChipType is built from a fixed code on every read.
                return new GigabitSystem.Common.ChipType(280);
            }
        }
        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CFD465AAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipCFD465AInfo();
            // IsPWMChip is read from the chip info only here, so it stays fixed for the life of
            // the control.
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        #endregion 构造函数

        #region 实现基类抽象方法

        /// <summary>
        /// 移除多余通道
        /// </summary>
        public override void RemoveChannel()
        {
            GetMinimumLaw(_chipInfo);
        }

        #endregion 实现基类抽象方法

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose is called in both cases, so its own cleanup still runs when
            // disposing is false.
            base.Dispose(disposing);
        }

        #region 自动生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {16,0,0,0});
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
            // UC_CFD465AAutoSetStepHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_CFD465AAutoSetStepHome";
            this.Size = new System.Drawing.Size(505, 380);
            panel_PixelInfo.ResumeLayout(false);
            panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
