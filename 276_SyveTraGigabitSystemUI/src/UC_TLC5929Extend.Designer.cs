namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TLC5929Extend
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
            this.checkBox_Red = new System.Windows.Forms.CheckBox();
            this.label_PowerMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBox_Red
            // 
            this.checkBox_Red.AutoEllipsis = true;
            this.checkBox_Red.Location = new System.Drawing.Point(118, 19);
            this.checkBox_Red.Name = "checkBox_Red";
            this.checkBox_Red.Size = new System.Drawing.Size(90, 20);
            this.checkBox_Red.TabIndex = 18;
            this.checkBox_Red.Text = "启用";
            this.checkBox_Red.UseVisualStyleBackColor = true;
            // 
            // label_PowerMode
            // 
            this.label_PowerMode.AutoEllipsis = true;
            this.label_PowerMode.Location = new System.Drawing.Point(3, 19);
            this.label_PowerMode.Name = "label_PowerMode";
            this.label_PowerMode.Size = new System.Drawing.Size(110, 20);
            this.label_PowerMode.TabIndex = 17;
            this.label_PowerMode.Text = "进入低功耗：";
            // 
            // UC_TLC5929Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_Red);
            this.Controls.Add(this.label_PowerMode);
            this.Name = "UC_TLC5929Extend";
            this.Size = new System.Drawing.Size(263, 54);
            this.Load += new System.EventHandler(this.UC_TLC5929Extend_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Red;
        private System.Windows.Forms.Label label_PowerMode;
    }
}
