using System.Windows.Forms;
using Nova.Control.DoubleBufferControl;

namespace Nova.Control.ModuleCabinetControl
{
    partial class UC_Cabinet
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TableLayoutPanel_Main = new DoubleBufferTableLayoutPanel();
            this.DataGridView_Cabinet = new DoublebufferDataGridView();
            this.Panel_Main = new DoubleBufferPanel();
            this.groupBox_SearchCondition = new System.Windows.Forms.GroupBox();
            this.radioButton_IrRegularCabinet = new System.Windows.Forms.RadioButton();
            this.radioButton_RegularCabinet = new System.Windows.Forms.RadioButton();
            this.checkBox_ModCascadeType = new System.Windows.Forms.CheckBox();
            this.comboBox_ModCascadeType = new System.Windows.Forms.ComboBox();
            this.button_Search = new System.Windows.Forms.Button();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.checkBox_Width = new System.Windows.Forms.CheckBox();
            this.checkBox_Height = new System.Windows.Forms.CheckBox();
            this.radioButton_Search = new System.Windows.Forms.RadioButton();
            this.radioButton_NoSearch = new System.Windows.Forms.RadioButton();
            this.Panel = new DoubleBufferPanel();
            this.textBox_Width = new NumTextBox();
            this.textBox_Height = new NumTextBox();
            this.TableLayoutPanel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Cabinet)).BeginInit();
            this.Panel_Main.SuspendLayout();
            this.groupBox_SearchCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel_Main
            // 
            this.TableLayoutPanel_Main.BackgroundImageLayout = ImageLayout.Stretch;
            this.TableLayoutPanel_Main.ColumnCount = 3;
            this.TableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 262F));
            this.TableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 293F));
            this.TableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.Controls.Add(this.DataGridView_Cabinet, 1, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.Panel_Main, 0, 0);
            this.TableLayoutPanel_Main.Controls.Add(this.Panel, 2, 0);
            this.TableLayoutPanel_Main.Dock = DockStyle.Fill;
            this.TableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel_Main.Name = "TableLayoutPanel_Main";
            this.TableLayoutPanel_Main.RowCount = 1;
            this.TableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TableLayoutPanel_Main.Size = new System.Drawing.Size(804, 432);
            this.TableLayoutPanel_Main.TabIndex = 0;
            // 
            // DataGridView_Cabinet
            // 
            this.DataGridView_Cabinet.BackgroundColor = System.Drawing.Color.White;
            this.DataGridView_Cabinet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_Cabinet.Dock = DockStyle.Fill;
            this.DataGridView_Cabinet.Location = new System.Drawing.Point(265, 3);
            this.DataGridView_Cabinet.Name = "DataGridView_Cabinet";
            this.DataGridView_Cabinet.RowTemplate.Height = 23;
            this.DataGridView_Cabinet.Size = new System.Drawing.Size(287, 426);
            this.DataGridView_Cabinet.TabIndex = 0;
            this.DataGridView_Cabinet.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DataGridView_Cabinet_UserDeletingRow);
            this.DataGridView_Cabinet.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_Cabinet_CellMouseClick);
            // 
            // Panel_Main
            // 
            this.Panel_Main.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Main.BorderStyle = BorderStyle.FixedSingle;
            this.Panel_Main.Controls.Add(this.groupBox_SearchCondition);
            this.Panel_Main.Controls.Add(this.radioButton_Search);
            this.Panel_Main.Controls.Add(this.radioButton_NoSearch);
            this.Panel_Main.Dock = DockStyle.Fill;
            this.Panel_Main.Location = new System.Drawing.Point(3, 3);
            this.Panel_Main.Name = "Panel_Main";
            this.Panel_Main.Size = new System.Drawing.Size(256, 426);
            this.Panel_Main.TabIndex = 1;
            // 
            // groupBox_SearchCondition
            // 
            this.groupBox_SearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBox_SearchCondition.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_SearchCondition.Controls.Add(this.radioButton_IrRegularCabinet);
            this.groupBox_SearchCondition.Controls.Add(this.radioButton_RegularCabinet);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_ModCascadeType);
            this.groupBox_SearchCondition.Controls.Add(this.comboBox_ModCascadeType);
            this.groupBox_SearchCondition.Controls.Add(this.button_Search);
            this.groupBox_SearchCondition.Controls.Add(this.textBox_Width);
            this.groupBox_SearchCondition.Controls.Add(this.textBox_Height);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_All);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_Width);
            this.groupBox_SearchCondition.Controls.Add(this.checkBox_Height);
            this.groupBox_SearchCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_SearchCondition.Location = new System.Drawing.Point(11, 57);
            this.groupBox_SearchCondition.Name = "groupBox_SearchCondition";
            this.groupBox_SearchCondition.Size = new System.Drawing.Size(232, 354);
            this.groupBox_SearchCondition.TabIndex = 14;
            this.groupBox_SearchCondition.TabStop = false;
            this.groupBox_SearchCondition.Text = "搜索条件";
            // 
            // radioButton_IrRegularCabinet
            // 
            this.radioButton_IrRegularCabinet.AutoSize = true;
            this.radioButton_IrRegularCabinet.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_IrRegularCabinet.Location = new System.Drawing.Point(14, 61);
            this.radioButton_IrRegularCabinet.Name = "radioButton_IrRegularCabinet";
            this.radioButton_IrRegularCabinet.Size = new System.Drawing.Size(83, 16);
            this.radioButton_IrRegularCabinet.TabIndex = 29;
            this.radioButton_IrRegularCabinet.TabStop = true;
            this.radioButton_IrRegularCabinet.Text = "不规则箱体";
            this.radioButton_IrRegularCabinet.UseVisualStyleBackColor = false;
            this.radioButton_IrRegularCabinet.CheckedChanged += new System.EventHandler(this.radioButton_IrRegularCabinet_CheckedChanged);
            // 
            // radioButton_RegularCabinet
            // 
            this.radioButton_RegularCabinet.AutoSize = true;
            this.radioButton_RegularCabinet.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_RegularCabinet.Location = new System.Drawing.Point(14, 34);
            this.radioButton_RegularCabinet.Name = "radioButton_RegularCabinet";
            this.radioButton_RegularCabinet.Size = new System.Drawing.Size(71, 16);
            this.radioButton_RegularCabinet.TabIndex = 28;
            this.radioButton_RegularCabinet.TabStop = true;
            this.radioButton_RegularCabinet.Text = "规则箱体";
            this.radioButton_RegularCabinet.UseVisualStyleBackColor = false;
            this.radioButton_RegularCabinet.CheckedChanged += new System.EventHandler(this.radioButton_RegularCabinet_CheckedChanged);
            // 
            // checkBox_ModCascadeType
            // 
            this.checkBox_ModCascadeType.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_ModCascadeType.Location = new System.Drawing.Point(14, 178);
            this.checkBox_ModCascadeType.Name = "checkBox_ModCascadeType";
            this.checkBox_ModCascadeType.Size = new System.Drawing.Size(96, 35);
            this.checkBox_ModCascadeType.TabIndex = 27;
            this.checkBox_ModCascadeType.Text = "灯板级联方式";
            this.checkBox_ModCascadeType.UseVisualStyleBackColor = false;
            this.checkBox_ModCascadeType.CheckedChanged += new System.EventHandler(this.checkBox_ModCascadeType_CheckedChanged);
            // 
            // comboBox_ModCascadeType
            // 
            this.comboBox_ModCascadeType.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox_ModCascadeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ModCascadeType.FormattingEnabled = true;
            this.comboBox_ModCascadeType.Location = new System.Drawing.Point(120, 187);
            this.comboBox_ModCascadeType.Name = "comboBox_ModCascadeType";
            this.comboBox_ModCascadeType.Size = new System.Drawing.Size(98, 20);
            this.comboBox_ModCascadeType.TabIndex = 26;
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.AliceBlue;
            this.button_Search.Location = new System.Drawing.Point(143, 223);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(75, 31);
            this.button_Search.TabIndex = 25;
            this.button_Search.Text = "立即搜索";
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_All.Enabled = false;
            this.checkBox_All.Location = new System.Drawing.Point(14, 95);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(48, 16);
            this.checkBox_All.TabIndex = 22;
            this.checkBox_All.Text = "全选";
            this.checkBox_All.UseVisualStyleBackColor = false;
            this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_All_CheckedChanged);
            // 
            // checkBox_Width
            // 
            this.checkBox_Width.AutoSize = true;
            this.checkBox_Width.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_Width.Enabled = false;
            this.checkBox_Width.Location = new System.Drawing.Point(14, 127);
            this.checkBox_Width.Name = "checkBox_Width";
            this.checkBox_Width.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Width.TabIndex = 21;
            this.checkBox_Width.Text = "箱体宽";
            this.checkBox_Width.UseVisualStyleBackColor = false;
            this.checkBox_Width.CheckedChanged += new System.EventHandler(this.checkBox_Width_CheckedChanged);
            // 
            // checkBox_Height
            // 
            this.checkBox_Height.AutoSize = true;
            this.checkBox_Height.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_Height.Enabled = false;
            this.checkBox_Height.Location = new System.Drawing.Point(14, 157);
            this.checkBox_Height.Name = "checkBox_Height";
            this.checkBox_Height.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Height.TabIndex = 20;
            this.checkBox_Height.Text = "箱体高";
            this.checkBox_Height.UseVisualStyleBackColor = false;
            this.checkBox_Height.CheckedChanged += new System.EventHandler(this.checkBox_Height_CheckedChanged);
            // 
            // radioButton_Search
            // 
            this.radioButton_Search.AutoSize = true;
            this.radioButton_Search.BackColor = System.Drawing.Color.AliceBlue;
            this.radioButton_Search.Location = new System.Drawing.Point(25, 35);
            this.radioButton_Search.Name = "radioButton_Search";
            this.radioButton_Search.Size = new System.Drawing.Size(107, 16);
            this.radioButton_Search.TabIndex = 13;
            this.radioButton_Search.Text = "按条件搜索箱体";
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
            this.radioButton_NoSearch.TabIndex = 12;
            this.radioButton_NoSearch.Text = "显示全部箱体";
            this.radioButton_NoSearch.UseVisualStyleBackColor = false;
            this.radioButton_NoSearch.CheckedChanged += new System.EventHandler(this.radioButton_NoSearch_CheckedChanged);
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.Transparent;
            this.Panel.BorderStyle = BorderStyle.FixedSingle;
            this.Panel.Dock = DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(558, 3);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(243, 426);
            this.Panel.TabIndex = 2;
            // 
            // textBox_Width
            // 
            this.textBox_Width.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_Width.Enabled = false;
            this.textBox_Width.Location = new System.Drawing.Point(120, 122);
            this.textBox_Width.Name = "textBox_Width";
            this.textBox_Width.Size = new System.Drawing.Size(98, 21);
            this.textBox_Width.TabIndex = 24;
            this.textBox_Width.Text = "0";
            // 
            // textBox_Height
            // 
            this.textBox_Height.BackColor = System.Drawing.Color.AliceBlue;
            this.textBox_Height.Enabled = false;
            this.textBox_Height.Location = new System.Drawing.Point(120, 154);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(98, 21);
            this.textBox_Height.TabIndex = 23;
            this.textBox_Height.Text = "0";
            // 
            // UC_Cabinet
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.TableLayoutPanel_Main);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "UC_Cabinet";
            this.Size = new System.Drawing.Size(804, 432);
            this.Load += new System.EventHandler(this.UC_Cabinet_Load);
            this.SizeChanged += new System.EventHandler(this.UC_Cabinet_SizeChanged);
            this.TableLayoutPanel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Cabinet)).EndInit();
            this.Panel_Main.ResumeLayout(false);
            this.Panel_Main.PerformLayout();
            this.groupBox_SearchCondition.ResumeLayout(false);
            this.groupBox_SearchCondition.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DoubleBufferTableLayoutPanel TableLayoutPanel_Main;
        private DoublebufferDataGridView DataGridView_Cabinet;
        private DoubleBufferPanel Panel_Main;
        private System.Windows.Forms.RadioButton radioButton_Search;
        private System.Windows.Forms.RadioButton radioButton_NoSearch;
        private System.Windows.Forms.GroupBox groupBox_SearchCondition;
        private NumTextBox textBox_Width;
        private NumTextBox textBox_Height;
        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.CheckBox checkBox_Width;
        private System.Windows.Forms.CheckBox checkBox_Height;
        private DoubleBufferPanel Panel;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.CheckBox checkBox_ModCascadeType;
        private System.Windows.Forms.ComboBox comboBox_ModCascadeType;
        private System.Windows.Forms.RadioButton radioButton_IrRegularCabinet;
        private System.Windows.Forms.RadioButton radioButton_RegularCabinet;

        public static string[] _cabinetField = new string[] { "ID", "名称", "箱体类型", "箱体宽", "箱体高"};
    }
}
