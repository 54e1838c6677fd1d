using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_BalanceAdjustResultView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_BalanceResultView = new System.Windows.Forms.GroupBox();
            this.checkBox_Corrected = new System.Windows.Forms.CheckBox();
            this.uC_DisplayView = new SyveTra.GigabitSystem.UI.UC_DisplayView();
            this.groupBox_BalanceResultView.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BalanceResultView
            // 
            this.groupBox_BalanceResultView.Controls.Add(this.checkBox_Corrected);
            this.groupBox_BalanceResultView.Controls.Add(this.uC_DisplayView);
            this.groupBox_BalanceResultView.Location = new System.Drawing.Point(46, 24);
            this.groupBox_BalanceResultView.Name = "groupBox_BalanceResultView";
            this.groupBox_BalanceResultView.Size = new System.Drawing.Size(524, 212);
            this.groupBox_BalanceResultView.TabIndex = 0;
            this.groupBox_BalanceResultView.TabStop = false;
            this.groupBox_BalanceResultView.Text = "均衡效果显示";
            // 
            // checkBox_Corrected
            // 
            this.checkBox_Corrected.AutoSize = true;
            this.checkBox_Corrected.Checked = true;
            this.checkBox_Corrected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Corrected.Location = new System.Drawing.Point(48, 167);
            this.checkBox_Corrected.Name = "checkBox_Corrected";
            this.checkBox_Corrected.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Corrected.TabIndex = 13;
            this.checkBox_Corrected.Text = "校正开启";
            this.checkBox_Corrected.UseVisualStyleBackColor = true;
            this.checkBox_Corrected.Click += new System.EventHandler(this.checkBox_Corrected_Click);
            // 
            // uC_DisplayView
            // 
            this.uC_DisplayView.AllCommPortLedDisplayDic = null;
            this.uC_DisplayView.AutoChange = false;
            this.uC_DisplayView.BackColor = System.Drawing.Color.Transparent;
            this.uC_DisplayView.CommonDataEx = null;
            this.uC_DisplayView.Location = new System.Drawing.Point(43, 37);
            this.uC_DisplayView.Name = "uC_DisplayView";
            this.uC_DisplayView.SelectedPortName = "";
            this.uC_DisplayView.ServerProxy = null;
            this.uC_DisplayView.Size = new System.Drawing.Size(433, 124);
            this.uC_DisplayView.TabIndex = 0;
            this.uC_DisplayView.TimerEnabled = false;
            // 
            // UC_BalanceAdjustResultView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_BalanceResultView);
            this.Name = "UC_BalanceAdjustResultView";
            this.Size = new System.Drawing.Size(600, 310);
            this.Load += new System.EventHandler(this.UC_BalanceAdjustResultView_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_BalanceAdjustResultView_VisibleChanged);
            this.groupBox_BalanceResultView.ResumeLayout(false);
            this.groupBox_BalanceResultView.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_BalanceResultView;
        private UC_DisplayView uC_DisplayView;
        private System.Windows.Forms.CheckBox checkBox_Corrected;
    }
}
