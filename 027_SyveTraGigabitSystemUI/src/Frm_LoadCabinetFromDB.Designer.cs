namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_LoadCabinetFromDB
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uC_Cabinet = new Nova.Control.ModuleCabinetControl.UC_Cabinet();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_getSelectCabinet = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // uC_Cabinet
            // 
            this.uC_Cabinet.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_Cabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_Cabinet.IsSupportMoreSelect = true;
            this.uC_Cabinet.Location = new System.Drawing.Point(9, 9);
            this.uC_Cabinet.Margin = new System.Windows.Forms.Padding(0);
            this.uC_Cabinet.ModuleCabinetDataBase = null;
            this.uC_Cabinet.Name = "uC_Cabinet";
            this.uC_Cabinet.Size = new System.Drawing.Size(774, 446);
            this.uC_Cabinet.TabIndex = 0;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(661, 469);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(120, 30);
            this.crystalButton_Cancel.TabIndex = 2;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_getSelectCabinet
            // 
            this.crystalButton_getSelectCabinet.AutoEllipsis = true;
            this.crystalButton_getSelectCabinet.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_getSelectCabinet.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_getSelectCabinet.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_getSelectCabinet.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_getSelectCabinet.ButtonCornorRadius = 3;
            this.crystalButton_getSelectCabinet.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_getSelectCabinet.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_getSelectCabinet.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_getSelectCabinet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_getSelectCabinet.IsButtonFoucs = false;
            this.crystalButton_getSelectCabinet.Location = new System.Drawing.Point(512, 469);
            this.crystalButton_getSelectCabinet.Name = "crystalButton_getSelectCabinet";
            this.crystalButton_getSelectCabinet.Size = new System.Drawing.Size(120, 30);
            this.crystalButton_getSelectCabinet.TabIndex = 1;
            this.crystalButton_getSelectCabinet.Text = "载入选择的箱体";
            this.crystalButton_getSelectCabinet.Transparency = 50;
            this.crystalButton_getSelectCabinet.UseVisualStyleBackColor = false;
            this.crystalButton_getSelectCabinet.Click += new System.EventHandler(this.crystalButton_getSelectCabinet_Click);
            // 
            // Frm_LoadCabinetFromDB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(792, 510);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_getSelectCabinet);
            this.Controls.Add(this.uC_Cabinet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_LoadCabinetFromDB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Frm_LoadCabinetFromDB";
            this.Load += new System.EventHandler(this.Frm_LoadCabinetFromDB_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.ModuleCabinetControl.UC_Cabinet uC_Cabinet;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_getSelectCabinet;
    }
}
