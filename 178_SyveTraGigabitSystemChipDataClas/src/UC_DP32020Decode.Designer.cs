namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_DP32020Decode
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
            this.cb_BlankVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.Bt_Send = new Nova.Control.CrystalButton();
            this.label_BlankVoltage = new System.Windows.Forms.Label();
            this.label_BlankMoudle = new System.Windows.Forms.Label();
            this.radioButton_CommonMoudle = new System.Windows.Forms.RadioButton();
            this.radioButton_OpenPlusMoudle = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cb_BlankVoltage
            // 
            this.cb_BlankVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BlankVoltage.FormattingEnabled = true;
            this.cb_BlankVoltage.Location = new System.Drawing.Point(170, 124);
            this.cb_BlankVoltage.Name = "cb_BlankVoltage";
            this.cb_BlankVoltage.Size = new System.Drawing.Size(125, 20);
            this.cb_BlankVoltage.TabIndex = 305;
            // 
            // Bt_Send
            // 
            this.Bt_Send.AutoEllipsis = true;
            this.Bt_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.Bt_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.Bt_Send.ButtonCornorRadius = 5;
            this.Bt_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ForeColor = System.Drawing.Color.Black;
            this.Bt_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Send.IsButtonFoucs = false;
            this.Bt_Send.Location = new System.Drawing.Point(325, 183);
            this.Bt_Send.Name = "Bt_Send";
            this.Bt_Send.Size = new System.Drawing.Size(83, 30);
            this.Bt_Send.TabIndex = 306;
            this.Bt_Send.Text = "发送";
            this.Bt_Send.Transparency = 50;
            this.Bt_Send.UseVisualStyleBackColor = false;
            this.Bt_Send.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // label_BlankVoltage
            // 
            this.label_BlankVoltage.AutoSize = true;
            this.label_BlankVoltage.Location = new System.Drawing.Point(95, 127);
            this.label_BlankVoltage.Name = "label_BlankVoltage";
            this.label_BlankVoltage.Size = new System.Drawing.Size(65, 12);
            this.label_BlankVoltage.TabIndex = 309;
            this.label_BlankVoltage.Text = "消隐电压：";
            // 
            // label_BlankMoudle
            // 
            this.label_BlankMoudle.AutoSize = true;
            this.label_BlankMoudle.Location = new System.Drawing.Point(99, 42);
            this.label_BlankMoudle.Name = "label_BlankMoudle";
            this.label_BlankMoudle.Size = new System.Drawing.Size(65, 12);
            this.label_BlankMoudle.TabIndex = 310;
            this.label_BlankMoudle.Text = "消隐模式：";
            // 
            // radioButton_CommonMoudle
            // 
            this.radioButton_CommonMoudle.AutoSize = true;
            this.radioButton_CommonMoudle.Location = new System.Drawing.Point(170, 42);
            this.radioButton_CommonMoudle.Name = "radioButton_CommonMoudle";
            this.radioButton_CommonMoudle.Size = new System.Drawing.Size(71, 16);
            this.radioButton_CommonMoudle.TabIndex = 311;
            this.radioButton_CommonMoudle.TabStop = true;
            this.radioButton_CommonMoudle.Text = "正常模式";
            this.radioButton_CommonMoudle.UseVisualStyleBackColor = true;
            // 
            // radioButton_OpenPlusMoudle
            // 
            this.radioButton_OpenPlusMoudle.AutoSize = true;
            this.radioButton_OpenPlusMoudle.Location = new System.Drawing.Point(170, 75);
            this.radioButton_OpenPlusMoudle.Name = "radioButton_OpenPlusMoudle";
            this.radioButton_OpenPlusMoudle.Size = new System.Drawing.Size(119, 16);
            this.radioButton_OpenPlusMoudle.TabIndex = 312;
            this.radioButton_OpenPlusMoudle.TabStop = true;
            this.radioButton_OpenPlusMoudle.Text = "开路显示增强模式";
            this.radioButton_OpenPlusMoudle.UseVisualStyleBackColor = true;
            // 
            // UC_DP32020Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButton_OpenPlusMoudle);
            this.Controls.Add(this.radioButton_CommonMoudle);
            this.Controls.Add(this.label_BlankMoudle);
            this.Controls.Add(this.label_BlankVoltage);
            this.Controls.Add(this.Bt_Send);
            this.Controls.Add(this.cb_BlankVoltage);
            this.Name = "UC_DP32020Decode";
            this.Size = new System.Drawing.Size(426, 230);
            this.Load += new System.EventHandler(this.UC_DP32020Decode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip cb_BlankVoltage;
        private Nova.Control.CrystalButton Bt_Send;
        private System.Windows.Forms.Label label_BlankVoltage;
        private System.Windows.Forms.Label label_BlankMoudle;
        private System.Windows.Forms.RadioButton radioButton_CommonMoudle;
        private System.Windows.Forms.RadioButton radioButton_OpenPlusMoudle;

    }
}
