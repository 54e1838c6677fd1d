namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_TA5013Decode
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

        private void InitializeComponent()
        {
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.numUD_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).BeginInit();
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
            // numUD_ShadowEliminationPotentialLevel
            // 
            this.numUD_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(168, 26);
            this.numUD_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numUD_ShadowEliminationPotentialLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ShadowEliminationPotentialLevel.Name = "numUD_ShadowEliminationPotentialLevel";
            this.numUD_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(75, 21);
            this.numUD_ShadowEliminationPotentialLevel.TabIndex = 418;
            this.numUD_ShadowEliminationPotentialLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(23, 28);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(111, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 417;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            // 
            // UC_TA5013Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.numUD_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_TA5013Decode";
            this.Size = new System.Drawing.Size(386, 195);
            this.Load += new System.EventHandler(this.UC_TA5013Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.NumericUpDown numUD_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
    }
}
