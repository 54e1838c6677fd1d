namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICN2260miniAutoSetStepHome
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
            this.SuspendLayout();
            // 
            // UC_ICN2260miniAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ICND2055AutoSetStepHome";
            this.crystalButton_LoadXMConfig = new Nova.Control.CrystalButton();
            this.ResumeLayout(false);

            this.groupBox_ModuleInfo.Controls.Add(this.crystalButton_LoadXMConfig);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.crystalButton_LoadXMConfig, 0);
            // 
            // crystalButton_LoadXMConfig
            // 
            this.crystalButton_LoadXMConfig.AutoEllipsis = true;
            this.crystalButton_LoadXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_LoadXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadXMConfig.IsButtonFoucs = false;
            this.crystalButton_LoadXMConfig.Location = new System.Drawing.Point(9, 171);
            this.crystalButton_LoadXMConfig.Name = "crystalButton_LoadXMConfig";
            this.crystalButton_LoadXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadXMConfig.TabIndex = 349;
            this.crystalButton_LoadXMConfig.Text = "加载XM配置";
            this.crystalButton_LoadXMConfig.Transparency = 50;
            this.crystalButton_LoadXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_LoadXMConfig.Click += new System.EventHandler(this.crystalButton_LoadXMConfig_Click);
        }

        #endregion
        private Nova.Control.CrystalButton crystalButton_LoadXMConfig;

    }
}
