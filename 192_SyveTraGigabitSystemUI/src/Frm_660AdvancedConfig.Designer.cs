namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_660AdvancedConfig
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
            this.crystalButton_Ok = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.panel_CheckBoxContainer = new System.Windows.Forms.Panel();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.AutoEllipsis = true;
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Ok.ButtonCornorRadius = 5;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(10, 190);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(64, 32);
            this.crystalButton_Ok.TabIndex = 17;
            this.crystalButton_Ok.Text = "确定";
            this.crystalButton_Ok.Transparency = 50;
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 5;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(92, 190);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(72, 32);
            this.crystalButton_Cancel.TabIndex = 18;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // panel_CheckBoxContainer
            // 
            this.panel_CheckBoxContainer.AutoScroll = true;
            this.panel_CheckBoxContainer.Location = new System.Drawing.Point(6, 11);
            this.panel_CheckBoxContainer.Name = "panel_CheckBoxContainer";
            this.panel_CheckBoxContainer.Size = new System.Drawing.Size(126, 156);
            this.panel_CheckBoxContainer.TabIndex = 19;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.panel_CheckBoxContainer);
            this.groupBox.Location = new System.Drawing.Point(20, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(135, 172);
            this.groupBox.TabIndex = 20;
            this.groupBox.TabStop = false;
            // 
            // Frm_660AdvancedConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(175, 233);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_660AdvancedConfig";
            this.ShowIcon = false;
            this.Text = "高级配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_660AdvancedConfig_FormClosing);
            this.Load += new System.EventHandler(this.Frm_AdvancedConfig_Load);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Ok;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.Panel panel_CheckBoxContainer;
        private System.Windows.Forms.GroupBox groupBox;
    }
}
