namespace SyveTra.GigabitSystem.UI
{
    partial class UC_StaticText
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
            label_selfCoef = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label_selfCoef
            // 
            label_selfCoef.AutoEllipsis = true;
            label_selfCoef.Dock = System.Windows.Forms.DockStyle.Fill;
            label_selfCoef.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label_selfCoef.ForeColor = System.Drawing.Color.Green;
            label_selfCoef.Location = new System.Drawing.Point(0, 0);
            label_selfCoef.Name = "label_selfCoef";
            label_selfCoef.Size = new System.Drawing.Size(561, 380);
            label_selfCoef.TabIndex = 0;
            label_selfCoef.Text = "从自身获取校正系数作为调整数据源";
            label_selfCoef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_SelfCoef
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(label_selfCoef);
            Name = "UC_SelfCoef";
            Size = new System.Drawing.Size(561, 380);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_selfCoef;
    }
}
