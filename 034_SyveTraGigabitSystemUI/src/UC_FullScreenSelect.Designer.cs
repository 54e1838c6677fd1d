namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FullScreenSelect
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
            this.label_fullScreen = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_fullScreen
            // 
            this.label_fullScreen.AutoEllipsis = true;
            this.label_fullScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_fullScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fullScreen.ForeColor = System.Drawing.Color.Green;
            this.label_fullScreen.Location = new System.Drawing.Point(0, 0);
            this.label_fullScreen.Name = "label_fullScreen";
            this.label_fullScreen.Size = new System.Drawing.Size(410, 264);
            this.label_fullScreen.TabIndex = 1;
            this.label_fullScreen.Text = "当前选择为对全屏像素进行操作！";
            this.label_fullScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_FullScreenSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_fullScreen);
            this.Name = "UC_FullScreenSelect";
            this.Size = new System.Drawing.Size(410, 264);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_fullScreen;
    }
}
