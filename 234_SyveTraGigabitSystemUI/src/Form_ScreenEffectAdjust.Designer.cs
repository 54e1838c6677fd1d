namespace SyveTra.GigabitSystem.UI
{
    partial class Form_ScreenEffectAdjust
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_LEDListNullNotice = new System.Windows.Forms.Label();
            this.tabControl_ScreenCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl_ScreenCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_LEDListNullNotice
            // 
            this.label_LEDListNullNotice.AutoEllipsis = true;
            this.label_LEDListNullNotice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LEDListNullNotice.ForeColor = System.Drawing.Color.Green;
            this.label_LEDListNullNotice.Location = new System.Drawing.Point(65, 79);
            this.label_LEDListNullNotice.Name = "label_LEDListNullNotice";
            this.label_LEDListNullNotice.Size = new System.Drawing.Size(280, 73);
            this.label_LEDListNullNotice.TabIndex = 2;
            this.label_LEDListNullNotice.Text = "    当前无屏体信息,请在退出该页面后到显示屏配置页面配置显示屏!";
            // 
            // tabControl_ScreenCtrl
            // 
            this.tabControl_ScreenCtrl.Controls.Add(this.tabPage1);
            this.tabControl_ScreenCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ScreenCtrl.Name = "tabControl_ScreenCtrl";
            this.tabControl_ScreenCtrl.SelectedIndex = 0;
            this.tabControl_ScreenCtrl.Size = new System.Drawing.Size(544, 1284);
            this.tabControl_ScreenCtrl.TabIndex = 5;
            this.tabControl_ScreenCtrl.SelectedIndexChanged += new System.EventHandler(this.tabControl_ScreenCtrl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.label_LEDListNullNotice);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(536, 1258);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "屏1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Form_ScreenEffectAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(544, 561);
            this.Controls.Add(this.tabControl_ScreenCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form_ScreenEffectAdjust";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示屏效果调节";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ScreenEffectAdjust_FormClosing);
            this.Load += new System.EventHandler(this.Form_ScreenEffectAdjust_Load);
            this.tabControl_ScreenCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label_LEDListNullNotice;
        private System.Windows.Forms.TabControl tabControl_ScreenCtrl;
        private System.Windows.Forms.TabPage tabPage1;

    }
}
