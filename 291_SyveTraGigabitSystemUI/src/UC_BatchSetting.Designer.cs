using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_BatchSetting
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_BatchSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_BatchInfo = new System.Windows.Forms.GroupBox();
            this.groupBox_GunMessage = new System.Windows.Forms.GroupBox();
            this.crystalButton_Del = new Nova.Control.CrystalButton();
            this.crystalButton_Add = new Nova.Control.CrystalButton();
            this.textBox_CyBlue = new System.Windows.Forms.TextBox();
            this.textBox_CxBlue = new System.Windows.Forms.TextBox();
            this.textBox_LumBlue = new System.Windows.Forms.TextBox();
            this.textBox_CyGreen = new System.Windows.Forms.TextBox();
            this.textBox_CxGreen = new System.Windows.Forms.TextBox();
            this.textBox_LumGreen = new System.Windows.Forms.TextBox();
            this.textBox_CyRed = new System.Windows.Forms.TextBox();
            this.textBox_CxRed = new System.Windows.Forms.TextBox();
            this.textBox_LumRed = new System.Windows.Forms.TextBox();
            this.label_Cy = new System.Windows.Forms.Label();
            this.label_Cx = new System.Windows.Forms.Label();
            this.label_Lum = new System.Windows.Forms.Label();
            this.label_DisplayScreenBlue = new Nova.Control.CrystalButton();
            this.label_DisplayScreenGreen = new Nova.Control.CrystalButton();
            this.label_DisplayScreenRed = new Nova.Control.CrystalButton();
            this.label_DisplayScreen = new System.Windows.Forms.Label();
            this.groupBox_ScreenArea = new System.Windows.Forms.GroupBox();
            this.dataGridView_BatchRegion = new System.Windows.Forms.DataGridView();
            this.Column_Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ScreenIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_W = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Del = new System.Windows.Forms.Button();
            this.groupBox_ScreenMessage = new System.Windows.Forms.GroupBox();
            this.radioButton_ExtendDisplay = new System.Windows.Forms.RadioButton();
            this.radioButton_PrimaryDisplay = new System.Windows.Forms.RadioButton();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.label_PortScreen = new System.Windows.Forms.Label();
            this.comboBox_PortScreen = new Nova.Control.ComboBoxWithTooltip();
            this.label_SerialPort = new System.Windows.Forms.Label();
            this.comboBox_SerialPort = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_SeletcdTarget = new System.Windows.Forms.CheckBox();
            this.uC_ADEITool = new UC_ADEITool();
            this.dataGridView_BatchName = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ReName = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_BatchInfo.SuspendLayout();
            this.groupBox_GunMessage.SuspendLayout();
            this.groupBox_ScreenArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchRegion)).BeginInit();
            this.groupBox_ScreenMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchName)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_BatchInfo
            // 
            this.groupBox_BatchInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_BatchInfo.Controls.Add(this.groupBox_GunMessage);
            this.groupBox_BatchInfo.Controls.Add(this.groupBox_ScreenArea);
            this.groupBox_BatchInfo.Controls.Add(this.groupBox_ScreenMessage);
            this.groupBox_BatchInfo.Controls.Add(this.checkBox_SeletcdTarget);
            this.groupBox_BatchInfo.Location = new System.Drawing.Point(129, 63);
            this.groupBox_BatchInfo.Name = "groupBox_BatchInfo";
            this.groupBox_BatchInfo.Size = new System.Drawing.Size(578, 428);
            this.groupBox_BatchInfo.TabIndex = 2;
            this.groupBox_BatchInfo.TabStop = false;
            this.groupBox_BatchInfo.Text = "样本信息";
            // 
            // groupBox_GunMessage
            // 
            this.groupBox_GunMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_GunMessage.Controls.Add(this.crystalButton_Del);
            this.groupBox_GunMessage.Controls.Add(this.crystalButton_Add);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CyBlue);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CxBlue);
            this.groupBox_GunMessage.Controls.Add(this.textBox_LumBlue);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CyGreen);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CxGreen);
            this.groupBox_GunMessage.Controls.Add(this.textBox_LumGreen);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CyRed);
            this.groupBox_GunMessage.Controls.Add(this.textBox_CxRed);
            this.groupBox_GunMessage.Controls.Add(this.textBox_LumRed);
            this.groupBox_GunMessage.Controls.Add(this.label_Cy);
            this.groupBox_GunMessage.Controls.Add(this.label_Cx);
            this.groupBox_GunMessage.Controls.Add(this.label_Lum);
            this.groupBox_GunMessage.Controls.Add(this.label_DisplayScreenBlue);
            this.groupBox_GunMessage.Controls.Add(this.label_DisplayScreenGreen);
            this.groupBox_GunMessage.Controls.Add(this.label_DisplayScreenRed);
            this.groupBox_GunMessage.Controls.Add(this.label_DisplayScreen);
            this.groupBox_GunMessage.Location = new System.Drawing.Point(6, 249);
            this.groupBox_GunMessage.Name = "groupBox_GunMessage";
            this.groupBox_GunMessage.Size = new System.Drawing.Size(566, 142);
            this.groupBox_GunMessage.TabIndex = 13;
            this.groupBox_GunMessage.TabStop = false;
            this.groupBox_GunMessage.Text = "色度计测量值(测量亮度50%)";
            // 
            // crystalButton_Del
            // 
            this.crystalButton_Del.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Del.AutoEllipsis = true;
            this.crystalButton_Del.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Del.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Del.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Del.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Del.ButtonCornorRadius = 5;
            this.crystalButton_Del.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Del.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Del.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Del.IsButtonFoucs = false;
            this.crystalButton_Del.Location = new System.Drawing.Point(513, 92);
            this.crystalButton_Del.Name = "crystalButton_Del";
            this.crystalButton_Del.Size = new System.Drawing.Size(47, 32);
            this.crystalButton_Del.TabIndex = 4;
            this.crystalButton_Del.Text = "删除";
            this.crystalButton_Del.Transparency = 50;
            this.crystalButton_Del.UseVisualStyleBackColor = false;
            this.crystalButton_Del.Visible = false;
            this.crystalButton_Del.Click += new System.EventHandler(this.crystalButton_Del_Click);
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Add.AutoEllipsis = true;
            this.crystalButton_Add.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Add.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Add.ButtonCornorRadius = 5;
            this.crystalButton_Add.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Add.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Add.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new System.Drawing.Point(513, 53);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(47, 32);
            this.crystalButton_Add.TabIndex = 3;
            this.crystalButton_Add.Text = "添加";
            this.crystalButton_Add.Transparency = 50;
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Visible = false;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // textBox_CyBlue
            // 
            this.textBox_CyBlue.Location = new System.Drawing.Point(391, 113);
            this.textBox_CyBlue.Name = "textBox_CyBlue";
            this.textBox_CyBlue.Size = new System.Drawing.Size(100, 21);
            this.textBox_CyBlue.TabIndex = 9;
            this.textBox_CyBlue.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CyBlue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_CxBlue
            // 
            this.textBox_CxBlue.Location = new System.Drawing.Point(267, 113);
            this.textBox_CxBlue.Name = "textBox_CxBlue";
            this.textBox_CxBlue.Size = new System.Drawing.Size(100, 21);
            this.textBox_CxBlue.TabIndex = 8;
            this.textBox_CxBlue.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CxBlue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_LumBlue
            // 
            this.textBox_LumBlue.Location = new System.Drawing.Point(143, 113);
            this.textBox_LumBlue.Name = "textBox_LumBlue";
            this.textBox_LumBlue.Size = new System.Drawing.Size(100, 21);
            this.textBox_LumBlue.TabIndex = 7;
            this.textBox_LumBlue.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_LumBlue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_CyGreen
            // 
            this.textBox_CyGreen.Location = new System.Drawing.Point(391, 78);
            this.textBox_CyGreen.Name = "textBox_CyGreen";
            this.textBox_CyGreen.Size = new System.Drawing.Size(100, 21);
            this.textBox_CyGreen.TabIndex = 6;
            this.textBox_CyGreen.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CyGreen.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_CxGreen
            // 
            this.textBox_CxGreen.Location = new System.Drawing.Point(267, 78);
            this.textBox_CxGreen.Name = "textBox_CxGreen";
            this.textBox_CxGreen.Size = new System.Drawing.Size(100, 21);
            this.textBox_CxGreen.TabIndex = 5;
            this.textBox_CxGreen.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CxGreen.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_LumGreen
            // 
            this.textBox_LumGreen.Location = new System.Drawing.Point(143, 78);
            this.textBox_LumGreen.Name = "textBox_LumGreen";
            this.textBox_LumGreen.Size = new System.Drawing.Size(100, 21);
            this.textBox_LumGreen.TabIndex = 4;
            this.textBox_LumGreen.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_LumGreen.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_CyRed
            // 
            this.textBox_CyRed.Location = new System.Drawing.Point(391, 43);
            this.textBox_CyRed.Name = "textBox_CyRed";
            this.textBox_CyRed.Size = new System.Drawing.Size(100, 21);
            this.textBox_CyRed.TabIndex = 3;
            this.textBox_CyRed.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CyRed.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_CxRed
            // 
            this.textBox_CxRed.Location = new System.Drawing.Point(267, 43);
            this.textBox_CxRed.Name = "textBox_CxRed";
            this.textBox_CxRed.Size = new System.Drawing.Size(100, 21);
            this.textBox_CxRed.TabIndex = 2;
            this.textBox_CxRed.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_CxRed.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // textBox_LumRed
            // 
            this.textBox_LumRed.Location = new System.Drawing.Point(143, 43);
            this.textBox_LumRed.Name = "textBox_LumRed";
            this.textBox_LumRed.Size = new System.Drawing.Size(100, 21);
            this.textBox_LumRed.TabIndex = 1;
            this.textBox_LumRed.TextChanged += new System.EventHandler(this.textBox_LumValue_TextChanged);
            this.textBox_LumRed.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_GunValue_Validating);
            // 
            // label_Cy
            // 
            this.label_Cy.AutoEllipsis = true;
            this.label_Cy.Location = new System.Drawing.Point(391, 18);
            this.label_Cy.Name = "label_Cy";
            this.label_Cy.Size = new System.Drawing.Size(100, 20);
            this.label_Cy.TabIndex = 24;
            this.label_Cy.Text = "Cy";
            this.label_Cy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Cx
            // 
            this.label_Cx.AutoEllipsis = true;
            this.label_Cx.Location = new System.Drawing.Point(267, 18);
            this.label_Cx.Name = "label_Cx";
            this.label_Cx.Size = new System.Drawing.Size(100, 20);
            this.label_Cx.TabIndex = 24;
            this.label_Cx.Text = "Cx";
            this.label_Cx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Lum
            // 
            this.label_Lum.AutoEllipsis = true;
            this.label_Lum.Location = new System.Drawing.Point(143, 18);
            this.label_Lum.Name = "label_Lum";
            this.label_Lum.Size = new System.Drawing.Size(100, 20);
            this.label_Lum.TabIndex = 24;
            this.label_Lum.Text = "亮度";
            this.label_Lum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DisplayScreenBlue
            // 
            this.label_DisplayScreenBlue.AutoEllipsis = true;
            this.label_DisplayScreenBlue.BackColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.BottonActivatedColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.ButtonBusyBorderColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.ButtonClickColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.ButtonCornorRadius = 3;
            this.label_DisplayScreenBlue.ButtonFreeBorderColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.ButtonSelectedColor = System.Drawing.Color.Blue;
            this.label_DisplayScreenBlue.ForeColor = System.Drawing.Color.White;
            this.label_DisplayScreenBlue.IsButtonFoucs = false;
            this.label_DisplayScreenBlue.Location = new System.Drawing.Point(19, 110);
            this.label_DisplayScreenBlue.Name = "label_DisplayScreenBlue";
            this.label_DisplayScreenBlue.Size = new System.Drawing.Size(100, 29);
            this.label_DisplayScreenBlue.TabIndex = 24;
            this.label_DisplayScreenBlue.Text = "蓝色";
            this.label_DisplayScreenBlue.Transparency = 50;
            this.label_DisplayScreenBlue.UseVisualStyleBackColor = false;
            this.label_DisplayScreenBlue.Click += new System.EventHandler(this.label_DisplayScreenBlue_Click);
            // 
            // label_DisplayScreenGreen
            // 
            this.label_DisplayScreenGreen.AutoEllipsis = true;
            this.label_DisplayScreenGreen.BackColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.BottonActivatedColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.ButtonBusyBorderColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.ButtonClickColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.ButtonCornorRadius = 3;
            this.label_DisplayScreenGreen.ButtonFreeBorderColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.ButtonSelectedColor = System.Drawing.Color.Green;
            this.label_DisplayScreenGreen.ForeColor = System.Drawing.Color.White;
            this.label_DisplayScreenGreen.IsButtonFoucs = false;
            this.label_DisplayScreenGreen.Location = new System.Drawing.Point(19, 75);
            this.label_DisplayScreenGreen.Name = "label_DisplayScreenGreen";
            this.label_DisplayScreenGreen.Size = new System.Drawing.Size(100, 29);
            this.label_DisplayScreenGreen.TabIndex = 24;
            this.label_DisplayScreenGreen.Text = "绿色";
            this.label_DisplayScreenGreen.Transparency = 50;
            this.label_DisplayScreenGreen.UseVisualStyleBackColor = false;
            this.label_DisplayScreenGreen.Click += new System.EventHandler(this.label_DisplayScreenGreen_Click);
            // 
            // label_DisplayScreenRed
            // 
            this.label_DisplayScreenRed.AutoEllipsis = true;
            this.label_DisplayScreenRed.BackColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.BottonActivatedColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.ButtonBusyBorderColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.ButtonClickColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.ButtonCornorRadius = 3;
            this.label_DisplayScreenRed.ButtonFreeBorderColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.ButtonSelectedColor = System.Drawing.Color.Red;
            this.label_DisplayScreenRed.ForeColor = System.Drawing.Color.White;
            this.label_DisplayScreenRed.IsButtonFoucs = false;
            this.label_DisplayScreenRed.Location = new System.Drawing.Point(19, 40);
            this.label_DisplayScreenRed.Name = "label_DisplayScreenRed";
            this.label_DisplayScreenRed.Size = new System.Drawing.Size(100, 29);
            this.label_DisplayScreenRed.TabIndex = 24;
            this.label_DisplayScreenRed.Text = "红色";
            this.label_DisplayScreenRed.Transparency = 50;
            this.label_DisplayScreenRed.UseVisualStyleBackColor = false;
            this.label_DisplayScreenRed.Click += new System.EventHandler(this.label_DisplayScreenRed_Click);
            // 
            // label_DisplayScreen
            // 
            this.label_DisplayScreen.AutoEllipsis = true;
            this.label_DisplayScreen.Location = new System.Drawing.Point(19, 18);
            this.label_DisplayScreen.Name = "label_DisplayScreen";
            this.label_DisplayScreen.Size = new System.Drawing.Size(100, 20);
            this.label_DisplayScreen.TabIndex = 24;
            this.label_DisplayScreen.Text = "打屏";
            this.label_DisplayScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_ScreenArea
            // 
            this.groupBox_ScreenArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ScreenArea.Controls.Add(this.dataGridView_BatchRegion);
            this.groupBox_ScreenArea.Controls.Add(this.button_Add);
            this.groupBox_ScreenArea.Controls.Add(this.button_Del);
            this.groupBox_ScreenArea.Location = new System.Drawing.Point(6, 137);
            this.groupBox_ScreenArea.Name = "groupBox_ScreenArea";
            this.groupBox_ScreenArea.Size = new System.Drawing.Size(566, 108);
            this.groupBox_ScreenArea.TabIndex = 3;
            this.groupBox_ScreenArea.TabStop = false;
            this.groupBox_ScreenArea.Text = "样本区域信息";
            // 
            // dataGridView_BatchRegion
            // 
            this.dataGridView_BatchRegion.AllowUserToAddRows = false;
            this.dataGridView_BatchRegion.AllowUserToDeleteRows = false;
            this.dataGridView_BatchRegion.AllowUserToResizeColumns = false;
            this.dataGridView_BatchRegion.AllowUserToResizeRows = false;
            this.dataGridView_BatchRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_BatchRegion.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_BatchRegion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Num,
            this.Column_ScreenIndex,
            this.Column_X,
            this.Column_Y,
            this.Column_W,
            this.Column_H});
            this.dataGridView_BatchRegion.Location = new System.Drawing.Point(6, 20);
            this.dataGridView_BatchRegion.MultiSelect = false;
            this.dataGridView_BatchRegion.Name = "dataGridView_BatchRegion";
            this.dataGridView_BatchRegion.ReadOnly = true;
            this.dataGridView_BatchRegion.RowHeadersVisible = false;
            this.dataGridView_BatchRegion.RowTemplate.Height = 23;
            this.dataGridView_BatchRegion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_BatchRegion.Size = new System.Drawing.Size(520, 77);
            this.dataGridView_BatchRegion.TabIndex = 0;
            this.dataGridView_BatchRegion.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BatchRegion_CellContentClick);
            // 
            // Column_Num
            // 
            this.Column_Num.FillWeight = 20F;
            this.Column_Num.HeaderText = "序号";
            this.Column_Num.Name = "Column_Num";
            this.Column_Num.ReadOnly = true;
            // 
            // Column_ScreenIndex
            // 
            this.Column_ScreenIndex.FillWeight = 20F;
            this.Column_ScreenIndex.HeaderText = "显示屏";
            this.Column_ScreenIndex.Name = "Column_ScreenIndex";
            this.Column_ScreenIndex.ReadOnly = true;
            // 
            // Column_X
            // 
            this.Column_X.FillWeight = 20F;
            this.Column_X.HeaderText = "X";
            this.Column_X.Name = "Column_X";
            this.Column_X.ReadOnly = true;
            // 
            // Column_Y
            // 
            this.Column_Y.FillWeight = 20F;
            this.Column_Y.HeaderText = "Y";
            this.Column_Y.Name = "Column_Y";
            this.Column_Y.ReadOnly = true;
            // 
            // Column_W
            // 
            this.Column_W.FillWeight = 20F;
            this.Column_W.HeaderText = "W";
            this.Column_W.Name = "Column_W";
            this.Column_W.ReadOnly = true;
            // 
            // Column_H
            // 
            this.Column_H.FillWeight = 20F;
            this.Column_H.HeaderText = "H";
            this.Column_H.Name = "Column_H";
            this.Column_H.ReadOnly = true;
            // 
            // button_Add
            // 
            this.button_Add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Add.BackgroundImage")));
            this.button_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Add.Location = new System.Drawing.Point(532, 30);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(28, 26);
            this.button_Add.TabIndex = 26;
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // button_Del
            // 
            this.button_Del.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Del.BackgroundImage")));
            this.button_Del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Del.Location = new System.Drawing.Point(532, 62);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(28, 26);
            this.button_Del.TabIndex = 25;
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.crystalButton_Del_Click);
            // 
            // groupBox_ScreenMessage
            // 
            this.groupBox_ScreenMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ScreenMessage.Controls.Add(this.radioButton_ExtendDisplay);
            this.groupBox_ScreenMessage.Controls.Add(this.radioButton_PrimaryDisplay);
            this.groupBox_ScreenMessage.Controls.Add(this.label_DisplayMode);
            this.groupBox_ScreenMessage.Controls.Add(this.label_PortScreen);
            this.groupBox_ScreenMessage.Controls.Add(this.comboBox_PortScreen);
            this.groupBox_ScreenMessage.Controls.Add(this.label_SerialPort);
            this.groupBox_ScreenMessage.Controls.Add(this.comboBox_SerialPort);
            this.groupBox_ScreenMessage.Location = new System.Drawing.Point(6, 52);
            this.groupBox_ScreenMessage.Name = "groupBox_ScreenMessage";
            this.groupBox_ScreenMessage.Size = new System.Drawing.Size(566, 83);
            this.groupBox_ScreenMessage.TabIndex = 2;
            this.groupBox_ScreenMessage.TabStop = false;
            this.groupBox_ScreenMessage.Text = "所在屏信息";
            // 
            // radioButton_ExtendDisplay
            // 
            this.radioButton_ExtendDisplay.AutoSize = true;
            this.radioButton_ExtendDisplay.Location = new System.Drawing.Point(295, 56);
            this.radioButton_ExtendDisplay.Name = "radioButton_ExtendDisplay";
            this.radioButton_ExtendDisplay.Size = new System.Drawing.Size(83, 16);
            this.radioButton_ExtendDisplay.TabIndex = 5;
            this.radioButton_ExtendDisplay.Text = "扩展显示器";
            this.radioButton_ExtendDisplay.UseVisualStyleBackColor = true;
            this.radioButton_ExtendDisplay.Click += new System.EventHandler(this.radioButton_ExtendDisplay_Click);
            // 
            // radioButton_PrimaryDisplay
            // 
            this.radioButton_PrimaryDisplay.AutoSize = true;
            this.radioButton_PrimaryDisplay.Checked = true;
            this.radioButton_PrimaryDisplay.Location = new System.Drawing.Point(143, 56);
            this.radioButton_PrimaryDisplay.Name = "radioButton_PrimaryDisplay";
            this.radioButton_PrimaryDisplay.Size = new System.Drawing.Size(71, 16);
            this.radioButton_PrimaryDisplay.TabIndex = 4;
            this.radioButton_PrimaryDisplay.TabStop = true;
            this.radioButton_PrimaryDisplay.Text = "主显示器";
            this.radioButton_PrimaryDisplay.UseVisualStyleBackColor = true;
            this.radioButton_PrimaryDisplay.Click += new System.EventHandler(this.radioButton_ExtendDisplay_Click);
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.AutoEllipsis = true;
            this.label_DisplayMode.Location = new System.Drawing.Point(19, 54);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(118, 20);
            this.label_DisplayMode.TabIndex = 3;
            this.label_DisplayMode.Text = "打屏位置：";
            this.label_DisplayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PortScreen
            // 
            this.label_PortScreen.AutoEllipsis = true;
            this.label_PortScreen.Location = new System.Drawing.Point(293, 23);
            this.label_PortScreen.Name = "label_PortScreen";
            this.label_PortScreen.Size = new System.Drawing.Size(113, 20);
            this.label_PortScreen.TabIndex = 1;
            this.label_PortScreen.Text = "选择显示屏：";
            this.label_PortScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PortScreen
            // 
            this.comboBox_PortScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PortScreen.FormattingEnabled = true;
            this.comboBox_PortScreen.Location = new System.Drawing.Point(411, 23);
            this.comboBox_PortScreen.Name = "comboBox_PortScreen";
            this.comboBox_PortScreen.Size = new System.Drawing.Size(121, 20);
            this.comboBox_PortScreen.TabIndex = 1;
            // 
            // label_SerialPort
            // 
            this.label_SerialPort.AutoEllipsis = true;
            this.label_SerialPort.Location = new System.Drawing.Point(19, 23);
            this.label_SerialPort.Name = "label_SerialPort";
            this.label_SerialPort.Size = new System.Drawing.Size(118, 20);
            this.label_SerialPort.TabIndex = 1;
            this.label_SerialPort.Text = "通信端口：";
            this.label_SerialPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SerialPort
            // 
            this.comboBox_SerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerialPort.FormattingEnabled = true;
            this.comboBox_SerialPort.Location = new System.Drawing.Point(143, 23);
            this.comboBox_SerialPort.Name = "comboBox_SerialPort";
            this.comboBox_SerialPort.Size = new System.Drawing.Size(121, 20);
            this.comboBox_SerialPort.TabIndex = 0;
            this.comboBox_SerialPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerialPort_SelectedIndexChanged);
            // 
            // checkBox_SeletcdTarget
            // 
            this.checkBox_SeletcdTarget.AutoSize = true;
            this.checkBox_SeletcdTarget.Location = new System.Drawing.Point(12, 25);
            this.checkBox_SeletcdTarget.Name = "checkBox_SeletcdTarget";
            this.checkBox_SeletcdTarget.Size = new System.Drawing.Size(204, 16);
            this.checkBox_SeletcdTarget.TabIndex = 1;
            this.checkBox_SeletcdTarget.Text = "固定批次，其他批次调整到该批次";
            this.checkBox_SeletcdTarget.UseVisualStyleBackColor = true;
            this.checkBox_SeletcdTarget.Click += new System.EventHandler(this.checkBox_SeletcdTarget_Click);
            // 
            // uC_ADEITool
            // 
            this.uC_ADEITool.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_ADEITool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_ADEITool.Location = new System.Drawing.Point(3, 3);
            this.uC_ADEITool.Name = "uC_ADEITool";
            this.uC_ADEITool.Size = new System.Drawing.Size(704, 53);
            this.uC_ADEITool.TabIndex = 0;
            // 
            // dataGridView_BatchName
            // 
            this.dataGridView_BatchName.AllowUserToAddRows = false;
            this.dataGridView_BatchName.AllowUserToDeleteRows = false;
            this.dataGridView_BatchName.AllowUserToResizeRows = false;
            this.dataGridView_BatchName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_BatchName.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BatchName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_BatchName.ColumnHeadersHeight = 25;
            this.dataGridView_BatchName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name});
            this.dataGridView_BatchName.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView_BatchName.Location = new System.Drawing.Point(3, 63);
            this.dataGridView_BatchName.MultiSelect = false;
            this.dataGridView_BatchName.Name = "dataGridView_BatchName";
            this.dataGridView_BatchName.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BatchName.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_BatchName.RowHeadersVisible = false;
            this.dataGridView_BatchName.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_BatchName.RowTemplate.Height = 25;
            this.dataGridView_BatchName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_BatchName.Size = new System.Drawing.Size(120, 428);
            this.dataGridView_BatchName.TabIndex = 14;
            this.dataGridView_BatchName.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BatchName_CellContentClick);
            this.dataGridView_BatchName.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BatchName_RowEnter);
            // 
            // Column_Name
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Name.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Name.HeaderText = "批次名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ReName});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(113, 26);
            // 
            // ToolStripMenuItem_ReName
            // 
            this.ToolStripMenuItem_ReName.Name = "ToolStripMenuItem_ReName";
            this.ToolStripMenuItem_ReName.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItem_ReName.Text = "重命名";
            this.ToolStripMenuItem_ReName.Click += new System.EventHandler(this.ToolStripMenuItem_ReName_Click);
            // 
            // UC_BatchSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.dataGridView_BatchName);
            this.Controls.Add(this.groupBox_BatchInfo);
            this.Controls.Add(this.uC_ADEITool);
            this.Name = "UC_BatchSetting";
            this.Size = new System.Drawing.Size(710, 498);
            this.Load += new System.EventHandler(this.UC_BatchSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_BatchSetting_VisibleChanged);
            this.groupBox_BatchInfo.ResumeLayout(false);
            this.groupBox_BatchInfo.PerformLayout();
            this.groupBox_GunMessage.ResumeLayout(false);
            this.groupBox_GunMessage.PerformLayout();
            this.groupBox_ScreenArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchRegion)).EndInit();
            this.groupBox_ScreenMessage.ResumeLayout(false);
            this.groupBox_ScreenMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchName)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UC_ADEITool uC_ADEITool;
        private System.Windows.Forms.GroupBox groupBox_BatchInfo;
        private System.Windows.Forms.CheckBox checkBox_SeletcdTarget;
        private System.Windows.Forms.GroupBox groupBox_ScreenMessage;
        private System.Windows.Forms.Label label_DisplayMode;
        private System.Windows.Forms.Label label_PortScreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_PortScreen;
        private System.Windows.Forms.Label label_SerialPort;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerialPort;
        private System.Windows.Forms.RadioButton radioButton_ExtendDisplay;
        private System.Windows.Forms.RadioButton radioButton_PrimaryDisplay;
        private System.Windows.Forms.GroupBox groupBox_ScreenArea;
        private System.Windows.Forms.DataGridView dataGridView_BatchRegion;
        private System.Windows.Forms.GroupBox groupBox_GunMessage;
        private System.Windows.Forms.TextBox textBox_CyBlue;
        private System.Windows.Forms.TextBox textBox_CxBlue;
        private System.Windows.Forms.TextBox textBox_LumBlue;
        private System.Windows.Forms.TextBox textBox_CyGreen;
        private System.Windows.Forms.TextBox textBox_CxGreen;
        private System.Windows.Forms.TextBox textBox_LumGreen;
        private System.Windows.Forms.TextBox textBox_CyRed;
        private System.Windows.Forms.TextBox textBox_CxRed;
        private System.Windows.Forms.TextBox textBox_LumRed;
        private System.Windows.Forms.Label label_Cy;
        private System.Windows.Forms.Label label_Cx;
        private System.Windows.Forms.Label label_Lum;
        private Nova.Control.CrystalButton label_DisplayScreenBlue;
        private Nova.Control.CrystalButton label_DisplayScreenGreen;
        private Nova.Control.CrystalButton label_DisplayScreenRed;
        private System.Windows.Forms.Label label_DisplayScreen;
        private Nova.Control.CrystalButton crystalButton_Del;
        private Nova.Control.CrystalButton crystalButton_Add;
        private System.Windows.Forms.DataGridView dataGridView_BatchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ScreenIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_W;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_H;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Del;
    }
}
