namespace SyveTra.GigabitSystem.UI
{
    partial class UC_HX6158HDecode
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.comboBox_ShadowEliminationPotentialLevel = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(21, 70);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(111, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 5;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级：";
            // 
            // comboBox_ShadowEliminationPotentialLevel
            // 
            this.comboBox_ShadowEliminationPotentialLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowEliminationPotentialLevel.FormattingEnabled = true;
            this.comboBox_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(138, 67);
            this.comboBox_ShadowEliminationPotentialLevel.Name = "comboBox_ShadowEliminationPotentialLevel";
            this.comboBox_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(103, 20);
            this.comboBox_ShadowEliminationPotentialLevel.TabIndex = 304;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(21, 37);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(111, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 305;
            this.label_ShadowEliminationEnhanced.Text = "消影增强：";
            // 
            // checkBox_ShadowEliminationEnhanced
            // 
            this.checkBox_ShadowEliminationEnhanced.AutoSize = true;
            this.checkBox_ShadowEliminationEnhanced.Location = new System.Drawing.Point(138, 36);
            this.checkBox_ShadowEliminationEnhanced.Name = "checkBox_ShadowEliminationEnhanced";
            this.checkBox_ShadowEliminationEnhanced.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhanced.TabIndex = 306;
            this.checkBox_ShadowEliminationEnhanced.Text = "开启";
            this.checkBox_ShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(303, 168);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 307;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_HX6158HDecode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhanced);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Controls.Add(this.comboBox_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Name = "UC_HX6158HDecode";
            this.Size = new System.Drawing.Size(402, 201);
            this.Load += new System.EventHandler(this.UC_MBI5981Decode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhanced;
        private Nova.Control.CrystalButton crystalButton_SewndData;
    }
}
