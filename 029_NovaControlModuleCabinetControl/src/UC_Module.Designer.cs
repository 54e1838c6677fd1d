using Nova.Control.DoubleBufferControl;
using Nova.Control.Grid;
using SyveTra.GigabitSystem.UI.IrregularModule;

namespace Nova.Control.ModuleCabinetControl
{
    partial class UC_Module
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
            this.TableLayoutPanel_Main = new DoubleBufferTableLayoutPanel();
            this.DataGridView_ModuleInfo = new DoublebufferDataGridView();
            this.Panel_SearchModule = new DoubleBufferPanel();
            this.checkBox_CustomSearch = new System.Windows.Forms.CheckBox();
            this.groupBox_SearchCondition = new System.Windows.Forms.GroupBox();
            this.textBox_ModulePixelCols = new NumTextBox();
            this.textBox_ModulePixelRows = new NumTextBox();
            this.checkBox_ModulePixelCols = new System.Windows.Forms.CheckBox();
            this.checkBox_ModulePixelRows = new System.Windows.Forms.CheckBox();
            this.button_Search = new System.Windows.Forms.Button();
            this.textBox_DataGroup = new NumTextBox();
            this.comboBox_OEPolarity = new System.Windows.Forms.ComboBox();
            this.comboBox_DecType = new System.Windows.Forms.ComboBox();
            this.comboBox_ScanType = new System.Windows.Forms.ComboBox();
            this.comboBox_DriverChipType = new System.Windows.Forms.ComboBox();
            this.comboBox_DataDirectType = new System.Windows.Forms.ComboBox();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.checkBox_DataGroup = new System.Windows.Forms.CheckBox();
            this.checkBox_DataDirectType = new System.Windows.Forms.CheckBox();
            this.checkBox_DriverChipType = new System.Windows.Forms.CheckBox();
            this.checkBox_ScanType = new System.Windows.Forms.CheckBox();
            this.checkBox_DecType = new System.Windows.Forms.CheckBox();
            this.checkBox_OEPolarity = new System.Windows.Forms.CheckBox();
            this.radioButton_Search = new System.Windows.Forms.RadioButton();
            this.radioButton_NoSearch = new System.Windows.Forms.RadioButton();
            this.Panel = new DoubleBufferPanel();
            this.ledPointGrid = new LedPointGrid();
            this.TableLayoutPanel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModuleInfo)).BeginInit();
            this.Panel_SearchModule.SuspendLayout();
            this.groupBox_SearchCondition.SuspendLayout();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel_Main
            // 
            this.TableLayoutPanel_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TableLayoutPanel_Main.ColumnCount = 3;
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 308F));
            this.TableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.Controls.Add(this.DataGridView_ModuleInfo, 1, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.Panel_SearchModule, 0, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.Panel, 1, 1);
            this.TableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Main.Name = "TableLayoutPanel_Main";
            this.TableLayoutPanel_Main.RowCount = 2;
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 236F));
            this.TableLayoutPanel_Main.Size = new System.Drawing.Size(774, 433);
            this.TableLayoutPanel_Main.TabIndex = 0;
            // 
            // DataGridView_ModuleInfo
            // 
            this.DataGridView_ModuleInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.DataGridView_ModuleInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TableLayoutPanel_Main.SetColumnSpan(this.DataGridView_ModuleInfo, 2);
            this.DataGridView_ModuleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_ModuleInfo.Location = new System.Drawing.Point(265, 3);
            this.DataGridView_ModuleInfo.Name = "DataGridView_ModuleInfo";
            this.DataGridView_ModuleInfo.RowTemplate.Height = 23;
            this.DataGridView_ModuleInfo.Size = new System.Drawing.Size(506, 191);
            this.DataGridView_ModuleInfo.TabIndex = 0;
            this.DataGridView_ModuleInfo.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DataGridView_ModuleInfo_UserDeletingRow);
            this.DataGridView_ModuleInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_ModuleInfo_CellMouseClick);
            // 
            // Panel_SearchModule
            // 
            this.Panel_SearchModule.BackColor = System.Drawing.Color.Transparent;
            this.Panel_SearchModule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_SearchModule.Controls.Add(this.checkBox_CustomSearch);
            this.Panel_SearchModule.Controls.Add(this.groupBox_SearchCondition);
            this.Panel_SearchModule.Controls.Add(this.radioButton_Search);
            this.Panel_SearchModule.Controls.Add(this.radioButton_NoSearch);
            this.Panel_SearchModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_SearchModule.Location = new System.Drawing.Point(3, 3);
            this.Panel_SearchModule.Name = "Panel_SearchModule";
            this.TableLayoutPanel_Main.SetRowSpan(this.Panel_SearchModule, 2);
            this.Panel_SearchModule.Size = new System.Drawing.Size(256, 427);
            this.Panel_SearchModule.TabIndex = 1;
            // 
            // checkBox_CustomSearch
            // 
            this.checkBox_CustomSearch.AutoSize = true;
            this.checkBox_CustomSearch.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_CustomSearch.Location = new System.Drawing.Point(171, 20);
            this.checkBox_CustomSearch.Name = "checkBox_CustomSearch";
            this.checkBox_CustomSearch.Size = new System.Drawing.Size(84, 16);
            this.checkBox_CustomSearch.TabIndex = 12;
            this.checkBox_CustomSearch.Text = "自定义搜索";
            this.checkBox_CustomSearch.UseVisualStyleBackColor = false;
            this.checkBox_CustomSearch.Visible = false;
            this.checkBox_CustomSearch.CheckedChanged += new System.EventHandler(this.checkBox_CustomSearch_CheckedChanged);
            // 
            // groupBox_SearchCondition
            // 
            this.groupBox_SearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_SearchCondition.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_SearchCondition.Controls.Add(this.textBox_ModulePixelCols);
            this.groupBox_SearchCondition.Controls.Add(this.textBox_ModulePixelRows);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_ModulePixelCols);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_ModulePixelRows);
            this.groupBox_SearchCondition.Controls.Add(this.button_Search);
            this.groupBox_SearchCondition.Controls.Add(this.textBox_DataGroup);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_OEPolarity);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_DecType);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_ScanType);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_DriverChipType);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_DataDirectType);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_All);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_DataGroup);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_DataDirectType);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_DriverChipType);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_ScanType);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_DecType);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_OEPolarity);
            this.groupBox_SearchCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SearchCondition.Location = new System.Drawing.Point(11, 57);
            this.groupBox_SearchCondition.Name = "groupBox_SearchCondition";
            this.groupBox_SearchCondition.Size = new System.Drawing.Size(232, 352);
            this.groupBox_SearchCondition.TabIndex = 9;
            this.groupBox_SearchCondition.TabStop = false;
            this.groupBox_SearchCondition.Text = "搜索条件";
            // 
            // textBox_ModulePixelCols
            // 
            this.textBox_ModulePixelCols.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_ModulePixelCols.Location = new System.Drawing.Point(126, 212);
            this.textBox_ModulePixelCols.Name = "textBox_ModulePixelCols";
            this.textBox_ModulePixelCols.Size = new System.Drawing.Size(100, 21);
            this.textBox_ModulePixelCols.TabIndex = 24;
            this.textBox_ModulePixelCols.Text = "0";
            // 
            // textBox_ModulePixelRows
            // 
            this.textBox_ModulePixelRows.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_ModulePixelRows.Location = new System.Drawing.Point(126, 244);
            this.textBox_ModulePixelRows.Name = "textBox_ModulePixelRows";
            this.textBox_ModulePixelRows.Size = new System.Drawing.Size(100, 21);
            this.textBox_ModulePixelRows.TabIndex = 23;
            this.textBox_ModulePixelRows.Text = "0";
            // 
            // checkBox_ModulePixelCols
            // 
            this.checkBox_ModulePixelCols.AutoSize = true;
            this.checkBox_ModulePixelCols.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_ModulePixelCols.Location = new System.Drawing.Point(14, 216);
            this.checkBox_ModulePixelCols.Name = "checkBox_ModulePixelCols";
            this.checkBox_ModulePixelCols.Size = new System.Drawing.Size(60, 16);
            this.checkBox_ModulePixelCols.TabIndex = 22;
            this.checkBox_ModulePixelCols.Text = "灯板宽";
            this.checkBox_ModulePixelCols.UseVisualStyleBackColor = false;
            this.checkBox_ModulePixelCols.CheckedChanged += new System.EventHandler(this.checkBox_ModulePixelCols_CheckedChanged);
            // 
            // checkBox_ModulePixelRows
            // 
            this.checkBox_ModulePixelRows.AutoSize = true;
            this.checkBox_ModulePixelRows.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_ModulePixelRows.Location = new System.Drawing.Point(14, 246);
            this.checkBox_ModulePixelRows.Name = "checkBox_ModulePixelRows";
            this.checkBox_ModulePixelRows.Size = new System.Drawing.Size(60, 16);
            this.checkBox_ModulePixelRows.TabIndex = 21;
            this.checkBox_ModulePixelRows.Text = "灯板高";
            this.checkBox_ModulePixelRows.UseVisualStyleBackColor = false;
            this.checkBox_ModulePixelRows.CheckedChanged += new System.EventHandler(this.checkBox_ModulePixelRows_CheckedChanged);
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.AliceBlue;
            this.button_Search.Location = new System.Drawing.Point(151, 303);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(75, 31);
            this.button_Search.TabIndex = 20;
            this.button_Search.Text = "立即搜索";
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // textBox_DataGroup
            // 
            this.textBox_DataGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_DataGroup.Enabled = false;
            this.textBox_DataGroup.Location = new System.Drawing.Point(126, 276);
            this.textBox_DataGroup.Name = "textBox_DataGroup";
            this.textBox_DataGroup.Size = new System.Drawing.Size(100, 21);
            this.textBox_DataGroup.TabIndex = 19;
            this.textBox_DataGroup.Text = "0";
            // 
            // comboBox_OEPolarity
            // 
            this.comboBox_OEPolarity.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_OEPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEPolarity.DropDownWidth = 100;
            this.comboBox_OEPolarity.Enabled = false;
            this.comboBox_OEPolarity.FormattingEnabled = true;
            this.comboBox_OEPolarity.Location = new System.Drawing.Point(126, 182);
            this.comboBox_OEPolarity.Name = "comboBox_OEPolarity";
            this.comboBox_OEPolarity.Size = new System.Drawing.Size(100, 20);
            this.comboBox_OEPolarity.TabIndex = 15;
            // 
            // comboBox_DecType
            // 
            this.comboBox_DecType.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_DecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DecType.DropDownWidth = 100;
            this.comboBox_DecType.Enabled = false;
            this.comboBox_DecType.FormattingEnabled = true;
            this.comboBox_DecType.Location = new System.Drawing.Point(126, 152);
            this.comboBox_DecType.Name = "comboBox_DecType";
            this.comboBox_DecType.Size = new System.Drawing.Size(100, 20);
            this.comboBox_DecType.TabIndex = 14;
            // 
            // comboBox_ScanType
            // 
            this.comboBox_ScanType.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_ScanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanType.DropDownWidth = 100;
            this.comboBox_ScanType.Enabled = false;
            this.comboBox_ScanType.FormattingEnabled = true;
            this.comboBox_ScanType.Location = new System.Drawing.Point(126, 122);
            this.comboBox_ScanType.Name = "comboBox_ScanType";
            this.comboBox_ScanType.Size = new System.Drawing.Size(100, 20);
            this.comboBox_ScanType.TabIndex = 13;
            // 
            // comboBox_DriverChipType
            // 
            this.comboBox_DriverChipType.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_DriverChipType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DriverChipType.DropDownWidth = 100;
            this.comboBox_DriverChipType.Enabled = false;
            this.comboBox_DriverChipType.FormattingEnabled = true;
            this.comboBox_DriverChipType.Location = new System.Drawing.Point(126, 92);
            this.comboBox_DriverChipType.Name = "comboBox_DriverChipType";
            this.comboBox_DriverChipType.Size = new System.Drawing.Size(100, 20);
            this.comboBox_DriverChipType.TabIndex = 12;
            // 
            // comboBox_DataDirectType
            // 
            this.comboBox_DataDirectType.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_DataDirectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataDirectType.DropDownWidth = 100;
            this.comboBox_DataDirectType.Enabled = false;
            this.comboBox_DataDirectType.FormattingEnabled = true;
            this.comboBox_DataDirectType.Location = new System.Drawing.Point(126, 62);
            this.comboBox_DataDirectType.Name = "comboBox_DataDirectType";
            this.comboBox_DataDirectType.Size = new System.Drawing.Size(100, 20);
            this.comboBox_DataDirectType.TabIndex = 11;
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_All.Enabled = false;
            this.checkBox_All.Location = new System.Drawing.Point(14, 34);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(48, 16);
            this.checkBox_All.TabIndex = 10;
            this.checkBox_All.Text = "全选";
            this.checkBox_All.UseVisualStyleBackColor = false;
            this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_All_CheckedChanged);
            // 
            // checkBox_DataGroup
            // 
            this.checkBox_DataGroup.AutoSize = true;
            this.checkBox_DataGroup.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_DataGroup.Enabled = false;
            this.checkBox_DataGroup.Location = new System.Drawing.Point(14, 276);
            this.checkBox_DataGroup.Name = "checkBox_DataGroup";
            this.checkBox_DataGroup.Size = new System.Drawing.Size(72, 16);
            this.checkBox_DataGroup.TabIndex = 9;
            this.checkBox_DataGroup.Text = "数据组数";
            this.checkBox_DataGroup.UseVisualStyleBackColor = false;
            this.checkBox_DataGroup.CheckedChanged += new System.EventHandler(this.checkBox_DataGroup_CheckedChanged);
            // 
            // checkBox_DataDirectType
            // 
            this.checkBox_DataDirectType.AutoSize = true;
            this.checkBox_DataDirectType.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_DataDirectType.Enabled = false;
            this.checkBox_DataDirectType.Location = new System.Drawing.Point(14, 66);
            this.checkBox_DataDirectType.Name = "checkBox_DataDirectType";
            this.checkBox_DataDirectType.Size = new System.Drawing.Size(72, 16);
            this.checkBox_DataDirectType.TabIndex = 1;
            this.checkBox_DataDirectType.Text = "数据方向";
            this.checkBox_DataDirectType.UseVisualStyleBackColor = false;
            this.checkBox_DataDirectType.CheckedChanged += new System.EventHandler(this.checkBox_DataDirectType_CheckedChanged);
            // 
            // checkBox_DriverChipType
            // 
            this.checkBox_DriverChipType.AutoSize = true;
            this.checkBox_DriverChipType.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_DriverChipType.Enabled = false;
            this.checkBox_DriverChipType.Location = new System.Drawing.Point(14, 96);
            this.checkBox_DriverChipType.Name = "checkBox_DriverChipType";
            this.checkBox_DriverChipType.Size = new System.Drawing.Size(72, 16);
            this.checkBox_DriverChipType.TabIndex = 2;
            this.checkBox_DriverChipType.Text = "驱动芯片";
            this.checkBox_DriverChipType.UseVisualStyleBackColor = false;
            this.checkBox_DriverChipType.CheckedChanged += new System.EventHandler(this.checkBox_DriverChipType_CheckedChanged);
            // 
            // checkBox_ScanType
            // 
            this.checkBox_ScanType.AutoSize = true;
            this.checkBox_ScanType.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_ScanType.Enabled = false;
            this.checkBox_ScanType.Location = new System.Drawing.Point(14, 126);
            this.checkBox_ScanType.Name = "checkBox_ScanType";
            this.checkBox_ScanType.Size = new System.Drawing.Size(72, 16);
            this.checkBox_ScanType.TabIndex = 3;
            this.checkBox_ScanType.Text = "扫描方式";
            this.checkBox_ScanType.UseVisualStyleBackColor = false;
            this.checkBox_ScanType.CheckedChanged += new System.EventHandler(this.checkBox_ScanType_CheckedChanged);
            // 
            // checkBox_DecType
            // 
            this.checkBox_DecType.AutoSize = true;
            this.checkBox_DecType.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_DecType.Enabled = false;
            this.checkBox_DecType.Location = new System.Drawing.Point(14, 156);
            this.checkBox_DecType.Name = "checkBox_DecType";
            this.checkBox_DecType.Size = new System.Drawing.Size(72, 16);
            this.checkBox_DecType.TabIndex = 4;
            this.checkBox_DecType.Text = "编码方式";
            this.checkBox_DecType.UseVisualStyleBackColor = false;
            this.checkBox_DecType.CheckedChanged += new System.EventHandler(this.checkBox_DecType_CheckedChanged);
            // 
            // checkBox_OEPolarity
            // 
            this.checkBox_OEPolarity.AutoSize = true;
            this.checkBox_OEPolarity.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_OEPolarity.Enabled = false;
            this.checkBox_OEPolarity.Location = new System.Drawing.Point(14, 186);
            this.checkBox_OEPolarity.Name = "checkBox_OEPolarity";
            this.checkBox_OEPolarity.Size = new System.Drawing.Size(60, 16);
            this.checkBox_OEPolarity.TabIndex = 5;
            this.checkBox_OEPolarity.Text = "OE极性";
            this.checkBox_OEPolarity.UseVisualStyleBackColor = false;
            this.checkBox_OEPolarity.CheckedChanged += new System.EventHandler(this.checkBox_OEPolarity_CheckedChanged);
            // 
            // radioButton_Search
            // 
            this.radioButton_Search.AutoSize = true;
            this.radioButton_Search.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_Search.Location = new System.Drawing.Point(25, 35);
            this.radioButton_Search.Name = "radioButton_Search";
            this.radioButton_Search.Size = new System.Drawing.Size(107, 16);
            this.radioButton_Search.TabIndex = 11;
            this.radioButton_Search.Text = "按条件搜索灯板";
            this.radioButton_Search.UseVisualStyleBackColor = false;
            this.radioButton_Search.CheckedChanged += new System.EventHandler(this.radioButton_Search_CheckedChanged);
            // 
            // radioButton_NoSearch
            // 
            this.radioButton_NoSearch.AutoSize = true;
            this.radioButton_NoSearch.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_NoSearch.Location = new System.Drawing.Point(25, 13);
            this.radioButton_NoSearch.Name = "radioButton_NoSearch";
            this.radioButton_NoSearch.Size = new System.Drawing.Size(95, 16);
            this.radioButton_NoSearch.TabIndex = 10;
            this.radioButton_NoSearch.Text = "显示全部灯板";
            this.radioButton_NoSearch.UseVisualStyleBackColor = false;
            this.radioButton_NoSearch.CheckedChanged += new System.EventHandler(this.radioButton_NoSearch_CheckedChanged);
            // 
            // Panel
            // 
            this.Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TableLayoutPanel_Main.SetColumnSpan(this.Panel, 2);
            this.Panel.Controls.Add(this.ledPointGrid);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(265, 200);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(506, 230);
            this.Panel.TabIndex = 2;
            // 
            // ledPointGrid
            // 
            this.ledPointGrid.BackColor = System.Drawing.Color.AliceBlue;
            this.ledPointGrid.ConnectLineColor = System.Drawing.Color.Red;
            this.ledPointGrid.ConnectLineWidth = 1F;
            this.ledPointGrid.DistrbtNumberColor = System.Drawing.Color.Black;
            this.ledPointGrid.DistrbtNumberFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledPointGrid.DrawRegionBackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ledPointGrid.FirstDistrtPointClr = System.Drawing.Color.Red;
            this.ledPointGrid.FirstScanNumberBeginType = FirstDrawNumberType.StartFromOne;
            this.ledPointGrid.GridDrawLocationStyle = BasicGrid.DrawLoationType.TopLeft;
            this.ledPointGrid.IsAutoZoom = false;
            this.ledPointGrid.IsDrawConnectLine = true;
            this.ledPointGrid.IsDrawNum = true;
            this.ledPointGrid.IsNeedDrawPoint = false;
            this.ledPointGrid.IsStaticDistribute = false;
            this.ledPointGrid.LineColor = System.Drawing.Color.Black;
            this.ledPointGrid.LineWidth = 1F;
            this.ledPointGrid.Location = new System.Drawing.Point(0, 0);
            this.ledPointGrid.ModuleHeight = 25;
            this.ledPointGrid.ModuleWidth = 25;
            this.ledPointGrid.MouseWheelUnitPixels = 1;
            this.ledPointGrid.Name = "ledPointGrid";
            this.ledPointGrid.NumColor = System.Drawing.Color.Blue;
            this.ledPointGrid.NumFont = new System.Drawing.Font("宋体", 8F);
            this.ledPointGrid.PointColor = System.Drawing.Color.White;
            this.ledPointGrid.PointDistributeColor = System.Drawing.Color.LightYellow;
            this.ledPointGrid.PointEdgeFocusClr = System.Drawing.Color.Yellow;
            this.ledPointGrid.PointEdgeZoneClr = System.Drawing.Color.LightSkyBlue;
            this.ledPointGrid.PointFocusColor = System.Drawing.Color.White;
            this.ledPointGrid.PointLineColor = System.Drawing.Color.Black;
            this.ledPointGrid.Size = new System.Drawing.Size(504, 228);
            this.ledPointGrid.TabIndex = 0;
            // 
            // UC_Module
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.TableLayoutPanel_Main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_Module";
            this.Size = new System.Drawing.Size(774, 433);
            this.Load += new System.EventHandler(this.UC_Module_Load);
            this.SizeChanged += new System.EventHandler(this.UC_Module_SizeChanged);
            this.TableLayoutPanel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModuleInfo)).EndInit();
            this.Panel_SearchModule.ResumeLayout(false);
            this.Panel_SearchModule.PerformLayout();
            this.groupBox_SearchCondition.ResumeLayout(false);
            this.groupBox_SearchCondition.PerformLayout();
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
        private DoubleBufferPanel Panel_SearchModule;
        private System.Windows.Forms.GroupBox groupBox_SearchCondition;
        private System.Windows.Forms.CheckBox checkBox_DataDirectType;
        private System.Windows.Forms.CheckBox checkBox_DriverChipType;
        private System.Windows.Forms.CheckBox checkBox_ScanType;
        private System.Windows.Forms.CheckBox checkBox_DecType;
        private System.Windows.Forms.CheckBox checkBox_OEPolarity;
        private System.Windows.Forms.CheckBox checkBox_DataGroup;
        private System.Windows.Forms.RadioButton radioButton_Search;
        private System.Windows.Forms.RadioButton radioButton_NoSearch;
        private System.Windows.Forms.CheckBox checkBox_All;
        private DoublebufferDataGridView DataGridView_ModuleInfo;
        private NumTextBox textBox_DataGroup;
        private System.Windows.Forms.ComboBox comboBox_OEPolarity;
        private System.Windows.Forms.ComboBox comboBox_DecType;
        private System.Windows.Forms.ComboBox comboBox_ScanType;
        private System.Windows.Forms.ComboBox comboBox_DriverChipType;
        private System.Windows.Forms.ComboBox comboBox_DataDirectType;
        private System.Windows.Forms.Button button_Search;
        private DoubleBufferPanel Panel;
        private System.Windows.Forms.CheckBox checkBox_CustomSearch;
        private NumTextBox textBox_ModulePixelCols;
        private NumTextBox textBox_ModulePixelRows;
        private System.Windows.Forms.CheckBox checkBox_ModulePixelCols;
        private System.Windows.Forms.CheckBox checkBox_ModulePixelRows;
        private LedPointGrid ledPointGrid;
    }
}
