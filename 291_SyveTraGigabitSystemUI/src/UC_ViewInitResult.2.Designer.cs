namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ViewInitResult
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_ViewInitResult;
        private UC_DisplayViewBig uC_DisplayViewBig;
        private System.Windows.Forms.CheckBox checkBox_Corrected;
        private System.Windows.Forms.GroupBox groupBox_InitResultSelect;
        private System.Windows.Forms.RadioButton radioButton_NoAgreen;
        private System.Windows.Forms.RadioButton radioButton_Agreen;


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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ViewInitResult));
            this.groupBox_ViewInitResult = new System.Windows.Forms.GroupBox();
            this.checkBox_Corrected = new System.Windows.Forms.CheckBox();
            this.uC_DisplayViewBig = new UC_DisplayViewBig();
            this.groupBox_InitResultSelect = new System.Windows.Forms.GroupBox();
            this.radioButton_NoAgreen = new System.Windows.Forms.RadioButton();
            this.radioButton_Agreen = new System.Windows.Forms.RadioButton();
            this.groupBox_ViewInitResult.SuspendLayout();
            this.groupBox_InitResultSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ViewInitResult
            // 
            this.groupBox_ViewInitResult.Controls.Add(this.checkBox_Corrected);
            this.groupBox_ViewInitResult.Controls.Add(this.uC_DisplayViewBig);
            this.groupBox_ViewInitResult.Location = new System.Drawing.Point(29, 33);
            this.groupBox_ViewInitResult.Name = "groupBox_ViewInitResult";
            this.groupBox_ViewInitResult.Size = new System.Drawing.Size(635, 226);
            this.groupBox_ViewInitResult.TabIndex = 0;
            this.groupBox_ViewInitResult.TabStop = false;
            this.groupBox_ViewInitResult.Text = "观看初调效果";
            // 
            // checkBox_Corrected
            // 
            this.checkBox_Corrected.AutoSize = true;
            this.checkBox_Corrected.Checked = true;
            this.checkBox_Corrected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Corrected.Location = new System.Drawing.Point(59, 180);
            this.checkBox_Corrected.Name = "checkBox_Corrected";
            this.checkBox_Corrected.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Corrected.TabIndex = 1;
            this.checkBox_Corrected.Text = "开启校正";
            this.checkBox_Corrected.UseVisualStyleBackColor = true;
            this.checkBox_Corrected.CheckedChanged += new System.EventHandler(this.checkBox_Corrected_CheckedChanged);
            // 
            // uC_DisplayViewBig
            // 
            this.uC_DisplayViewBig.AllCommPortLedDisplayDic = null;
            this.uC_DisplayViewBig.AutoChange = false;
            this.uC_DisplayViewBig.BackColor = System.Drawing.Color.Transparent;
            this.uC_DisplayViewBig.CommonDataEx = ((CommonDataEx)(resources.GetObject("uC_DisplayViewBig.CommonDataEx")));
            this.uC_DisplayViewBig.Location = new System.Drawing.Point(34, 37);
            this.uC_DisplayViewBig.Name = "uC_DisplayViewBig";
            this.uC_DisplayViewBig.SelectedPortName = "";
            this.uC_DisplayViewBig.ServerProxy = null;
            this.uC_DisplayViewBig.Size = new System.Drawing.Size(584, 136);
            this.uC_DisplayViewBig.TabIndex = 0;
            this.uC_DisplayViewBig.TimerEnabled = false;
            // 
            // groupBox_InitResultSelect
            // 
            this.groupBox_InitResultSelect.Controls.Add(this.radioButton_NoAgreen);
            this.groupBox_InitResultSelect.Controls.Add(this.radioButton_Agreen);
            this.groupBox_InitResultSelect.Location = new System.Drawing.Point(29, 265);
            this.groupBox_InitResultSelect.Name = "groupBox_InitResultSelect";
            this.groupBox_InitResultSelect.Size = new System.Drawing.Size(635, 136);
            this.groupBox_InitResultSelect.TabIndex = 1;
            this.groupBox_InitResultSelect.TabStop = false;
            this.groupBox_InitResultSelect.Text = "结果选择";
            // 
            // radioButton_NoAgreen
            // 
            this.radioButton_NoAgreen.AutoSize = true;
            this.radioButton_NoAgreen.Location = new System.Drawing.Point(59, 85);
            this.radioButton_NoAgreen.Name = "radioButton_NoAgreen";
            this.radioButton_NoAgreen.Size = new System.Drawing.Size(155, 16);
            this.radioButton_NoAgreen.TabIndex = 1;
            this.radioButton_NoAgreen.TabStop = true;
            this.radioButton_NoAgreen.Text = "不满意(将进入批次微调)";
            this.radioButton_NoAgreen.UseVisualStyleBackColor = true;
            this.radioButton_NoAgreen.Click += new System.EventHandler(this.radioButton_NoAgreen_Click);
            // 
            // radioButton_Agreen
            // 
            this.radioButton_Agreen.AutoSize = true;
            this.radioButton_Agreen.Location = new System.Drawing.Point(59, 41);
            this.radioButton_Agreen.Name = "radioButton_Agreen";
            this.radioButton_Agreen.Size = new System.Drawing.Size(143, 16);
            this.radioButton_Agreen.TabIndex = 0;
            this.radioButton_Agreen.TabStop = true;
            this.radioButton_Agreen.Text = "满意(将进入色温调节)";
            this.radioButton_Agreen.UseVisualStyleBackColor = true;
            this.radioButton_Agreen.Click += new System.EventHandler(this.radioButton_NoAgreen_Click);
            // 
            // UC_ViewInitResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_InitResultSelect);
            this.Controls.Add(this.groupBox_ViewInitResult);
            this.Name = "UC_ViewInitResult";
            this.Size = new System.Drawing.Size(710, 466);
            this.VisibleChanged += new System.EventHandler(this.UC_ViewInitResult_VisibleChanged);
            this.groupBox_ViewInitResult.ResumeLayout(false);
            this.groupBox_ViewInitResult.PerformLayout();
            this.groupBox_InitResultSelect.ResumeLayout(false);
            this.groupBox_InitResultSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
