namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LS9735Decode
    {
        private System.ComponentModel.IContainer components = null;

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
            this.crystalButton_SetDefaultVaule = new Nova.Control.CrystalButton();
            this.comboBox_LowCompsention = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.comboBox_LineBlankingPotential = new System.Windows.Forms.ComboBox();
            this.label_LineBlankingPotential = new System.Windows.Forms.Label();
            this.comboBox_LineBlankingClamp = new System.Windows.Forms.ComboBox();
            this.label_LineBlankingClamp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_SetDefaultVaule
            // 
            this.crystalButton_SetDefaultVaule.AutoEllipsis = true;
            this.crystalButton_SetDefaultVaule.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetDefaultVaule.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDefaultVaule.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDefaultVaule.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetDefaultVaule.ButtonCornorRadius = 5;
            this.crystalButton_SetDefaultVaule.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetDefaultVaule.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetDefaultVaule.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetDefaultVaule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetDefaultVaule.IsButtonFoucs = false;
            this.crystalButton_SetDefaultVaule.Location = new System.Drawing.Point(546, 572);
            this.crystalButton_SetDefaultVaule.Name = "crystalButton_SetDefaultVaule";
            this.crystalButton_SetDefaultVaule.Size = new System.Drawing.Size(119, 32);
            this.crystalButton_SetDefaultVaule.TabIndex = 105;
            this.crystalButton_SetDefaultVaule.Text = "恢复寄存器默认值";
            this.crystalButton_SetDefaultVaule.Transparency = 50;
            this.crystalButton_SetDefaultVaule.UseVisualStyleBackColor = false;
            this.crystalButton_SetDefaultVaule.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // comboBox_LowCompsention
            // 
            this.comboBox_LowCompsention.Location = new System.Drawing.Point(0, 0);
            this.comboBox_LowCompsention.Name = "comboBox_LowCompsention";
            this.comboBox_LowCompsention.Size = new System.Drawing.Size(121, 20);
            this.comboBox_LowCompsention.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(803, 549);
            this.dataGridView_RegistorList.TabIndex = 0;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView_RegistorList);
            this.panel3.Location = new System.Drawing.Point(9, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(811, 555);
            this.panel3.TabIndex = 106;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(703, 572);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_SewndData.TabIndex = 211;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // comboBox_LineBlankingPotential
            // 
            this.comboBox_LineBlankingPotential.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineBlankingPotential.FormattingEnabled = true;
            this.comboBox_LineBlankingPotential.Location = new System.Drawing.Point(362, 579);
            this.comboBox_LineBlankingPotential.Name = "comboBox_LineBlankingPotential";
            this.comboBox_LineBlankingPotential.Size = new System.Drawing.Size(93, 20);
            this.comboBox_LineBlankingPotential.TabIndex = 279;
            this.comboBox_LineBlankingPotential.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineBlankingPotential_SelectedIndexChanged);
            // 
            // label_LineBlankingPotential
            // 
            this.label_LineBlankingPotential.AutoSize = true;
            this.label_LineBlankingPotential.Location = new System.Drawing.Point(279, 582);
            this.label_LineBlankingPotential.Name = "label_LineBlankingPotential";
            this.label_LineBlankingPotential.Size = new System.Drawing.Size(77, 12);
            this.label_LineBlankingPotential.TabIndex = 278;
            this.label_LineBlankingPotential.Text = "行消影电位：";
            // 
            // comboBox_LineBlankingClamp
            // 
            this.comboBox_LineBlankingClamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineBlankingClamp.FormattingEnabled = true;
            this.comboBox_LineBlankingClamp.Location = new System.Drawing.Point(121, 579);
            this.comboBox_LineBlankingClamp.Name = "comboBox_LineBlankingClamp";
            this.comboBox_LineBlankingClamp.Size = new System.Drawing.Size(93, 20);
            this.comboBox_LineBlankingClamp.TabIndex = 277;
            this.comboBox_LineBlankingClamp.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineBlankingClamp_SelectedIndexChanged);
            // 
            // label_LineBlankingClamp
            // 
            this.label_LineBlankingClamp.AutoSize = true;
            this.label_LineBlankingClamp.Location = new System.Drawing.Point(38, 582);
            this.label_LineBlankingClamp.Name = "label_LineBlankingClamp";
            this.label_LineBlankingClamp.Size = new System.Drawing.Size(77, 12);
            this.label_LineBlankingClamp.TabIndex = 276;
            this.label_LineBlankingClamp.Text = "行消影钳位：";
            // 
            // UC_LS9735Decode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox_LineBlankingPotential);
            this.Controls.Add(this.label_LineBlankingPotential);
            this.Controls.Add(this.comboBox_LineBlankingClamp);
            this.Controls.Add(this.label_LineBlankingClamp);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.crystalButton_SetDefaultVaule);
            this.Name = "UC_LS9735Decode";
            this.Size = new System.Drawing.Size(847, 627);
            this.Load += new System.EventHandler(this.UC_LS9735Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_SetDefaultVaule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_LowCompsention;
        private System.Windows.Forms.Panel panel3;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.ComboBox comboBox_LineBlankingPotential;
        private System.Windows.Forms.Label label_LineBlankingPotential;
        private System.Windows.Forms.ComboBox comboBox_LineBlankingClamp;
        private System.Windows.Forms.Label label_LineBlankingClamp;
    }
}
