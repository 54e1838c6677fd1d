namespace SyveTra.GigabitSystem.UI
{
    partial class UC_NoScreenInfo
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
            this.panel_NoScreenInfo = new System.Windows.Forms.Panel();
            this.label_NoScreenInfo = new System.Windows.Forms.Label();
            this.panel_NoScreenInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_NoScreenInfo
            // 
            this.panel_NoScreenInfo.Controls.Add(this.label_NoScreenInfo);
            this.panel_NoScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NoScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_NoScreenInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panel_NoScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_NoScreenInfo.Name = "panel_NoScreenInfo";
            this.panel_NoScreenInfo.Size = new System.Drawing.Size(364, 222);
            this.panel_NoScreenInfo.TabIndex = 2;
            // 
            // label_NoScreenInfo
            // 
            this.label_NoScreenInfo.AutoEllipsis = true;
            this.label_NoScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NoScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NoScreenInfo.ForeColor = System.Drawing.Color.Green;
            this.label_NoScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.label_NoScreenInfo.Name = "label_NoScreenInfo";
            this.label_NoScreenInfo.Size = new System.Drawing.Size(364, 222);
            this.label_NoScreenInfo.TabIndex = 0;
            this.label_NoScreenInfo.Text = "当前无显示屏信息！";
            this.label_NoScreenInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_NoScreenInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_NoScreenInfo);
            this.Name = "UC_NoScreenInfo";
            this.Size = new System.Drawing.Size(364, 222);
            this.panel_NoScreenInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_NoScreenInfo;
        private System.Windows.Forms.Label label_NoScreenInfo;
    }
}
