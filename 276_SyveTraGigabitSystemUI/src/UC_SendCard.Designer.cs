namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SendCard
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
            this.groupBox_Input = new System.Windows.Forms.GroupBox();
            this.label_DviSelect = new System.Windows.Forms.Label();
            this.comboBox_DviSelect = new System.Windows.Forms.ComboBox();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.groupBox_Dvi = new System.Windows.Forms.GroupBox();
            this.label_DviWidth = new System.Windows.Forms.Label();
            this.numericUpDown_DviWidth = new System.Windows.Forms.NumericUpDown();
            this.label_DviHeight = new System.Windows.Forms.Label();
            this.numericUpDown_DviHeight = new System.Windows.Forms.NumericUpDown();
            this.label_Message = new System.Windows.Forms.Label();
            this.groupBox_Redundancy = new System.Windows.Forms.GroupBox();
            this.listBox_Redundancy = new System.Windows.Forms.ListBox();
            this.label_MasterSender = new System.Windows.Forms.Label();
            this.numericUpDown_MasterSender = new System.Windows.Forms.NumericUpDown();
            this.label_MasterPort = new System.Windows.Forms.Label();
            this.numericUpDown_MasterPort = new System.Windows.Forms.NumericUpDown();
            this.label_SlaveSender = new System.Windows.Forms.Label();
            this.numericUpDown_SlaveSender = new System.Windows.Forms.NumericUpDown();
            this.label_SlavePort = new System.Windows.Forms.Label();
            this.numericUpDown_SlavePort = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_AddRedundancy = new Nova.Control.CrystalButton();
            this.crystalButton_DeleteRedundancy = new Nova.Control.CrystalButton();
            this.groupBox_Input.SuspendLayout();
            this.groupBox_Dvi.SuspendLayout();
            this.groupBox_Redundancy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DviWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DviHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MasterSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MasterPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlaveSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlavePort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Input
            // 
            this.groupBox_Input.Controls.Add(this.crystalButton_Set);
            this.groupBox_Input.Controls.Add(this.crystalButton_Refresh);
            this.groupBox_Input.Controls.Add(this.comboBox_DviSelect);
            this.groupBox_Input.Controls.Add(this.label_DviSelect);
            this.groupBox_Input.Location = new System.Drawing.Point(10, 10);
            this.groupBox_Input.Name = "groupBox_Input";
            this.groupBox_Input.Size = new System.Drawing.Size(420, 95);
            this.groupBox_Input.TabIndex = 0;
            this.groupBox_Input.TabStop = false;
            this.groupBox_Input.Text = "输入源";
            // 
            // label_DviSelect
            // 
            this.label_DviSelect.AutoSize = true;
            this.label_DviSelect.Location = new System.Drawing.Point(15, 28);
            this.label_DviSelect.Name = "label_DviSelect";
            this.label_DviSelect.Size = new System.Drawing.Size(53, 12);
            this.label_DviSelect.TabIndex = 0;
            this.label_DviSelect.Text = "DVI选择:";
            // 
            // comboBox_DviSelect
            // 
            this.comboBox_DviSelect.DisplayMember = "Name";
            this.comboBox_DviSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DviSelect.Location = new System.Drawing.Point(100, 25);
            this.comboBox_DviSelect.Name = "comboBox_DviSelect";
            this.comboBox_DviSelect.Size = new System.Drawing.Size(180, 20);
            this.comboBox_DviSelect.TabIndex = 1;
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 5;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(100, 58);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(80, 26);
            this.crystalButton_Refresh.TabIndex = 2;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.AutoEllipsis = true;
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Set.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Set.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Set.ButtonCornorRadius = 5;
            this.crystalButton_Set.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Set.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Set.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Set.IsButtonFoucs = false;
            this.crystalButton_Set.Location = new System.Drawing.Point(200, 58);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(80, 26);
            this.crystalButton_Set.TabIndex = 3;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // groupBox_Dvi
            // 
            this.groupBox_Dvi.Controls.Add(this.numericUpDown_DviHeight);
            this.groupBox_Dvi.Controls.Add(this.label_DviHeight);
            this.groupBox_Dvi.Controls.Add(this.numericUpDown_DviWidth);
            this.groupBox_Dvi.Controls.Add(this.label_DviWidth);
            this.groupBox_Dvi.Location = new System.Drawing.Point(440, 10);
            this.groupBox_Dvi.Name = "groupBox_Dvi";
            this.groupBox_Dvi.Size = new System.Drawing.Size(230, 95);
            this.groupBox_Dvi.TabIndex = 1;
            this.groupBox_Dvi.TabStop = false;
            this.groupBox_Dvi.Text = "DVI信息";
            // 
            // label_DviWidth
            // 
            this.label_DviWidth.AutoSize = true;
            this.label_DviWidth.Location = new System.Drawing.Point(15, 28);
            this.label_DviWidth.Name = "label_DviWidth";
            this.label_DviWidth.Size = new System.Drawing.Size(35, 12);
            this.label_DviWidth.TabIndex = 0;
            this.label_DviWidth.Text = "宽度:";
            // 
            // numericUpDown_DviWidth
            // 
            this.numericUpDown_DviWidth.Location = new System.Drawing.Point(70, 25);
            this.numericUpDown_DviWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_DviWidth.Name = "numericUpDown_DviWidth";
            this.numericUpDown_DviWidth.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_DviWidth.TabIndex = 1;
            this.numericUpDown_DviWidth.ValueChanged += new System.EventHandler(this.numericUpDown_Dvi_ValueChanged);
            // 
            // label_DviHeight
            // 
            this.label_DviHeight.AutoSize = true;
            this.label_DviHeight.Location = new System.Drawing.Point(15, 61);
            this.label_DviHeight.Name = "label_DviHeight";
            this.label_DviHeight.Size = new System.Drawing.Size(35, 12);
            this.label_DviHeight.TabIndex = 2;
            this.label_DviHeight.Text = "高度:";
            // 
            // numericUpDown_DviHeight
            // 
            this.numericUpDown_DviHeight.Location = new System.Drawing.Point(70, 58);
            this.numericUpDown_DviHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_DviHeight.Name = "numericUpDown_DviHeight";
            this.numericUpDown_DviHeight.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_DviHeight.TabIndex = 3;
            this.numericUpDown_DviHeight.ValueChanged += new System.EventHandler(this.numericUpDown_Dvi_ValueChanged);
            // 
            // label_Message
            // 
            this.label_Message.AutoSize = true;
            this.label_Message.Location = new System.Drawing.Point(15, 115);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(0, 12);
            this.label_Message.TabIndex = 2;
            // 
            // groupBox_Redundancy
            // 
            this.groupBox_Redundancy.Controls.Add(this.crystalButton_DeleteRedundancy);
            this.groupBox_Redundancy.Controls.Add(this.crystalButton_AddRedundancy);
            this.groupBox_Redundancy.Controls.Add(this.numericUpDown_SlavePort);
            this.groupBox_Redundancy.Controls.Add(this.label_SlavePort);
            this.groupBox_Redundancy.Controls.Add(this.numericUpDown_SlaveSender);
            this.groupBox_Redundancy.Controls.Add(this.label_SlaveSender);
            this.groupBox_Redundancy.Controls.Add(this.numericUpDown_MasterPort);
            this.groupBox_Redundancy.Controls.Add(this.label_MasterPort);
            this.groupBox_Redundancy.Controls.Add(this.numericUpDown_MasterSender);
            this.groupBox_Redundancy.Controls.Add(this.label_MasterSender);
            this.groupBox_Redundancy.Controls.Add(this.listBox_Redundancy);
            this.groupBox_Redundancy.Location = new System.Drawing.Point(10, 140);
            this.groupBox_Redundancy.Name = "groupBox_Redundancy";
            this.groupBox_Redundancy.Size = new System.Drawing.Size(560, 230);
            this.groupBox_Redundancy.TabIndex = 3;
            this.groupBox_Redundancy.TabStop = false;
            this.groupBox_Redundancy.Text = "网口备份";
            // 
            // listBox_Redundancy
            // 
            this.listBox_Redundancy.Location = new System.Drawing.Point(15, 25);
            this.listBox_Redundancy.Name = "listBox_Redundancy";
            this.listBox_Redundancy.Size = new System.Drawing.Size(530, 130);
            this.listBox_Redundancy.TabIndex = 0;
            // 
            // label_MasterSender
            // 
            this.label_MasterSender.AutoSize = true;
            this.label_MasterSender.Location = new System.Drawing.Point(15, 168);
            this.label_MasterSender.Name = "label_MasterSender";
            this.label_MasterSender.Size = new System.Drawing.Size(59, 12);
            this.label_MasterSender.TabIndex = 1;
            this.label_MasterSender.Text = "主发送卡:";
            // 
            // numericUpDown_MasterSender
            // 
            this.numericUpDown_MasterSender.Location = new System.Drawing.Point(80, 165);
            this.numericUpDown_MasterSender.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MasterSender.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MasterSender.Name = "numericUpDown_MasterSender";
            this.numericUpDown_MasterSender.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_MasterSender.TabIndex = 2;
            this.numericUpDown_MasterSender.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_MasterPort
            // 
            this.label_MasterPort.AutoSize = true;
            this.label_MasterPort.Location = new System.Drawing.Point(145, 168);
            this.label_MasterPort.Name = "label_MasterPort";
            this.label_MasterPort.Size = new System.Drawing.Size(47, 12);
            this.label_MasterPort.TabIndex = 3;
            this.label_MasterPort.Text = "主网口:";
            // 
            // numericUpDown_MasterPort
            // 
            this.numericUpDown_MasterPort.Location = new System.Drawing.Point(210, 165);
            this.numericUpDown_MasterPort.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MasterPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MasterPort.Name = "numericUpDown_MasterPort";
            this.numericUpDown_MasterPort.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_MasterPort.TabIndex = 4;
            this.numericUpDown_MasterPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SlaveSender
            // 
            this.label_SlaveSender.AutoSize = true;
            this.label_SlaveSender.Location = new System.Drawing.Point(275, 168);
            this.label_SlaveSender.Name = "label_SlaveSender";
            this.label_SlaveSender.Size = new System.Drawing.Size(59, 12);
            this.label_SlaveSender.TabIndex = 5;
            this.label_SlaveSender.Text = "备发送卡:";
            // 
            // numericUpDown_SlaveSender
            // 
            this.numericUpDown_SlaveSender.Location = new System.Drawing.Point(340, 165);
            this.numericUpDown_SlaveSender.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SlaveSender.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlaveSender.Name = "numericUpDown_SlaveSender";
            this.numericUpDown_SlaveSender.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_SlaveSender.TabIndex = 6;
            this.numericUpDown_SlaveSender.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SlavePort
            // 
            this.label_SlavePort.AutoSize = true;
            this.label_SlavePort.Location = new System.Drawing.Point(405, 168);
            this.label_SlavePort.Name = "label_SlavePort";
            this.label_SlavePort.Size = new System.Drawing.Size(47, 12);
            this.label_SlavePort.TabIndex = 7;
            this.label_SlavePort.Text = "备网口:";
            // 
            // numericUpDown_SlavePort
            // 
            this.numericUpDown_SlavePort.Location = new System.Drawing.Point(470, 165);
            this.numericUpDown_SlavePort.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SlavePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SlavePort.Name = "numericUpDown_SlavePort";
            this.numericUpDown_SlavePort.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_SlavePort.TabIndex = 8;
            this.numericUpDown_SlavePort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_AddRedundancy
            // 
            this.crystalButton_AddRedundancy.AutoEllipsis = true;
            this.crystalButton_AddRedundancy.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AddRedundancy.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRedundancy.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRedundancy.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AddRedundancy.ButtonCornorRadius = 5;
            this.crystalButton_AddRedundancy.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AddRedundancy.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AddRedundancy.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AddRedundancy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AddRedundancy.IsButtonFoucs = false;
            this.crystalButton_AddRedundancy.Location = new System.Drawing.Point(15, 195);
            this.crystalButton_AddRedundancy.Name = "crystalButton_AddRedundancy";
            this.crystalButton_AddRedundancy.Size = new System.Drawing.Size(80, 26);
            this.crystalButton_AddRedundancy.TabIndex = 9;
            this.crystalButton_AddRedundancy.Text = "添加";
            this.crystalButton_AddRedundancy.Transparency = 50;
            this.crystalButton_AddRedundancy.UseVisualStyleBackColor = false;
            this.crystalButton_AddRedundancy.Click += new System.EventHandler(this.crystalButton_AddRedundancy_Click);
            // 
            // crystalButton_DeleteRedundancy
            // 
            this.crystalButton_DeleteRedundancy.AutoEllipsis = true;
            this.crystalButton_DeleteRedundancy.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DeleteRedundancy.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DeleteRedundancy.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DeleteRedundancy.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DeleteRedundancy.ButtonCornorRadius = 5;
            this.crystalButton_DeleteRedundancy.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DeleteRedundancy.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DeleteRedundancy.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DeleteRedundancy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DeleteRedundancy.IsButtonFoucs = false;
            this.crystalButton_DeleteRedundancy.Location = new System.Drawing.Point(110, 195);
            this.crystalButton_DeleteRedundancy.Name = "crystalButton_DeleteRedundancy";
            this.crystalButton_DeleteRedundancy.Size = new System.Drawing.Size(80, 26);
            this.crystalButton_DeleteRedundancy.TabIndex = 10;
            this.crystalButton_DeleteRedundancy.Text = "删除";
            this.crystalButton_DeleteRedundancy.Transparency = 50;
            this.crystalButton_DeleteRedundancy.UseVisualStyleBackColor = false;
            this.crystalButton_DeleteRedundancy.Click += new System.EventHandler(this.crystalButton_DeleteRedundancy_Click);
            // 
            // UC_SendCard
            // 
            this.Controls.Add(this.groupBox_Redundancy);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.groupBox_Dvi);
            this.Controls.Add(this.groupBox_Input);
            this.Name = "UC_SendCard";
            this.Size = new System.Drawing.Size(680, 380);
            this.groupBox_Input.ResumeLayout(false);
            this.groupBox_Dvi.ResumeLayout(false);
            this.groupBox_Redundancy.ResumeLayout(false);
            this.groupBox_Input.PerformLayout();
            this.groupBox_Dvi.PerformLayout();
            this.groupBox_Redundancy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DviWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DviHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MasterSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MasterPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlaveSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlavePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 定义控件

        private System.Windows.Forms.GroupBox groupBox_Input;
        private System.Windows.Forms.Label label_DviSelect;
        private System.Windows.Forms.ComboBox comboBox_DviSelect;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        private Nova.Control.CrystalButton crystalButton_Set;
        private System.Windows.Forms.GroupBox groupBox_Dvi;
        private System.Windows.Forms.Label label_DviWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_DviWidth;
        private System.Windows.Forms.Label label_DviHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_DviHeight;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.GroupBox groupBox_Redundancy;
        private System.Windows.Forms.ListBox listBox_Redundancy;
        private System.Windows.Forms.Label label_MasterSender;
        private System.Windows.Forms.NumericUpDown numericUpDown_MasterSender;
        private System.Windows.Forms.Label label_MasterPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_MasterPort;
        private System.Windows.Forms.Label label_SlaveSender;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlaveSender;
        private System.Windows.Forms.Label label_SlavePort;
        private System.Windows.Forms.NumericUpDown numericUpDown_SlavePort;
        private Nova.Control.CrystalButton crystalButton_AddRedundancy;
        private Nova.Control.CrystalButton crystalButton_DeleteRedundancy;

        #endregion
    }
}
