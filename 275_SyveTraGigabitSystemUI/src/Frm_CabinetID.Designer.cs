namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_CabinetID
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
            this.label_cabinetID = new System.Windows.Forms.Label();
            this.textBox_cabinetID = new System.Windows.Forms.TextBox();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_cabinetID
            // 
            this.label_cabinetID.AutoEllipsis = true;
            this.label_cabinetID.Location = new System.Drawing.Point(12, 22);
            this.label_cabinetID.Name = "label_cabinetID";
            this.label_cabinetID.Size = new System.Drawing.Size(80, 20);
            this.label_cabinetID.TabIndex = 0;
            this.label_cabinetID.Text = "箱体ID：";
            // 
            // textBox_cabinetID
            // 
            this.textBox_cabinetID.Location = new System.Drawing.Point(98, 19);
            this.textBox_cabinetID.Name = "textBox_cabinetID";
            this.textBox_cabinetID.Size = new System.Drawing.Size(180, 21);
            this.textBox_cabinetID.TabIndex = 1;
            this.textBox_cabinetID.TextChanged += new System.EventHandler(this.textBox_cabinetID_TextChanged);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.Location = new System.Drawing.Point(112, 60);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_ok.TabIndex = 2;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.Location = new System.Drawing.Point(198, 60);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 3;
            this.crystalButton_cancel.Text = "取消";
            // 
            // Frm_CabinetID
            // 
            this.AcceptButton = this.crystalButton_ok;
            this.CancelButton = this.crystalButton_cancel;
            this.ClientSize = new System.Drawing.Size(294, 104);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.textBox_cabinetID);
            this.Controls.Add(this.label_cabinetID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CabinetID";
            this.ShowInTaskbar = false;
            this.Text = "箱体ID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_cabinetID;
        private System.Windows.Forms.TextBox textBox_cabinetID;
        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_cancel;
    }
}
