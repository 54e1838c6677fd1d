namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_CustomGammaOfLS99XXChip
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_GammaTable = new System.Windows.Forms.Panel();
            this.gammaDataGridView_GammaTable = new SyveTra.GigabitSystem.Control.GammaDataGridView();
            this.label_EditGammaNotice = new System.Windows.Forms.Label();
            this.crystalButton_LoadFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_SaveAsFile = new Nova.Control.CrystalButton();
            this.crystalButton_MoveDown = new Nova.Control.CrystalButton();
            this.crystalButton_MoveUp = new Nova.Control.CrystalButton();
            this.panel_GammaCurveSet = new System.Windows.Forms.Panel();
            this.numericUpDown_maxBright = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.numericUpDown_MinGamma = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_minGama = new System.Windows.Forms.Label();
            this.gammaAdjustControl_gama = new Nova.Control.GammaAdjust.GammaAdjustControl();
            this.label_AdjustGammaNotice = new System.Windows.Forms.Label();
            this.hScrollBar_gama = new System.Windows.Forms.HScrollBar();
            this.label_gamma = new System.Windows.Forms.Label();
            this.label_gama = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_GammaTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gammaDataGridView_GammaTable)).BeginInit();
            this.panel_GammaCurveSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.0467F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.9533F));
            this.tableLayoutPanel1.Controls.Add(this.panel_GammaTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_GammaCurveSet, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(621, 509);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_GammaTable
            // 
            this.panel_GammaTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_GammaTable.Controls.Add(this.gammaDataGridView_GammaTable);
            this.panel_GammaTable.Controls.Add(this.label_EditGammaNotice);
            this.panel_GammaTable.Controls.Add(this.crystalButton_LoadFromFile);
            this.panel_GammaTable.Controls.Add(this.crystalButton_SaveAsFile);
            this.panel_GammaTable.Controls.Add(this.crystalButton_MoveDown);
            this.panel_GammaTable.Controls.Add(this.crystalButton_MoveUp);
            this.panel_GammaTable.Location = new System.Drawing.Point(320, 3);
            this.panel_GammaTable.Name = "panel_GammaTable";
            this.panel_GammaTable.Size = new System.Drawing.Size(298, 503);
            this.panel_GammaTable.TabIndex = 3;
            this.panel_GammaTable.TabStop = true;
            // 
            // gammaDataGridView_GammaTable
            // 
            this.gammaDataGridView_GammaTable.AllowUserToAddRows = false;
            this.gammaDataGridView_GammaTable.AllowUserToDeleteRows = false;
            this.gammaDataGridView_GammaTable.AllowUserToResizeColumns = false;
            this.gammaDataGridView_GammaTable.AllowUserToResizeRows = false;
            this.gammaDataGridView_GammaTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gammaDataGridView_GammaTable.CellInputBackColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gammaDataGridView_GammaTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gammaDataGridView_GammaTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gammaDataGridView_GammaTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.gammaDataGridView_GammaTable.DivideLineColor = System.Drawing.Color.Transparent;
            this.gammaDataGridView_GammaTable.DivideLineWidth = 1;
            this.gammaDataGridView_GammaTable.EnableHeadersVisualStyles = false;
            this.gammaDataGridView_GammaTable.Location = new System.Drawing.Point(3, 34);
            this.gammaDataGridView_GammaTable.MaxInput = 65536;
            this.gammaDataGridView_GammaTable.MultiSelect = false;
            this.gammaDataGridView_GammaTable.Name = "gammaDataGridView_GammaTable";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gammaDataGridView_GammaTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gammaDataGridView_GammaTable.RowHeadersWidth = 60;
            this.gammaDataGridView_GammaTable.RowTemplate.Height = 23;
            this.gammaDataGridView_GammaTable.SelectCellBorderColor = System.Drawing.Color.Green;
            this.gammaDataGridView_GammaTable.SelectCellHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(123)))));
            this.gammaDataGridView_GammaTable.SelectCellLineWidth = 1;
            this.gammaDataGridView_GammaTable.Size = new System.Drawing.Size(217, 461);
            this.gammaDataGridView_GammaTable.TabIndex = 5;
            this.gammaDataGridView_GammaTable.TabStop = false;
            this.gammaDataGridView_GammaTable.ValueArrayMaxLength = 256;
            // 
            // label_EditGammaNotice
            // 
            this.label_EditGammaNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_EditGammaNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label_EditGammaNotice.Location = new System.Drawing.Point(3, 6);
            this.label_EditGammaNotice.Name = "label_EditGammaNotice";
            this.label_EditGammaNotice.Size = new System.Drawing.Size(292, 28);
            this.label_EditGammaNotice.TabIndex = 0;
            this.label_EditGammaNotice.Text = "通过编辑Gamma表中的值可对Gamma表进行微调";
            // 
            // crystalButton_LoadFromFile
            // 
            this.crystalButton_LoadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFromFile.ButtonCornorRadius = 3;
            this.crystalButton_LoadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadFromFile.Location = new System.Drawing.Point(226, 143);
            this.crystalButton_LoadFromFile.Name = "crystalButton_LoadFromFile";
            this.crystalButton_LoadFromFile.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_LoadFromFile.TabIndex = 3;
            this.crystalButton_LoadFromFile.Text = "载入";
            this.crystalButton_LoadFromFile.Transparency = 50;
            this.crystalButton_LoadFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFromFile.Click += new System.EventHandler(this.crystalButton_LoadFromFile_Click);
            // 
            // crystalButton_SaveAsFile
            // 
            this.crystalButton_SaveAsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveAsFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveAsFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveAsFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveAsFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveAsFile.ButtonCornorRadius = 3;
            this.crystalButton_SaveAsFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveAsFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveAsFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveAsFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveAsFile.IsButtonFoucs = false;
            this.crystalButton_SaveAsFile.Location = new System.Drawing.Point(226, 107);
            this.crystalButton_SaveAsFile.Name = "crystalButton_SaveAsFile";
            this.crystalButton_SaveAsFile.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_SaveAsFile.TabIndex = 2;
            this.crystalButton_SaveAsFile.Text = "保存";
            this.crystalButton_SaveAsFile.Transparency = 50;
            this.crystalButton_SaveAsFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveAsFile.Click += new System.EventHandler(this.crystalButton_SaveAsFile_Click);
            // 
            // crystalButton_MoveDown
            // 
            this.crystalButton_MoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_MoveDown.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveDown.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_MoveDown.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveDown.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_MoveDown.ButtonCornorRadius = 3;
            this.crystalButton_MoveDown.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveDown.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_MoveDown.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_MoveDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_MoveDown.IsButtonFoucs = false;
            this.crystalButton_MoveDown.Location = new System.Drawing.Point(226, 73);
            this.crystalButton_MoveDown.Name = "crystalButton_MoveDown";
            this.crystalButton_MoveDown.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_MoveDown.TabIndex = 1;
            this.crystalButton_MoveDown.Text = "下移";
            this.crystalButton_MoveDown.Transparency = 50;
            this.crystalButton_MoveDown.UseVisualStyleBackColor = false;
            this.crystalButton_MoveDown.Click += new System.EventHandler(this.crystalButton_MoveDown_Click);
            // 
            // crystalButton_MoveUp
            // 
            this.crystalButton_MoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_MoveUp.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveUp.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_MoveUp.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveUp.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_MoveUp.ButtonCornorRadius = 3;
            this.crystalButton_MoveUp.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveUp.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_MoveUp.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_MoveUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_MoveUp.IsButtonFoucs = false;
            this.crystalButton_MoveUp.Location = new System.Drawing.Point(226, 39);
            this.crystalButton_MoveUp.Name = "crystalButton_MoveUp";
            this.crystalButton_MoveUp.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_MoveUp.TabIndex = 0;
            this.crystalButton_MoveUp.Text = "上移";
            this.crystalButton_MoveUp.Transparency = 50;
            this.crystalButton_MoveUp.UseVisualStyleBackColor = false;
            this.crystalButton_MoveUp.Click += new System.EventHandler(this.crystalButton_MoveUp_Click);
            // 
            // panel_GammaCurveSet
            // 
            this.panel_GammaCurveSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_GammaCurveSet.Controls.Add(this.numericUpDown_maxBright);
            this.panel_GammaCurveSet.Controls.Add(this.label14);
            this.panel_GammaCurveSet.Controls.Add(this.label_maxBrightValue);
            this.panel_GammaCurveSet.Controls.Add(this.numericUpDown_MinGamma);
            this.panel_GammaCurveSet.Controls.Add(this.numericUpDown_GammaStep);
            this.panel_GammaCurveSet.Controls.Add(this.label_GammaStep);
            this.panel_GammaCurveSet.Controls.Add(this.label_minGama);
            this.panel_GammaCurveSet.Controls.Add(this.gammaAdjustControl_gama);
            this.panel_GammaCurveSet.Controls.Add(this.label_AdjustGammaNotice);
            this.panel_GammaCurveSet.Controls.Add(this.hScrollBar_gama);
            this.panel_GammaCurveSet.Controls.Add(this.label_gamma);
            this.panel_GammaCurveSet.Controls.Add(this.label_gama);
            this.panel_GammaCurveSet.Location = new System.Drawing.Point(3, 3);
            this.panel_GammaCurveSet.Name = "panel_GammaCurveSet";
            this.panel_GammaCurveSet.Size = new System.Drawing.Size(311, 503);
            this.panel_GammaCurveSet.TabIndex = 2;
            this.panel_GammaCurveSet.TabStop = true;
            // 
            // numericUpDown_maxBright
            // 
            this.numericUpDown_maxBright.Location = new System.Drawing.Point(114, 103);
            this.numericUpDown_maxBright.Name = "numericUpDown_maxBright";
            this.numericUpDown_maxBright.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_maxBright.TabIndex = 353;
            this.numericUpDown_maxBright.ValueChanged += new System.EventHandler(this.numericUpDown_maxBright_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(219, 107);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 20);
            this.label14.TabIndex = 352;
            this.label14.Text = "%";
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(16, 103);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(71, 20);
            this.label_maxBrightValue.TabIndex = 351;
            this.label_maxBrightValue.Text = "最大亮度：";
            // 
            // numericUpDown_MinGamma
            // 
            this.numericUpDown_MinGamma.Location = new System.Drawing.Point(114, 32);
            this.numericUpDown_MinGamma.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_MinGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MinGamma.Name = "numericUpDown_MinGamma";
            this.numericUpDown_MinGamma.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_MinGamma.TabIndex = 350;
            this.numericUpDown_MinGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MinGamma.ValueChanged += new System.EventHandler(this.numericUpDown_MinGamma_ValueChanged);
            // 
            // numericUpDown_GammaStep
            // 
            this.numericUpDown_GammaStep.Location = new System.Drawing.Point(114, 66);
            this.numericUpDown_GammaStep.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaStep.Name = "numericUpDown_GammaStep";
            this.numericUpDown_GammaStep.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_GammaStep.TabIndex = 349;
            this.numericUpDown_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaStep.ValueChanged += new System.EventHandler(this.numericUpDown_GammaStep_ValueChanged);
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoEllipsis = true;
            this.label_GammaStep.Location = new System.Drawing.Point(16, 68);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 19);
            this.label_GammaStep.TabIndex = 348;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(16, 34);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 347;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // gammaAdjustControl_gama
            // 
            this.gammaAdjustControl_gama.AdjustType = Nova.Control.GammaAdjust.GammaAdjustType.LS9926;
            this.gammaAdjustControl_gama.GammaAdjustMode = Nova.Control.GammaAdjust.GammaMode.All;
            this.gammaAdjustControl_gama.GammaAll = 1D;
            this.gammaAdjustControl_gama.GammaAllEnabled = true;
            this.gammaAdjustControl_gama.GammaB = 1D;
            this.gammaAdjustControl_gama.GammaBlueEnabled = false;
            this.gammaAdjustControl_gama.GammaG = 1D;
            this.gammaAdjustControl_gama.GammaGreenEnabled = false;
            this.gammaAdjustControl_gama.GammaR = 1D;
            this.gammaAdjustControl_gama.GammaRedEnabled = false;
            this.gammaAdjustControl_gama.GammaTableList = null;
            this.gammaAdjustControl_gama.Location = new System.Drawing.Point(6, 195);
            this.gammaAdjustControl_gama.MaxGamma = 4D;
            this.gammaAdjustControl_gama.MaxX = 255;
            this.gammaAdjustControl_gama.MinGamma = 1D;
            this.gammaAdjustControl_gama.Name = "gammaAdjustControl_gama";
            this.gammaAdjustControl_gama.Size = new System.Drawing.Size(298, 304);
            this.gammaAdjustControl_gama.TabIndex = 49;
            this.gammaAdjustControl_gama.Text = "gammaAdjustControl1";
            this.gammaAdjustControl_gama.X1 = 0;
            this.gammaAdjustControl_gama.X2 = 255;
            this.gammaAdjustControl_gama.Y1 = 0;
            this.gammaAdjustControl_gama.Y2 = 65535;
            // 
            // label_AdjustGammaNotice
            // 
            this.label_AdjustGammaNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_AdjustGammaNotice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label_AdjustGammaNotice.Location = new System.Drawing.Point(3, 5);
            this.label_AdjustGammaNotice.Name = "label_AdjustGammaNotice";
            this.label_AdjustGammaNotice.Size = new System.Drawing.Size(305, 26);
            this.label_AdjustGammaNotice.TabIndex = 0;
            this.label_AdjustGammaNotice.Text = "通过调节Gamma曲线可快速生成Gamma表";
            // 
            // hScrollBar_gama
            // 
            this.hScrollBar_gama.LargeChange = 1;
            this.hScrollBar_gama.Location = new System.Drawing.Point(114, 143);
            this.hScrollBar_gama.Maximum = 40;
            this.hScrollBar_gama.Minimum = 10;
            this.hScrollBar_gama.Name = "hScrollBar_gama";
            this.hScrollBar_gama.Size = new System.Drawing.Size(147, 17);
            this.hScrollBar_gama.TabIndex = 4;
            this.hScrollBar_gama.TabStop = true;
            this.hScrollBar_gama.Value = 40;
            this.hScrollBar_gama.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_gama_Scroll);
            // 
            // label_gamma
            // 
            this.label_gamma.Location = new System.Drawing.Point(16, 141);
            this.label_gamma.Name = "label_gamma";
            this.label_gamma.Size = new System.Drawing.Size(71, 24);
            this.label_gamma.TabIndex = 40;
            this.label_gamma.Text = "Gamma值：";
            this.label_gamma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gama
            // 
            this.label_gama.AutoSize = true;
            this.label_gama.Location = new System.Drawing.Point(276, 147);
            this.label_gama.Name = "label_gama";
            this.label_gama.Size = new System.Drawing.Size(23, 12);
            this.label_gama.TabIndex = 5;
            this.label_gama.Text = "1.0";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(543, 527);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Cancel.TabIndex = 4;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(422, 527);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_OK.TabIndex = 3;
            this.crystalButton_OK.Text = "发送";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.HeaderText = "Y";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 138;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // Frm_CustomGammaOfLS99XXChip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(642, 560);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CustomGammaOfLS99XXChip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义Gamma";
            this.Load += new System.EventHandler(this.Frm_CustomGammaOfLS99XXChip_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_GammaTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gammaDataGridView_GammaTable)).EndInit();
            this.panel_GammaCurveSet.ResumeLayout(false);
            this.panel_GammaCurveSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_GammaCurveSet;
        private Nova.Control.GammaAdjust.GammaAdjustControl gammaAdjustControl_gama;
        private System.Windows.Forms.Label label_AdjustGammaNotice;
        private System.Windows.Forms.HScrollBar hScrollBar_gama;
        private System.Windows.Forms.Label label_gamma;
        private System.Windows.Forms.Label label_gama;
        private System.Windows.Forms.Panel panel_GammaTable;
        private SyveTra.GigabitSystem.Control.GammaDataGridView gammaDataGridView_GammaTable;
        private System.Windows.Forms.Label label_EditGammaNotice;
        private Nova.Control.CrystalButton crystalButton_LoadFromFile;
        private Nova.Control.CrystalButton crystalButton_SaveAsFile;
        private Nova.Control.CrystalButton crystalButton_MoveDown;
        private Nova.Control.CrystalButton crystalButton_MoveUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinGamma;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_OK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBright;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    }
}
