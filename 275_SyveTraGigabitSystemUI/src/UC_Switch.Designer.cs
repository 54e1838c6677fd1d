namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Switch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_switch1 = new System.Windows.Forms.CheckBox();
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.groupBox_switch = new System.Windows.Forms.GroupBox();
            this.groupBox_switch.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_switch1
            // 
            this.checkBox_switch1.AutoSize = true;
            this.checkBox_switch1.Location = new System.Drawing.Point(64, 43);
            this.checkBox_switch1.Name = "checkBox_switch1";
            this.checkBox_switch1.Size = new System.Drawing.Size(54, 16);
            this.checkBox_switch1.TabIndex = 0;
            this.checkBox_switch1.Text = "开/关";
            this.checkBox_switch1.UseVisualStyleBackColor = true;
            this.checkBox_switch1.CheckedChanged += new System.EventHandler(this.checkBox_switch_CheckedChanged);
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(605, 432);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_restart.TabIndex = 4;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = ((byte)(50));
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // groupBox_switch
            // 
            this.groupBox_switch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_switch.Controls.Add(this.checkBox_switch1);
            this.groupBox_switch.Location = new System.Drawing.Point(3, 3);
            this.groupBox_switch.Name = "groupBox_switch";
            this.groupBox_switch.Size = new System.Drawing.Size(714, 425);
            this.groupBox_switch.TabIndex = 5;
            this.groupBox_switch.TabStop = false;
            // 
            // UC_Switch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_switch);
            this.Controls.Add(this.crystalButton_restart);
            this.Name = "UC_Switch";
            this.Size = new System.Drawing.Size(723, 465);
            this.groupBox_switch.ResumeLayout(false);
            this.groupBox_switch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_switch1;
        private Nova.Control.CrystalButton crystalButton_restart;
        private System.Windows.Forms.GroupBox groupBox_switch;
    }
}
