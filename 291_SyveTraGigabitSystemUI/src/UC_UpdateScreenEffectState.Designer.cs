namespace SyveTra.GigabitSystem.UI
{
    partial class UC_UpdateScreenEffectState
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_StartEffect = new System.Windows.Forms.GroupBox();
            this.radioButton_NGState = new System.Windows.Forms.RadioButton();
            this.radioButton_OKState = new System.Windows.Forms.RadioButton();
            this.label_StartEffect = new System.Windows.Forms.Label();
            this.uC_AllScreenAutoColorDisplay_Example = new UC_AllScreenAutoColorDisplay();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_StartEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(0, 441);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(0, 441);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_StartEffect);
            this.panel1.Controls.Add(this.uC_AllScreenAutoColorDisplay_Example);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 441);
            this.panel1.TabIndex = 2;
            // 
            // groupBox_StartEffect
            // 
            this.groupBox_StartEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_StartEffect.Controls.Add(this.radioButton_NGState);
            this.groupBox_StartEffect.Controls.Add(this.radioButton_OKState);
            this.groupBox_StartEffect.Controls.Add(this.label_StartEffect);
            this.groupBox_StartEffect.Location = new System.Drawing.Point(15, 186);
            this.groupBox_StartEffect.Name = "groupBox_StartEffect";
            this.groupBox_StartEffect.Size = new System.Drawing.Size(574, 146);
            this.groupBox_StartEffect.TabIndex = 3;
            this.groupBox_StartEffect.TabStop = false;
            // 
            // radioButton_NGState
            // 
            this.radioButton_NGState.AutoSize = true;
            this.radioButton_NGState.Location = new System.Drawing.Point(19, 85);
            this.radioButton_NGState.Name = "radioButton_NGState";
            this.radioButton_NGState.Size = new System.Drawing.Size(131, 16);
            this.radioButton_NGState.TabIndex = 1;
            this.radioButton_NGState.TabStop = true;
            this.radioButton_NGState.Text = "不满意，将进入微调";
            this.radioButton_NGState.UseVisualStyleBackColor = true;
            this.radioButton_NGState.CheckedChanged += new System.EventHandler(this.radioButton_State_CheckedChanged);
            // 
            // radioButton_OKState
            // 
            this.radioButton_OKState.AutoSize = true;
            this.radioButton_OKState.Location = new System.Drawing.Point(19, 63);
            this.radioButton_OKState.Name = "radioButton_OKState";
            this.radioButton_OKState.Size = new System.Drawing.Size(47, 16);
            this.radioButton_OKState.TabIndex = 1;
            this.radioButton_OKState.TabStop = true;
            this.radioButton_OKState.Text = "满意";
            this.radioButton_OKState.UseVisualStyleBackColor = true;
            this.radioButton_OKState.CheckedChanged += new System.EventHandler(this.radioButton_State_CheckedChanged);
            // 
            // label_StartEffect
            // 
            this.label_StartEffect.AutoEllipsis = true;
            this.label_StartEffect.Location = new System.Drawing.Point(17, 30);
            this.label_StartEffect.Name = "label_StartEffect";
            this.label_StartEffect.Size = new System.Drawing.Size(391, 30);
            this.label_StartEffect.TabIndex = 0;
            this.label_StartEffect.Text = "是否满意当前调节效果？";
            // 
            // uC_AllScreenAutoColorDisplay_Example
            // 
            this.uC_AllScreenAutoColorDisplay_Example.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_AllScreenAutoColorDisplay_Example.AutoChange = true;
            this.uC_AllScreenAutoColorDisplay_Example.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_AllScreenAutoColorDisplay_Example.DisplayText = "观看色度计调节效果";
            this.uC_AllScreenAutoColorDisplay_Example.Location = new System.Drawing.Point(15, 16);
            this.uC_AllScreenAutoColorDisplay_Example.Name = "uC_AllScreenAutoColorDisplay_Example";
            this.uC_AllScreenAutoColorDisplay_Example.Size = new System.Drawing.Size(574, 164);
            this.uC_AllScreenAutoColorDisplay_Example.TabIndex = 2;
            this.uC_AllScreenAutoColorDisplay_Example.TimerEnabled = false;
            // 
            // UC_UpdateScreenEffectState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_UpdateScreenEffectState";
            this.Size = new System.Drawing.Size(608, 441);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_StartEffect.ResumeLayout(false);
            this.groupBox_StartEffect.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private UC_AllScreenAutoColorDisplay uC_AllScreenAutoColorDisplay_Example;
        private System.Windows.Forms.GroupBox groupBox_StartEffect;
        private System.Windows.Forms.Label label_StartEffect;
        private System.Windows.Forms.RadioButton radioButton_NGState;
        private System.Windows.Forms.RadioButton radioButton_OKState;
    }
}
