namespace SyveTra.GigabitSystem.UI
{
    partial class UC_CoefsAdjust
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
            this.groupBox_adjust = new System.Windows.Forms.GroupBox();
            this.colorManager = new global::Nova.Correction.UI.UC_ColorManager();
            this.groupBox_adjust.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_adjust
            // 
            this.groupBox_adjust.Controls.Add(this.colorManager);
            this.groupBox_adjust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_adjust.Location = new System.Drawing.Point(0, 0);
            this.groupBox_adjust.Name = "groupBox_adjust";
            this.groupBox_adjust.Size = new System.Drawing.Size(420, 320);
            this.groupBox_adjust.TabIndex = 0;
            this.groupBox_adjust.TabStop = false;
            this.groupBox_adjust.Text = "系数微调";
            // 
            // colorManager
            // 
            this.colorManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorManager.Name = "colorManager";
            this.colorManager.TabIndex = 0;
            // 
            // UC_CoefsAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_adjust);
            this.Name = "UC_CoefsAdjust";
            this.Size = new System.Drawing.Size(420, 320);
            this.groupBox_adjust.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_adjust;
        private global::Nova.Correction.UI.UC_ColorManager colorManager;
    }
}
