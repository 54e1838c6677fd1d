namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_HWInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows 窗体设计器支持所必需的方法 - 不要使用代码编辑器修改此方法
        /// 的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Port = new System.Windows.Forms.Label();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.label_State = new System.Windows.Forms.Label();
            this.listView_Version_Column0 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version_Column1 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version_Column2 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version_Column3 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version_Column4 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version_Column5 = new System.Windows.Forms.ColumnHeader();
            this.listView_Version = new System.Windows.Forms.ListView();
            this.listView_Function_Column0 = new System.Windows.Forms.ColumnHeader();
            this.listView_Function_Column1 = new System.Windows.Forms.ColumnHeader();
            this.listView_Function_Column2 = new System.Windows.Forms.ColumnHeader();
            this.listView_Function = new System.Windows.Forms.ListView();
            this.listView_Modulation_Column0 = new System.Windows.Forms.ColumnHeader();
            this.listView_Modulation_Column1 = new System.Windows.Forms.ColumnHeader();
            this.listView_Modulation_Column2 = new System.Windows.Forms.ColumnHeader();
            this.listView_Modulation_Column3 = new System.Windows.Forms.ColumnHeader();
            this.listView_Modulation = new System.Windows.Forms.ListView();
            this.groupBox_Version = new System.Windows.Forms.GroupBox();
            this.groupBox_Function = new System.Windows.Forms.GroupBox();
            this.groupBox_Modulation = new System.Windows.Forms.GroupBox();
            this.checkBox_RefreshAll = new System.Windows.Forms.CheckBox();
            this.label_Sender = new System.Windows.Forms.Label();
            this.numericUpDown_Sender = new System.Windows.Forms.NumericUpDown();
            this.label_PortIndex = new System.Windows.Forms.Label();
            this.numericUpDown_PortIndex = new System.Windows.Forms.NumericUpDown();
            this.label_Scanner = new System.Windows.Forms.Label();
            this.numericUpDown_Scanner = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scanner)).BeginInit();
            this.groupBox_Version.SuspendLayout();
            this.groupBox_Function.SuspendLayout();
            this.groupBox_Modulation.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(12, 14);
            this.label_Port.Name = "label_Port";
            this.label_Port.Text = "通讯口：";
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.FormattingEnabled = true;
            this.comboBox_Port.Location = new System.Drawing.Point(70, 10);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Port.SelectedIndexChanged += new System.EventHandler(this.comboBox_Port_SelectedIndexChanged);
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(204, 6);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(296, 14);
            this.label_State.Name = "label_State";
            // 
            // checkBox_RefreshAll
            // 
            this.checkBox_RefreshAll.AutoSize = true;
            this.checkBox_RefreshAll.Location = new System.Drawing.Point(14, 42);
            this.checkBox_RefreshAll.Name = "checkBox_RefreshAll";
            this.checkBox_RefreshAll.Text = "刷新全部卡";
            // 
            // label_Sender
            // 
            this.label_Sender.AutoSize = true;
            this.label_Sender.Location = new System.Drawing.Point(130, 44);
            this.label_Sender.Name = "label_Sender";
            this.label_Sender.Text = "发送卡：";
            // 
            // numericUpDown_Sender
            // 
            this.numericUpDown_Sender.Location = new System.Drawing.Point(180, 40);
            this.numericUpDown_Sender.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Sender.Name = "numericUpDown_Sender";
            this.numericUpDown_Sender.Size = new System.Drawing.Size(50, 21);
            // 
            // label_PortIndex
            // 
            this.label_PortIndex.AutoSize = true;
            this.label_PortIndex.Location = new System.Drawing.Point(244, 44);
            this.label_PortIndex.Name = "label_PortIndex";
            this.label_PortIndex.Text = "网口：";
            // 
            // numericUpDown_PortIndex
            // 
            this.numericUpDown_PortIndex.Location = new System.Drawing.Point(284, 40);
            this.numericUpDown_PortIndex.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_PortIndex.Name = "numericUpDown_PortIndex";
            this.numericUpDown_PortIndex.Size = new System.Drawing.Size(50, 21);
            // 
            // label_Scanner
            // 
            this.label_Scanner.AutoSize = true;
            this.label_Scanner.Location = new System.Drawing.Point(348, 44);
            this.label_Scanner.Name = "label_Scanner";
            this.label_Scanner.Text = "接收卡：";
            // 
            // numericUpDown_Scanner
            // 
            this.numericUpDown_Scanner.Location = new System.Drawing.Point(398, 40);
            this.numericUpDown_Scanner.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Scanner.Name = "numericUpDown_Scanner";
            this.numericUpDown_Scanner.Size = new System.Drawing.Size(66, 21);
            this.listView_Version_Column0.Text = "发送卡";
            this.listView_Version_Column0.Width = 70;
            this.listView_Version_Column1.Text = "网口";
            this.listView_Version_Column1.Width = 60;
            this.listView_Version_Column2.Text = "接收卡";
            this.listView_Version_Column2.Width = 70;
            this.listView_Version_Column3.Text = "类型";
            this.listView_Version_Column3.Width = 100;
            this.listView_Version_Column4.Text = "版本";
            this.listView_Version_Column4.Width = 120;
            this.listView_Version_Column5.Text = "备注";
            this.listView_Version_Column5.Width = 150;
            // 
            // listView_Version
            // 
            this.listView_Version.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.listView_Version_Column0, this.listView_Version_Column1, this.listView_Version_Column2, this.listView_Version_Column3, this.listView_Version_Column4, this.listView_Version_Column5 });
            this.listView_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Version.FullRowSelect = true;
            this.listView_Version.GridLines = true;
            this.listView_Version.Name = "listView_Version";
            this.listView_Version.UseCompatibleStateImageBehavior = false;
            this.listView_Version.View = System.Windows.Forms.View.Details;
            this.listView_Function_Column0.Text = "发送卡";
            this.listView_Function_Column0.Width = 60;
            this.listView_Function_Column1.Text = "功能";
            this.listView_Function_Column1.Width = 140;
            this.listView_Function_Column2.Text = "状态";
            this.listView_Function_Column2.Width = 80;
            // 
            // listView_Function
            // 
            this.listView_Function.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.listView_Function_Column0, this.listView_Function_Column1, this.listView_Function_Column2 });
            this.listView_Function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Function.FullRowSelect = true;
            this.listView_Function.GridLines = true;
            this.listView_Function.Name = "listView_Function";
            this.listView_Function.UseCompatibleStateImageBehavior = false;
            this.listView_Function.View = System.Windows.Forms.View.Details;
            this.listView_Modulation_Column0.Text = "发送卡";
            this.listView_Modulation_Column0.Width = 60;
            this.listView_Modulation_Column1.Text = "网口";
            this.listView_Modulation_Column1.Width = 50;
            this.listView_Modulation_Column2.Text = "调制方式";
            this.listView_Modulation_Column2.Width = 100;
            this.listView_Modulation_Column3.Text = "分配器";
            this.listView_Modulation_Column3.Width = 60;
            // 
            // listView_Modulation
            // 
            this.listView_Modulation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.listView_Modulation_Column0, this.listView_Modulation_Column1, this.listView_Modulation_Column2, this.listView_Modulation_Column3 });
            this.listView_Modulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Modulation.FullRowSelect = true;
            this.listView_Modulation.GridLines = true;
            this.listView_Modulation.Name = "listView_Modulation";
            this.listView_Modulation.UseCompatibleStateImageBehavior = false;
            this.listView_Modulation.View = System.Windows.Forms.View.Details;
            // 
            // groupBox_Version
            // 
            this.groupBox_Version.Controls.Add(this.listView_Version);
            this.groupBox_Version.Location = new System.Drawing.Point(12, 72);
            this.groupBox_Version.Name = "groupBox_Version";
            this.groupBox_Version.Size = new System.Drawing.Size(596, 168);
            this.groupBox_Version.TabStop = false;
            this.groupBox_Version.Text = "版本信息";
            // 
            // groupBox_Function
            // 
            this.groupBox_Function.Controls.Add(this.listView_Function);
            this.groupBox_Function.Location = new System.Drawing.Point(12, 246);
            this.groupBox_Function.Name = "groupBox_Function";
            this.groupBox_Function.Size = new System.Drawing.Size(296, 164);
            this.groupBox_Function.TabStop = false;
            this.groupBox_Function.Text = "发送卡功能";
            // 
            // groupBox_Modulation
            // 
            this.groupBox_Modulation.Controls.Add(this.listView_Modulation);
            this.groupBox_Modulation.Location = new System.Drawing.Point(314, 246);
            this.groupBox_Modulation.Name = "groupBox_Modulation";
            this.groupBox_Modulation.Size = new System.Drawing.Size(294, 164);
            this.groupBox_Modulation.TabStop = false;
            this.groupBox_Modulation.Text = "调制方式";
            // 
            // Frm_HWInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(620, 420);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.checkBox_RefreshAll);
            this.Controls.Add(this.label_Sender);
            this.Controls.Add(this.numericUpDown_Sender);
            this.Controls.Add(this.label_PortIndex);
            this.Controls.Add(this.numericUpDown_PortIndex);
            this.Controls.Add(this.label_Scanner);
            this.Controls.Add(this.numericUpDown_Scanner);
            this.Controls.Add(this.groupBox_Version);
            this.Controls.Add(this.groupBox_Function);
            this.Controls.Add(this.groupBox_Modulation);
            this.Name = "Frm_HWInfo";
            this.Text = "硬件信息";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scanner)).EndInit();
            this.groupBox_Version.ResumeLayout(false);
            this.groupBox_Function.ResumeLayout(false);
            this.groupBox_Modulation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private Nova.Control.CrystalButton crystalButton_Read;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.CheckBox checkBox_RefreshAll;
        private System.Windows.Forms.Label label_Sender;
        private System.Windows.Forms.NumericUpDown numericUpDown_Sender;
        private System.Windows.Forms.Label label_PortIndex;
        private System.Windows.Forms.NumericUpDown numericUpDown_PortIndex;
        private System.Windows.Forms.Label label_Scanner;
        private System.Windows.Forms.NumericUpDown numericUpDown_Scanner;
        private System.Windows.Forms.ColumnHeader listView_Version_Column0;
        private System.Windows.Forms.ColumnHeader listView_Version_Column1;
        private System.Windows.Forms.ColumnHeader listView_Version_Column2;
        private System.Windows.Forms.ColumnHeader listView_Version_Column3;
        private System.Windows.Forms.ColumnHeader listView_Version_Column4;
        private System.Windows.Forms.ColumnHeader listView_Version_Column5;
        private System.Windows.Forms.ListView listView_Version;
        private System.Windows.Forms.ColumnHeader listView_Function_Column0;
        private System.Windows.Forms.ColumnHeader listView_Function_Column1;
        private System.Windows.Forms.ColumnHeader listView_Function_Column2;
        private System.Windows.Forms.ListView listView_Function;
        private System.Windows.Forms.ColumnHeader listView_Modulation_Column0;
        private System.Windows.Forms.ColumnHeader listView_Modulation_Column1;
        private System.Windows.Forms.ColumnHeader listView_Modulation_Column2;
        private System.Windows.Forms.ColumnHeader listView_Modulation_Column3;
        private System.Windows.Forms.ListView listView_Modulation;
        private System.Windows.Forms.GroupBox groupBox_Version;
        private System.Windows.Forms.GroupBox groupBox_Function;
        private System.Windows.Forms.GroupBox groupBox_Modulation;
    }
}
