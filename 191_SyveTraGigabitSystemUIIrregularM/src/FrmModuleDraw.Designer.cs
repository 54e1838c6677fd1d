namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    partial class FrmModuleDraw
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.crystalButton_SaveModule = new Nova.Control.CrystalButton();
            this.panel_CutMode = new System.Windows.Forms.Panel();
            this.crystalButton_Repair = new Nova.Control.CrystalButton();
            this.label_Tip = new System.Windows.Forms.Label();
            this.crystalButton_Redo = new Nova.Control.CrystalButton();
            this.crystalButton_Cut = new Nova.Control.CrystalButton();
            this.crystalButton_CutRetracement = new Nova.Control.CrystalButton();
            this.panel_DrawMode = new System.Windows.Forms.Panel();
            this.label_CusorStatus = new System.Windows.Forms.Label();
            this.crystalButton_DrawRetracement = new Nova.Control.CrystalButton();
            this.crystalButton_Redraw = new Nova.Control.CrystalButton();
            this.comboBox_SelectScan = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_SelectDataGroup = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_DrawAllPoints = new System.Windows.Forms.CheckBox();
            this.numericUpDown_VirtualPointNum = new System.Windows.Forms.NumericUpDown();
            this.label_Status = new System.Windows.Forms.Label();
            this.crystalButton_InsertVirtualPoint = new Nova.Control.CrystalButton();
            this.crystalButton_LoadModule = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.moduleDrawCanvas = new SyveTra.GigabitSystem.UI.IrregularModule.ModuleDrawCanvas();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_Chip = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_ScanType = new System.Windows.Forms.NumericUpDown();
            this.button_DecodeType = new System.Windows.Forms.Button();
            this.comboBox_Code = new Nova.Control.ComboBoxWithTooltip();
            this.button_Chiptype = new System.Windows.Forms.Button();
            this.textBox_ModuleNameValue = new System.Windows.Forms.TextBox();
            this.label_ModuleName = new System.Windows.Forms.Label();
            this.numericUpDown_DataGroupCnt = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModuleSizeValueColumn = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_ModuleSizeValueRow = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWithTooltip_ModuleDirectionValue = new Nova.Control.ComboBoxWithTooltip();
            this.crystalButton_DriverChipNum = new Nova.Control.CrystalButton();
            this.label_DataGroup = new System.Windows.Forms.Label();
            this.label_DncodeType = new System.Windows.Forms.Label();
            this.label_ModuleDirect = new System.Windows.Forms.Label();
            this.label_ScanType = new System.Windows.Forms.Label();
            this.label_ModuleSize = new System.Windows.Forms.Label();
            this.label_DriverChip = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_DrawMode = new System.Windows.Forms.RadioButton();
            this.radioButton_CutMode = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_CutMode.SuspendLayout();
            this.panel_DrawMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtualPointNum)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroupCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleSizeValueColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleSizeValueRow)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1209, 498);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.crystalButton_SaveModule);
            this.groupBox2.Controls.Add(this.panel_CutMode);
            this.groupBox2.Controls.Add(this.panel_DrawMode);
            this.groupBox2.Controls.Add(this.crystalButton_LoadModule);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1203, 64);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // crystalButton_SaveModule
            // 
            this.crystalButton_SaveModule.AutoEllipsis = true;
            this.crystalButton_SaveModule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveModule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveModule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveModule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveModule.ButtonCornorRadius = 5;
            this.crystalButton_SaveModule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveModule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveModule.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_SaveModule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveModule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveModule.IsButtonFoucs = false;
            this.crystalButton_SaveModule.Location = new System.Drawing.Point(9, 44);
            this.crystalButton_SaveModule.Name = "crystalButton_SaveModule";
            this.crystalButton_SaveModule.Size = new System.Drawing.Size(85, 20);
            this.crystalButton_SaveModule.TabIndex = 35;
            this.crystalButton_SaveModule.Text = "保存灯板";
            this.crystalButton_SaveModule.Transparency = 50;
            this.crystalButton_SaveModule.UseVisualStyleBackColor = false;
            this.crystalButton_SaveModule.Click += new System.EventHandler(this.crystalButton_SaveModule_Click);
            // 
            // panel_CutMode
            // 
            this.panel_CutMode.BackColor = System.Drawing.SystemColors.Control;
            this.panel_CutMode.Controls.Add(this.crystalButton_Repair);
            this.panel_CutMode.Controls.Add(this.label_Tip);
            this.panel_CutMode.Controls.Add(this.crystalButton_Redo);
            this.panel_CutMode.Controls.Add(this.crystalButton_Cut);
            this.panel_CutMode.Controls.Add(this.crystalButton_CutRetracement);
            this.panel_CutMode.Location = new System.Drawing.Point(137, 6);
            this.panel_CutMode.Name = "panel_CutMode";
            this.panel_CutMode.Size = new System.Drawing.Size(1066, 52);
            this.panel_CutMode.TabIndex = 45;
            // 
            // crystalButton_Repair
            // 
            this.crystalButton_Repair.AutoEllipsis = true;
            this.crystalButton_Repair.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Repair.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Repair.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Repair.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Repair.ButtonCornorRadius = 5;
            this.crystalButton_Repair.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Repair.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Repair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Repair.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Repair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Repair.IsButtonFoucs = false;
            this.crystalButton_Repair.Location = new System.Drawing.Point(217, 2);
            this.crystalButton_Repair.Name = "crystalButton_Repair";
            this.crystalButton_Repair.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Repair.TabIndex = 47;
            this.crystalButton_Repair.Text = "补点";
            this.crystalButton_Repair.Transparency = 50;
            this.crystalButton_Repair.UseVisualStyleBackColor = false;
            this.crystalButton_Repair.Click += new System.EventHandler(this.crystalButton_Repair_Click);
            // 
            // label_Tip
            // 
            this.label_Tip.AutoEllipsis = true;
            this.label_Tip.BackColor = System.Drawing.SystemColors.Control;
            this.label_Tip.Location = new System.Drawing.Point(14, 35);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(1043, 12);
            this.label_Tip.TabIndex = 46;
            this.label_Tip.Text = "追加选择: ↑↓←→; 行或列选择: Shift+↑↓←→; 取消选择: Ctrl+↑↓←→; 删除: Delete; 回撤:" +
    " Ctrl+Z; 重做: Ctrl+Y; 缩放: Ctrl+鼠标选中+滚轮;";
            // 
            // crystalButton_Redo
            // 
            this.crystalButton_Redo.AutoEllipsis = true;
            this.crystalButton_Redo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Redo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Redo.ButtonCornorRadius = 5;
            this.crystalButton_Redo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Redo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Redo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Redo.IsButtonFoucs = false;
            this.crystalButton_Redo.Location = new System.Drawing.Point(148, 2);
            this.crystalButton_Redo.Name = "crystalButton_Redo";
            this.crystalButton_Redo.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Redo.TabIndex = 45;
            this.crystalButton_Redo.Text = "下一步";
            this.crystalButton_Redo.Transparency = 50;
            this.crystalButton_Redo.UseVisualStyleBackColor = false;
            this.crystalButton_Redo.Click += new System.EventHandler(this.crystalButton_Redo_Click);
            // 
            // crystalButton_Cut
            // 
            this.crystalButton_Cut.AutoEllipsis = true;
            this.crystalButton_Cut.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cut.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cut.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cut.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cut.ButtonCornorRadius = 5;
            this.crystalButton_Cut.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cut.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cut.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cut.IsButtonFoucs = false;
            this.crystalButton_Cut.Location = new System.Drawing.Point(16, 2);
            this.crystalButton_Cut.Name = "crystalButton_Cut";
            this.crystalButton_Cut.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_Cut.TabIndex = 44;
            this.crystalButton_Cut.Text = "剪裁";
            this.crystalButton_Cut.Transparency = 50;
            this.crystalButton_Cut.UseVisualStyleBackColor = false;
            this.crystalButton_Cut.Click += new System.EventHandler(this.crystalButton_Cut_Click);
            // 
            // crystalButton_CutRetracement
            // 
            this.crystalButton_CutRetracement.AutoEllipsis = true;
            this.crystalButton_CutRetracement.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CutRetracement.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CutRetracement.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CutRetracement.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CutRetracement.ButtonCornorRadius = 5;
            this.crystalButton_CutRetracement.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CutRetracement.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CutRetracement.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_CutRetracement.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CutRetracement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CutRetracement.IsButtonFoucs = false;
            this.crystalButton_CutRetracement.Location = new System.Drawing.Point(82, 2);
            this.crystalButton_CutRetracement.Name = "crystalButton_CutRetracement";
            this.crystalButton_CutRetracement.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_CutRetracement.TabIndex = 43;
            this.crystalButton_CutRetracement.Text = "上一步";
            this.crystalButton_CutRetracement.Transparency = 50;
            this.crystalButton_CutRetracement.UseVisualStyleBackColor = false;
            this.crystalButton_CutRetracement.Click += new System.EventHandler(this.crystalButton_Retracement_Cut_Click);
            // 
            // panel_DrawMode
            // 
            this.panel_DrawMode.BackColor = System.Drawing.SystemColors.Control;
            this.panel_DrawMode.Controls.Add(this.label_CusorStatus);
            this.panel_DrawMode.Controls.Add(this.crystalButton_DrawRetracement);
            this.panel_DrawMode.Controls.Add(this.crystalButton_Redraw);
            this.panel_DrawMode.Controls.Add(this.comboBox_SelectScan);
            this.panel_DrawMode.Controls.Add(this.comboBox_SelectDataGroup);
            this.panel_DrawMode.Controls.Add(this.checkBox_DrawAllPoints);
            this.panel_DrawMode.Controls.Add(this.numericUpDown_VirtualPointNum);
            this.panel_DrawMode.Controls.Add(this.label_Status);
            this.panel_DrawMode.Controls.Add(this.crystalButton_InsertVirtualPoint);
            this.panel_DrawMode.Location = new System.Drawing.Point(137, 9);
            this.panel_DrawMode.Name = "panel_DrawMode";
            this.panel_DrawMode.Size = new System.Drawing.Size(1066, 52);
            this.panel_DrawMode.TabIndex = 46;
            // 
            // label_CusorStatus
            // 
            this.label_CusorStatus.AutoSize = true;
            this.label_CusorStatus.BackColor = System.Drawing.SystemColors.Control;
            this.label_CusorStatus.Location = new System.Drawing.Point(682, 35);
            this.label_CusorStatus.Name = "label_CusorStatus";
            this.label_CusorStatus.Size = new System.Drawing.Size(77, 12);
            this.label_CusorStatus.TabIndex = 53;
            this.label_CusorStatus.Text = "当前光标:0,0";
            this.label_CusorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CusorStatus.Visible = false;
            // 
            // crystalButton_DrawRetracement
            // 
            this.crystalButton_DrawRetracement.AutoEllipsis = true;
            this.crystalButton_DrawRetracement.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DrawRetracement.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DrawRetracement.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DrawRetracement.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DrawRetracement.ButtonCornorRadius = 5;
            this.crystalButton_DrawRetracement.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DrawRetracement.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DrawRetracement.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_DrawRetracement.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DrawRetracement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DrawRetracement.IsButtonFoucs = false;
            this.crystalButton_DrawRetracement.Location = new System.Drawing.Point(530, 9);
            this.crystalButton_DrawRetracement.Name = "crystalButton_DrawRetracement";
            this.crystalButton_DrawRetracement.Size = new System.Drawing.Size(40, 30);
            this.crystalButton_DrawRetracement.TabIndex = 52;
            this.crystalButton_DrawRetracement.Text = "回撤";
            this.crystalButton_DrawRetracement.Transparency = 50;
            this.crystalButton_DrawRetracement.UseVisualStyleBackColor = false;
            this.crystalButton_DrawRetracement.Click += new System.EventHandler(this.crystalButton_Retracement_Draw_Click);
            // 
            // crystalButton_Redraw
            // 
            this.crystalButton_Redraw.AutoEllipsis = true;
            this.crystalButton_Redraw.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Redraw.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redraw.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redraw.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Redraw.ButtonCornorRadius = 5;
            this.crystalButton_Redraw.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Redraw.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Redraw.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Redraw.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Redraw.IsButtonFoucs = false;
            this.crystalButton_Redraw.Location = new System.Drawing.Point(582, 9);
            this.crystalButton_Redraw.Name = "crystalButton_Redraw";
            this.crystalButton_Redraw.Size = new System.Drawing.Size(93, 30);
            this.crystalButton_Redraw.TabIndex = 51;
            this.crystalButton_Redraw.Text = "重新描点";
            this.crystalButton_Redraw.Transparency = 50;
            this.crystalButton_Redraw.UseVisualStyleBackColor = false;
            this.crystalButton_Redraw.Click += new System.EventHandler(this.crystalButton_Redraw_Click);
            // 
            // comboBox_SelectScan
            // 
            this.comboBox_SelectScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectScan.FormattingEnabled = true;
            this.comboBox_SelectScan.Location = new System.Drawing.Point(231, 15);
            this.comboBox_SelectScan.Name = "comboBox_SelectScan";
            this.comboBox_SelectScan.Size = new System.Drawing.Size(103, 20);
            this.comboBox_SelectScan.TabIndex = 50;
            this.comboBox_SelectScan.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectScan_SelectedIndexChanged);
            // 
            // comboBox_SelectDataGroup
            // 
            this.comboBox_SelectDataGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectDataGroup.FormattingEnabled = true;
            this.comboBox_SelectDataGroup.Location = new System.Drawing.Point(113, 15);
            this.comboBox_SelectDataGroup.Name = "comboBox_SelectDataGroup";
            this.comboBox_SelectDataGroup.Size = new System.Drawing.Size(103, 20);
            this.comboBox_SelectDataGroup.TabIndex = 49;
            this.comboBox_SelectDataGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectDataGroup_SelectedIndexChanged);
            // 
            // checkBox_DrawAllPoints
            // 
            this.checkBox_DrawAllPoints.AutoEllipsis = true;
            this.checkBox_DrawAllPoints.Location = new System.Drawing.Point(31, 17);
            this.checkBox_DrawAllPoints.Name = "checkBox_DrawAllPoints";
            this.checkBox_DrawAllPoints.Size = new System.Drawing.Size(60, 16);
            this.checkBox_DrawAllPoints.TabIndex = 48;
            this.checkBox_DrawAllPoints.Text = "所有点";
            this.checkBox_DrawAllPoints.UseVisualStyleBackColor = true;
            this.checkBox_DrawAllPoints.CheckedChanged += new System.EventHandler(this.checkBox_DrawAllPoints_CheckedChanged);
            // 
            // numericUpDown_VirtualPointNum
            // 
            this.numericUpDown_VirtualPointNum.Location = new System.Drawing.Point(463, 13);
            this.numericUpDown_VirtualPointNum.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_VirtualPointNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_VirtualPointNum.Name = "numericUpDown_VirtualPointNum";
            this.numericUpDown_VirtualPointNum.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_VirtualPointNum.TabIndex = 47;
            this.numericUpDown_VirtualPointNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_Status
            // 
            this.label_Status.AutoEllipsis = true;
            this.label_Status.BackColor = System.Drawing.SystemColors.Control;
            this.label_Status.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Status.Location = new System.Drawing.Point(681, 17);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(370, 14);
            this.label_Status.TabIndex = 46;
            this.label_Status.Text = "当前正在描第【XX】组数据的第【XX】扫的第【XX】点";
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_InsertVirtualPoint
            // 
            this.crystalButton_InsertVirtualPoint.AutoEllipsis = true;
            this.crystalButton_InsertVirtualPoint.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_InsertVirtualPoint.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_InsertVirtualPoint.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_InsertVirtualPoint.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_InsertVirtualPoint.ButtonCornorRadius = 5;
            this.crystalButton_InsertVirtualPoint.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_InsertVirtualPoint.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_InsertVirtualPoint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_InsertVirtualPoint.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_InsertVirtualPoint.IsButtonFoucs = false;
            this.crystalButton_InsertVirtualPoint.Location = new System.Drawing.Point(346, 9);
            this.crystalButton_InsertVirtualPoint.Name = "crystalButton_InsertVirtualPoint";
            this.crystalButton_InsertVirtualPoint.Size = new System.Drawing.Size(111, 30);
            this.crystalButton_InsertVirtualPoint.TabIndex = 45;
            this.crystalButton_InsertVirtualPoint.Text = "插入虚点";
            this.crystalButton_InsertVirtualPoint.Transparency = 50;
            this.crystalButton_InsertVirtualPoint.UseVisualStyleBackColor = false;
            this.crystalButton_InsertVirtualPoint.Click += new System.EventHandler(this.crystalButton_InsertVirtualPoint_Click);
            // 
            // crystalButton_LoadModule
            // 
            this.crystalButton_LoadModule.AutoEllipsis = true;
            this.crystalButton_LoadModule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadModule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadModule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadModule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadModule.ButtonCornorRadius = 5;
            this.crystalButton_LoadModule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadModule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadModule.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_LoadModule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadModule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadModule.IsButtonFoucs = false;
            this.crystalButton_LoadModule.Location = new System.Drawing.Point(9, 14);
            this.crystalButton_LoadModule.Name = "crystalButton_LoadModule";
            this.crystalButton_LoadModule.Size = new System.Drawing.Size(85, 20);
            this.crystalButton_LoadModule.TabIndex = 33;
            this.crystalButton_LoadModule.Text = "加载灯板";
            this.crystalButton_LoadModule.Transparency = 50;
            this.crystalButton_LoadModule.UseVisualStyleBackColor = false;
            this.crystalButton_LoadModule.Click += new System.EventHandler(this.crystalButton_LoadModule_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.moduleDrawCanvas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1203, 342);
            this.panel1.TabIndex = 5;
            // 
            // moduleDrawCanvas
            // 
            this.moduleDrawCanvas.BackColor = System.Drawing.Color.Gray;
            this.moduleDrawCanvas.Context = null;
            this.moduleDrawCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleDrawCanvas.DrawRegionBackColor = System.Drawing.Color.White;
            this.moduleDrawCanvas.ForeColor = System.Drawing.Color.Gray;
            this.moduleDrawCanvas.GridDrawLocationStyle = LedPointBasicGrid.DrawLoationType.LeftTop;
            this.moduleDrawCanvas.GridHeight = 20F;
            this.moduleDrawCanvas.GridWidth = 20F;
            this.moduleDrawCanvas.IsAutoZoom = false;
            this.moduleDrawCanvas.IsDrawNum = true;
            this.moduleDrawCanvas.LastMousePoint = new System.Drawing.Point(0, 0);
            this.moduleDrawCanvas.LineColor = System.Drawing.Color.Black;
            this.moduleDrawCanvas.LineWidth = 1F;
            this.moduleDrawCanvas.Location = new System.Drawing.Point(0, 0);
            this.moduleDrawCanvas.ModuleHeight = 40;
            this.moduleDrawCanvas.ModuleWidth = 40;
            this.moduleDrawCanvas.MouseWheelUnitPixels = 1;
            this.moduleDrawCanvas.Name = "moduleDrawCanvas";
            this.moduleDrawCanvas.NumColor = System.Drawing.Color.Black;
            this.moduleDrawCanvas.NumFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moduleDrawCanvas.Size = new System.Drawing.Size(1203, 342);
            this.moduleDrawCanvas.TabIndex = 6;
            this.moduleDrawCanvas.Zoom = 1F;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_Chip);
            this.groupBox1.Controls.Add(this.numericUpDown_ScanType);
            this.groupBox1.Controls.Add(this.button_DecodeType);
            this.groupBox1.Controls.Add(this.comboBox_Code);
            this.groupBox1.Controls.Add(this.button_Chiptype);
            this.groupBox1.Controls.Add(this.textBox_ModuleNameValue);
            this.groupBox1.Controls.Add(this.label_ModuleName);
            this.groupBox1.Controls.Add(this.numericUpDown_DataGroupCnt);
            this.groupBox1.Controls.Add(this.numericUpDown_ModuleSizeValueColumn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDown_ModuleSizeValueRow);
            this.groupBox1.Controls.Add(this.comboBoxWithTooltip_ModuleDirectionValue);
            this.groupBox1.Controls.Add(this.crystalButton_DriverChipNum);
            this.groupBox1.Controls.Add(this.label_DataGroup);
            this.groupBox1.Controls.Add(this.label_DncodeType);
            this.groupBox1.Controls.Add(this.label_ModuleDirect);
            this.groupBox1.Controls.Add(this.label_ScanType);
            this.groupBox1.Controls.Add(this.label_ModuleSize);
            this.groupBox1.Controls.Add(this.label_DriverChip);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(143, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1063, 74);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "灯板信息";
            // 
            // comboBox_Chip
            // 
            this.comboBox_Chip.FormattingEnabled = true;
            this.comboBox_Chip.Location = new System.Drawing.Point(102, 20);
            this.comboBox_Chip.Name = "comboBox_Chip";
            this.comboBox_Chip.Size = new System.Drawing.Size(101, 20);
            this.comboBox_Chip.TabIndex = 338;
            this.comboBox_Chip.SelectedIndexChanged += new System.EventHandler(this.comboBox_Chip_SelectedIndexChanged);
            this.comboBox_Chip.TextUpdate += new System.EventHandler(this.comboBox_Chip_TextUpdate);
            this.comboBox_Chip.DropDownClosed += new System.EventHandler(this.comboBox_Chip_DropDownClosed);
            this.comboBox_Chip.TextChanged += new System.EventHandler(this.comboBox_Chip_TextChanged);
            this.comboBox_Chip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_Chip_KeyDown);
            // 
            // numericUpDown_ScanType
            // 
            this.numericUpDown_ScanType.Location = new System.Drawing.Point(715, 19);
            this.numericUpDown_ScanType.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_ScanType.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanType.Name = "numericUpDown_ScanType";
            this.numericUpDown_ScanType.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_ScanType.TabIndex = 337;
            this.numericUpDown_ScanType.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanType.ValueChanged += new System.EventHandler(this.numericUpDown_ScanType_ValueChanged);
            // 
            // button_DecodeType
            // 
            this.button_DecodeType.AutoEllipsis = true;
            this.button_DecodeType.Location = new System.Drawing.Point(214, 50);
            this.button_DecodeType.Name = "button_DecodeType";
            this.button_DecodeType.Size = new System.Drawing.Size(120, 20);
            this.button_DecodeType.TabIndex = 336;
            this.button_DecodeType.Text = "选择译码类型";
            this.button_DecodeType.UseVisualStyleBackColor = true;
            this.button_DecodeType.Click += new System.EventHandler(this.button_DecodeType_Click);
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.DropDownHeight = 60;
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.IntegralHeight = false;
            this.comboBox_Code.Items.AddRange(new object[] {
            "138译码",
            "无需译码(高选通)",
            "无需译码(低选通)"});
            this.comboBox_Code.Location = new System.Drawing.Point(102, 50);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(101, 20);
            this.comboBox_Code.TabIndex = 335;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            this.comboBox_Code.TextUpdate += new System.EventHandler(this.comboBox_Code_TextUpdate);
            this.comboBox_Code.DropDownClosed += new System.EventHandler(this.comboBox_Code_DropDownClosed);
            this.comboBox_Code.TextChanged += new System.EventHandler(this.comboBox_Code_TextChanged);
            this.comboBox_Code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_Code_KeyDown);
            // 
            // button_Chiptype
            // 
            this.button_Chiptype.AutoEllipsis = true;
            this.button_Chiptype.Location = new System.Drawing.Point(214, 20);
            this.button_Chiptype.Name = "button_Chiptype";
            this.button_Chiptype.Size = new System.Drawing.Size(120, 20);
            this.button_Chiptype.TabIndex = 55;
            this.button_Chiptype.Text = "选择芯片类型";
            this.button_Chiptype.UseVisualStyleBackColor = true;
            this.button_Chiptype.Click += new System.EventHandler(this.button_Chiptype_Click);
            // 
            // textBox_ModuleNameValue
            // 
            this.textBox_ModuleNameValue.Location = new System.Drawing.Point(885, 19);
            this.textBox_ModuleNameValue.Name = "textBox_ModuleNameValue";
            this.textBox_ModuleNameValue.Size = new System.Drawing.Size(81, 21);
            this.textBox_ModuleNameValue.TabIndex = 49;
            // 
            // label_ModuleName
            // 
            this.label_ModuleName.AutoEllipsis = true;
            this.label_ModuleName.Location = new System.Drawing.Point(787, 20);
            this.label_ModuleName.Name = "label_ModuleName";
            this.label_ModuleName.Size = new System.Drawing.Size(80, 20);
            this.label_ModuleName.TabIndex = 48;
            this.label_ModuleName.Text = "灯板名称:";
            this.label_ModuleName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_DataGroupCnt
            // 
            this.numericUpDown_DataGroupCnt.Location = new System.Drawing.Point(715, 49);
            this.numericUpDown_DataGroupCnt.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_DataGroupCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DataGroupCnt.Name = "numericUpDown_DataGroupCnt";
            this.numericUpDown_DataGroupCnt.Size = new System.Drawing.Size(49, 21);
            this.numericUpDown_DataGroupCnt.TabIndex = 46;
            this.numericUpDown_DataGroupCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DataGroupCnt.ValueChanged += new System.EventHandler(this.numericUpDown_DataGroupCnt_ValueChanged);
            // 
            // numericUpDown_ModuleSizeValueColumn
            // 
            this.numericUpDown_ModuleSizeValueColumn.Location = new System.Drawing.Point(479, 20);
            this.numericUpDown_ModuleSizeValueColumn.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueColumn.Name = "numericUpDown_ModuleSizeValueColumn";
            this.numericUpDown_ModuleSizeValueColumn.Size = new System.Drawing.Size(41, 21);
            this.numericUpDown_ModuleSizeValueColumn.TabIndex = 43;
            this.numericUpDown_ModuleSizeValueColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueColumn.ValueChanged += new System.EventHandler(this.numericUpDown_ModuleSizeValueColumn_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(526, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "✱";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModuleSizeValueRow
            // 
            this.numericUpDown_ModuleSizeValueRow.Location = new System.Drawing.Point(545, 20);
            this.numericUpDown_ModuleSizeValueRow.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueRow.Name = "numericUpDown_ModuleSizeValueRow";
            this.numericUpDown_ModuleSizeValueRow.Size = new System.Drawing.Size(41, 21);
            this.numericUpDown_ModuleSizeValueRow.TabIndex = 41;
            this.numericUpDown_ModuleSizeValueRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleSizeValueRow.ValueChanged += new System.EventHandler(this.numericUpDown_ModuleSizeValueRow_ValueChanged);
            // 
            // comboBoxWithTooltip_ModuleDirectionValue
            // 
            this.comboBoxWithTooltip_ModuleDirectionValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_ModuleDirectionValue.FormattingEnabled = true;
            this.comboBoxWithTooltip_ModuleDirectionValue.Location = new System.Drawing.Point(479, 50);
            this.comboBoxWithTooltip_ModuleDirectionValue.Name = "comboBoxWithTooltip_ModuleDirectionValue";
            this.comboBoxWithTooltip_ModuleDirectionValue.Size = new System.Drawing.Size(93, 20);
            this.comboBoxWithTooltip_ModuleDirectionValue.TabIndex = 40;
            // 
            // crystalButton_DriverChipNum
            // 
            this.crystalButton_DriverChipNum.AutoEllipsis = true;
            this.crystalButton_DriverChipNum.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DriverChipNum.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DriverChipNum.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DriverChipNum.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DriverChipNum.ButtonCornorRadius = 5;
            this.crystalButton_DriverChipNum.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DriverChipNum.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DriverChipNum.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_DriverChipNum.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DriverChipNum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DriverChipNum.IsButtonFoucs = false;
            this.crystalButton_DriverChipNum.Location = new System.Drawing.Point(789, 50);
            this.crystalButton_DriverChipNum.Name = "crystalButton_DriverChipNum";
            this.crystalButton_DriverChipNum.Size = new System.Drawing.Size(119, 20);
            this.crystalButton_DriverChipNum.TabIndex = 27;
            this.crystalButton_DriverChipNum.Text = "芯片数设置";
            this.crystalButton_DriverChipNum.Transparency = 50;
            this.crystalButton_DriverChipNum.UseVisualStyleBackColor = false;
            this.crystalButton_DriverChipNum.Click += new System.EventHandler(this.crystalButton_DriverChipNum_Click);
            // 
            // label_DataGroup
            // 
            this.label_DataGroup.AutoEllipsis = true;
            this.label_DataGroup.Location = new System.Drawing.Point(622, 50);
            this.label_DataGroup.Name = "label_DataGroup";
            this.label_DataGroup.Size = new System.Drawing.Size(87, 20);
            this.label_DataGroup.TabIndex = 23;
            this.label_DataGroup.Text = "数据组数:";
            this.label_DataGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DncodeType
            // 
            this.label_DncodeType.AutoEllipsis = true;
            this.label_DncodeType.Location = new System.Drawing.Point(23, 50);
            this.label_DncodeType.Name = "label_DncodeType";
            this.label_DncodeType.Size = new System.Drawing.Size(85, 20);
            this.label_DncodeType.TabIndex = 21;
            this.label_DncodeType.Text = "解码方式:";
            this.label_DncodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModuleDirect
            // 
            this.label_ModuleDirect.AutoEllipsis = true;
            this.label_ModuleDirect.Location = new System.Drawing.Point(371, 50);
            this.label_ModuleDirect.Name = "label_ModuleDirect";
            this.label_ModuleDirect.Size = new System.Drawing.Size(104, 20);
            this.label_ModuleDirect.TabIndex = 19;
            this.label_ModuleDirect.Text = "数据方向:";
            this.label_ModuleDirect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanType
            // 
            this.label_ScanType.AutoEllipsis = true;
            this.label_ScanType.Location = new System.Drawing.Point(622, 20);
            this.label_ScanType.Name = "label_ScanType";
            this.label_ScanType.Size = new System.Drawing.Size(87, 20);
            this.label_ScanType.TabIndex = 17;
            this.label_ScanType.Text = "扫描方式:";
            this.label_ScanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModuleSize
            // 
            this.label_ModuleSize.AutoEllipsis = true;
            this.label_ModuleSize.Location = new System.Drawing.Point(371, 20);
            this.label_ModuleSize.Name = "label_ModuleSize";
            this.label_ModuleSize.Size = new System.Drawing.Size(104, 20);
            this.label_ModuleSize.TabIndex = 15;
            this.label_ModuleSize.Text = "大小:";
            this.label_ModuleSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DriverChip
            // 
            this.label_DriverChip.AutoEllipsis = true;
            this.label_DriverChip.Location = new System.Drawing.Point(23, 20);
            this.label_DriverChip.Name = "label_DriverChip";
            this.label_DriverChip.Size = new System.Drawing.Size(77, 20);
            this.label_DriverChip.TabIndex = 13;
            this.label_DriverChip.Text = "芯片:";
            this.label_DriverChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_DrawMode);
            this.groupBox3.Controls.Add(this.radioButton_CutMode);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(134, 74);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // radioButton_DrawMode
            // 
            this.radioButton_DrawMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_DrawMode.AutoSize = true;
            this.radioButton_DrawMode.Location = new System.Drawing.Point(6, 19);
            this.radioButton_DrawMode.Name = "radioButton_DrawMode";
            this.radioButton_DrawMode.Size = new System.Drawing.Size(71, 16);
            this.radioButton_DrawMode.TabIndex = 2;
            this.radioButton_DrawMode.TabStop = true;
            this.radioButton_DrawMode.Text = "描点模式";
            this.radioButton_DrawMode.UseVisualStyleBackColor = true;
            this.radioButton_DrawMode.CheckedChanged += new System.EventHandler(this.radioButton_DrawMode_CheckedChanged);
            // 
            // radioButton_CutMode
            // 
            this.radioButton_CutMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_CutMode.AutoSize = true;
            this.radioButton_CutMode.Location = new System.Drawing.Point(6, 49);
            this.radioButton_CutMode.Name = "radioButton_CutMode";
            this.radioButton_CutMode.Size = new System.Drawing.Size(71, 16);
            this.radioButton_CutMode.TabIndex = 3;
            this.radioButton_CutMode.TabStop = true;
            this.radioButton_CutMode.Text = "裁剪模式";
            this.radioButton_CutMode.UseVisualStyleBackColor = true;
            this.radioButton_CutMode.CheckedChanged += new System.EventHandler(this.radioButton_CutMode_CheckedChanged);
            // 
            // FrmModuleDraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1209, 498);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(1044, 489);
            this.Name = "FrmModuleDraw";
            this.Text = "灯板走线编辑";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmModuleDraw_FormClosing);
            this.Load += new System.EventHandler(this.FrmModuleDraw_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel_CutMode.ResumeLayout(false);
            this.panel_DrawMode.ResumeLayout(false);
            this.panel_DrawMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VirtualPointNum)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataGroupCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleSizeValueColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleSizeValueRow)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SyveTra.GigabitSystem.UI.IrregularModule.View.ChipView _chipView;
        private SyveTra.GigabitSystem.UI.IrregularModule.View.DecodeView _decodeView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_LoadModule;
        private SyveTra.GigabitSystem.UI.IrregularModule.ModuleDrawCanvas moduleDrawCanvas;
        private Nova.Control.CrystalButton crystalButton_SaveModule;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_DrawMode;
        private System.Windows.Forms.RadioButton radioButton_CutMode;
        private System.Windows.Forms.Panel panel_CutMode;
        private System.Windows.Forms.Label label_Tip;
        private Nova.Control.CrystalButton crystalButton_Redo;
        private Nova.Control.CrystalButton crystalButton_Cut;
        private Nova.Control.CrystalButton crystalButton_CutRetracement;
        private System.Windows.Forms.Panel panel_DrawMode;
        private System.Windows.Forms.Label label_CusorStatus;
        private Nova.Control.CrystalButton crystalButton_DrawRetracement;
        private Nova.Control.CrystalButton crystalButton_Redraw;
        private Nova.Control.ComboBoxWithTooltip comboBox_SelectScan;
        private Nova.Control.ComboBoxWithTooltip comboBox_SelectDataGroup;
        private System.Windows.Forms.CheckBox checkBox_DrawAllPoints;
        private System.Windows.Forms.NumericUpDown numericUpDown_VirtualPointNum;
        private System.Windows.Forms.Label label_Status;
        private Nova.Control.CrystalButton crystalButton_InsertVirtualPoint;
        private System.Windows.Forms.GroupBox groupBox1;
        private Nova.Control.ComboBoxWithTooltip comboBox_Chip;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanType;
        private System.Windows.Forms.Button button_DecodeType;
        private Nova.Control.ComboBoxWithTooltip comboBox_Code;
        private System.Windows.Forms.Button button_Chiptype;
        private System.Windows.Forms.TextBox textBox_ModuleNameValue;
        private System.Windows.Forms.Label label_ModuleName;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataGroupCnt;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModuleSizeValueColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModuleSizeValueRow;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_ModuleDirectionValue;
        private Nova.Control.CrystalButton crystalButton_DriverChipNum;
        private System.Windows.Forms.Label label_DataGroup;
        private System.Windows.Forms.Label label_DncodeType;
        private System.Windows.Forms.Label label_ModuleDirect;
        private System.Windows.Forms.Label label_ScanType;
        private System.Windows.Forms.Label label_ModuleSize;
        private System.Windows.Forms.Label label_DriverChip;
        private Nova.Control.CrystalButton crystalButton_Repair;

    }
}
