namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FinetuningCoef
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.screenViewNew_red = new Nova.Control.ScreenViewLib.ScreenViewNew();
            this.tabControl_coef = new System.Windows.Forms.TabControl();
            this.tabPage_red = new System.Windows.Forms.TabPage();
            this.tabPage_green = new System.Windows.Forms.TabPage();
            this.screenViewNew_green = new Nova.Control.ScreenViewLib.ScreenViewNew();
            this.tabPage_blue = new System.Windows.Forms.TabPage();
            this.screenViewNew_blue = new Nova.Control.ScreenViewLib.ScreenViewNew();
            this.groupBox_items = new System.Windows.Forms.GroupBox();
            this.tb_StepInput = new System.Windows.Forms.TextBox();
            this.button_mul = new System.Windows.Forms.Button();
            this.checkBox_EnabledOne = new System.Windows.Forms.CheckBox();
            this.comboBox_Stepping = new System.Windows.Forms.ComboBox();
            this.button_reduce = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.label_activa = new System.Windows.Forms.Label();
            this.textBox_edit = new System.Windows.Forms.TextBox();
            this.label_coef = new System.Windows.Forms.Label();
            this.label_databasePath = new System.Windows.Forms.Label();
            this.crystalButton_openDB = new Nova.Control.CrystalButton();
            this.textBox_databaseName = new System.Windows.Forms.TextBox();
            this.crystalButton_Reload = new Nova.Control.CrystalButton();
            this.label_Type = new System.Windows.Forms.Label();
            this.label_dbTypes = new System.Windows.Forms.Label();
            this.comboBox_CoefType = new System.Windows.Forms.ComboBox();
            this.label_CoefType = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl_coef.SuspendLayout();
            this.tabPage_red.SuspendLayout();
            this.tabPage_green.SuspendLayout();
            this.tabPage_blue.SuspendLayout();
            this.groupBox_items.SuspendLayout();
            this.SuspendLayout();
            // 
            // screenViewNew_red
            // 
            this.screenViewNew_red.DataSouce = null;
            this.screenViewNew_red.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenViewNew_red.DrawRegionBackColor = System.Drawing.Color.LightCoral;
            this.screenViewNew_red.IsDrawModuleGroupLine = false;
            this.screenViewNew_red.IsDrawNum = true;
            this.screenViewNew_red.IsMultipleSelect = true;
            this.screenViewNew_red.Limitval = 0F;
            this.screenViewNew_red.LineColor = System.Drawing.Color.Black;
            this.screenViewNew_red.Location = new System.Drawing.Point(3, 3);
            this.screenViewNew_red.ModuleGroupColor = System.Drawing.Color.Red;
            this.screenViewNew_red.ModuleGroupSize = new System.Drawing.Size(4, 4);
            this.screenViewNew_red.ModuleHeight = 20;
            this.screenViewNew_red.ModuleWidth = 35;
            this.screenViewNew_red.Name = "screenViewNew_red";
            this.screenViewNew_red.NumColor = System.Drawing.Color.Blue;
            this.screenViewNew_red.NumFont = new System.Drawing.Font("宋体", 8F);
            this.screenViewNew_red.SelectRectColor = System.Drawing.Color.Yellow;
            this.screenViewNew_red.Size = new System.Drawing.Size(1040, 457);
            this.screenViewNew_red.SuperOne = false;
            this.screenViewNew_red.TabIndex = 0;
            this.screenViewNew_red.SelectedRegionChanged += new Nova.Control.ScreenViewLib.SelectedRegionChangeHandle(this.screenViewNew_red_SelectedRegionChanged);
            // 
            // tabControl_coef
            // 
            this.tabControl_coef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_coef.Controls.Add(this.tabPage_red);
            this.tabControl_coef.Controls.Add(this.tabPage_green);
            this.tabControl_coef.Controls.Add(this.tabPage_blue);
            this.tabControl_coef.Location = new System.Drawing.Point(0, 161);
            this.tabControl_coef.Name = "tabControl_coef";
            this.tabControl_coef.SelectedIndex = 0;
            this.tabControl_coef.Size = new System.Drawing.Size(1054, 489);
            this.tabControl_coef.TabIndex = 1;
            // 
            // tabPage_red
            // 
            this.tabPage_red.Controls.Add(this.screenViewNew_red);
            this.tabPage_red.Location = new System.Drawing.Point(4, 22);
            this.tabPage_red.Name = "tabPage_red";
            this.tabPage_red.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_red.Size = new System.Drawing.Size(1046, 463);
            this.tabPage_red.TabIndex = 0;
            this.tabPage_red.Text = "红";
            this.tabPage_red.UseVisualStyleBackColor = true;
            // 
            // tabPage_green
            // 
            this.tabPage_green.Controls.Add(this.screenViewNew_green);
            this.tabPage_green.Location = new System.Drawing.Point(4, 22);
            this.tabPage_green.Name = "tabPage_green";
            this.tabPage_green.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_green.Size = new System.Drawing.Size(1046, 463);
            this.tabPage_green.TabIndex = 1;
            this.tabPage_green.Text = "绿";
            this.tabPage_green.UseVisualStyleBackColor = true;
            // 
            // screenViewNew_green
            // 
            this.screenViewNew_green.DataSouce = null;
            this.screenViewNew_green.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenViewNew_green.DrawRegionBackColor = System.Drawing.Color.PaleGreen;
            this.screenViewNew_green.IsDrawModuleGroupLine = false;
            this.screenViewNew_green.IsDrawNum = true;
            this.screenViewNew_green.IsMultipleSelect = true;
            this.screenViewNew_green.Limitval = 0F;
            this.screenViewNew_green.LineColor = System.Drawing.Color.Black;
            this.screenViewNew_green.Location = new System.Drawing.Point(3, 3);
            this.screenViewNew_green.ModuleGroupColor = System.Drawing.Color.Red;
            this.screenViewNew_green.ModuleGroupSize = new System.Drawing.Size(4, 4);
            this.screenViewNew_green.ModuleHeight = 20;
            this.screenViewNew_green.ModuleWidth = 35;
            this.screenViewNew_green.Name = "screenViewNew_green";
            this.screenViewNew_green.NumColor = System.Drawing.Color.Blue;
            this.screenViewNew_green.NumFont = new System.Drawing.Font("宋体", 8F);
            this.screenViewNew_green.SelectRectColor = System.Drawing.Color.Yellow;
            this.screenViewNew_green.Size = new System.Drawing.Size(1040, 457);
            this.screenViewNew_green.SuperOne = false;
            this.screenViewNew_green.TabIndex = 1;
            this.screenViewNew_green.SelectedRegionChanged += new Nova.Control.ScreenViewLib.SelectedRegionChangeHandle(this.screenViewNew_red_SelectedRegionChanged);
            // 
            // tabPage_blue
            // 
            this.tabPage_blue.Controls.Add(this.screenViewNew_blue);
            this.tabPage_blue.Location = new System.Drawing.Point(4, 22);
            this.tabPage_blue.Name = "tabPage_blue";
            this.tabPage_blue.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_blue.Size = new System.Drawing.Size(1046, 463);
            this.tabPage_blue.TabIndex = 2;
            this.tabPage_blue.Text = "蓝";
            this.tabPage_blue.UseVisualStyleBackColor = true;
            // 
            // screenViewNew_blue
            // 
            this.screenViewNew_blue.DataSouce = null;
            this.screenViewNew_blue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenViewNew_blue.DrawRegionBackColor = System.Drawing.Color.CornflowerBlue;
            this.screenViewNew_blue.IsDrawModuleGroupLine = false;
            this.screenViewNew_blue.IsDrawNum = true;
            this.screenViewNew_blue.IsMultipleSelect = true;
            this.screenViewNew_blue.Limitval = 0F;
            this.screenViewNew_blue.LineColor = System.Drawing.Color.Black;
            this.screenViewNew_blue.Location = new System.Drawing.Point(3, 3);
            this.screenViewNew_blue.ModuleGroupColor = System.Drawing.Color.Red;
            this.screenViewNew_blue.ModuleGroupSize = new System.Drawing.Size(4, 4);
            this.screenViewNew_blue.ModuleHeight = 20;
            this.screenViewNew_blue.ModuleWidth = 35;
            this.screenViewNew_blue.Name = "screenViewNew_blue";
            this.screenViewNew_blue.NumColor = System.Drawing.Color.Blue;
            this.screenViewNew_blue.NumFont = new System.Drawing.Font("宋体", 8F);
            this.screenViewNew_blue.SelectRectColor = System.Drawing.Color.Yellow;
            this.screenViewNew_blue.Size = new System.Drawing.Size(1040, 457);
            this.screenViewNew_blue.SuperOne = false;
            this.screenViewNew_blue.TabIndex = 1;
            this.screenViewNew_blue.SelectedRegionChanged += new Nova.Control.ScreenViewLib.SelectedRegionChangeHandle(this.screenViewNew_red_SelectedRegionChanged);
            // 
            // groupBox_items
            // 
            this.groupBox_items.Controls.Add(this.tb_StepInput);
            this.groupBox_items.Controls.Add(this.button_mul);
            this.groupBox_items.Controls.Add(this.checkBox_EnabledOne);
            this.groupBox_items.Controls.Add(this.comboBox_Stepping);
            this.groupBox_items.Controls.Add(this.button_reduce);
            this.groupBox_items.Controls.Add(this.button_add);
            this.groupBox_items.Controls.Add(this.label_activa);
            this.groupBox_items.Controls.Add(this.textBox_edit);
            this.groupBox_items.Controls.Add(this.label_coef);
            this.groupBox_items.Location = new System.Drawing.Point(7, 52);
            this.groupBox_items.Name = "groupBox_items";
            this.groupBox_items.Size = new System.Drawing.Size(478, 97);
            this.groupBox_items.TabIndex = 2;
            this.groupBox_items.TabStop = false;
            this.groupBox_items.Text = "选中系数修改";
            // 
            // tb_StepInput
            // 
            this.tb_StepInput.Location = new System.Drawing.Point(72, 58);
            this.tb_StepInput.MaxLength = 5;
            this.tb_StepInput.Name = "tb_StepInput";
            this.tb_StepInput.Size = new System.Drawing.Size(39, 21);
            this.tb_StepInput.TabIndex = 9;
            this.tb_StepInput.Text = "5";
            this.tb_StepInput.Visible = false;
            // 
            // button_mul
            // 
            this.button_mul.Location = new System.Drawing.Point(225, 58);
            this.button_mul.Name = "button_mul";
            this.button_mul.Size = new System.Drawing.Size(35, 23);
            this.button_mul.TabIndex = 8;
            this.button_mul.Tag = "乘";
            this.button_mul.Text = "×";
            this.button_mul.UseVisualStyleBackColor = true;
            this.button_mul.Visible = false;
            this.button_mul.Click += new System.EventHandler(this.bt_mul_Click);
            // 
            // checkBox_EnabledOne
            // 
            this.checkBox_EnabledOne.AutoSize = true;
            this.checkBox_EnabledOne.Location = new System.Drawing.Point(275, 65);
            this.checkBox_EnabledOne.Name = "checkBox_EnabledOne";
            this.checkBox_EnabledOne.Size = new System.Drawing.Size(84, 16);
            this.checkBox_EnabledOne.TabIndex = 7;
            this.checkBox_EnabledOne.Text = "调节原始值";
            this.checkBox_EnabledOne.UseVisualStyleBackColor = true;
            this.checkBox_EnabledOne.CheckedChanged += new System.EventHandler(this.checkBox_EnabledOne_CheckedChanged);
            // 
            // comboBox_Stepping
            // 
            this.comboBox_Stepping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stepping.FormattingEnabled = true;
            this.comboBox_Stepping.Items.AddRange(new object[] {
            "0.005",
            "0.01",
            "0.02",
            "1%",
            "2%",
            "5%",
            "1/63",
            "1/225"});
            this.comboBox_Stepping.Location = new System.Drawing.Point(72, 59);
            this.comboBox_Stepping.Name = "comboBox_Stepping";
            this.comboBox_Stepping.Size = new System.Drawing.Size(65, 20);
            this.comboBox_Stepping.TabIndex = 6;
            // 
            // button_reduce
            // 
            this.button_reduce.Location = new System.Drawing.Point(184, 58);
            this.button_reduce.Name = "button_reduce";
            this.button_reduce.Size = new System.Drawing.Size(35, 23);
            this.button_reduce.TabIndex = 5;
            this.button_reduce.Text = "-";
            this.button_reduce.UseVisualStyleBackColor = true;
            this.button_reduce.Click += new System.EventHandler(this.button_reduce_Click);
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(143, 58);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(35, 23);
            this.button_add.TabIndex = 4;
            this.button_add.Text = "+";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // label_activa
            // 
            this.label_activa.AutoEllipsis = true;
            this.label_activa.Location = new System.Drawing.Point(6, 63);
            this.label_activa.Name = "label_activa";
            this.label_activa.Size = new System.Drawing.Size(60, 12);
            this.label_activa.TabIndex = 2;
            this.label_activa.Text = "微调:";
            // 
            // textBox_edit
            // 
            this.textBox_edit.Location = new System.Drawing.Point(70, 20);
            this.textBox_edit.MaxLength = 5;
            this.textBox_edit.Name = "textBox_edit";
            this.textBox_edit.Size = new System.Drawing.Size(100, 21);
            this.textBox_edit.TabIndex = 1;
            this.textBox_edit.TextChanged += new System.EventHandler(this.textBox_edit_TextChanged);
            this.textBox_edit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_edit_KeyPress);
            // 
            // label_coef
            // 
            this.label_coef.AutoEllipsis = true;
            this.label_coef.Location = new System.Drawing.Point(4, 24);
            this.label_coef.Name = "label_coef";
            this.label_coef.Size = new System.Drawing.Size(60, 12);
            this.label_coef.TabIndex = 0;
            this.label_coef.Text = "系数:";
            // 
            // label_databasePath
            // 
            this.label_databasePath.AutoEllipsis = true;
            this.label_databasePath.Location = new System.Drawing.Point(5, 23);
            this.label_databasePath.Name = "label_databasePath";
            this.label_databasePath.Size = new System.Drawing.Size(113, 20);
            this.label_databasePath.TabIndex = 44;
            this.label_databasePath.Text = "选择数据库：";
            // 
            // crystalButton_openDB
            // 
            this.crystalButton_openDB.AutoEllipsis = true;
            this.crystalButton_openDB.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_openDB.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_openDB.ButtonCornorRadius = 5;
            this.crystalButton_openDB.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_openDB.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_openDB.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_openDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_openDB.IsButtonFoucs = false;
            this.crystalButton_openDB.Location = new System.Drawing.Point(491, 15);
            this.crystalButton_openDB.Name = "crystalButton_openDB";
            this.crystalButton_openDB.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_openDB.TabIndex = 45;
            this.crystalButton_openDB.Text = "浏览";
            this.crystalButton_openDB.Transparency = 50;
            this.crystalButton_openDB.UseVisualStyleBackColor = false;
            this.crystalButton_openDB.Click += new System.EventHandler(this.crystalButton_openDB_Click);
            // 
            // textBox_databaseName
            // 
            this.textBox_databaseName.Location = new System.Drawing.Point(127, 20);
            this.textBox_databaseName.Name = "textBox_databaseName";
            this.textBox_databaseName.ReadOnly = true;
            this.textBox_databaseName.Size = new System.Drawing.Size(358, 21);
            this.textBox_databaseName.TabIndex = 46;
            // 
            // crystalButton_Reload
            // 
            this.crystalButton_Reload.AutoEllipsis = true;
            this.crystalButton_Reload.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Reload.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reload.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reload.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Reload.ButtonCornorRadius = 5;
            this.crystalButton_Reload.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reload.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reload.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Reload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Reload.IsButtonFoucs = false;
            this.crystalButton_Reload.Location = new System.Drawing.Point(584, 15);
            this.crystalButton_Reload.Name = "crystalButton_Reload";
            this.crystalButton_Reload.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_Reload.TabIndex = 69;
            this.crystalButton_Reload.Text = "重置";
            this.crystalButton_Reload.Transparency = 50;
            this.crystalButton_Reload.UseVisualStyleBackColor = false;
            this.crystalButton_Reload.Click += new System.EventHandler(this.crystalButton_Reload_Click);
            // 
            // label_Type
            // 
            this.label_Type.AutoEllipsis = true;
            this.label_Type.Location = new System.Drawing.Point(622, 68);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(77, 20);
            this.label_Type.TabIndex = 71;
            this.label_Type.Text = "未知";
            // 
            // label_dbTypes
            // 
            this.label_dbTypes.AutoEllipsis = true;
            this.label_dbTypes.Location = new System.Drawing.Point(518, 68);
            this.label_dbTypes.Name = "label_dbTypes";
            this.label_dbTypes.Size = new System.Drawing.Size(91, 20);
            this.label_dbTypes.TabIndex = 70;
            this.label_dbTypes.Text = "数据库类型：";
            // 
            // comboBox_CoefType
            // 
            this.comboBox_CoefType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoefType.FormattingEnabled = true;
            this.comboBox_CoefType.Location = new System.Drawing.Point(619, 94);
            this.comboBox_CoefType.Name = "comboBox_CoefType";
            this.comboBox_CoefType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_CoefType.TabIndex = 73;
            this.comboBox_CoefType.SelectedValueChanged += new System.EventHandler(this.comboBox_CoefType_SelectedValueChanged);
            // 
            // label_CoefType
            // 
            this.label_CoefType.AutoEllipsis = true;
            this.label_CoefType.Location = new System.Drawing.Point(518, 98);
            this.label_CoefType.Name = "label_CoefType";
            this.label_CoefType.Size = new System.Drawing.Size(95, 16);
            this.label_CoefType.TabIndex = 72;
            this.label_CoefType.Text = "系数类型：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Location = new System.Drawing.Point(795, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(252, 154);
            this.panel1.TabIndex = 74;
            // 
            // UC_FinetuningCoef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBox_CoefType);
            this.Controls.Add(this.label_CoefType);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.label_dbTypes);
            this.Controls.Add(this.crystalButton_Reload);
            this.Controls.Add(this.textBox_databaseName);
            this.Controls.Add(this.crystalButton_openDB);
            this.Controls.Add(this.label_databasePath);
            this.Controls.Add(this.groupBox_items);
            this.Controls.Add(this.tabControl_coef);
            this.Name = "UC_FinetuningCoef";
            this.Size = new System.Drawing.Size(1054, 650);
            this.tabControl_coef.ResumeLayout(false);
            this.tabPage_red.ResumeLayout(false);
            this.tabPage_green.ResumeLayout(false);
            this.tabPage_blue.ResumeLayout(false);
            this.groupBox_items.ResumeLayout(false);
            this.groupBox_items.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.ScreenViewLib.ScreenViewNew screenViewNew_red;
        private System.Windows.Forms.TabControl tabControl_coef;
        private System.Windows.Forms.TabPage tabPage_red;
        private System.Windows.Forms.TabPage tabPage_green;
        private System.Windows.Forms.TabPage tabPage_blue;
        private System.Windows.Forms.GroupBox groupBox_items;
        private System.Windows.Forms.Button button_reduce;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Label label_activa;
        private System.Windows.Forms.TextBox textBox_edit;
        private System.Windows.Forms.Label label_coef;
        private Nova.Control.ScreenViewLib.ScreenViewNew screenViewNew_green;
        private Nova.Control.ScreenViewLib.ScreenViewNew screenViewNew_blue;
        private System.Windows.Forms.Label label_databasePath;
        private Nova.Control.CrystalButton crystalButton_openDB;
        private System.Windows.Forms.TextBox textBox_databaseName;
        private System.Windows.Forms.ComboBox comboBox_Stepping;
        private Nova.Control.CrystalButton crystalButton_Reload;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.Label label_dbTypes;
        private System.Windows.Forms.ComboBox comboBox_CoefType;
        private System.Windows.Forms.Label label_CoefType;
        private System.Windows.Forms.CheckBox checkBox_EnabledOne;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tb_StepInput;
        private System.Windows.Forms.Button button_mul;
    }
}
