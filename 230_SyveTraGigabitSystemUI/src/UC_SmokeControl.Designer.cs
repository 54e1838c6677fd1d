namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SmokeControl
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
            this.doubleBufferTableLayoutPanel1 = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.dbfPanel_PowerOff = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.doubleBufferPanel4 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_ShutOff = new System.Windows.Forms.RadioButton();
            this.dbfPanel_SmokeCtrlNoticeInfo = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.numericUpDown_CtrlThreshold = new System.Windows.Forms.NumericUpDown();
            this.label_WhenSmokeAlarm = new System.Windows.Forms.Label();
            this.label_CabinetCntUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dbfPanel_EmailNotify = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.linkLabel_ConfigEmailInfo = new System.Windows.Forms.LinkLabel();
            this.checkBox_IsSendEmailNoty = new System.Windows.Forms.CheckBox();
            this.doubleBufferTableLayoutPanel1.SuspendLayout();
            this.doubleBufferPanel4.SuspendLayout();
            this.dbfPanel_SmokeCtrlNoticeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CtrlThreshold)).BeginInit();
            this.dbfPanel_EmailNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferTableLayoutPanel1
            // 
            this.doubleBufferTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferTableLayoutPanel1.Controls.Add(this.dbfPanel_PowerOff, 0, 3);
            this.doubleBufferTableLayoutPanel1.Controls.Add(this.doubleBufferPanel4, 0, 1);
            this.doubleBufferTableLayoutPanel1.Controls.Add(this.dbfPanel_SmokeCtrlNoticeInfo, 0, 0);
            this.doubleBufferTableLayoutPanel1.Controls.Add(this.dbfPanel_EmailNotify, 0, 2);
            this.doubleBufferTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferTableLayoutPanel1.Name = "doubleBufferTableLayoutPanel1";
            this.doubleBufferTableLayoutPanel1.RowCount = 4;
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferTableLayoutPanel1.Size = new System.Drawing.Size(460, 206);
            this.doubleBufferTableLayoutPanel1.TabIndex = 1;
            // 
            // dbfPanel_PowerOff
            // 
            this.dbfPanel_PowerOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_PowerOff.Location = new System.Drawing.Point(3, 91);
            this.dbfPanel_PowerOff.Name = "dbfPanel_PowerOff";
            this.dbfPanel_PowerOff.Size = new System.Drawing.Size(454, 112);
            this.dbfPanel_PowerOff.TabIndex = 126;
            // 
            // doubleBufferPanel4
            // 
            this.doubleBufferPanel4.Controls.Add(this.radioButton_ShutOff);
            this.doubleBufferPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferPanel4.Location = new System.Drawing.Point(3, 39);
            this.doubleBufferPanel4.Name = "doubleBufferPanel4";
            this.doubleBufferPanel4.Size = new System.Drawing.Size(454, 20);
            this.doubleBufferPanel4.TabIndex = 1;
            this.doubleBufferPanel4.TabStop = true;
            // 
            // radioButton_ShutOff
            // 
            this.radioButton_ShutOff.AutoEllipsis = true;
            this.radioButton_ShutOff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_ShutOff.Location = new System.Drawing.Point(7, 3);
            this.radioButton_ShutOff.Name = "radioButton_ShutOff";
            this.radioButton_ShutOff.Size = new System.Drawing.Size(253, 16);
            this.radioButton_ShutOff.TabIndex = 0;
            this.radioButton_ShutOff.TabStop = true;
            this.radioButton_ShutOff.Text = "显示屏断电";
            this.radioButton_ShutOff.UseVisualStyleBackColor = true;
            // 
            // dbfPanel_SmokeCtrlNoticeInfo
            // 
            this.dbfPanel_SmokeCtrlNoticeInfo.Controls.Add(this.numericUpDown_CtrlThreshold);
            this.dbfPanel_SmokeCtrlNoticeInfo.Controls.Add(this.label_WhenSmokeAlarm);
            this.dbfPanel_SmokeCtrlNoticeInfo.Controls.Add(this.label_CabinetCntUnit);
            this.dbfPanel_SmokeCtrlNoticeInfo.Controls.Add(this.label5);
            this.dbfPanel_SmokeCtrlNoticeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_SmokeCtrlNoticeInfo.Location = new System.Drawing.Point(3, 3);
            this.dbfPanel_SmokeCtrlNoticeInfo.Name = "dbfPanel_SmokeCtrlNoticeInfo";
            this.dbfPanel_SmokeCtrlNoticeInfo.Size = new System.Drawing.Size(454, 30);
            this.dbfPanel_SmokeCtrlNoticeInfo.TabIndex = 0;
            this.dbfPanel_SmokeCtrlNoticeInfo.TabStop = true;
            // 
            // numericUpDown_CtrlThreshold
            // 
            this.numericUpDown_CtrlThreshold.Location = new System.Drawing.Point(168, 5);
            this.numericUpDown_CtrlThreshold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_CtrlThreshold.Name = "numericUpDown_CtrlThreshold";
            this.numericUpDown_CtrlThreshold.Size = new System.Drawing.Size(103, 21);
            this.numericUpDown_CtrlThreshold.TabIndex = 0;
            this.numericUpDown_CtrlThreshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label_WhenSmokeAlarm
            // 
            this.label_WhenSmokeAlarm.AutoEllipsis = true;
            this.label_WhenSmokeAlarm.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenSmokeAlarm.Location = new System.Drawing.Point(5, 2);
            this.label_WhenSmokeAlarm.Name = "label_WhenSmokeAlarm";
            this.label_WhenSmokeAlarm.Size = new System.Drawing.Size(98, 27);
            this.label_WhenSmokeAlarm.TabIndex = 100;
            this.label_WhenSmokeAlarm.Text = "当有烟箱体";
            this.label_WhenSmokeAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CabinetCntUnit
            // 
            this.label_CabinetCntUnit.AutoSize = true;
            this.label_CabinetCntUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_CabinetCntUnit.Location = new System.Drawing.Point(274, 10);
            this.label_CabinetCntUnit.Name = "label_CabinetCntUnit";
            this.label_CabinetCntUnit.Size = new System.Drawing.Size(17, 12);
            this.label_CabinetCntUnit.TabIndex = 103;
            this.label_CabinetCntUnit.Text = "个";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(136, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 101;
            this.label5.Text = ">";
            // 
            // dbfPanel_EmailNotify
            // 
            this.dbfPanel_EmailNotify.Controls.Add(this.linkLabel_ConfigEmailInfo);
            this.dbfPanel_EmailNotify.Controls.Add(this.checkBox_IsSendEmailNoty);
            this.dbfPanel_EmailNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_EmailNotify.Location = new System.Drawing.Point(3, 65);
            this.dbfPanel_EmailNotify.Name = "dbfPanel_EmailNotify";
            this.dbfPanel_EmailNotify.Size = new System.Drawing.Size(454, 20);
            this.dbfPanel_EmailNotify.TabIndex = 2;
            this.dbfPanel_EmailNotify.TabStop = true;
            // 
            // linkLabel_ConfigEmailInfo
            // 
            this.linkLabel_ConfigEmailInfo.AutoEllipsis = true;
            this.linkLabel_ConfigEmailInfo.Location = new System.Drawing.Point(306, 2);
            this.linkLabel_ConfigEmailInfo.Name = "linkLabel_ConfigEmailInfo";
            this.linkLabel_ConfigEmailInfo.Size = new System.Drawing.Size(145, 15);
            this.linkLabel_ConfigEmailInfo.TabIndex = 1;
            this.linkLabel_ConfigEmailInfo.TabStop = true;
            this.linkLabel_ConfigEmailInfo.Text = "配置邮箱信息";
            this.linkLabel_ConfigEmailInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel_ConfigEmailInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ConfigEmailInfo_LinkClicked);
            // 
            // checkBox_IsSendEmailNoty
            // 
            this.checkBox_IsSendEmailNoty.AutoEllipsis = true;
            this.checkBox_IsSendEmailNoty.Location = new System.Drawing.Point(22, 2);
            this.checkBox_IsSendEmailNoty.Name = "checkBox_IsSendEmailNoty";
            this.checkBox_IsSendEmailNoty.Size = new System.Drawing.Size(249, 16);
            this.checkBox_IsSendEmailNoty.TabIndex = 0;
            this.checkBox_IsSendEmailNoty.Text = "断电后发送邮件通知";
            this.checkBox_IsSendEmailNoty.UseVisualStyleBackColor = true;
            this.checkBox_IsSendEmailNoty.CheckedChanged += new System.EventHandler(this.checkBox_IsSendEmailNoty_CheckedChanged);
            // 
            // UC_SmokeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferTableLayoutPanel1);
            this.Name = "UC_SmokeControl";
            this.Size = new System.Drawing.Size(460, 206);
            this.doubleBufferTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferPanel4.ResumeLayout(false);
            this.dbfPanel_SmokeCtrlNoticeInfo.ResumeLayout(false);
            this.dbfPanel_SmokeCtrlNoticeInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CtrlThreshold)).EndInit();
            this.dbfPanel_EmailNotify.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel doubleBufferTableLayoutPanel1;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel4;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_SmokeCtrlNoticeInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_CtrlThreshold;
        private System.Windows.Forms.Label label_WhenSmokeAlarm;
        private System.Windows.Forms.Label label_CabinetCntUnit;
        private System.Windows.Forms.Label label5;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_EmailNotify;
        private System.Windows.Forms.CheckBox checkBox_IsSendEmailNoty;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_PowerOff;
        private System.Windows.Forms.RadioButton radioButton_ShutOff;
        private System.Windows.Forms.LinkLabel linkLabel_ConfigEmailInfo;
    }
}
