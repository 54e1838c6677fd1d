namespace Nova.FuncCard.UI
{
    partial class UC_PowerOnOff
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl_PowerOnOff = new System.Windows.Forms.TabControl();
            this.tabPage_setTime = new System.Windows.Forms.TabPage();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.crystalButton_del = new Nova.Control.CrystalButton();
            this.crystalButton_add = new Nova.Control.CrystalButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage_getData = new System.Windows.Forms.TabPage();
            this.crystalButton_export = new Nova.Control.CrystalButton();
            this.crystalButton_refrash = new Nova.Control.CrystalButton();
            this.panelPath = new System.Windows.Forms.Panel();
            this.crystalButton_selectFloder = new Nova.Control.CrystalButton();
            this.textBox_SavePath = new System.Windows.Forms.TextBox();
            this.checkBox_AutoExport = new System.Windows.Forms.CheckBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column_DTStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TempStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_HumidityStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_VoltageStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PowerStr8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InfoDisplay_Info = new Nova.FuncCard.UI.UC_OperInfoDisplay();
            this.Column_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl_PowerOnOff.SuspendLayout();
            this.tabPage_setTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage_getData.SuspendLayout();
            this.panelPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl_PowerOnOff);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.InfoDisplay_Info);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(550, 450);
            this.splitContainer1.SplitterDistance = 361;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl_PowerOnOff
            // 
            this.tabControl_PowerOnOff.Controls.Add(this.tabPage_setTime);
            this.tabControl_PowerOnOff.Controls.Add(this.tabPage_getData);
            this.tabControl_PowerOnOff.HotTrack = true;
            this.tabControl_PowerOnOff.Location = new System.Drawing.Point(0, 0);
            this.tabControl_PowerOnOff.Name = "tabControl_PowerOnOff";
            this.tabControl_PowerOnOff.SelectedIndex = 0;
            this.tabControl_PowerOnOff.Size = new System.Drawing.Size(550, 361);
            this.tabControl_PowerOnOff.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_PowerOnOff.TabIndex = 0;
            // 
            // tabPage_setTime
            // 
            this.tabPage_setTime.Controls.Add(this.crystalButton_save);
            this.tabPage_setTime.Controls.Add(this.crystalButton_del);
            this.tabPage_setTime.Controls.Add(this.crystalButton_add);
            this.tabPage_setTime.Controls.Add(this.dataGridView1);
            this.tabPage_setTime.Location = new System.Drawing.Point(4, 22);
            this.tabPage_setTime.Name = "tabPage_setTime";
            this.tabPage_setTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_setTime.Size = new System.Drawing.Size(542, 335);
            this.tabPage_setTime.TabIndex = 0;
            this.tabPage_setTime.Text = "温湿度采集策略";
            this.tabPage_setTime.UseVisualStyleBackColor = true;
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.AutoEllipsis = true;
            this.crystalButton_save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_save.ButtonCornorRadius = 3;
            this.crystalButton_save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_save.IsButtonFoucs = false;
            this.crystalButton_save.Location = new System.Drawing.Point(6, 264);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new System.Drawing.Size(193, 30);
            this.crystalButton_save.TabIndex = 86;
            this.crystalButton_save.Text = "保存";
            this.crystalButton_save.Transparency = 50;
            this.crystalButton_save.UseVisualStyleBackColor = false;
            this.crystalButton_save.Click += new System.EventHandler(this.button_setTimes_Click);
            // 
            // crystalButton_del
            // 
            this.crystalButton_del.AutoEllipsis = true;
            this.crystalButton_del.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_del.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_del.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_del.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_del.ButtonCornorRadius = 3;
            this.crystalButton_del.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_del.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_del.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_del.IsButtonFoucs = false;
            this.crystalButton_del.Location = new System.Drawing.Point(110, 228);
            this.crystalButton_del.Name = "crystalButton_del";
            this.crystalButton_del.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_del.TabIndex = 85;
            this.crystalButton_del.Text = "删除";
            this.crystalButton_del.Transparency = 50;
            this.crystalButton_del.UseVisualStyleBackColor = false;
            this.crystalButton_del.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // crystalButton_add
            // 
            this.crystalButton_add.AutoEllipsis = true;
            this.crystalButton_add.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_add.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_add.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_add.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_add.ButtonCornorRadius = 3;
            this.crystalButton_add.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_add.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_add.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_add.IsButtonFoucs = false;
            this.crystalButton_add.Location = new System.Drawing.Point(6, 228);
            this.crystalButton_add.Name = "crystalButton_add";
            this.crystalButton_add.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_add.TabIndex = 84;
            this.crystalButton_add.Text = "增加";
            this.crystalButton_add.Transparency = 50;
            this.crystalButton_add.UseVisualStyleBackColor = false;
            this.crystalButton_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_date});
            this.dataGridView1.Location = new System.Drawing.Point(6, 6);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(193, 216);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnWidthChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            // 
            // tabPage_getData
            // 
            this.tabPage_getData.Controls.Add(this.crystalButton_export);
            this.tabPage_getData.Controls.Add(this.crystalButton_refrash);
            this.tabPage_getData.Controls.Add(this.panelPath);
            this.tabPage_getData.Controls.Add(this.checkBox_AutoExport);
            this.tabPage_getData.Controls.Add(this.dataGridView2);
            this.tabPage_getData.Location = new System.Drawing.Point(4, 22);
            this.tabPage_getData.Name = "tabPage_getData";
            this.tabPage_getData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_getData.Size = new System.Drawing.Size(542, 335);
            this.tabPage_getData.TabIndex = 1;
            this.tabPage_getData.Text = "监测数据";
            this.tabPage_getData.UseVisualStyleBackColor = true;
            // 
            // crystalButton_export
            // 
            this.crystalButton_export.AutoEllipsis = true;
            this.crystalButton_export.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_export.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_export.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_export.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_export.ButtonCornorRadius = 3;
            this.crystalButton_export.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_export.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_export.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_export.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.crystalButton_export.IsButtonFoucs = false;
            this.crystalButton_export.Location = new System.Drawing.Point(449, 271);
            this.crystalButton_export.Name = "crystalButton_export";
            this.crystalButton_export.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_export.TabIndex = 86;
            this.crystalButton_export.Text = "导出";
            this.crystalButton_export.Transparency = 50;
            this.crystalButton_export.UseVisualStyleBackColor = false;
            this.crystalButton_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // crystalButton_refrash
            // 
            this.crystalButton_refrash.AutoEllipsis = true;
            this.crystalButton_refrash.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_refrash.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refrash.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refrash.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_refrash.ButtonCornorRadius = 3;
            this.crystalButton_refrash.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refrash.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refrash.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_refrash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_refrash.IsButtonFoucs = false;
            this.crystalButton_refrash.Location = new System.Drawing.Point(358, 271);
            this.crystalButton_refrash.Name = "crystalButton_refrash";
            this.crystalButton_refrash.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_refrash.TabIndex = 85;
            this.crystalButton_refrash.Text = "刷新";
            this.crystalButton_refrash.Transparency = 50;
            this.crystalButton_refrash.UseVisualStyleBackColor = false;
            this.crystalButton_refrash.Click += new System.EventHandler(this.button_refrash_Click);
            // 
            // panelPath
            // 
            this.panelPath.Controls.Add(this.crystalButton_selectFloder);
            this.panelPath.Controls.Add(this.textBox_SavePath);
            this.panelPath.Location = new System.Drawing.Point(7, 303);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(529, 35);
            this.panelPath.TabIndex = 5;
            this.panelPath.Visible = false;
            // 
            // crystalButton_selectFloder
            // 
            this.crystalButton_selectFloder.AutoEllipsis = true;
            this.crystalButton_selectFloder.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_selectFloder.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFloder.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFloder.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_selectFloder.ButtonCornorRadius = 3;
            this.crystalButton_selectFloder.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_selectFloder.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_selectFloder.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_selectFloder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_selectFloder.IsButtonFoucs = false;
            this.crystalButton_selectFloder.Location = new System.Drawing.Point(441, 0);
            this.crystalButton_selectFloder.Name = "crystalButton_selectFloder";
            this.crystalButton_selectFloder.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_selectFloder.TabIndex = 87;
            this.crystalButton_selectFloder.Text = "选择目录";
            this.crystalButton_selectFloder.Transparency = 50;
            this.crystalButton_selectFloder.UseVisualStyleBackColor = false;
            this.crystalButton_selectFloder.Click += new System.EventHandler(this.button_SelectPath_Click);
            // 
            // textBox_SavePath
            // 
            this.textBox_SavePath.Location = new System.Drawing.Point(3, 6);
            this.textBox_SavePath.Name = "textBox_SavePath";
            this.textBox_SavePath.Size = new System.Drawing.Size(433, 21);
            this.textBox_SavePath.TabIndex = 4;
            // 
            // checkBox_AutoExport
            // 
            this.checkBox_AutoExport.AutoSize = true;
            this.checkBox_AutoExport.Location = new System.Drawing.Point(7, 277);
            this.checkBox_AutoExport.Name = "checkBox_AutoExport";
            this.checkBox_AutoExport.Size = new System.Drawing.Size(120, 16);
            this.checkBox_AutoExport.TabIndex = 3;
            this.checkBox_AutoExport.Text = "定时导出监测数据";
            this.checkBox_AutoExport.UseVisualStyleBackColor = true;
            this.checkBox_AutoExport.CheckedChanged += new System.EventHandler(this.checkBox_AutoExport_CheckedChanged);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DTStr,
            this.Column_TempStr,
            this.Column_HumidityStr,
            this.Column_VoltageStr,
            this.Column_PowerStr1,
            this.Column_PowerStr2,
            this.Column_PowerStr3,
            this.Column_PowerStr4,
            this.Column_PowerStr5,
            this.Column_PowerStr6,
            this.Column_PowerStr7,
            this.Column_PowerStr8});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView2.Location = new System.Drawing.Point(3, 3);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(536, 267);
            this.dataGridView2.TabIndex = 0;
            // 
            // Column_DTStr
            // 
            this.Column_DTStr.DataPropertyName = "DTStr";
            this.Column_DTStr.HeaderText = "时间";
            this.Column_DTStr.Name = "Column_DTStr";
            this.Column_DTStr.ReadOnly = true;
            this.Column_DTStr.Width = 150;
            // 
            // Column_TempStr
            // 
            this.Column_TempStr.DataPropertyName = "TempStr";
            this.Column_TempStr.HeaderText = "温度(°C)";
            this.Column_TempStr.Name = "Column_TempStr";
            this.Column_TempStr.ReadOnly = true;
            // 
            // Column_HumidityStr
            // 
            this.Column_HumidityStr.DataPropertyName = "HumidityStr";
            this.Column_HumidityStr.HeaderText = "湿度(%)";
            this.Column_HumidityStr.Name = "Column_HumidityStr";
            this.Column_HumidityStr.ReadOnly = true;
            // 
            // Column_VoltageStr
            // 
            this.Column_VoltageStr.DataPropertyName = "VoltageStr";
            this.Column_VoltageStr.HeaderText = "电压";
            this.Column_VoltageStr.Name = "Column_VoltageStr";
            this.Column_VoltageStr.ReadOnly = true;
            this.Column_VoltageStr.Width = 70;
            // 
            // Column_PowerStr1
            // 
            this.Column_PowerStr1.DataPropertyName = "PowerStr1";
            this.Column_PowerStr1.HeaderText = "上断电";
            this.Column_PowerStr1.Name = "Column_PowerStr1";
            this.Column_PowerStr1.ReadOnly = true;
            this.Column_PowerStr1.Width = 90;
            // 
            // Column_PowerStr2
            // 
            this.Column_PowerStr2.DataPropertyName = "PowerStr2";
            this.Column_PowerStr2.HeaderText = "上断电2";
            this.Column_PowerStr2.Name = "Column_PowerStr2";
            this.Column_PowerStr2.ReadOnly = true;
            this.Column_PowerStr2.Visible = false;
            // 
            // Column_PowerStr3
            // 
            this.Column_PowerStr3.DataPropertyName = "PowerStr3";
            this.Column_PowerStr3.HeaderText = "上断电3";
            this.Column_PowerStr3.Name = "Column_PowerStr3";
            this.Column_PowerStr3.ReadOnly = true;
            this.Column_PowerStr3.Visible = false;
            // 
            // Column_PowerStr4
            // 
            this.Column_PowerStr4.DataPropertyName = "PowerStr4";
            this.Column_PowerStr4.HeaderText = "上断电4";
            this.Column_PowerStr4.Name = "Column_PowerStr4";
            this.Column_PowerStr4.ReadOnly = true;
            this.Column_PowerStr4.Visible = false;
            // 
            // Column_PowerStr5
            // 
            this.Column_PowerStr5.DataPropertyName = "PowerStr5";
            this.Column_PowerStr5.HeaderText = "上断电5";
            this.Column_PowerStr5.Name = "Column_PowerStr5";
            this.Column_PowerStr5.ReadOnly = true;
            this.Column_PowerStr5.Visible = false;
            // 
            // Column_PowerStr6
            // 
            this.Column_PowerStr6.DataPropertyName = "PowerStr6";
            this.Column_PowerStr6.HeaderText = "上断电6";
            this.Column_PowerStr6.Name = "Column_PowerStr6";
            this.Column_PowerStr6.ReadOnly = true;
            this.Column_PowerStr6.Visible = false;
            // 
            // Column_PowerStr7
            // 
            this.Column_PowerStr7.DataPropertyName = "PowerStr7";
            this.Column_PowerStr7.HeaderText = "上断电7";
            this.Column_PowerStr7.Name = "Column_PowerStr7";
            this.Column_PowerStr7.ReadOnly = true;
            this.Column_PowerStr7.Visible = false;
            // 
            // Column_PowerStr8
            // 
            this.Column_PowerStr8.DataPropertyName = "PowerStr8";
            this.Column_PowerStr8.HeaderText = "上断电8";
            this.Column_PowerStr8.Name = "Column_PowerStr8";
            this.Column_PowerStr8.ReadOnly = true;
            this.Column_PowerStr8.Visible = false;
            // 
            // InfoDisplay_Info
            // 
            this.InfoDisplay_Info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoDisplay_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoDisplay_Info.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.InfoDisplay_Info.Location = new System.Drawing.Point(0, 0);
            this.InfoDisplay_Info.Name = "InfoDisplay_Info";
            this.InfoDisplay_Info.Size = new System.Drawing.Size(550, 85);
            this.InfoDisplay_Info.TabIndex = 0;
            // 
            // Column_date
            // 
            this.Column_date.HeaderText = "时间";
            this.Column_date.Name = "Column_date";
            this.Column_date.ReadOnly = true;
            this.Column_date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_date.Width = 150;
            // 
            // UC_PowerOnOff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UC_PowerOnOff";
            this.Size = new System.Drawing.Size(550, 450);
            this.Load += new System.EventHandler(this.UC_PowerOnOff_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl_PowerOnOff.ResumeLayout(false);
            this.tabPage_setTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage_getData.ResumeLayout(false);
            this.tabPage_getData.PerformLayout();
            this.panelPath.ResumeLayout(false);
            this.panelPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl_PowerOnOff;
        private System.Windows.Forms.TabPage tabPage_setTime;
        private System.Windows.Forms.TabPage tabPage_getData;
        private UC_OperInfoDisplay InfoDisplay_Info;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.CheckBox checkBox_AutoExport;
        private System.Windows.Forms.TextBox textBox_SavePath;
        private System.Windows.Forms.Panel panelPath;
        private Nova.Control.CrystalButton crystalButton_del;
        private Nova.Control.CrystalButton crystalButton_add;
        private Nova.Control.CrystalButton crystalButton_save;
        private Nova.Control.CrystalButton crystalButton_export;
        private Nova.Control.CrystalButton crystalButton_refrash;
        private Nova.Control.CrystalButton crystalButton_selectFloder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DTStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TempStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_HumidityStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_VoltageStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PowerStr8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_date;
    }
}
