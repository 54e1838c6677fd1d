namespace SyveTra.GigabitSystem.UI
{
    partial class UC_BatchNormalAdjust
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_AdjustBatch = new System.Windows.Forms.GroupBox();
            this.groupBox_AdjustCoef = new System.Windows.Forms.GroupBox();
            this.linkLabel_WhyBalance = new System.Windows.Forms.LinkLabel();
            this.label_NormalAdjustType = new System.Windows.Forms.Label();
            this.radioButton_NormalHSI = new System.Windows.Forms.RadioButton();
            this.crystalButton_CancelAdjust = new Nova.Control.CrystalButton();
            this.crystalButton_ResetAdjust = new Nova.Control.CrystalButton();
            this.radioButton_NormalRGB = new System.Windows.Forms.RadioButton();
            this.crystalButton_AutoBalanced = new Nova.Control.CrystalButton();
            this.uC_RGBAdjust = new UC_RGBAdjust();
            this.uC_HSIAdjust = new UC_HSIAdjust();
            this.groupBox_ColorView = new System.Windows.Forms.GroupBox();
            this.uC_DisplayView = new UC_DisplayView();
            this.uC_ADEITool = new UC_ADEITool();
            this.dataGridView_BatchManage = new System.Windows.Forms.DataGridView();
            this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CView = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox_AdjustBatch.SuspendLayout();
            this.groupBox_AdjustCoef.SuspendLayout();
            this.groupBox_ColorView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchManage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_AdjustBatch
            // 
            this.groupBox_AdjustBatch.Controls.Add(this.groupBox_AdjustCoef);
            this.groupBox_AdjustBatch.Controls.Add(this.groupBox_ColorView);
            this.groupBox_AdjustBatch.Location = new System.Drawing.Point(178, 64);
            this.groupBox_AdjustBatch.Name = "groupBox_AdjustBatch";
            this.groupBox_AdjustBatch.Size = new System.Drawing.Size(528, 399);
            this.groupBox_AdjustBatch.TabIndex = 4;
            this.groupBox_AdjustBatch.TabStop = false;
            this.groupBox_AdjustBatch.Text = "调节批次";
            // 
            // groupBox_AdjustCoef
            // 
            this.groupBox_AdjustCoef.Controls.Add(this.linkLabel_WhyBalance);
            this.groupBox_AdjustCoef.Controls.Add(this.label_NormalAdjustType);
            this.groupBox_AdjustCoef.Controls.Add(this.radioButton_NormalHSI);
            this.groupBox_AdjustCoef.Controls.Add(this.crystalButton_CancelAdjust);
            this.groupBox_AdjustCoef.Controls.Add(this.crystalButton_ResetAdjust);
            this.groupBox_AdjustCoef.Controls.Add(this.radioButton_NormalRGB);
            this.groupBox_AdjustCoef.Controls.Add(this.crystalButton_AutoBalanced);
            this.groupBox_AdjustCoef.Controls.Add(this.uC_RGBAdjust);
            this.groupBox_AdjustCoef.Controls.Add(this.uC_HSIAdjust);
            this.groupBox_AdjustCoef.Location = new System.Drawing.Point(6, 122);
            this.groupBox_AdjustCoef.Name = "groupBox_AdjustCoef";
            this.groupBox_AdjustCoef.Size = new System.Drawing.Size(516, 268);
            this.groupBox_AdjustCoef.TabIndex = 10;
            this.groupBox_AdjustCoef.TabStop = false;
            this.groupBox_AdjustCoef.Text = "系数调节";
            // 
            // linkLabel_WhyBalance
            // 
            this.linkLabel_WhyBalance.AutoSize = true;
            this.linkLabel_WhyBalance.Location = new System.Drawing.Point(117, 241);
            this.linkLabel_WhyBalance.Name = "linkLabel_WhyBalance";
            this.linkLabel_WhyBalance.Size = new System.Drawing.Size(89, 12);
            this.linkLabel_WhyBalance.TabIndex = 14;
            this.linkLabel_WhyBalance.TabStop = true;
            this.linkLabel_WhyBalance.Text = "为什么要均衡？";
            this.linkLabel_WhyBalance.Visible = false;
            this.linkLabel_WhyBalance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_WhyBalance_LinkClicked);
            // 
            // label_NormalAdjustType
            // 
            this.label_NormalAdjustType.AutoEllipsis = true;
            this.label_NormalAdjustType.AutoSize = true;
            this.label_NormalAdjustType.Location = new System.Drawing.Point(26, 25);
            this.label_NormalAdjustType.Name = "label_NormalAdjustType";
            this.label_NormalAdjustType.Size = new System.Drawing.Size(65, 12);
            this.label_NormalAdjustType.TabIndex = 13;
            this.label_NormalAdjustType.Text = "调节方式：";
            // 
            // radioButton_NormalHSI
            // 
            this.radioButton_NormalHSI.AutoSize = true;
            this.radioButton_NormalHSI.Location = new System.Drawing.Point(340, 25);
            this.radioButton_NormalHSI.Name = "radioButton_NormalHSI";
            this.radioButton_NormalHSI.Size = new System.Drawing.Size(41, 16);
            this.radioButton_NormalHSI.TabIndex = 12;
            this.radioButton_NormalHSI.Text = "HSI";
            this.radioButton_NormalHSI.UseVisualStyleBackColor = true;
            this.radioButton_NormalHSI.Click += new System.EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // crystalButton_CancelAdjust
            // 
            this.crystalButton_CancelAdjust.AutoEllipsis = true;
            this.crystalButton_CancelAdjust.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CancelAdjust.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelAdjust.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CancelAdjust.ButtonCornorRadius = 5;
            this.crystalButton_CancelAdjust.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelAdjust.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelAdjust.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_CancelAdjust.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CancelAdjust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CancelAdjust.IsButtonFoucs = false;
            this.crystalButton_CancelAdjust.Location = new System.Drawing.Point(400, 231);
            this.crystalButton_CancelAdjust.Name = "crystalButton_CancelAdjust";
            this.crystalButton_CancelAdjust.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_CancelAdjust.TabIndex = 9;
            this.crystalButton_CancelAdjust.Text = "撤销调节";
            this.crystalButton_CancelAdjust.Transparency = 50;
            this.crystalButton_CancelAdjust.UseVisualStyleBackColor = false;
            this.crystalButton_CancelAdjust.Click += new System.EventHandler(this.crystalButton_CancelAdjust_Click);
            // 
            // crystalButton_ResetAdjust
            // 
            this.crystalButton_ResetAdjust.AutoEllipsis = true;
            this.crystalButton_ResetAdjust.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ResetAdjust.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ResetAdjust.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ResetAdjust.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ResetAdjust.ButtonCornorRadius = 5;
            this.crystalButton_ResetAdjust.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ResetAdjust.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ResetAdjust.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_ResetAdjust.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ResetAdjust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ResetAdjust.IsButtonFoucs = false;
            this.crystalButton_ResetAdjust.Location = new System.Drawing.Point(294, 241);
            this.crystalButton_ResetAdjust.Name = "crystalButton_ResetAdjust";
            this.crystalButton_ResetAdjust.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_ResetAdjust.TabIndex = 16;
            this.crystalButton_ResetAdjust.Text = "重置调节";
            this.crystalButton_ResetAdjust.Transparency = 50;
            this.crystalButton_ResetAdjust.UseVisualStyleBackColor = false;
            this.crystalButton_ResetAdjust.Visible = false;
            this.crystalButton_ResetAdjust.Click += new System.EventHandler(this.crystalButton_ResetAdjust_Click);
            // 
            // radioButton_NormalRGB
            // 
            this.radioButton_NormalRGB.AutoSize = true;
            this.radioButton_NormalRGB.Checked = true;
            this.radioButton_NormalRGB.Location = new System.Drawing.Point(167, 25);
            this.radioButton_NormalRGB.Name = "radioButton_NormalRGB";
            this.radioButton_NormalRGB.Size = new System.Drawing.Size(41, 16);
            this.radioButton_NormalRGB.TabIndex = 11;
            this.radioButton_NormalRGB.TabStop = true;
            this.radioButton_NormalRGB.Text = "RGB";
            this.radioButton_NormalRGB.UseVisualStyleBackColor = true;
            this.radioButton_NormalRGB.Click += new System.EventHandler(this.radioButton_NormalHSI_Click);
            // 
            // crystalButton_AutoBalanced
            // 
            this.crystalButton_AutoBalanced.AutoEllipsis = true;
            this.crystalButton_AutoBalanced.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AutoBalanced.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoBalanced.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoBalanced.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AutoBalanced.ButtonCornorRadius = 5;
            this.crystalButton_AutoBalanced.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoBalanced.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoBalanced.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_AutoBalanced.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AutoBalanced.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AutoBalanced.IsButtonFoucs = false;
            this.crystalButton_AutoBalanced.Location = new System.Drawing.Point(10, 231);
            this.crystalButton_AutoBalanced.Name = "crystalButton_AutoBalanced";
            this.crystalButton_AutoBalanced.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_AutoBalanced.TabIndex = 8;
            this.crystalButton_AutoBalanced.Text = "均衡调节";
            this.crystalButton_AutoBalanced.Transparency = 50;
            this.crystalButton_AutoBalanced.UseVisualStyleBackColor = false;
            this.crystalButton_AutoBalanced.Visible = false;
            this.crystalButton_AutoBalanced.Click += new System.EventHandler(this.crystalButton_AutoBalanced_Click);
            // 
            // uC_RGBAdjust
            // 
            this.uC_RGBAdjust.AdjustType = AdjustType.RGB;
            this.uC_RGBAdjust.AllCommPortLedDisplayDic = null;
            this.uC_RGBAdjust.BackColor = System.Drawing.Color.Transparent;
            this.uC_RGBAdjust.CommonDataEx = null;
            this.uC_RGBAdjust.CurrentDisColor = System.Drawing.Color.Red;
            this.uC_RGBAdjust.HsAdjustType = HSAdjustType.NormalRGBW;
            this.uC_RGBAdjust.Location = new System.Drawing.Point(10, 49);
            this.uC_RGBAdjust.Name = "uC_RGBAdjust";
            this.uC_RGBAdjust.SelectedPortName = "";
            this.uC_RGBAdjust.ServerProxy = null;
            this.uC_RGBAdjust.Size = new System.Drawing.Size(500, 168);
            this.uC_RGBAdjust.TabIndex = 5;
            // 
            // uC_HSIAdjust
            // 
            this.uC_HSIAdjust.AllCommPortLedDisplayDic = null;
            this.uC_HSIAdjust.BackColor = System.Drawing.Color.Transparent;
            this.uC_HSIAdjust.CommonDataEx = null;
            this.uC_HSIAdjust.CurrentDisColor = System.Drawing.Color.Red;
            this.uC_HSIAdjust.HsAdjustType = HSAdjustType.NormalRGBW;
            this.uC_HSIAdjust.Location = new System.Drawing.Point(10, 49);
            this.uC_HSIAdjust.Name = "uC_HSIAdjust";
            this.uC_HSIAdjust.SelectedPortName = "";
            this.uC_HSIAdjust.ServerProxy = null;
            this.uC_HSIAdjust.Size = new System.Drawing.Size(490, 135);
            this.uC_HSIAdjust.TabIndex = 15;
            this.uC_HSIAdjust.Visible = false;
            // 
            // groupBox_ColorView
            // 
            this.groupBox_ColorView.Controls.Add(this.uC_DisplayView);
            this.groupBox_ColorView.Location = new System.Drawing.Point(6, 25);
            this.groupBox_ColorView.Name = "groupBox_ColorView";
            this.groupBox_ColorView.Size = new System.Drawing.Size(516, 83);
            this.groupBox_ColorView.TabIndex = 4;
            this.groupBox_ColorView.TabStop = false;
            this.groupBox_ColorView.Text = "颜色";
            // 
            // uC_DisplayView
            // 
            this.uC_DisplayView.AllCommPortLedDisplayDic = null;
            this.uC_DisplayView.AutoChange = false;
            this.uC_DisplayView.BackColor = System.Drawing.Color.Transparent;
            this.uC_DisplayView.CommonDataEx = null;
            this.uC_DisplayView.CurrentDisColor = System.Drawing.Color.Red;
            this.uC_DisplayView.Location = new System.Drawing.Point(5, 6);
            this.uC_DisplayView.Name = "uC_DisplayView";
            this.uC_DisplayView.SelectedPortName = "";
            this.uC_DisplayView.ServerProxy = null;
            this.uC_DisplayView.Size = new System.Drawing.Size(472, 71);
            this.uC_DisplayView.TabIndex = 3;
            this.uC_DisplayView.TimerEnabled = false;
            // 
            // uC_ADEITool
            // 
            this.uC_ADEITool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_ADEITool.Location = new System.Drawing.Point(6, 3);
            this.uC_ADEITool.Name = "uC_ADEITool";
            this.uC_ADEITool.Size = new System.Drawing.Size(704, 55);
            this.uC_ADEITool.TabIndex = 1;
            // 
            // dataGridView_BatchManage
            // 
            this.dataGridView_BatchManage.AllowUserToAddRows = false;
            this.dataGridView_BatchManage.AllowUserToResizeRows = false;
            this.dataGridView_BatchManage.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_BatchManage.ColumnHeadersHeight = 26;
            this.dataGridView_BatchManage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CName,
            this.CView});
            this.dataGridView_BatchManage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_BatchManage.Location = new System.Drawing.Point(6, 64);
            this.dataGridView_BatchManage.MultiSelect = false;
            this.dataGridView_BatchManage.Name = "dataGridView_BatchManage";
            this.dataGridView_BatchManage.RowHeadersVisible = false;
            this.dataGridView_BatchManage.RowTemplate.Height = 23;
            this.dataGridView_BatchManage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_BatchManage.Size = new System.Drawing.Size(166, 399);
            this.dataGridView_BatchManage.TabIndex = 5;
            this.dataGridView_BatchManage.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BatchManage_CellContentClick);
            this.dataGridView_BatchManage.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BatchManage_RowEnter);
            // 
            // CName
            // 
            this.CName.DataPropertyName = "StrBatchName";
            this.CName.FillWeight = 40F;
            this.CName.HeaderText = "名称";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            // 
            // CView
            // 
            this.CView.DataPropertyName = "IsCheck";
            this.CView.FillWeight = 30F;
            this.CView.HeaderText = "显示";
            this.CView.Name = "CView";
            this.CView.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CView.Width = 63;
            // 
            // UC_BatchNormalAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.dataGridView_BatchManage);
            this.Controls.Add(this.groupBox_AdjustBatch);
            this.Controls.Add(this.uC_ADEITool);
            this.Name = "UC_BatchNormalAdjust";
            this.Size = new System.Drawing.Size(710, 479);
            this.Load += new System.EventHandler(this.UC_BatchNormalAdjust_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_BatchNormalAdjust_VisibleChanged);
            this.groupBox_AdjustBatch.ResumeLayout(false);
            this.groupBox_AdjustCoef.ResumeLayout(false);
            this.groupBox_AdjustCoef.PerformLayout();
            this.groupBox_ColorView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BatchManage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UC_ADEITool uC_ADEITool;
        private System.Windows.Forms.GroupBox groupBox_AdjustBatch;
        private UC_RGBAdjust uC_RGBAdjust;
        private Nova.Control.CrystalButton crystalButton_AutoBalanced;
        private Nova.Control.CrystalButton crystalButton_CancelAdjust;
        private Nova.Control.CrystalButton crystalButton_ResetAdjust;
        private System.Windows.Forms.GroupBox groupBox_AdjustCoef;
        private System.Windows.Forms.RadioButton radioButton_NormalRGB;
        private System.Windows.Forms.Label label_NormalAdjustType;
        private System.Windows.Forms.RadioButton radioButton_NormalHSI;
        private System.Windows.Forms.LinkLabel linkLabel_WhyBalance;
        private System.Windows.Forms.DataGridView dataGridView_BatchManage;
        private UC_HSIAdjust uC_HSIAdjust;
        private UC_DisplayView uC_DisplayView;
        private System.Windows.Forms.GroupBox groupBox_ColorView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CView;
    }
}
