namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_FM7519Decode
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
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.comboBox_EliminationVoltage = new System.Windows.Forms.ComboBox();
            this.checkBox_ShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.label_BlankMoudle = new System.Windows.Forms.Label();
            this.comboBox_BlankMoudle = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(341, 232);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 307;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoEllipsis = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(19, 54);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(111, 22);
            this.label_BlankVoltage.TabIndex = 310;
            this.label_BlankVoltage.Text = "消隐电压：";
            this.label_BlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationVoltage
            // 
            this.comboBox_EliminationVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationVoltage.FormattingEnabled = true;
            this.comboBox_EliminationVoltage.Location = new System.Drawing.Point(165, 55);
            this.comboBox_EliminationVoltage.Name = "comboBox_EliminationVoltage";
            this.comboBox_EliminationVoltage.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationVoltage.TabIndex = 311;
            // 
            // checkBox_ShadowEliminationEnhanced
            // 
            this.checkBox_ShadowEliminationEnhanced.Location = new System.Drawing.Point(165, 19);
            this.checkBox_ShadowEliminationEnhanced.Name = "checkBox_ShadowEliminationEnhanced";
            this.checkBox_ShadowEliminationEnhanced.Size = new System.Drawing.Size(216, 22);
            this.checkBox_ShadowEliminationEnhanced.TabIndex = 313;
            this.checkBox_ShadowEliminationEnhanced.Text = "开启";
            this.checkBox_ShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(19, 19);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(111, 22);
            this.label_ShadowEliminationEnhanced.TabIndex = 312;
            this.label_ShadowEliminationEnhanced.Text = "消影增强：";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankMoudle
            // 
            this.label_BlankMoudle.AutoEllipsis = true;
            this.label_BlankMoudle.Location = new System.Drawing.Point(19, 89);
            this.label_BlankMoudle.Name = "label_BlankMoudle";
            this.label_BlankMoudle.Size = new System.Drawing.Size(111, 22);
            this.label_BlankMoudle.TabIndex = 314;
            this.label_BlankMoudle.Text = "消隐模式：";
            this.label_BlankMoudle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BlankMoudle
            // 
            this.comboBox_BlankMoudle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlankMoudle.FormattingEnabled = true;
            this.comboBox_BlankMoudle.Location = new System.Drawing.Point(165, 90);
            this.comboBox_BlankMoudle.Name = "comboBox_BlankMoudle";
            this.comboBox_BlankMoudle.Size = new System.Drawing.Size(93, 20);
            this.comboBox_BlankMoudle.TabIndex = 315;
            // 
            // UC_FM7519Decode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.comboBox_BlankMoudle);
            this.Controls.Add(this.label_BlankMoudle);
            this.Controls.Add(this.checkBox_ShadowEliminationEnhanced);
            this.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.Controls.Add(this.comboBox_EliminationVoltage);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_FM7519Decode";
            this.Size = new System.Drawing.Size(459, 281);
            this.Load += new System.EventHandler(this.UC_FM7519Decode_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_BlankVoltage;
        private System.Windows.Forms.ComboBox comboBox_EliminationVoltage;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhanced;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.Label label_BlankMoudle;
        private System.Windows.Forms.ComboBox comboBox_BlankMoudle;
    }
}
