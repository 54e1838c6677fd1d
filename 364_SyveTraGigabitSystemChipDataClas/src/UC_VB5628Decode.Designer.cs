namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_VB5628Decode
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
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
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_EliminateShadowElectricPotentialLevel = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateShadowElectricPotentialLevel = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowElectricPotentialLevel)).BeginInit();
            this.SuspendLayout();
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(300, 162);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(83, 30);
            this.crystalButton_SewndData.TabIndex = 306;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // label_EliminateShadowElectricPotentialLevel
            // 
            this.label_EliminateShadowElectricPotentialLevel.AutoSize = true;
            this.label_EliminateShadowElectricPotentialLevel.Location = new System.Drawing.Point(65, 86);
            this.label_EliminateShadowElectricPotentialLevel.Name = "label_EliminateShadowElectricPotentialLevel";
            this.label_EliminateShadowElectricPotentialLevel.Size = new System.Drawing.Size(89, 12);
            this.label_EliminateShadowElectricPotentialLevel.TabIndex = 307;
            this.label_EliminateShadowElectricPotentialLevel.Text = "消影电位等级：";
            // 
            // numericUpDown_EliminateShadowElectricPotentialLevel
            // 
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Location = new System.Drawing.Point(207, 82);
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Name = "numericUpDown_EliminateShadowElectricPotentialLevel";
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_EliminateShadowElectricPotentialLevel.TabIndex = 308;
            this.numericUpDown_EliminateShadowElectricPotentialLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UC_VB5628Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.numericUpDown_EliminateShadowElectricPotentialLevel);
            this.Controls.Add(this.label_EliminateShadowElectricPotentialLevel);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_VB5628Decode";
            this.Size = new System.Drawing.Size(386, 195);
            this.Load += new System.EventHandler(this.UC_VB5628Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateShadowElectricPotentialLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_EliminateShadowElectricPotentialLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateShadowElectricPotentialLevel;
    }
}
