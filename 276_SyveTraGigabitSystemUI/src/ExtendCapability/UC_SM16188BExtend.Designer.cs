namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_SM16188BExtend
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_currentRed = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_CurrentGreen = new System.Windows.Forms.Label();
            this.label_CurrentBlue = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
            this.label_SM16188BRed = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.uCSM16188BExtendBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uCSM16188BExtendBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label_currentRed
            // 
            this.label_currentRed.AutoEllipsis = true;
            this.label_currentRed.Location = new System.Drawing.Point(37, 50);
            this.label_currentRed.Name = "label_currentRed";
            this.label_currentRed.Size = new System.Drawing.Size(27, 20);
            this.label_currentRed.TabIndex = 3;
            this.label_currentRed.Text = "R：";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(20, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 20);
            this.label1.TabIndex = 24;
            this.label1.Text = "电流增益调节：";
            // 
            // label_CurrentGreen
            // 
            this.label_CurrentGreen.AutoEllipsis = true;
            this.label_CurrentGreen.Location = new System.Drawing.Point(37, 86);
            this.label_CurrentGreen.Name = "label_CurrentGreen";
            this.label_CurrentGreen.Size = new System.Drawing.Size(27, 20);
            this.label_CurrentGreen.TabIndex = 25;
            this.label_CurrentGreen.Text = "G：";
            // 
            // label_CurrentBlue
            // 
            this.label_CurrentBlue.AutoEllipsis = true;
            this.label_CurrentBlue.Location = new System.Drawing.Point(38, 127);
            this.label_CurrentBlue.Name = "label_CurrentBlue";
            this.label_CurrentBlue.Size = new System.Drawing.Size(27, 20);
            this.label_CurrentBlue.TabIndex = 26;
            this.label_CurrentBlue.Text = "B：";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.uCSM16188BExtendBindingSource, "RedGain", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.hScrollBar1.Location = new System.Drawing.Point(77, 47);
            this.hScrollBar1.Maximum = 255;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(297, 17);
            this.hScrollBar1.TabIndex = 29;
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.uCSM16188BExtendBindingSource, "GreenGain", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.hScrollBar2.Location = new System.Drawing.Point(77, 86);
            this.hScrollBar2.Maximum = 255;
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(297, 17);
            this.hScrollBar2.TabIndex = 30;
            // 
            // hScrollBar3
            // 
            this.hScrollBar3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.uCSM16188BExtendBindingSource, "BlueGain", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.hScrollBar3.Location = new System.Drawing.Point(77, 127);
            this.hScrollBar3.Maximum = 255;
            this.hScrollBar3.Name = "hScrollBar3";
            this.hScrollBar3.Size = new System.Drawing.Size(297, 17);
            this.hScrollBar3.TabIndex = 31;
            // 
            // label_SM16188BRed
            // 
            this.label_SM16188BRed.AutoSize = true;
            this.label_SM16188BRed.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCSM16188BExtendBindingSource, "RedCurrentDisplay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label_SM16188BRed.Location = new System.Drawing.Point(390, 50);
            this.label_SM16188BRed.Name = "label_SM16188BRed";
            this.label_SM16188BRed.Size = new System.Drawing.Size(41, 12);
            this.label_SM16188BRed.TabIndex = 32;
            this.label_SM16188BRed.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCSM16188BExtendBindingSource, "GreenCurrentDisplay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label3.Location = new System.Drawing.Point(390, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.uCSM16188BExtendBindingSource, "BlueCurrentDisplay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label4.Location = new System.Drawing.Point(390, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 34;
            this.label4.Text = "label4";
            // 
            // uCSM16188BExtendBindingSource
            // 
            this.uCSM16188BExtendBindingSource.DataSource = typeof(SyveTra.GigabitSystem.UI.ExtendCapability.UC_SM16188BExtend);
            // 
            // UC_SM16188BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_SM16188BRed);
            this.Controls.Add(this.hScrollBar3);
            this.Controls.Add(this.hScrollBar2);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.label_CurrentBlue);
            this.Controls.Add(this.label_CurrentGreen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_currentRed);
            this.Name = "UC_SM16188BExtend";
            this.Size = new System.Drawing.Size(467, 204);
            ((System.ComponentModel.ISupportInitialize)(this.uCSM16188BExtendBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        System.Windows.Forms.Label label_currentRed;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label_CurrentGreen;
        System.Windows.Forms.Label label_CurrentBlue;
        System.Windows.Forms.HScrollBar hScrollBar1;
        System.Windows.Forms.HScrollBar hScrollBar2;
        System.Windows.Forms.HScrollBar hScrollBar3;
        System.Windows.Forms.Label label_SM16188BRed;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource uCSM16188BExtendBindingSource;
    }
}
