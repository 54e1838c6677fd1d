namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OpertionColorimiter
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 操作组
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_OperType;
        /// <summary>
        /// 色度计组
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_ColorGun;
        /// <summary>
        /// 色度计下拉框
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Gun;
        /// <summary>
        /// 色度计标签
        /// </summary>
        private System.Windows.Forms.Label label_ChromaAccuracy;
        /// <summary>
        /// 选择色度计
        /// </summary>
        private System.Windows.Forms.Label label_GunSelect;
        /// <summary>
        /// 色度数字框
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ChromaAccuracy;
        /// <summary>
        /// 配置文件组
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_MutiFile;
        /// <summary>
        /// 文件路径标签
        /// </summary>
        private System.Windows.Forms.Label label_ConfigFilePath;
        /// <summary>
        /// 文件选择按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_ImputToFile;
        /// <summary>
        /// 文件路径
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Path;
        /// <summary>
        /// 手动调节
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Mul;
        /// <summary>
        /// 调节文件
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_ImpoutForFile;
        /// <summary>
        /// 主显示器
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_PrimaryDisplay;
        /// <summary>
        /// 扩展显示器
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_ExtendDisplay;
        /// <summary>
        /// 打屏位置
        /// </summary>
        private System.Windows.Forms.Label label_DisplayMode;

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
            this.groupBox_OperType = new System.Windows.Forms.GroupBox();
            this.radioButton_ImpoutForFile = new System.Windows.Forms.RadioButton();
            this.radioButton_Mul = new System.Windows.Forms.RadioButton();
            this.groupBox_ColorGun = new System.Windows.Forms.GroupBox();
            this.comboBox_Gun = new System.Windows.Forms.ComboBox();
            this.label_ChromaAccuracy = new System.Windows.Forms.Label();
            this.label_GunSelect = new System.Windows.Forms.Label();
            this.numericUpDown_ChromaAccuracy = new System.Windows.Forms.NumericUpDown();
            this.groupBox_MutiFile = new System.Windows.Forms.GroupBox();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.radioButton_ExtendDisplay = new System.Windows.Forms.RadioButton();
            this.radioButton_PrimaryDisplay = new System.Windows.Forms.RadioButton();
            this.label_ConfigFilePath = new System.Windows.Forms.Label();
            this.crystalButton_ImputToFile = new Nova.Control.CrystalButton();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.groupBox_OperType.SuspendLayout();
            this.groupBox_ColorGun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChromaAccuracy)).BeginInit();
            this.groupBox_MutiFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_OperType
            // 
            this.groupBox_OperType.Controls.Add(this.radioButton_ImpoutForFile);
            this.groupBox_OperType.Controls.Add(this.radioButton_Mul);
            this.groupBox_OperType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_OperType.Location = new System.Drawing.Point(50, 23);
            this.groupBox_OperType.Name = "groupBox_OperType";
            this.groupBox_OperType.Size = new System.Drawing.Size(612, 90);
            this.groupBox_OperType.TabIndex = 0;
            this.groupBox_OperType.TabStop = false;
            this.groupBox_OperType.Text = "操作类型";
            // 
            // radioButton_ImpoutForFile
            // 
            this.radioButton_ImpoutForFile.AutoEllipsis = true;
            this.radioButton_ImpoutForFile.Font = new System.Drawing.Font("宋体", 10.5F);
            this.radioButton_ImpoutForFile.Location = new System.Drawing.Point(304, 41);
            this.radioButton_ImpoutForFile.Name = "radioButton_ImpoutForFile";
            this.radioButton_ImpoutForFile.Size = new System.Drawing.Size(240, 28);
            this.radioButton_ImpoutForFile.TabIndex = 29;
            this.radioButton_ImpoutForFile.Text = "应用调节文件";
            this.radioButton_ImpoutForFile.UseVisualStyleBackColor = true;
            this.radioButton_ImpoutForFile.Click += new System.EventHandler(this.radioButton_Mul_Click);
            // 
            // radioButton_Mul
            // 
            this.radioButton_Mul.AutoEllipsis = true;
            this.radioButton_Mul.Checked = true;
            this.radioButton_Mul.Font = new System.Drawing.Font("宋体", 10.5F);
            this.radioButton_Mul.Location = new System.Drawing.Point(73, 41);
            this.radioButton_Mul.Name = "radioButton_Mul";
            this.radioButton_Mul.Size = new System.Drawing.Size(211, 28);
            this.radioButton_Mul.TabIndex = 28;
            this.radioButton_Mul.TabStop = true;
            this.radioButton_Mul.Text = "手动调节";
            this.radioButton_Mul.UseVisualStyleBackColor = true;
            this.radioButton_Mul.Click += new System.EventHandler(this.radioButton_Mul_Click);
            // 
            // groupBox_ColorGun
            // 
            this.groupBox_ColorGun.Controls.Add(this.comboBox_Gun);
            this.groupBox_ColorGun.Controls.Add(this.label_ChromaAccuracy);
            this.groupBox_ColorGun.Controls.Add(this.label_GunSelect);
            this.groupBox_ColorGun.Controls.Add(this.numericUpDown_ChromaAccuracy);
            this.groupBox_ColorGun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_ColorGun.Location = new System.Drawing.Point(44, 119);
            this.groupBox_ColorGun.Name = "groupBox_ColorGun";
            this.groupBox_ColorGun.Size = new System.Drawing.Size(612, 136);
            this.groupBox_ColorGun.TabIndex = 1;
            this.groupBox_ColorGun.TabStop = false;
            this.groupBox_ColorGun.Text = "色度计选择";
            // 
            // comboBox_Gun
            // 
            this.comboBox_Gun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Gun.FormattingEnabled = true;
            this.comboBox_Gun.Items.AddRange(new object[] {
            "无色度计",
            "CS2000",
            "CS100A",
            "其它"});
            this.comboBox_Gun.Location = new System.Drawing.Point(250, 44);
            this.comboBox_Gun.Name = "comboBox_Gun";
            this.comboBox_Gun.Size = new System.Drawing.Size(263, 22);
            this.comboBox_Gun.TabIndex = 25;
            this.comboBox_Gun.SelectedIndexChanged += new System.EventHandler(this.comboBox_Gun_SelectedIndexChanged);
            // 
            // label_ChromaAccuracy
            // 
            this.label_ChromaAccuracy.AutoEllipsis = true;
            this.label_ChromaAccuracy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChromaAccuracy.Location = new System.Drawing.Point(60, 94);
            this.label_ChromaAccuracy.Name = "label_ChromaAccuracy";
            this.label_ChromaAccuracy.Size = new System.Drawing.Size(184, 19);
            this.label_ChromaAccuracy.TabIndex = 23;
            this.label_ChromaAccuracy.Text = "色度测量精度:";
            // 
            // label_GunSelect
            // 
            this.label_GunSelect.AutoEllipsis = true;
            this.label_GunSelect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_GunSelect.Location = new System.Drawing.Point(60, 43);
            this.label_GunSelect.Name = "label_GunSelect";
            this.label_GunSelect.Size = new System.Drawing.Size(184, 23);
            this.label_GunSelect.TabIndex = 24;
            this.label_GunSelect.Text = "选择色度计:";
            this.label_GunSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ChromaAccuracy
            // 
            this.numericUpDown_ChromaAccuracy.DecimalPlaces = 4;
            this.numericUpDown_ChromaAccuracy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_ChromaAccuracy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDown_ChromaAccuracy.Location = new System.Drawing.Point(250, 92);
            this.numericUpDown_ChromaAccuracy.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ChromaAccuracy.Name = "numericUpDown_ChromaAccuracy";
            this.numericUpDown_ChromaAccuracy.Size = new System.Drawing.Size(263, 23);
            this.numericUpDown_ChromaAccuracy.TabIndex = 26;
            this.numericUpDown_ChromaAccuracy.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            // 
            // groupBox_MutiFile
            // 
            this.groupBox_MutiFile.Controls.Add(this.label_DisplayMode);
            this.groupBox_MutiFile.Controls.Add(this.radioButton_ExtendDisplay);
            this.groupBox_MutiFile.Controls.Add(this.radioButton_PrimaryDisplay);
            this.groupBox_MutiFile.Controls.Add(this.label_ConfigFilePath);
            this.groupBox_MutiFile.Controls.Add(this.crystalButton_ImputToFile);
            this.groupBox_MutiFile.Controls.Add(this.textBox_Path);
            this.groupBox_MutiFile.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_MutiFile.Location = new System.Drawing.Point(50, 119);
            this.groupBox_MutiFile.Name = "groupBox_MutiFile";
            this.groupBox_MutiFile.Size = new System.Drawing.Size(612, 113);
            this.groupBox_MutiFile.TabIndex = 27;
            this.groupBox_MutiFile.TabStop = false;
            this.groupBox_MutiFile.Text = "调节文件";
            this.groupBox_MutiFile.Visible = false;
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.AutoEllipsis = true;
            this.label_DisplayMode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DisplayMode.Location = new System.Drawing.Point(37, 70);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(114, 19);
            this.label_DisplayMode.TabIndex = 28;
            this.label_DisplayMode.Text = "打屏位置";
            // 
            // radioButton_ExtendDisplay
            // 
            this.radioButton_ExtendDisplay.AutoSize = true;
            this.radioButton_ExtendDisplay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_ExtendDisplay.Location = new System.Drawing.Point(385, 67);
            this.radioButton_ExtendDisplay.Name = "radioButton_ExtendDisplay";
            this.radioButton_ExtendDisplay.Size = new System.Drawing.Size(95, 18);
            this.radioButton_ExtendDisplay.TabIndex = 32;
            this.radioButton_ExtendDisplay.Text = "扩展显示器";
            this.radioButton_ExtendDisplay.UseVisualStyleBackColor = true;
            this.radioButton_ExtendDisplay.Click += new System.EventHandler(this.radioButton_ExtendDisplay_Click);
            // 
            // radioButton_PrimaryDisplay
            // 
            this.radioButton_PrimaryDisplay.AutoSize = true;
            this.radioButton_PrimaryDisplay.Checked = true;
            this.radioButton_PrimaryDisplay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_PrimaryDisplay.Location = new System.Drawing.Point(244, 68);
            this.radioButton_PrimaryDisplay.Name = "radioButton_PrimaryDisplay";
            this.radioButton_PrimaryDisplay.Size = new System.Drawing.Size(81, 18);
            this.radioButton_PrimaryDisplay.TabIndex = 31;
            this.radioButton_PrimaryDisplay.TabStop = true;
            this.radioButton_PrimaryDisplay.Text = "主显示器";
            this.radioButton_PrimaryDisplay.UseVisualStyleBackColor = true;
            this.radioButton_PrimaryDisplay.Click += new System.EventHandler(this.radioButton_ExtendDisplay_Click);
            // 
            // label_ConfigFilePath
            // 
            this.label_ConfigFilePath.AutoEllipsis = true;
            this.label_ConfigFilePath.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ConfigFilePath.Location = new System.Drawing.Point(37, 29);
            this.label_ConfigFilePath.Name = "label_ConfigFilePath";
            this.label_ConfigFilePath.Size = new System.Drawing.Size(114, 19);
            this.label_ConfigFilePath.TabIndex = 28;
            this.label_ConfigFilePath.Text = "配置文件路径:";
            // 
            // crystalButton_ImputToFile
            // 
            this.crystalButton_ImputToFile.AutoEllipsis = true;
            this.crystalButton_ImputToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ImputToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ImputToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ImputToFile.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_ImputToFile.ButtonCornorRadius = 3;
            this.crystalButton_ImputToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ImputToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ImputToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ImputToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ImputToFile.IsButtonFoucs = false;
            this.crystalButton_ImputToFile.Location = new System.Drawing.Point(534, 25);
            this.crystalButton_ImputToFile.Name = "crystalButton_ImputToFile";
            this.crystalButton_ImputToFile.Size = new System.Drawing.Size(42, 27);
            this.crystalButton_ImputToFile.TabIndex = 30;
            this.crystalButton_ImputToFile.Text = "浏览";
            this.crystalButton_ImputToFile.Transparency = 50;
            this.crystalButton_ImputToFile.UseVisualStyleBackColor = false;
            this.crystalButton_ImputToFile.Click += new System.EventHandler(this.crystalButton_ImputToFile_Click);
            // 
            // textBox_Path
            // 
            this.textBox_Path.Location = new System.Drawing.Point(208, 29);
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.ReadOnly = true;
            this.textBox_Path.Size = new System.Drawing.Size(320, 21);
            this.textBox_Path.TabIndex = 29;
            // 
            // UC_OpertionColorimiter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_OperType);
            this.Controls.Add(this.groupBox_MutiFile);
            this.Controls.Add(this.groupBox_ColorGun);
            this.Name = "UC_OpertionColorimiter";
            this.Size = new System.Drawing.Size(710, 466);
            this.Load += new System.EventHandler(this.UC_OpertionColorimiter_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_OpertionColorimiter_VisibleChanged);
            this.groupBox_OperType.ResumeLayout(false);
            this.groupBox_ColorGun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChromaAccuracy)).EndInit();
            this.groupBox_MutiFile.ResumeLayout(false);
            this.groupBox_MutiFile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
