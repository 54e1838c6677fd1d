namespace SyveTra.GigabitSystem.UI
{
    partial class UC_XM11202GAutoSetStepHome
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
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_logicalPixInfo = new System.Windows.Forms.Panel();
            this.label_PerChipLogicalPixls = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_logicalPixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_logicalPixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.panel_ModuleType = new System.Windows.Forms.Panel();
            this.radioButton_normalModule = new System.Windows.Forms.RadioButton();
            this.radioButton_abnormalModule = new System.Windows.Forms.RadioButton();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.panel_driverNumPerColor = new System.Windows.Forms.Panel();
            this.numericUpDown_driverNumPerColor = new System.Windows.Forms.NumericUpDown();
            this.label_driverNumPerColor = new System.Windows.Forms.Label();
            this.panel_PixelInfo = new System.Windows.Forms.Panel();
            this.label_PerChipPixelInfo = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.panel_CodeType = new System.Windows.Forms.Panel();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.comboBox_Code = new Nova.Control.ComboBoxWithTooltip();
            this.tableLayoutPanel_ModuleInfo = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_ScrDriveInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_scrDriveInfo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OEPolarity = new Nova.Control.ComboBoxWithTooltip();
            this.label1 = new System.Windows.Forms.Label();
            this.label_scrDriveInfo = new System.Windows.Forms.Label();
            this.groupBox_scanBdWorkMode = new System.Windows.Forms.GroupBox();
            this.panel_hctrl_polarity = new System.Windows.Forms.Panel();
            this.label_hctrl_polarity = new System.Windows.Forms.Label();
            this.rb_hctrl_low = new System.Windows.Forms.RadioButton();
            this.rb_hctrl_hight = new System.Windows.Forms.RadioButton();
            this.panel_dataGroupOutput = new System.Windows.Forms.Panel();
            this.rb_dataOutput_28Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_24Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_20Group = new System.Windows.Forms.RadioButton();
            this.label_dataGroupOutput = new System.Windows.Forms.Label();
            this.rb_dataOutput_normal = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_logicalPixInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixColsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixRowsInMod)).BeginInit();
            this.panel_ModuleType.SuspendLayout();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            this.panel_CodeType.SuspendLayout();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.panel_dataGroupOutput.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_ModuleInfo.Controls.Add(this.tableLayoutPanel_ModuleInfo);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_ModuleInfo, true);
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(3, 74);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(490, 212);
            this.groupBox_ModuleInfo.TabIndex = 1;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_logicalPixInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_ModuleType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_driverNumPerColor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_PixelInfo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel_CodeType, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 192);
            this.tableLayoutPanel1.TabIndex = 253;
            // 
            // panel_logicalPixInfo
            // 
            this.panel_logicalPixInfo.Controls.Add(this.label_PerChipLogicalPixls);
            this.panel_logicalPixInfo.Controls.Add(this.label3);
            this.panel_logicalPixInfo.Controls.Add(this.numericUpDown_logicalPixColsInMod);
            this.panel_logicalPixInfo.Controls.Add(this.label4);
            this.panel_logicalPixInfo.Controls.Add(this.numericUpDown_logicalPixRowsInMod);
            this.panel_logicalPixInfo.Location = new System.Drawing.Point(7, 79);
            this.panel_logicalPixInfo.Name = "panel_logicalPixInfo";
            this.panel_logicalPixInfo.Size = new System.Drawing.Size(470, 30);
            this.panel_logicalPixInfo.TabIndex = 52;
            // 
            // label_PerChipLogicalPixls
            // 
            this.label_PerChipLogicalPixls.AutoEllipsis = true;
            this.label_PerChipLogicalPixls.Location = new System.Drawing.Point(4, 5);
            this.label_PerChipLogicalPixls.Name = "label_PerChipLogicalPixls";
            this.label_PerChipLogicalPixls.Size = new System.Drawing.Size(171, 20);
            this.label_PerChipLogicalPixls.TabIndex = 0;
            this.label_PerChipLogicalPixls.Text = "单个芯片逻辑带载点数:";
            this.label_PerChipLogicalPixls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(319, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "行:";
            // 
            // numericUpDown_logicalPixColsInMod
            // 
            this.numericUpDown_logicalPixColsInMod.Location = new System.Drawing.Point(238, 6);
            this.numericUpDown_logicalPixColsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_logicalPixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_logicalPixColsInMod.Name = "numericUpDown_logicalPixColsInMod";
            this.numericUpDown_logicalPixColsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_logicalPixColsInMod.TabIndex = 3;
            this.numericUpDown_logicalPixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(200, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "列:";
            // 
            // numericUpDown_logicalPixRowsInMod
            // 
            this.numericUpDown_logicalPixRowsInMod.Location = new System.Drawing.Point(359, 6);
            this.numericUpDown_logicalPixRowsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_logicalPixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_logicalPixRowsInMod.Name = "numericUpDown_logicalPixRowsInMod";
            this.numericUpDown_logicalPixRowsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_logicalPixRowsInMod.TabIndex = 4;
            this.numericUpDown_logicalPixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // panel_ModuleType
            // 
            this.panel_ModuleType.Controls.Add(this.radioButton_normalModule);
            this.panel_ModuleType.Controls.Add(this.radioButton_abnormalModule);
            this.panel_ModuleType.Controls.Add(this.label_ModuleType);
            this.panel_ModuleType.Location = new System.Drawing.Point(7, 7);
            this.panel_ModuleType.Name = "panel_ModuleType";
            this.panel_ModuleType.Size = new System.Drawing.Size(470, 30);
            this.panel_ModuleType.TabIndex = 0;
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new System.Drawing.Point(203, 5);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new System.Drawing.Size(88, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new System.EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(335, 5);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new System.Drawing.Size(95, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new System.Drawing.Point(6, 5);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(106, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(7, 43);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(470, 30);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(207, 6);
            this.numericUpDown_driverNumPerColor.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new System.Drawing.Size(130, 21);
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
            this.label_driverNumPerColor.Location = new System.Drawing.Point(4, 8);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new System.Drawing.Size(171, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "单组数据驱动芯片数:";
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PerChipPixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Location = new System.Drawing.Point(7, 115);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new System.Drawing.Size(470, 30);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // label_PerChipPixelInfo
            // 
            this.label_PerChipPixelInfo.AutoEllipsis = true;
            this.label_PerChipPixelInfo.Location = new System.Drawing.Point(4, 5);
            this.label_PerChipPixelInfo.Name = "label_PerChipPixelInfo";
            this.label_PerChipPixelInfo.Size = new System.Drawing.Size(171, 20);
            this.label_PerChipPixelInfo.TabIndex = 0;
            this.label_PerChipPixelInfo.Text = "单个芯片实际带载点数:";
            this.label_PerChipPixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.Location = new System.Drawing.Point(319, 10);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(33, 20);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(238, 6);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.Location = new System.Drawing.Point(200, 10);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(32, 20);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(359, 6);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // panel_CodeType
            // 
            this.panel_CodeType.Controls.Add(this.label_CodeType);
            this.panel_CodeType.Controls.Add(this.comboBox_Code);
            this.panel_CodeType.Location = new System.Drawing.Point(7, 151);
            this.panel_CodeType.Name = "panel_CodeType";
            this.panel_CodeType.Size = new System.Drawing.Size(470, 30);
            this.panel_CodeType.TabIndex = 51;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new System.Drawing.Point(6, 5);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(88, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_Code.Location = new System.Drawing.Point(207, 6);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(130, 20);
            this.comboBox_Code.TabIndex = 0;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // tableLayoutPanel_ModuleInfo
            // 
            this.tableLayoutPanel_ModuleInfo.AutoSize = true;
            this.tableLayoutPanel_ModuleInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_ModuleInfo.ColumnCount = 3;
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_ModuleInfo.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel_ModuleInfo.Name = "tableLayoutPanel_ModuleInfo";
            this.tableLayoutPanel_ModuleInfo.RowCount = 5;
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ModuleInfo.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel_ModuleInfo.TabIndex = 25;
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_OEPolarity);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label1);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_ScrDriveInfo, true);
            this.groupBox_ScrDriveInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new System.Drawing.Size(490, 65);
            this.groupBox_ScrDriveInfo.TabIndex = 0;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "数据类型";
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_scrDriveInfo.Location = new System.Drawing.Point(132, 16);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new System.Drawing.Size(339, 20);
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
            this.comboBox_OEPolarity.Location = new System.Drawing.Point(132, 39);
            this.comboBox_OEPolarity.Name = "comboBox_OEPolarity";
            this.comboBox_OEPolarity.Size = new System.Drawing.Size(339, 20);
            this.comboBox_OEPolarity.TabIndex = 2;
            this.comboBox_OEPolarity.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(8, 42);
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
            this.label_scrDriveInfo.Location = new System.Drawing.Point(8, 17);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new System.Drawing.Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.flowLayoutPanel1.SetFlowBreak(this.groupBox_scanBdWorkMode, true);
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(3, 292);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new System.Drawing.Size(490, 89);
            this.groupBox_scanBdWorkMode.TabIndex = 5;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Location = new System.Drawing.Point(2, 51);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new System.Drawing.Size(484, 31);
            this.panel_hctrl_polarity.TabIndex = 252;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new System.Drawing.Point(4, 7);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new System.Drawing.Size(126, 18);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new System.Drawing.Point(285, 3);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new System.Drawing.Size(75, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new System.Drawing.Point(189, 5);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new System.Drawing.Size(67, 22);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new System.Drawing.Point(2, 20);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new System.Drawing.Size(485, 27);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new System.Drawing.Point(394, 5);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new System.Drawing.Size(83, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new System.Drawing.Point(287, 5);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new System.Drawing.Size(101, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new System.Drawing.Point(188, 5);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new System.Drawing.Size(90, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new System.Drawing.Point(4, 5);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new System.Drawing.Size(92, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new System.Drawing.Point(105, 5);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new System.Drawing.Size(84, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox_ScrDriveInfo);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_ModuleInfo);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_scanBdWorkMode);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(499, 381);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // UC_XM11202GAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_XM11202GAutoSetStepHome";
            this.Size = new System.Drawing.Size(503, 387);
            this.Load += new System.EventHandler(this.UC_AutoSetStepHomeOld_Load);
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ModuleInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_logicalPixInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixColsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixRowsInMod)).EndInit();
            this.panel_ModuleType.ResumeLayout(false);
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.panel_PixelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            this.panel_CodeType.ResumeLayout(false);
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ModuleInfo;

        private System.Windows.Forms.Label label_PerChipPixelInfo;
        private System.Windows.Forms.Label label_PixelCols;
        private System.Windows.Forms.Label label_PixelRows;
        private Nova.Control.ComboBoxWithTooltip comboBox_Code;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.GroupBox groupBox_ScrDriveInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixColsInMod;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixRowsInMod;
        private Nova.Control.ComboBoxWithTooltip comboBox_OEPolarity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.RadioButton radioButton_abnormalModule;
        private System.Windows.Forms.RadioButton radioButton_normalModule;
        private Nova.Control.ComboBoxWithTooltip comboBox_scrDriveInfo;
        private System.Windows.Forms.Label label_scrDriveInfo;
        private System.Windows.Forms.GroupBox groupBox_scanBdWorkMode;
        private System.Windows.Forms.Panel panel_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_28Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_24Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_20Group;
        private System.Windows.Forms.Label label_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_dataOutput_normal;
        private System.Windows.Forms.RadioButton rb_hctrl_low;
        private System.Windows.Forms.RadioButton rb_hctrl_hight;
        private System.Windows.Forms.Label label_hctrl_polarity;
        private System.Windows.Forms.Panel panel_PixelInfo;
        private System.Windows.Forms.Panel panel_hctrl_polarity;
        private System.Windows.Forms.Panel panel_driverNumPerColor;
        private System.Windows.Forms.NumericUpDown numericUpDown_driverNumPerColor;
        private System.Windows.Forms.Label label_driverNumPerColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_CodeType;
        private System.Windows.Forms.Panel panel_ModuleType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ModuleInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel_logicalPixInfo;
        private System.Windows.Forms.Label label_PerChipLogicalPixls;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_logicalPixColsInMod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_logicalPixRowsInMod;
    }
}
