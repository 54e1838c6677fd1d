namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TemperatureControl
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
            this.dbfTableLayoutPanel_CtrlInfo = new Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel();
            this.dbfPanel_PowerOff = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.dbfPanel_BrightNoticeInfo = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.numericUpDown_CtrlThreshold = new System.Windows.Forms.NumericUpDown();
            this.label_WhenTemp = new System.Windows.Forms.Label();
            this.label_TempUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dbfPanel_SelectBrightCtrl = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_BrightLower = new System.Windows.Forms.RadioButton();
            this.dbfPanel_PowerOffSelect = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_ShutOff = new System.Windows.Forms.RadioButton();
            this.dbfPanel_CtrlBright = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.dbfPanel_TheTempOfRestoreBright = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.numericUpDown_BrightRestoreTempValue = new System.Windows.Forms.NumericUpDown();
            this.label_RestoreBrightTemp = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_RestoreBright = new System.Windows.Forms.Label();
            this.checkBox_RestoreBrightness = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_BrightDecreaseValue = new System.Windows.Forms.NumericUpDown();
            this.label_BrightLower = new System.Windows.Forms.Label();
            this.dbfPanel_EmailNotify = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.linkLabel_ConfigEmailInfo = new System.Windows.Forms.LinkLabel();
            this.checkBox_IsSendEmailNoty = new System.Windows.Forms.CheckBox();
            this.dbfPanel_PowerOnSelect = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_PowerOn = new System.Windows.Forms.RadioButton();
            this.dbfPanel_PowerOn = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.dbfPanel_CloseCoolingDevicePower = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.checkBox_CloseCooling = new System.Windows.Forms.CheckBox();
            this.dbfPanel_CloseCooling = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.numericUpDown_CloseCoolingTempValue = new System.Windows.Forms.NumericUpDown();
            this.label_CloseCoolingTemp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_CloseCooling = new System.Windows.Forms.Label();
            this.dbfTableLayoutPanel_CtrlInfo.SuspendLayout();
            this.dbfPanel_BrightNoticeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CtrlThreshold)).BeginInit();
            this.dbfPanel_SelectBrightCtrl.SuspendLayout();
            this.dbfPanel_PowerOffSelect.SuspendLayout();
            this.dbfPanel_CtrlBright.SuspendLayout();
            this.dbfPanel_TheTempOfRestoreBright.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightRestoreTempValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightDecreaseValue)).BeginInit();
            this.dbfPanel_EmailNotify.SuspendLayout();
            this.dbfPanel_PowerOnSelect.SuspendLayout();
            this.dbfPanel_PowerOn.SuspendLayout();
            this.dbfPanel_CloseCooling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CloseCoolingTempValue)).BeginInit();
            this.SuspendLayout();
            // 
            // dbfTableLayoutPanel_CtrlInfo
            // 
            this.dbfTableLayoutPanel_CtrlInfo.ColumnCount = 1;
            this.dbfTableLayoutPanel_CtrlInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_PowerOff, 0, 7);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_BrightNoticeInfo, 0, 0);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_SelectBrightCtrl, 0, 1);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_PowerOffSelect, 0, 5);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_CtrlBright, 0, 2);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_EmailNotify, 0, 6);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_PowerOnSelect, 0, 3);
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(this.dbfPanel_PowerOn, 0, 4);
            this.dbfTableLayoutPanel_CtrlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfTableLayoutPanel_CtrlInfo.Location = new System.Drawing.Point(0, 0);
            this.dbfTableLayoutPanel_CtrlInfo.Name = "dbfTableLayoutPanel_CtrlInfo";
            this.dbfTableLayoutPanel_CtrlInfo.RowCount = 8;
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.dbfTableLayoutPanel_CtrlInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dbfTableLayoutPanel_CtrlInfo.Size = new System.Drawing.Size(463, 493);
            this.dbfTableLayoutPanel_CtrlInfo.TabIndex = 1;
            // 
            // dbfPanel_PowerOff
            // 
            this.dbfPanel_PowerOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_PowerOff.Location = new System.Drawing.Point(3, 368);
            this.dbfPanel_PowerOff.Name = "dbfPanel_PowerOff";
            this.dbfPanel_PowerOff.Size = new System.Drawing.Size(457, 122);
            this.dbfPanel_PowerOff.TabIndex = 125;
            // 
            // dbfPanel_BrightNoticeInfo
            // 
            this.dbfPanel_BrightNoticeInfo.Controls.Add(this.numericUpDown_CtrlThreshold);
            this.dbfPanel_BrightNoticeInfo.Controls.Add(this.label_WhenTemp);
            this.dbfPanel_BrightNoticeInfo.Controls.Add(this.label_TempUnit);
            this.dbfPanel_BrightNoticeInfo.Controls.Add(this.label1);
            this.dbfPanel_BrightNoticeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_BrightNoticeInfo.Location = new System.Drawing.Point(3, 3);
            this.dbfPanel_BrightNoticeInfo.Name = "dbfPanel_BrightNoticeInfo";
            this.dbfPanel_BrightNoticeInfo.Size = new System.Drawing.Size(457, 30);
            this.dbfPanel_BrightNoticeInfo.TabIndex = 0;
            this.dbfPanel_BrightNoticeInfo.TabStop = true;
            // 
            // numericUpDown_CtrlThreshold
            // 
            this.numericUpDown_CtrlThreshold.Location = new System.Drawing.Point(169, 4);
            this.numericUpDown_CtrlThreshold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_CtrlThreshold.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
            this.numericUpDown_CtrlThreshold.Name = "numericUpDown_CtrlThreshold";
            this.numericUpDown_CtrlThreshold.Size = new System.Drawing.Size(103, 21);
            this.numericUpDown_CtrlThreshold.TabIndex = 0;
            this.numericUpDown_CtrlThreshold.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // label_WhenTemp
            // 
            this.label_WhenTemp.AutoEllipsis = true;
            this.label_WhenTemp.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenTemp.Location = new System.Drawing.Point(6, 1);
            this.label_WhenTemp.Name = "label_WhenTemp";
            this.label_WhenTemp.Size = new System.Drawing.Size(98, 27);
            this.label_WhenTemp.TabIndex = 100;
            this.label_WhenTemp.Text = "当温度";
            this.label_WhenTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TempUnit
            // 
            this.label_TempUnit.AutoEllipsis = true;
            this.label_TempUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_TempUnit.Location = new System.Drawing.Point(275, 9);
            this.label_TempUnit.Name = "label_TempUnit";
            this.label_TempUnit.Size = new System.Drawing.Size(143, 12);
            this.label_TempUnit.TabIndex = 103;
            this.label_TempUnit.Text = "℃";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(137, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 101;
            this.label1.Text = ">";
            // 
            // dbfPanel_SelectBrightCtrl
            // 
            this.dbfPanel_SelectBrightCtrl.Controls.Add(this.radioButton_BrightLower);
            this.dbfPanel_SelectBrightCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_SelectBrightCtrl.Location = new System.Drawing.Point(3, 39);
            this.dbfPanel_SelectBrightCtrl.Name = "dbfPanel_SelectBrightCtrl";
            this.dbfPanel_SelectBrightCtrl.Size = new System.Drawing.Size(457, 20);
            this.dbfPanel_SelectBrightCtrl.TabIndex = 1;
            this.dbfPanel_SelectBrightCtrl.TabStop = true;
            // 
            // radioButton_BrightLower
            // 
            this.radioButton_BrightLower.AutoEllipsis = true;
            this.radioButton_BrightLower.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_BrightLower.Location = new System.Drawing.Point(8, 2);
            this.radioButton_BrightLower.Name = "radioButton_BrightLower";
            this.radioButton_BrightLower.Size = new System.Drawing.Size(410, 16);
            this.radioButton_BrightLower.TabIndex = 1;
            this.radioButton_BrightLower.TabStop = true;
            this.radioButton_BrightLower.Text = "降低亮度";
            this.radioButton_BrightLower.UseVisualStyleBackColor = true;
            this.radioButton_BrightLower.CheckedChanged += new System.EventHandler(this.radioButton_BrightLower_CheckedChanged);
            // 
            // dbfPanel_PowerOffSelect
            // 
            this.dbfPanel_PowerOffSelect.Controls.Add(this.radioButton_ShutOff);
            this.dbfPanel_PowerOffSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_PowerOffSelect.Location = new System.Drawing.Point(3, 317);
            this.dbfPanel_PowerOffSelect.Name = "dbfPanel_PowerOffSelect";
            this.dbfPanel_PowerOffSelect.Size = new System.Drawing.Size(457, 17);
            this.dbfPanel_PowerOffSelect.TabIndex = 6;
            this.dbfPanel_PowerOffSelect.TabStop = true;
            // 
            // radioButton_ShutOff
            // 
            this.radioButton_ShutOff.AutoSize = true;
            this.radioButton_ShutOff.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_ShutOff.Location = new System.Drawing.Point(8, 2);
            this.radioButton_ShutOff.Name = "radioButton_ShutOff";
            this.radioButton_ShutOff.Size = new System.Drawing.Size(88, 16);
            this.radioButton_ShutOff.TabIndex = 0;
            this.radioButton_ShutOff.TabStop = true;
            this.radioButton_ShutOff.Text = "显示屏断电";
            this.radioButton_ShutOff.UseVisualStyleBackColor = true;
            this.radioButton_ShutOff.CheckedChanged += new System.EventHandler(this.radioButton_ShutOff_CheckedChanged);
            // 
            // dbfPanel_CtrlBright
            // 
            this.dbfPanel_CtrlBright.Controls.Add(this.dbfPanel_TheTempOfRestoreBright);
            this.dbfPanel_CtrlBright.Controls.Add(this.checkBox_RestoreBrightness);
            this.dbfPanel_CtrlBright.Controls.Add(this.label2);
            this.dbfPanel_CtrlBright.Controls.Add(this.numericUpDown_BrightDecreaseValue);
            this.dbfPanel_CtrlBright.Controls.Add(this.label_BrightLower);
            this.dbfPanel_CtrlBright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_CtrlBright.Location = new System.Drawing.Point(3, 65);
            this.dbfPanel_CtrlBright.Name = "dbfPanel_CtrlBright";
            this.dbfPanel_CtrlBright.Size = new System.Drawing.Size(457, 94);
            this.dbfPanel_CtrlBright.TabIndex = 2;
            this.dbfPanel_CtrlBright.TabStop = true;
            // 
            // dbfPanel_TheTempOfRestoreBright
            // 
            this.dbfPanel_TheTempOfRestoreBright.Controls.Add(this.numericUpDown_BrightRestoreTempValue);
            this.dbfPanel_TheTempOfRestoreBright.Controls.Add(this.label_RestoreBrightTemp);
            this.dbfPanel_TheTempOfRestoreBright.Controls.Add(this.label7);
            this.dbfPanel_TheTempOfRestoreBright.Controls.Add(this.label_RestoreBright);
            this.dbfPanel_TheTempOfRestoreBright.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dbfPanel_TheTempOfRestoreBright.Location = new System.Drawing.Point(0, 57);
            this.dbfPanel_TheTempOfRestoreBright.Name = "dbfPanel_TheTempOfRestoreBright";
            this.dbfPanel_TheTempOfRestoreBright.Size = new System.Drawing.Size(457, 37);
            this.dbfPanel_TheTempOfRestoreBright.TabIndex = 3;
            this.dbfPanel_TheTempOfRestoreBright.TabStop = true;
            // 
            // numericUpDown_BrightRestoreTempValue
            // 
            this.numericUpDown_BrightRestoreTempValue.Location = new System.Drawing.Point(169, 4);
            this.numericUpDown_BrightRestoreTempValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_BrightRestoreTempValue.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
            this.numericUpDown_BrightRestoreTempValue.Name = "numericUpDown_BrightRestoreTempValue";
            this.numericUpDown_BrightRestoreTempValue.Size = new System.Drawing.Size(103, 21);
            this.numericUpDown_BrightRestoreTempValue.TabIndex = 4;
            this.numericUpDown_BrightRestoreTempValue.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label_RestoreBrightTemp
            // 
            this.label_RestoreBrightTemp.AutoEllipsis = true;
            this.label_RestoreBrightTemp.BackColor = System.Drawing.Color.Transparent;
            this.label_RestoreBrightTemp.Location = new System.Drawing.Point(39, 3);
            this.label_RestoreBrightTemp.Name = "label_RestoreBrightTemp";
            this.label_RestoreBrightTemp.Size = new System.Drawing.Size(93, 27);
            this.label_RestoreBrightTemp.TabIndex = 104;
            this.label_RestoreBrightTemp.Text = "当温度";
            this.label_RestoreBrightTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(134, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 105;
            this.label7.Text = "<";
            // 
            // label_RestoreBright
            // 
            this.label_RestoreBright.AutoEllipsis = true;
            this.label_RestoreBright.BackColor = System.Drawing.Color.Transparent;
            this.label_RestoreBright.Location = new System.Drawing.Point(275, 10);
            this.label_RestoreBright.Name = "label_RestoreBright";
            this.label_RestoreBright.Size = new System.Drawing.Size(143, 12);
            this.label_RestoreBright.TabIndex = 107;
            this.label_RestoreBright.Text = "℃,恢复当前显示屏的亮度";
            // 
            // checkBox_RestoreBrightness
            // 
            this.checkBox_RestoreBrightness.AutoEllipsis = true;
            this.checkBox_RestoreBrightness.Location = new System.Drawing.Point(22, 33);
            this.checkBox_RestoreBrightness.Name = "checkBox_RestoreBrightness";
            this.checkBox_RestoreBrightness.Size = new System.Drawing.Size(396, 16);
            this.checkBox_RestoreBrightness.TabIndex = 1;
            this.checkBox_RestoreBrightness.Text = "温度降低后恢复当前的亮度";
            this.checkBox_RestoreBrightness.UseVisualStyleBackColor = true;
            this.checkBox_RestoreBrightness.CheckedChanged += new System.EventHandler(this.checkBox_RestoreBrightness_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(276, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 12);
            this.label2.TabIndex = 108;
            this.label2.Text = "%";
            // 
            // numericUpDown_BrightDecreaseValue
            // 
            this.numericUpDown_BrightDecreaseValue.Location = new System.Drawing.Point(169, 3);
            this.numericUpDown_BrightDecreaseValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BrightDecreaseValue.Name = "numericUpDown_BrightDecreaseValue";
            this.numericUpDown_BrightDecreaseValue.Size = new System.Drawing.Size(103, 21);
            this.numericUpDown_BrightDecreaseValue.TabIndex = 0;
            this.numericUpDown_BrightDecreaseValue.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label_BrightLower
            // 
            this.label_BrightLower.AutoSize = true;
            this.label_BrightLower.Location = new System.Drawing.Point(20, 8);
            this.label_BrightLower.Name = "label_BrightLower";
            this.label_BrightLower.Size = new System.Drawing.Size(59, 12);
            this.label_BrightLower.TabIndex = 0;
            this.label_BrightLower.Text = "亮度降低:";
            // 
            // dbfPanel_EmailNotify
            // 
            this.dbfPanel_EmailNotify.Controls.Add(this.linkLabel_ConfigEmailInfo);
            this.dbfPanel_EmailNotify.Controls.Add(this.checkBox_IsSendEmailNoty);
            this.dbfPanel_EmailNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_EmailNotify.Location = new System.Drawing.Point(3, 340);
            this.dbfPanel_EmailNotify.Name = "dbfPanel_EmailNotify";
            this.dbfPanel_EmailNotify.Size = new System.Drawing.Size(457, 22);
            this.dbfPanel_EmailNotify.TabIndex = 7;
            this.dbfPanel_EmailNotify.TabStop = true;
            // 
            // linkLabel_ConfigEmailInfo
            // 
            this.linkLabel_ConfigEmailInfo.AutoEllipsis = true;
            this.linkLabel_ConfigEmailInfo.Location = new System.Drawing.Point(309, 4);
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
            this.checkBox_IsSendEmailNoty.Location = new System.Drawing.Point(22, 3);
            this.checkBox_IsSendEmailNoty.Name = "checkBox_IsSendEmailNoty";
            this.checkBox_IsSendEmailNoty.Size = new System.Drawing.Size(265, 16);
            this.checkBox_IsSendEmailNoty.TabIndex = 0;
            this.checkBox_IsSendEmailNoty.Text = "断电后发送邮件通知";
            this.checkBox_IsSendEmailNoty.UseVisualStyleBackColor = true;
            this.checkBox_IsSendEmailNoty.CheckedChanged += new System.EventHandler(this.checkBox_IsSendEmailNoty_CheckedChanged);
            // 
            // dbfPanel_PowerOnSelect
            // 
            this.dbfPanel_PowerOnSelect.Controls.Add(this.radioButton_PowerOn);
            this.dbfPanel_PowerOnSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_PowerOnSelect.Location = new System.Drawing.Point(3, 165);
            this.dbfPanel_PowerOnSelect.Name = "dbfPanel_PowerOnSelect";
            this.dbfPanel_PowerOnSelect.Size = new System.Drawing.Size(457, 18);
            this.dbfPanel_PowerOnSelect.TabIndex = 4;
            this.dbfPanel_PowerOnSelect.TabStop = true;
            // 
            // radioButton_PowerOn
            // 
            this.radioButton_PowerOn.AutoSize = true;
            this.radioButton_PowerOn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_PowerOn.Location = new System.Drawing.Point(8, 2);
            this.radioButton_PowerOn.Name = "radioButton_PowerOn";
            this.radioButton_PowerOn.Size = new System.Drawing.Size(101, 16);
            this.radioButton_PowerOn.TabIndex = 5;
            this.radioButton_PowerOn.TabStop = true;
            this.radioButton_PowerOn.Text = "打开散热设备";
            this.radioButton_PowerOn.UseVisualStyleBackColor = true;
            this.radioButton_PowerOn.CheckedChanged += new System.EventHandler(this.radioButton_PowerOn_CheckedChanged);
            // 
            // dbfPanel_PowerOn
            // 
            this.dbfPanel_PowerOn.Controls.Add(this.dbfPanel_CloseCoolingDevicePower);
            this.dbfPanel_PowerOn.Controls.Add(this.checkBox_CloseCooling);
            this.dbfPanel_PowerOn.Controls.Add(this.dbfPanel_CloseCooling);
            this.dbfPanel_PowerOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbfPanel_PowerOn.Location = new System.Drawing.Point(3, 189);
            this.dbfPanel_PowerOn.Name = "dbfPanel_PowerOn";
            this.dbfPanel_PowerOn.Size = new System.Drawing.Size(457, 122);
            this.dbfPanel_PowerOn.TabIndex = 5;
            this.dbfPanel_PowerOn.TabStop = true;
            // 
            // dbfPanel_CloseCoolingDevicePower
            // 
            this.dbfPanel_CloseCoolingDevicePower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbfPanel_CloseCoolingDevicePower.Location = new System.Drawing.Point(0, 0);
            this.dbfPanel_CloseCoolingDevicePower.Name = "dbfPanel_CloseCoolingDevicePower";
            this.dbfPanel_CloseCoolingDevicePower.Size = new System.Drawing.Size(457, 70);
            this.dbfPanel_CloseCoolingDevicePower.TabIndex = 126;
            // 
            // checkBox_CloseCooling
            // 
            this.checkBox_CloseCooling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_CloseCooling.AutoSize = true;
            this.checkBox_CloseCooling.Location = new System.Drawing.Point(22, 76);
            this.checkBox_CloseCooling.Name = "checkBox_CloseCooling";
            this.checkBox_CloseCooling.Size = new System.Drawing.Size(156, 16);
            this.checkBox_CloseCooling.TabIndex = 0;
            this.checkBox_CloseCooling.Text = "温度降低后关闭散热设备";
            this.checkBox_CloseCooling.UseVisualStyleBackColor = true;
            this.checkBox_CloseCooling.CheckedChanged += new System.EventHandler(this.checkBox_CloseCooling_CheckedChanged);
            // 
            // dbfPanel_CloseCooling
            // 
            this.dbfPanel_CloseCooling.Controls.Add(this.numericUpDown_CloseCoolingTempValue);
            this.dbfPanel_CloseCooling.Controls.Add(this.label_CloseCoolingTemp);
            this.dbfPanel_CloseCooling.Controls.Add(this.label5);
            this.dbfPanel_CloseCooling.Controls.Add(this.label_CloseCooling);
            this.dbfPanel_CloseCooling.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dbfPanel_CloseCooling.Location = new System.Drawing.Point(0, 93);
            this.dbfPanel_CloseCooling.Name = "dbfPanel_CloseCooling";
            this.dbfPanel_CloseCooling.Size = new System.Drawing.Size(457, 29);
            this.dbfPanel_CloseCooling.TabIndex = 1;
            this.dbfPanel_CloseCooling.TabStop = true;
            // 
            // numericUpDown_CloseCoolingTempValue
            // 
            this.numericUpDown_CloseCoolingTempValue.Location = new System.Drawing.Point(169, 5);
            this.numericUpDown_CloseCoolingTempValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_CloseCoolingTempValue.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
            this.numericUpDown_CloseCoolingTempValue.Name = "numericUpDown_CloseCoolingTempValue";
            this.numericUpDown_CloseCoolingTempValue.Size = new System.Drawing.Size(103, 21);
            this.numericUpDown_CloseCoolingTempValue.TabIndex = 0;
            this.numericUpDown_CloseCoolingTempValue.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label_CloseCoolingTemp
            // 
            this.label_CloseCoolingTemp.AutoEllipsis = true;
            this.label_CloseCoolingTemp.BackColor = System.Drawing.Color.Transparent;
            this.label_CloseCoolingTemp.Location = new System.Drawing.Point(39, 3);
            this.label_CloseCoolingTemp.Name = "label_CloseCoolingTemp";
            this.label_CloseCoolingTemp.Size = new System.Drawing.Size(93, 27);
            this.label_CloseCoolingTemp.TabIndex = 104;
            this.label_CloseCoolingTemp.Text = "当温度";
            this.label_CloseCoolingTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(137, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 105;
            this.label5.Text = "<";
            // 
            // label_CloseCooling
            // 
            this.label_CloseCooling.AutoEllipsis = true;
            this.label_CloseCooling.BackColor = System.Drawing.Color.Transparent;
            this.label_CloseCooling.Location = new System.Drawing.Point(275, 10);
            this.label_CloseCooling.Name = "label_CloseCooling";
            this.label_CloseCooling.Size = new System.Drawing.Size(143, 12);
            this.label_CloseCooling.TabIndex = 107;
            this.label_CloseCooling.Text = "℃,关闭散热设备";
            // 
            // UC_TemperatureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dbfTableLayoutPanel_CtrlInfo);
            this.Name = "UC_TemperatureControl";
            this.Size = new System.Drawing.Size(463, 493);
            this.Load += new System.EventHandler(this.UC_TemperatureControl_Load);
            this.dbfTableLayoutPanel_CtrlInfo.ResumeLayout(false);
            this.dbfPanel_BrightNoticeInfo.ResumeLayout(false);
            this.dbfPanel_BrightNoticeInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CtrlThreshold)).EndInit();
            this.dbfPanel_SelectBrightCtrl.ResumeLayout(false);
            this.dbfPanel_PowerOffSelect.ResumeLayout(false);
            this.dbfPanel_PowerOffSelect.PerformLayout();
            this.dbfPanel_CtrlBright.ResumeLayout(false);
            this.dbfPanel_CtrlBright.PerformLayout();
            this.dbfPanel_TheTempOfRestoreBright.ResumeLayout(false);
            this.dbfPanel_TheTempOfRestoreBright.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightRestoreTempValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightDecreaseValue)).EndInit();
            this.dbfPanel_EmailNotify.ResumeLayout(false);
            this.dbfPanel_PowerOnSelect.ResumeLayout(false);
            this.dbfPanel_PowerOnSelect.PerformLayout();
            this.dbfPanel_PowerOn.ResumeLayout(false);
            this.dbfPanel_PowerOn.PerformLayout();
            this.dbfPanel_CloseCooling.ResumeLayout(false);
            this.dbfPanel_CloseCooling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CloseCoolingTempValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel dbfTableLayoutPanel_CtrlInfo;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_BrightNoticeInfo;
        private System.Windows.Forms.NumericUpDown numericUpDown_CtrlThreshold;
        private System.Windows.Forms.Label label_WhenTemp;
        private System.Windows.Forms.Label label_TempUnit;
        private System.Windows.Forms.Label label1;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_SelectBrightCtrl;
        private System.Windows.Forms.RadioButton radioButton_BrightLower;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_PowerOffSelect;
        private System.Windows.Forms.RadioButton radioButton_ShutOff;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_CtrlBright;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_TheTempOfRestoreBright;
        private System.Windows.Forms.Label label_RestoreBrightTemp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_RestoreBright;
        private System.Windows.Forms.CheckBox checkBox_RestoreBrightness;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BrightDecreaseValue;
        private System.Windows.Forms.Label label_BrightLower;
        private System.Windows.Forms.CheckBox checkBox_IsSendEmailNoty;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_PowerOnSelect;
        private System.Windows.Forms.RadioButton radioButton_PowerOn;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_EmailNotify;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_PowerOff;
        private System.Windows.Forms.NumericUpDown numericUpDown_BrightRestoreTempValue;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_PowerOn;
        private System.Windows.Forms.LinkLabel linkLabel_ConfigEmailInfo;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_CloseCooling;
        private System.Windows.Forms.NumericUpDown numericUpDown_CloseCoolingTempValue;
        private System.Windows.Forms.Label label_CloseCoolingTemp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_CloseCooling;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel dbfPanel_CloseCoolingDevicePower;
        private System.Windows.Forms.CheckBox checkBox_CloseCooling;
    }
}
