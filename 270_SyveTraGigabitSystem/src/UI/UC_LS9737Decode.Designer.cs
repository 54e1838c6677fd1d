namespace SyveTra.GigabitSystem.UI
{
    partial class UC_LS9737Decode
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
            this.comboBox_EliminationVoltage = new System.Windows.Forms.ComboBox();
            this.label_EliminationVoltage = new System.Windows.Forms.Label();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_FirstLineEliminationCompsention = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineEliminationCompsention = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineEliminationCompsention)).BeginInit();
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
            // comboBox_EliminationVoltage
            // 
            this.comboBox_EliminationVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationVoltage.FormattingEnabled = true;
            this.comboBox_EliminationVoltage.Location = new System.Drawing.Point(96, 566);
            this.comboBox_EliminationVoltage.Name = "comboBox_EliminationVoltage";
            this.comboBox_EliminationVoltage.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationVoltage.TabIndex = 268;
            this.comboBox_EliminationVoltage.Click += new System.EventHandler(this.comboBox_EliminationVoltage_Click);
            // 
            // label_EliminationVoltage
            // 
            this.label_EliminationVoltage.Location = new System.Drawing.Point(14, 570);
            this.label_EliminationVoltage.Name = "label_EliminationVoltage";
            this.label_EliminationVoltage.Size = new System.Drawing.Size(76, 23);
            this.label_EliminationVoltage.TabIndex = 4;
            this.label_EliminationVoltage.Text = "消影电压：";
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
            this.dataGridView_RegistorList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellContentClick);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(438, 569);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 271;
            this.label2.Text = "（0~128）";
            // 
            // numericUpDown_FirstLineEliminationCompsention
            // 
            this.numericUpDown_FirstLineEliminationCompsention.Location = new System.Drawing.Point(343, 565);
            this.numericUpDown_FirstLineEliminationCompsention.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_FirstLineEliminationCompsention.Name = "numericUpDown_FirstLineEliminationCompsention";
            this.numericUpDown_FirstLineEliminationCompsention.Size = new System.Drawing.Size(89, 21);
            this.numericUpDown_FirstLineEliminationCompsention.TabIndex = 270;
            // 
            // label_FirstLineEliminationCompsention
            // 
            this.label_FirstLineEliminationCompsention.Location = new System.Drawing.Point(237, 566);
            this.label_FirstLineEliminationCompsention.Name = "label_FirstLineEliminationCompsention";
            this.label_FirstLineEliminationCompsention.Size = new System.Drawing.Size(100, 23);
            this.label_FirstLineEliminationCompsention.TabIndex = 269;
            this.label_FirstLineEliminationCompsention.Text = "首行消影补偿：";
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
            // UC_LS9737Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.numericUpDown_FirstLineEliminationCompsention);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label_FirstLineEliminationCompsention);
            this.Controls.Add(this.crystalButton_SetDefaultVaule);
            this.Controls.Add(this.comboBox_EliminationVoltage);
            this.Controls.Add(this.label_EliminationVoltage);
            this.Name = "UC_LS9737Decode";
            this.Size = new System.Drawing.Size(825, 612);
            this.Load += new System.EventHandler(this.UC_LS9737Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineEliminationCompsention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.CrystalButton crystalButton_SetDefaultVaule;
        private System.Windows.Forms.Label label_EliminationVoltage;
        private System.Windows.Forms.ComboBox comboBox_EliminationVoltage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_LowCompsention;
        private System.Windows.Forms.Panel panel3;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_FirstLineEliminationCompsention;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineEliminationCompsention;
    }
}
