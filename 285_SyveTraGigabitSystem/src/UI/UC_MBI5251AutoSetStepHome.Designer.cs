namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5251AutoSetStepHome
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label_DataGroupCount = new System.Windows.Forms.Label();
            this.comboBox_DataGroup = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_isOver16Scan = new System.Windows.Forms.CheckBox();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.comboBox_ScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_SannerLoadRowColumn = new System.Windows.Forms.Label();
            this.label_ScannerLoadColumn = new System.Windows.Forms.Label();
            this.numericUpDown_ScannerLoadRow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ScannerLoadColumn = new System.Windows.Forms.NumericUpDown();
            this.label_ScannerLoadRow = new System.Windows.Forms.Label();
            this.groupBox_scanBdWorkMode = new System.Windows.Forms.GroupBox();
            this.panel_hctrl_polarity = new System.Windows.Forms.Panel();
            this.rb_hctrl_low = new System.Windows.Forms.RadioButton();
            this.rb_hctrl_hight = new System.Windows.Forms.RadioButton();
            this.label_hctrl_polarity = new System.Windows.Forms.Label();
            this.panel_dataGroupOutput = new System.Windows.Forms.Panel();
            this.rb_dataOutput_28Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_24Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_20Group = new System.Windows.Forms.RadioButton();
            this.label_dataGroupOutput = new System.Windows.Forms.Label();
            this.rb_dataOutput_normal = new System.Windows.Forms.RadioButton();
            this.groupBox_ScrDriveInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_scrDriveInfo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OEPolarity = new Nova.Control.ComboBoxWithTooltip();
            this.label1 = new System.Windows.Forms.Label();
            this.label_scrDriveInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_TopBottom = new System.Windows.Forms.RadioButton();
            this.radioButton_BottomTop = new System.Windows.Forms.RadioButton();
            this.radioButton_RightLeft = new System.Windows.Forms.RadioButton();
            this.radioButton_LeftRight = new System.Windows.Forms.RadioButton();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.panel_PixelInfo = new System.Windows.Forms.Panel();
            this.label_PixelInfo = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.panel_driverNumPerColor = new System.Windows.Forms.Panel();
            this.numericUpDown_driverNumPerColor = new System.Windows.Forms.NumericUpDown();
            this.label_driverNumPerColor = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_Code = new Nova.Control.ComboBoxWithTooltip();
            this.panel_repeatDecode = new System.Windows.Forms.Panel();
            this.checkBox_repeatTiems = new System.Windows.Forms.CheckBox();
            this.radioButton_abnormalModule = new System.Windows.Forms.RadioButton();
            this.radioButton_normalModule = new System.Windows.Forms.RadioButton();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerLoadRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerLoadColumn)).BeginInit();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.panel_dataGroupOutput.SuspendLayout();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_repeatDecode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.label_DataGroupCount);
            this.groupBox2.Controls.Add(this.comboBox_DataGroup);
            this.groupBox2.Controls.Add(this.checkBox_isOver16Scan);
            this.groupBox2.Controls.Add(this.label_ScanMode);
            this.groupBox2.Controls.Add(this.comboBox_ScanMode);
            this.groupBox2.Controls.Add(this.label_SannerLoadRowColumn);
            this.groupBox2.Controls.Add(this.label_ScannerLoadColumn);
            this.groupBox2.Controls.Add(this.numericUpDown_ScannerLoadRow);
            this.groupBox2.Controls.Add(this.numericUpDown_ScannerLoadColumn);
            this.groupBox2.Controls.Add(this.label_ScannerLoadRow);
            this.groupBox2.Location = new System.Drawing.Point(10, 377);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 14);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(0, -3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(491, 10);
            this.panel3.TabIndex = 37;
            this.panel3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(437, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "2100";
            this.label2.Visible = false;
            // 
            // label_DataGroupCount
            // 
            this.label_DataGroupCount.AutoEllipsis = true;
            this.label_DataGroupCount.Location = new System.Drawing.Point(12, 17);
            this.label_DataGroupCount.Name = "label_DataGroupCount";
            this.label_DataGroupCount.Size = new System.Drawing.Size(214, 20);
            this.label_DataGroupCount.TabIndex = 5;
            this.label_DataGroupCount.Text = "数据组数:";
            this.label_DataGroupCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_DataGroupCount.Visible = false;
            // 
            // comboBox_DataGroup
            // 
            this.comboBox_DataGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataGroup.FormattingEnabled = true;
            this.comboBox_DataGroup.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBox_DataGroup.Location = new System.Drawing.Point(114, 20);
            this.comboBox_DataGroup.Name = "comboBox_DataGroup";
            this.comboBox_DataGroup.Size = new System.Drawing.Size(99, 20);
            this.comboBox_DataGroup.TabIndex = 5;
            this.comboBox_DataGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataGroup_SelectedIndexChanged);
            // 
            // checkBox_isOver16Scan
            // 
            this.checkBox_isOver16Scan.AutoEllipsis = true;
            this.checkBox_isOver16Scan.Location = new System.Drawing.Point(114, 47);
            this.checkBox_isOver16Scan.Name = "checkBox_isOver16Scan";
            this.checkBox_isOver16Scan.Size = new System.Drawing.Size(177, 20);
            this.checkBox_isOver16Scan.TabIndex = 7;
            this.checkBox_isOver16Scan.Text = "大于16扫";
            this.checkBox_isOver16Scan.UseVisualStyleBackColor = true;
            this.checkBox_isOver16Scan.Visible = false;
            this.checkBox_isOver16Scan.Click += new System.EventHandler(this.checkBox_isOver16Scan_Click);
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(9, 46);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(214, 20);
            this.label_ScanMode.TabIndex = 13;
            this.label_ScanMode.Text = "扫描方式:";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ScanMode.Visible = false;
            // 
            // comboBox_ScanMode
            // 
            this.comboBox_ScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanMode.FormattingEnabled = true;
            this.comboBox_ScanMode.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_ScanMode.Location = new System.Drawing.Point(224, 49);
            this.comboBox_ScanMode.Name = "comboBox_ScanMode";
            this.comboBox_ScanMode.Size = new System.Drawing.Size(98, 20);
            this.comboBox_ScanMode.TabIndex = 8;
            this.comboBox_ScanMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScanMode_SelectedIndexChanged);
            // 
            // label_SannerLoadRowColumn
            // 
            this.label_SannerLoadRowColumn.AutoEllipsis = true;
            this.label_SannerLoadRowColumn.Location = new System.Drawing.Point(15, 80);
            this.label_SannerLoadRowColumn.Name = "label_SannerLoadRowColumn";
            this.label_SannerLoadRowColumn.Size = new System.Drawing.Size(214, 20);
            this.label_SannerLoadRowColumn.TabIndex = 15;
            this.label_SannerLoadRowColumn.Text = "接收卡带载模块的行列数:";
            this.label_SannerLoadRowColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScannerLoadColumn
            // 
            this.label_ScannerLoadColumn.AutoEllipsis = true;
            this.label_ScannerLoadColumn.Location = new System.Drawing.Point(222, 84);
            this.label_ScannerLoadColumn.Name = "label_ScannerLoadColumn";
            this.label_ScannerLoadColumn.Size = new System.Drawing.Size(60, 20);
            this.label_ScannerLoadColumn.TabIndex = 16;
            this.label_ScannerLoadColumn.Text = "列数:";
            // 
            // numericUpDown_ScannerLoadRow
            // 
            this.numericUpDown_ScannerLoadRow.Location = new System.Drawing.Point(461, 61);
            this.numericUpDown_ScannerLoadRow.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadRow.Name = "numericUpDown_ScannerLoadRow";
            this.numericUpDown_ScannerLoadRow.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_ScannerLoadRow.TabIndex = 10;
            this.numericUpDown_ScannerLoadRow.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadRow.Visible = false;
            // 
            // numericUpDown_ScannerLoadColumn
            // 
            this.numericUpDown_ScannerLoadColumn.Location = new System.Drawing.Point(331, 66);
            this.numericUpDown_ScannerLoadColumn.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadColumn.Name = "numericUpDown_ScannerLoadColumn";
            this.numericUpDown_ScannerLoadColumn.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_ScannerLoadColumn.TabIndex = 9;
            this.numericUpDown_ScannerLoadColumn.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ScannerLoadColumn.Visible = false;
            // 
            // label_ScannerLoadRow
            // 
            this.label_ScannerLoadRow.AutoEllipsis = true;
            this.label_ScannerLoadRow.Location = new System.Drawing.Point(410, 63);
            this.label_ScannerLoadRow.Name = "label_ScannerLoadRow";
            this.label_ScannerLoadRow.Size = new System.Drawing.Size(60, 20);
            this.label_ScannerLoadRow.TabIndex = 17;
            this.label_ScannerLoadRow.Text = "行数:";
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(3, 272);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new System.Drawing.Size(496, 98);
            this.groupBox_scanBdWorkMode.TabIndex = 5;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Location = new System.Drawing.Point(6, 52);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new System.Drawing.Size(484, 37);
            this.panel_hctrl_polarity.TabIndex = 7;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new System.Drawing.Point(275, 5);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new System.Drawing.Size(102, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            this.rb_hctrl_low.UseVisualStyleBackColor = true;
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new System.Drawing.Point(179, 5);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new System.Drawing.Size(78, 26);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            this.rb_hctrl_hight.UseVisualStyleBackColor = true;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new System.Drawing.Point(3, 5);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new System.Drawing.Size(140, 26);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new System.Drawing.Point(5, 16);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new System.Drawing.Size(485, 33);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new System.Drawing.Point(382, 5);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new System.Drawing.Size(94, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new System.Drawing.Point(276, 5);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new System.Drawing.Size(89, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new System.Drawing.Point(182, 5);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new System.Drawing.Size(78, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new System.Drawing.Point(4, 5);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new System.Drawing.Size(72, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new System.Drawing.Point(102, 5);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new System.Drawing.Size(66, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_OEPolarity);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label1);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.groupBox_ScrDriveInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new System.Drawing.Point(2, 4);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new System.Drawing.Size(497, 62);
            this.groupBox_ScrDriveInfo.TabIndex = 0;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "模块芯片";
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_scrDriveInfo.Location = new System.Drawing.Point(132, 22);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new System.Drawing.Size(284, 20);
            this.comboBox_scrDriveInfo.TabIndex = 0;
            this.comboBox_scrDriveInfo.SelectedIndexChanged += new System.EventHandler(this.comboBox_scrDriveInfo_SelectedIndexChanged);
            // 
            // comboBox_OEPolarity
            // 
            this.comboBox_OEPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEPolarity.FormattingEnabled = true;
            this.comboBox_OEPolarity.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_OEPolarity.Location = new System.Drawing.Point(132, 46);
            this.comboBox_OEPolarity.Name = "comboBox_OEPolarity";
            this.comboBox_OEPolarity.Size = new System.Drawing.Size(284, 20);
            this.comboBox_OEPolarity.TabIndex = 2;
            this.comboBox_OEPolarity.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(10, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 48;
            this.label1.Text = "OE极性:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label_scrDriveInfo
            // 
            this.label_scrDriveInfo.AutoEllipsis = true;
            this.label_scrDriveInfo.Location = new System.Drawing.Point(10, 26);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new System.Drawing.Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_TopBottom);
            this.groupBox1.Controls.Add(this.radioButton_BottomTop);
            this.groupBox1.Controls.Add(this.radioButton_RightLeft);
            this.groupBox1.Controls.Add(this.radioButton_LeftRight);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(8, 379);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 10);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模块级联方向(从显示屏正面看)";
            this.groupBox1.Visible = false;
            // 
            // radioButton_TopBottom
            // 
            this.radioButton_TopBottom.AutoEllipsis = true;
            this.radioButton_TopBottom.Location = new System.Drawing.Point(254, 20);
            this.radioButton_TopBottom.Name = "radioButton_TopBottom";
            this.radioButton_TopBottom.Size = new System.Drawing.Size(111, 42);
            this.radioButton_TopBottom.TabIndex = 2;
            this.radioButton_TopBottom.TabStop = true;
            this.radioButton_TopBottom.Text = "从上到下";
            this.radioButton_TopBottom.UseVisualStyleBackColor = true;
            // 
            // radioButton_BottomTop
            // 
            this.radioButton_BottomTop.AutoEllipsis = true;
            this.radioButton_BottomTop.Location = new System.Drawing.Point(376, 20);
            this.radioButton_BottomTop.Name = "radioButton_BottomTop";
            this.radioButton_BottomTop.Size = new System.Drawing.Size(111, 42);
            this.radioButton_BottomTop.TabIndex = 3;
            this.radioButton_BottomTop.TabStop = true;
            this.radioButton_BottomTop.Text = "从下到上";
            this.radioButton_BottomTop.UseVisualStyleBackColor = true;
            // 
            // radioButton_RightLeft
            // 
            this.radioButton_RightLeft.AutoEllipsis = true;
            this.radioButton_RightLeft.Checked = true;
            this.radioButton_RightLeft.Location = new System.Drawing.Point(132, 20);
            this.radioButton_RightLeft.Name = "radioButton_RightLeft";
            this.radioButton_RightLeft.Size = new System.Drawing.Size(111, 42);
            this.radioButton_RightLeft.TabIndex = 1;
            this.radioButton_RightLeft.TabStop = true;
            this.radioButton_RightLeft.Text = "从右到左";
            this.radioButton_RightLeft.UseVisualStyleBackColor = true;
            // 
            // radioButton_LeftRight
            // 
            this.radioButton_LeftRight.AutoEllipsis = true;
            this.radioButton_LeftRight.Location = new System.Drawing.Point(10, 20);
            this.radioButton_LeftRight.Name = "radioButton_LeftRight";
            this.radioButton_LeftRight.Size = new System.Drawing.Size(111, 42);
            this.radioButton_LeftRight.TabIndex = 0;
            this.radioButton_LeftRight.TabStop = true;
            this.radioButton_LeftRight.Text = "从左到右";
            this.radioButton_LeftRight.UseVisualStyleBackColor = true;
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.panel_PixelInfo);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_driverNumPerColor);
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_abnormalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_normalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.label_ModuleType);
            this.groupBox_ModuleInfo.Controls.Add(this.label_CodeType);
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(2, 80);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(497, 184);
            this.groupBox_ModuleInfo.TabIndex = 1;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Location = new System.Drawing.Point(3, 94);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new System.Drawing.Size(470, 31);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.AutoEllipsis = true;
            this.label_PixelInfo.Location = new System.Drawing.Point(4, 4);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new System.Drawing.Size(160, 20);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new System.Drawing.Point(325, 9);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(23, 12);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(377, 5);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new System.Drawing.Point(185, 9);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(23, 12);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(231, 4);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(6, 51);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(422, 33);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(186, 6);
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new System.Drawing.Size(98, 21);
            this.numericUpDown_driverNumPerColor.TabIndex = 2;
            this.numericUpDown_driverNumPerColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_driverNumPerColor
            // 
            this.label_driverNumPerColor.AutoEllipsis = true;
            this.label_driverNumPerColor.Location = new System.Drawing.Point(1, 9);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new System.Drawing.Size(175, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "一组数据一种颜色驱动芯片数:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_repeatDecode, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(198, 137);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(281, 30);
            this.tableLayoutPanel1.TabIndex = 6;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox_Code);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel1.Size = new System.Drawing.Size(173, 30);
            this.panel1.TabIndex = 0;
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_Code.Location = new System.Drawing.Point(0, 0);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(173, 20);
            this.comboBox_Code.TabIndex = 0;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // panel_repeatDecode
            // 
            this.panel_repeatDecode.Controls.Add(this.checkBox_repeatTiems);
            this.panel_repeatDecode.Location = new System.Drawing.Point(176, 3);
            this.panel_repeatDecode.Name = "panel_repeatDecode";
            this.panel_repeatDecode.Size = new System.Drawing.Size(102, 24);
            this.panel_repeatDecode.TabIndex = 1;
            this.panel_repeatDecode.TabStop = true;
            this.panel_repeatDecode.Visible = false;
            // 
            // checkBox_repeatTiems
            // 
            this.checkBox_repeatTiems.AutoEllipsis = true;
            this.checkBox_repeatTiems.Location = new System.Drawing.Point(5, -4);
            this.checkBox_repeatTiems.Name = "checkBox_repeatTiems";
            this.checkBox_repeatTiems.Size = new System.Drawing.Size(93, 26);
            this.checkBox_repeatTiems.TabIndex = 0;
            this.checkBox_repeatTiems.Text = "重复译码";
            this.checkBox_repeatTiems.UseVisualStyleBackColor = true;
            this.checkBox_repeatTiems.Visible = false;
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(341, 24);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new System.Drawing.Point(199, 24);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new System.EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new System.Drawing.Point(6, 24);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(131, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new System.Drawing.Point(7, 139);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(158, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_MBI5251AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox_scanBdWorkMode);
            this.Controls.Add(this.groupBox_ScrDriveInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_ModuleInfo);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_MBI5251AutoSetStepHome";
            this.Size = new System.Drawing.Size(505, 394);
            this.Load += new System.EventHandler(this.UC_AutoSetStepHomeOld_Load);
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerLoadRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerLoadColumn)).EndInit();
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_repeatDecode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ModuleInfo;
        private System.Windows.Forms.Label label_PixelInfo;
        private System.Windows.Forms.Label label_PixelCols;
        private Nova.Control.ComboBoxWithTooltip comboBox_DataGroup;
        private System.Windows.Forms.Label label_DataGroupCount;
        private System.Windows.Forms.Label label_PixelRows;
        private Nova.Control.ComboBoxWithTooltip comboBox_Code;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_TopBottom;
        private System.Windows.Forms.RadioButton radioButton_BottomTop;
        private System.Windows.Forms.RadioButton radioButton_RightLeft;
        private System.Windows.Forms.RadioButton radioButton_LeftRight;
        private System.Windows.Forms.GroupBox groupBox_ScrDriveInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixColsInMod;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixRowsInMod;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerLoadColumn;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerLoadRow;
        private System.Windows.Forms.Label label_SannerLoadRowColumn;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScanMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_OEPolarity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.RadioButton radioButton_abnormalModule;
        private System.Windows.Forms.RadioButton radioButton_normalModule;
        private System.Windows.Forms.NumericUpDown numericUpDown_driverNumPerColor;
        private System.Windows.Forms.Label label_driverNumPerColor;
        private System.Windows.Forms.Label label_ScannerLoadColumn;
        private System.Windows.Forms.Label label_ScannerLoadRow;
        private Nova.Control.ComboBoxWithTooltip comboBox_scrDriveInfo;
        private System.Windows.Forms.Label label_scrDriveInfo;
        private System.Windows.Forms.CheckBox checkBox_isOver16Scan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_repeatDecode;
        private System.Windows.Forms.CheckBox checkBox_repeatTiems;
        private System.Windows.Forms.GroupBox groupBox_scanBdWorkMode;
        private System.Windows.Forms.Panel panel_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_28Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_24Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_20Group;
        private System.Windows.Forms.Label label_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_normal;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rb_hctrl_low;
        private System.Windows.Forms.RadioButton rb_hctrl_hight;
        private System.Windows.Forms.Label label_hctrl_polarity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel_hctrl_polarity;
        private System.Windows.Forms.Panel panel_PixelInfo;
        private System.Windows.Forms.Panel panel_driverNumPerColor;
    }
}
