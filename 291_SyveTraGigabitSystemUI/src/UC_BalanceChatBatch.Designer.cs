namespace SyveTra.GigabitSystem.UI
{
    partial class UC_BalanceChatBatch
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
            this.groupBox_BalanceChat = new System.Windows.Forms.GroupBox();
            this.comboBox_ReferenceBatch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_AutoBalanceChat = new System.Windows.Forms.CheckBox();
            this.panel_ManualBalance = new System.Windows.Forms.Panel();
            this.panel_ErrorResult = new System.Windows.Forms.Panel();
            this.linkLabelErrResultInfo = new System.Windows.Forms.LinkLabel();
            this.labelErrResultBValue = new System.Windows.Forms.Label();
            this.labelErrResultGValue = new System.Windows.Forms.Label();
            this.labelErrResultRValue = new System.Windows.Forms.Label();
            this.labelErrResultB = new System.Windows.Forms.Label();
            this.label_ErrResultInfo = new System.Windows.Forms.Label();
            this.labelErrResultG = new System.Windows.Forms.Label();
            this.labelErrResultR = new System.Windows.Forms.Label();
            this.panel_ManualBalanceChat = new System.Windows.Forms.Panel();
            this.crystalButton_CancelChat = new Nova.Control.CrystalButton();
            this.tabControl_RGB = new System.Windows.Forms.TabControl();
            this.tabPage_R = new System.Windows.Forms.TabPage();
            this.numericUpDown_ChatRB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatRG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatRR = new System.Windows.Forms.NumericUpDown();
            this.label_ChatRB = new System.Windows.Forms.Label();
            this.label_ChatRG = new System.Windows.Forms.Label();
            this.label_ChatRR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatRB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_ChatRG = new System.Windows.Forms.HScrollBar();
            this.labelChatRB = new System.Windows.Forms.Label();
            this.labelChatRG = new System.Windows.Forms.Label();
            this.labelChatRR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatRR = new System.Windows.Forms.HScrollBar();
            this.tabPage_G = new System.Windows.Forms.TabPage();
            this.numericUpDown_ChatGB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatGG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatGR = new System.Windows.Forms.NumericUpDown();
            this.label_ChatGB = new System.Windows.Forms.Label();
            this.label_ChatGG = new System.Windows.Forms.Label();
            this.label_ChatGR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatGB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_ChatGG = new System.Windows.Forms.HScrollBar();
            this.labelChatGB = new System.Windows.Forms.Label();
            this.labelChatGG = new System.Windows.Forms.Label();
            this.labelChatGR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatGR = new System.Windows.Forms.HScrollBar();
            this.tabPage_B = new System.Windows.Forms.TabPage();
            this.numericUpDown_ChatBR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatBB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ChatBG = new System.Windows.Forms.NumericUpDown();
            this.label_ChatBB = new System.Windows.Forms.Label();
            this.label_ChatBG = new System.Windows.Forms.Label();
            this.label_ChatBR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatBB = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_ChatBG = new System.Windows.Forms.HScrollBar();
            this.labelChatBB = new System.Windows.Forms.Label();
            this.labelChatBG = new System.Windows.Forms.Label();
            this.labelChatBR = new System.Windows.Forms.Label();
            this.hScrollBar_ChatBR = new System.Windows.Forms.HScrollBar();
            this.panel_AutoBalance = new System.Windows.Forms.Panel();
            this.label_BalanceOver = new System.Windows.Forms.Label();
            this.label_NoBalanceInfo = new System.Windows.Forms.Label();
            this.crystalButton_StartBalanceChat = new Nova.Control.CrystalButton();
            this.groupBox_BalanceChat.SuspendLayout();
            this.panel_ManualBalance.SuspendLayout();
            this.panel_ErrorResult.SuspendLayout();
            this.panel_ManualBalanceChat.SuspendLayout();
            this.tabControl_RGB.SuspendLayout();
            this.tabPage_R.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRR)).BeginInit();
            this.tabPage_G.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGR)).BeginInit();
            this.tabPage_B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBG)).BeginInit();
            this.panel_AutoBalance.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_BalanceChat.Controls.Add(this.comboBox_ReferenceBatch);
            this.groupBox_BalanceChat.Controls.Add(this.label1);
            this.groupBox_BalanceChat.Controls.Add(this.checkBox_AutoBalanceChat);
            this.groupBox_BalanceChat.Controls.Add(this.panel_AutoBalance);
            this.groupBox_BalanceChat.Controls.Add(this.panel_ManualBalance);
            this.groupBox_BalanceChat.Location = new System.Drawing.Point(52, 20);
            this.groupBox_BalanceChat.Name = "groupBox_BalanceChat";
            this.groupBox_BalanceChat.Size = new System.Drawing.Size(515, 273);
            this.groupBox_BalanceChat.TabIndex = 0;
            this.groupBox_BalanceChat.TabStop = false;
            this.groupBox_BalanceChat.Text = "均衡匹配";
            this.comboBox_ReferenceBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ReferenceBatch.FormattingEnabled = true;
            this.comboBox_ReferenceBatch.Items.AddRange(new object[] {
            "批次1",
            "批次2",
            "批次3",
            "批次4"});
            this.comboBox_ReferenceBatch.Location = new System.Drawing.Point(338, 22);
            this.comboBox_ReferenceBatch.Name = "comboBox_ReferenceBatch";
            this.comboBox_ReferenceBatch.Size = new System.Drawing.Size(121, 20);
            this.comboBox_ReferenceBatch.TabIndex = 17;
            this.comboBox_ReferenceBatch.Visible = false;
            this.comboBox_ReferenceBatch.SelectedIndexChanged += new System.EventHandler(this.comboBox_ReferenceBatch_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "参考批次：";
            this.label1.Visible = false;
            this.checkBox_AutoBalanceChat.AutoSize = true;
            this.checkBox_AutoBalanceChat.Checked = true;
            this.checkBox_AutoBalanceChat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoBalanceChat.Location = new System.Drawing.Point(30, 29);
            this.checkBox_AutoBalanceChat.Name = "checkBox_AutoBalanceChat";
            this.checkBox_AutoBalanceChat.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AutoBalanceChat.TabIndex = 0;
            this.checkBox_AutoBalanceChat.Text = "自动均衡";
            this.checkBox_AutoBalanceChat.UseVisualStyleBackColor = true;
            this.checkBox_AutoBalanceChat.Click += new System.EventHandler(this.checkBox_AutoBalanceChat_Click);
            this.panel_ManualBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ManualBalance.Controls.Add(this.panel_ErrorResult);
            this.panel_ManualBalance.Controls.Add(this.panel_ManualBalanceChat);
            this.panel_ManualBalance.Location = new System.Drawing.Point(18, 60);
            this.panel_ManualBalance.Name = "panel_ManualBalance";
            this.panel_ManualBalance.Size = new System.Drawing.Size(491, 198);
            this.panel_ManualBalance.TabIndex = 13;
            this.panel_ManualBalance.Visible = false;
            this.panel_ErrorResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ErrorResult.Controls.Add(this.linkLabelErrResultInfo);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultBValue);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultGValue);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultRValue);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultB);
            this.panel_ErrorResult.Controls.Add(this.label_ErrResultInfo);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultG);
            this.panel_ErrorResult.Controls.Add(this.labelErrResultR);
            this.panel_ErrorResult.Location = new System.Drawing.Point(376, 8);
            this.panel_ErrorResult.Name = "panel_ErrorResult";
            this.panel_ErrorResult.Size = new System.Drawing.Size(105, 184);
            this.panel_ErrorResult.TabIndex = 12;
            this.linkLabelErrResultInfo.AutoEllipsis = true;
            this.linkLabelErrResultInfo.Location = new System.Drawing.Point(3, 163);
            this.linkLabelErrResultInfo.Name = "linkLabelErrResultInfo";
            this.linkLabelErrResultInfo.Size = new System.Drawing.Size(97, 18);
            this.linkLabelErrResultInfo.TabIndex = 45;
            this.linkLabelErrResultInfo.TabStop = true;
            this.linkLabelErrResultInfo.Text = "分量差异说明";
            this.linkLabelErrResultInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelErrResultInfo_LinkClicked);
            this.labelErrResultBValue.AutoSize = true;
            this.labelErrResultBValue.Location = new System.Drawing.Point(70, 111);
            this.labelErrResultBValue.Name = "labelErrResultBValue";
            this.labelErrResultBValue.Size = new System.Drawing.Size(17, 12);
            this.labelErrResultBValue.TabIndex = 44;
            this.labelErrResultBValue.Text = "20";
            this.labelErrResultGValue.AutoSize = true;
            this.labelErrResultGValue.Location = new System.Drawing.Point(70, 79);
            this.labelErrResultGValue.Name = "labelErrResultGValue";
            this.labelErrResultGValue.Size = new System.Drawing.Size(17, 12);
            this.labelErrResultGValue.TabIndex = 43;
            this.labelErrResultGValue.Text = "20";
            this.labelErrResultRValue.AutoSize = true;
            this.labelErrResultRValue.Location = new System.Drawing.Point(70, 46);
            this.labelErrResultRValue.Name = "labelErrResultRValue";
            this.labelErrResultRValue.Size = new System.Drawing.Size(17, 12);
            this.labelErrResultRValue.TabIndex = 42;
            this.labelErrResultRValue.Text = "20";
            this.labelErrResultB.AutoSize = true;
            this.labelErrResultB.Location = new System.Drawing.Point(13, 111);
            this.labelErrResultB.Name = "labelErrResultB";
            this.labelErrResultB.Size = new System.Drawing.Size(29, 12);
            this.labelErrResultB.TabIndex = 41;
            this.labelErrResultB.Text = "蓝：";
            this.label_ErrResultInfo.AutoEllipsis = true;
            this.label_ErrResultInfo.Location = new System.Drawing.Point(3, 12);
            this.label_ErrResultInfo.Name = "label_ErrResultInfo";
            this.label_ErrResultInfo.Size = new System.Drawing.Size(84, 18);
            this.label_ErrResultInfo.TabIndex = 0;
            this.label_ErrResultInfo.Text = "分量差异：";
            this.labelErrResultG.AutoSize = true;
            this.labelErrResultG.Location = new System.Drawing.Point(13, 79);
            this.labelErrResultG.Name = "labelErrResultG";
            this.labelErrResultG.Size = new System.Drawing.Size(29, 12);
            this.labelErrResultG.TabIndex = 40;
            this.labelErrResultG.Text = "绿：";
            this.labelErrResultR.AutoSize = true;
            this.labelErrResultR.Location = new System.Drawing.Point(13, 46);
            this.labelErrResultR.Name = "labelErrResultR";
            this.labelErrResultR.Size = new System.Drawing.Size(29, 12);
            this.labelErrResultR.TabIndex = 39;
            this.labelErrResultR.Text = "红：";
            this.panel_ManualBalanceChat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ManualBalanceChat.Controls.Add(this.crystalButton_CancelChat);
            this.panel_ManualBalanceChat.Controls.Add(this.tabControl_RGB);
            this.panel_ManualBalanceChat.Location = new System.Drawing.Point(3, 8);
            this.panel_ManualBalanceChat.Name = "panel_ManualBalanceChat";
            this.panel_ManualBalanceChat.Size = new System.Drawing.Size(367, 184);
            this.panel_ManualBalanceChat.TabIndex = 11;
            this.crystalButton_CancelChat.AutoEllipsis = true;
            this.crystalButton_CancelChat.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CancelChat.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelChat.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelChat.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CancelChat.ButtonCornorRadius = 5;
            this.crystalButton_CancelChat.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CancelChat.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CancelChat.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_CancelChat.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CancelChat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CancelChat.IsButtonFoucs = false;
            this.crystalButton_CancelChat.Location = new System.Drawing.Point(7, 150);
            this.crystalButton_CancelChat.Name = "crystalButton_CancelChat";
            this.crystalButton_CancelChat.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_CancelChat.TabIndex = 10;
            this.crystalButton_CancelChat.Text = "撤销调节";
            this.crystalButton_CancelChat.Transparency = 50;
            this.crystalButton_CancelChat.UseVisualStyleBackColor = false;
            this.crystalButton_CancelChat.Click += new System.EventHandler(this.crystalButton_CancelChat_Click);
            this.tabControl_RGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_RGB.Controls.Add(this.tabPage_R);
            this.tabControl_RGB.Controls.Add(this.tabPage_G);
            this.tabControl_RGB.Controls.Add(this.tabPage_B);
            this.tabControl_RGB.Location = new System.Drawing.Point(3, 12);
            this.tabControl_RGB.Name = "tabControl_RGB";
            this.tabControl_RGB.SelectedIndex = 0;
            this.tabControl_RGB.Size = new System.Drawing.Size(348, 133);
            this.tabControl_RGB.TabIndex = 1;
            this.tabControl_RGB.SelectedIndexChanged += new System.EventHandler(this.tabControl_RGB_SelectedIndexChanged);
            this.tabPage_R.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_R.Controls.Add(this.numericUpDown_ChatRB);
            this.tabPage_R.Controls.Add(this.numericUpDown_ChatRG);
            this.tabPage_R.Controls.Add(this.numericUpDown_ChatRR);
            this.tabPage_R.Controls.Add(this.label_ChatRB);
            this.tabPage_R.Controls.Add(this.label_ChatRG);
            this.tabPage_R.Controls.Add(this.label_ChatRR);
            this.tabPage_R.Controls.Add(this.hScrollBar_ChatRB);
            this.tabPage_R.Controls.Add(this.hScrollBar_ChatRG);
            this.tabPage_R.Controls.Add(this.labelChatRB);
            this.tabPage_R.Controls.Add(this.labelChatRG);
            this.tabPage_R.Controls.Add(this.labelChatRR);
            this.tabPage_R.Controls.Add(this.hScrollBar_ChatRR);
            this.tabPage_R.Location = new System.Drawing.Point(4, 22);
            this.tabPage_R.Name = "tabPage_R";
            this.tabPage_R.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_R.Size = new System.Drawing.Size(340, 107);
            this.tabPage_R.TabIndex = 0;
            this.tabPage_R.Text = "红色系数";
            this.numericUpDown_ChatRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatRB.Location = new System.Drawing.Point(288, 75);
            this.numericUpDown_ChatRB.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatRB.Name = "numericUpDown_ChatRB";
            this.numericUpDown_ChatRB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatRB.TabIndex = 53;
            this.numericUpDown_ChatRB.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatRB.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatRG.Location = new System.Drawing.Point(287, 43);
            this.numericUpDown_ChatRG.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatRG.Name = "numericUpDown_ChatRG";
            this.numericUpDown_ChatRG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatRG.TabIndex = 52;
            this.numericUpDown_ChatRG.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatRG.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatRR.Location = new System.Drawing.Point(287, 12);
            this.numericUpDown_ChatRR.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatRR.Name = "numericUpDown_ChatRR";
            this.numericUpDown_ChatRR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatRR.TabIndex = 51;
            this.numericUpDown_ChatRR.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatRR.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.label_ChatRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatRB.AutoSize = true;
            this.label_ChatRB.Location = new System.Drawing.Point(298, 79);
            this.label_ChatRB.Name = "label_ChatRB";
            this.label_ChatRB.Size = new System.Drawing.Size(29, 12);
            this.label_ChatRB.TabIndex = 38;
            this.label_ChatRB.Text = "2048";
            this.label_ChatRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatRG.AutoSize = true;
            this.label_ChatRG.Location = new System.Drawing.Point(298, 47);
            this.label_ChatRG.Name = "label_ChatRG";
            this.label_ChatRG.Size = new System.Drawing.Size(29, 12);
            this.label_ChatRG.TabIndex = 37;
            this.label_ChatRG.Text = "2048";
            this.label_ChatRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatRR.AutoSize = true;
            this.label_ChatRR.Location = new System.Drawing.Point(298, 14);
            this.label_ChatRR.Name = "label_ChatRR";
            this.label_ChatRR.Size = new System.Drawing.Size(29, 12);
            this.label_ChatRR.TabIndex = 36;
            this.label_ChatRR.Text = "2048";
            this.hScrollBar_ChatRB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatRB.LargeChange = 1;
            this.hScrollBar_ChatRB.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_ChatRB.Name = "hScrollBar_ChatRB";
            this.hScrollBar_ChatRB.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatRB.TabIndex = 35;
            this.hScrollBar_ChatRB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatRB.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.hScrollBar_ChatRG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatRG.LargeChange = 1;
            this.hScrollBar_ChatRG.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_ChatRG.Name = "hScrollBar_ChatRG";
            this.hScrollBar_ChatRG.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatRG.TabIndex = 34;
            this.hScrollBar_ChatRG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatRG.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.labelChatRB.AutoEllipsis = true;
            this.labelChatRB.Location = new System.Drawing.Point(13, 79);
            this.labelChatRB.Name = "labelChatRB";
            this.labelChatRB.Size = new System.Drawing.Size(68, 18);
            this.labelChatRB.TabIndex = 33;
            this.labelChatRB.Text = "蓝分量：";
            this.labelChatRG.AutoEllipsis = true;
            this.labelChatRG.Location = new System.Drawing.Point(13, 47);
            this.labelChatRG.Name = "labelChatRG";
            this.labelChatRG.Size = new System.Drawing.Size(68, 18);
            this.labelChatRG.TabIndex = 32;
            this.labelChatRG.Text = "绿分量：";
            this.labelChatRR.AutoEllipsis = true;
            this.labelChatRR.Location = new System.Drawing.Point(13, 14);
            this.labelChatRR.Name = "labelChatRR";
            this.labelChatRR.Size = new System.Drawing.Size(68, 18);
            this.labelChatRR.TabIndex = 31;
            this.labelChatRR.Text = "红分量：";
            this.hScrollBar_ChatRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatRR.LargeChange = 1;
            this.hScrollBar_ChatRR.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_ChatRR.Name = "hScrollBar_ChatRR";
            this.hScrollBar_ChatRR.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatRR.TabIndex = 30;
            this.hScrollBar_ChatRR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatRR.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.tabPage_G.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_G.Controls.Add(this.numericUpDown_ChatGB);
            this.tabPage_G.Controls.Add(this.numericUpDown_ChatGG);
            this.tabPage_G.Controls.Add(this.numericUpDown_ChatGR);
            this.tabPage_G.Controls.Add(this.label_ChatGB);
            this.tabPage_G.Controls.Add(this.label_ChatGG);
            this.tabPage_G.Controls.Add(this.label_ChatGR);
            this.tabPage_G.Controls.Add(this.hScrollBar_ChatGB);
            this.tabPage_G.Controls.Add(this.hScrollBar_ChatGG);
            this.tabPage_G.Controls.Add(this.labelChatGB);
            this.tabPage_G.Controls.Add(this.labelChatGG);
            this.tabPage_G.Controls.Add(this.labelChatGR);
            this.tabPage_G.Controls.Add(this.hScrollBar_ChatGR);
            this.tabPage_G.Location = new System.Drawing.Point(4, 22);
            this.tabPage_G.Name = "tabPage_G";
            this.tabPage_G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_G.Size = new System.Drawing.Size(340, 107);
            this.tabPage_G.TabIndex = 1;
            this.tabPage_G.Text = "绿色系数";
            this.numericUpDown_ChatGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatGB.Location = new System.Drawing.Point(288, 75);
            this.numericUpDown_ChatGB.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatGB.Name = "numericUpDown_ChatGB";
            this.numericUpDown_ChatGB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatGB.TabIndex = 56;
            this.numericUpDown_ChatGB.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatGB.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatGG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatGG.Location = new System.Drawing.Point(287, 43);
            this.numericUpDown_ChatGG.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatGG.Name = "numericUpDown_ChatGG";
            this.numericUpDown_ChatGG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatGG.TabIndex = 55;
            this.numericUpDown_ChatGG.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatGG.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatGR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatGR.Location = new System.Drawing.Point(287, 12);
            this.numericUpDown_ChatGR.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatGR.Name = "numericUpDown_ChatGR";
            this.numericUpDown_ChatGR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatGR.TabIndex = 54;
            this.numericUpDown_ChatGR.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatGR.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.label_ChatGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatGB.AutoSize = true;
            this.label_ChatGB.Location = new System.Drawing.Point(298, 79);
            this.label_ChatGB.Name = "label_ChatGB";
            this.label_ChatGB.Size = new System.Drawing.Size(29, 12);
            this.label_ChatGB.TabIndex = 47;
            this.label_ChatGB.Text = "2048";
            this.label_ChatGG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatGG.AutoSize = true;
            this.label_ChatGG.Location = new System.Drawing.Point(298, 47);
            this.label_ChatGG.Name = "label_ChatGG";
            this.label_ChatGG.Size = new System.Drawing.Size(29, 12);
            this.label_ChatGG.TabIndex = 46;
            this.label_ChatGG.Text = "2048";
            this.label_ChatGR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatGR.AutoSize = true;
            this.label_ChatGR.Location = new System.Drawing.Point(298, 14);
            this.label_ChatGR.Name = "label_ChatGR";
            this.label_ChatGR.Size = new System.Drawing.Size(29, 12);
            this.label_ChatGR.TabIndex = 45;
            this.label_ChatGR.Text = "2048";
            this.hScrollBar_ChatGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatGB.LargeChange = 1;
            this.hScrollBar_ChatGB.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_ChatGB.Name = "hScrollBar_ChatGB";
            this.hScrollBar_ChatGB.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatGB.TabIndex = 44;
            this.hScrollBar_ChatGB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatGB.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.hScrollBar_ChatGG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatGG.LargeChange = 1;
            this.hScrollBar_ChatGG.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_ChatGG.Name = "hScrollBar_ChatGG";
            this.hScrollBar_ChatGG.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatGG.TabIndex = 43;
            this.hScrollBar_ChatGG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatGG.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.labelChatGB.AutoEllipsis = true;
            this.labelChatGB.Location = new System.Drawing.Point(13, 79);
            this.labelChatGB.Name = "labelChatGB";
            this.labelChatGB.Size = new System.Drawing.Size(68, 18);
            this.labelChatGB.TabIndex = 42;
            this.labelChatGB.Text = "蓝分量：";
            this.labelChatGG.AutoEllipsis = true;
            this.labelChatGG.Location = new System.Drawing.Point(13, 47);
            this.labelChatGG.Name = "labelChatGG";
            this.labelChatGG.Size = new System.Drawing.Size(68, 18);
            this.labelChatGG.TabIndex = 41;
            this.labelChatGG.Text = "绿分量：";
            this.labelChatGR.AutoEllipsis = true;
            this.labelChatGR.Location = new System.Drawing.Point(13, 14);
            this.labelChatGR.Name = "labelChatGR";
            this.labelChatGR.Size = new System.Drawing.Size(68, 18);
            this.labelChatGR.TabIndex = 40;
            this.labelChatGR.Text = "红分量：";
            this.hScrollBar_ChatGR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatGR.LargeChange = 1;
            this.hScrollBar_ChatGR.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_ChatGR.Name = "hScrollBar_ChatGR";
            this.hScrollBar_ChatGR.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatGR.TabIndex = 39;
            this.hScrollBar_ChatGR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatGR.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.tabPage_B.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_B.Controls.Add(this.numericUpDown_ChatBR);
            this.tabPage_B.Controls.Add(this.numericUpDown_ChatBB);
            this.tabPage_B.Controls.Add(this.numericUpDown_ChatBG);
            this.tabPage_B.Controls.Add(this.label_ChatBB);
            this.tabPage_B.Controls.Add(this.label_ChatBG);
            this.tabPage_B.Controls.Add(this.label_ChatBR);
            this.tabPage_B.Controls.Add(this.hScrollBar_ChatBB);
            this.tabPage_B.Controls.Add(this.hScrollBar_ChatBG);
            this.tabPage_B.Controls.Add(this.labelChatBB);
            this.tabPage_B.Controls.Add(this.labelChatBG);
            this.tabPage_B.Controls.Add(this.labelChatBR);
            this.tabPage_B.Controls.Add(this.hScrollBar_ChatBR);
            this.tabPage_B.Location = new System.Drawing.Point(4, 22);
            this.tabPage_B.Name = "tabPage_B";
            this.tabPage_B.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_B.Size = new System.Drawing.Size(340, 107);
            this.tabPage_B.TabIndex = 2;
            this.tabPage_B.Text = "蓝色系数";
            this.numericUpDown_ChatBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatBR.Location = new System.Drawing.Point(287, 12);
            this.numericUpDown_ChatBR.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatBR.Name = "numericUpDown_ChatBR";
            this.numericUpDown_ChatBR.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatBR.TabIndex = 57;
            this.numericUpDown_ChatBR.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatBR.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatBB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatBB.Location = new System.Drawing.Point(288, 75);
            this.numericUpDown_ChatBB.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatBB.Name = "numericUpDown_ChatBB";
            this.numericUpDown_ChatBB.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatBB.TabIndex = 59;
            this.numericUpDown_ChatBB.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatBB.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.numericUpDown_ChatBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_ChatBG.Location = new System.Drawing.Point(287, 43);
            this.numericUpDown_ChatBG.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_ChatBG.Name = "numericUpDown_ChatBG";
            this.numericUpDown_ChatBG.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ChatBG.TabIndex = 58;
            this.numericUpDown_ChatBG.Value = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown_ChatBG.ValueChanged += new System.EventHandler(this.numericUpDown_ChatRR_ValueChanged);
            this.label_ChatBB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatBB.AutoSize = true;
            this.label_ChatBB.Location = new System.Drawing.Point(298, 79);
            this.label_ChatBB.Name = "label_ChatBB";
            this.label_ChatBB.Size = new System.Drawing.Size(29, 12);
            this.label_ChatBB.TabIndex = 47;
            this.label_ChatBB.Text = "2048";
            this.label_ChatBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatBG.AutoSize = true;
            this.label_ChatBG.Location = new System.Drawing.Point(298, 47);
            this.label_ChatBG.Name = "label_ChatBG";
            this.label_ChatBG.Size = new System.Drawing.Size(29, 12);
            this.label_ChatBG.TabIndex = 46;
            this.label_ChatBG.Text = "2048";
            this.label_ChatBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ChatBR.AutoSize = true;
            this.label_ChatBR.Location = new System.Drawing.Point(298, 14);
            this.label_ChatBR.Name = "label_ChatBR";
            this.label_ChatBR.Size = new System.Drawing.Size(29, 12);
            this.label_ChatBR.TabIndex = 45;
            this.label_ChatBR.Text = "2048";
            this.hScrollBar_ChatBB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatBB.LargeChange = 1;
            this.hScrollBar_ChatBB.Location = new System.Drawing.Point(84, 77);
            this.hScrollBar_ChatBB.Name = "hScrollBar_ChatBB";
            this.hScrollBar_ChatBB.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatBB.TabIndex = 44;
            this.hScrollBar_ChatBB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatBB.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.hScrollBar_ChatBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatBG.LargeChange = 1;
            this.hScrollBar_ChatBG.Location = new System.Drawing.Point(84, 45);
            this.hScrollBar_ChatBG.Name = "hScrollBar_ChatBG";
            this.hScrollBar_ChatBG.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatBG.TabIndex = 43;
            this.hScrollBar_ChatBG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatBG.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.labelChatBB.AutoEllipsis = true;
            this.labelChatBB.Location = new System.Drawing.Point(13, 79);
            this.labelChatBB.Name = "labelChatBB";
            this.labelChatBB.Size = new System.Drawing.Size(68, 18);
            this.labelChatBB.TabIndex = 42;
            this.labelChatBB.Text = "蓝分量：";
            this.labelChatBG.AutoEllipsis = true;
            this.labelChatBG.Location = new System.Drawing.Point(13, 47);
            this.labelChatBG.Name = "labelChatBG";
            this.labelChatBG.Size = new System.Drawing.Size(68, 18);
            this.labelChatBG.TabIndex = 41;
            this.labelChatBG.Text = "绿分量：";
            this.labelChatBR.AutoEllipsis = true;
            this.labelChatBR.Location = new System.Drawing.Point(13, 14);
            this.labelChatBR.Name = "labelChatBR";
            this.labelChatBR.Size = new System.Drawing.Size(68, 18);
            this.labelChatBR.TabIndex = 40;
            this.labelChatBR.Text = "红分量：";
            this.hScrollBar_ChatBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ChatBR.LargeChange = 1;
            this.hScrollBar_ChatBR.Location = new System.Drawing.Point(84, 12);
            this.hScrollBar_ChatBR.Name = "hScrollBar_ChatBR";
            this.hScrollBar_ChatBR.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar_ChatBR.TabIndex = 39;
            this.hScrollBar_ChatBR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ChatRB_Scroll);
            this.hScrollBar_ChatBR.ValueChanged += new System.EventHandler(this.hScrollBar_ChatRB_ValueChanged);
            this.panel_AutoBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_AutoBalance.Controls.Add(this.label_BalanceOver);
            this.panel_AutoBalance.Controls.Add(this.label_NoBalanceInfo);
            this.panel_AutoBalance.Controls.Add(this.crystalButton_StartBalanceChat);
            this.panel_AutoBalance.Location = new System.Drawing.Point(18, 60);
            this.panel_AutoBalance.Name = "panel_AutoBalance";
            this.panel_AutoBalance.Size = new System.Drawing.Size(491, 198);
            this.panel_AutoBalance.TabIndex = 14;
            this.label_BalanceOver.AutoEllipsis = true;
            this.label_BalanceOver.ForeColor = System.Drawing.Color.Red;
            this.label_BalanceOver.Location = new System.Drawing.Point(9, 132);
            this.label_BalanceOver.Name = "label_BalanceOver";
            this.label_BalanceOver.Size = new System.Drawing.Size(457, 56);
            this.label_BalanceOver.TabIndex = 19;
            this.label_BalanceOver.Text = "自动均衡已完成，再次点击启动均衡，则进行重新均衡";
            this.label_BalanceOver.Visible = false;
            this.label_NoBalanceInfo.AutoEllipsis = true;
            this.label_NoBalanceInfo.ForeColor = System.Drawing.Color.Red;
            this.label_NoBalanceInfo.Location = new System.Drawing.Point(9, 9);
            this.label_NoBalanceInfo.Name = "label_NoBalanceInfo";
            this.label_NoBalanceInfo.Size = new System.Drawing.Size(457, 56);
            this.label_NoBalanceInfo.TabIndex = 18;
            this.label_NoBalanceInfo.Text = "若调节白色时没有进行拉杆值变化，则无法启动均衡";
            this.label_NoBalanceInfo.Visible = false;
            this.crystalButton_StartBalanceChat.AutoEllipsis = true;
            this.crystalButton_StartBalanceChat.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_StartBalanceChat.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_StartBalanceChat.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_StartBalanceChat.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_StartBalanceChat.ButtonCornorRadius = 5;
            this.crystalButton_StartBalanceChat.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_StartBalanceChat.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_StartBalanceChat.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_StartBalanceChat.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_StartBalanceChat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_StartBalanceChat.IsButtonFoucs = false;
            this.crystalButton_StartBalanceChat.Location = new System.Drawing.Point(196, 82);
            this.crystalButton_StartBalanceChat.Name = "crystalButton_StartBalanceChat";
            this.crystalButton_StartBalanceChat.Size = new System.Drawing.Size(100, 29);
            this.crystalButton_StartBalanceChat.TabIndex = 10;
            this.crystalButton_StartBalanceChat.Text = "启动均衡";
            this.crystalButton_StartBalanceChat.Transparency = 50;
            this.crystalButton_StartBalanceChat.UseVisualStyleBackColor = false;
            this.crystalButton_StartBalanceChat.Click += new System.EventHandler(this.crystalButton_StartBalanceChat_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_BalanceChat);
            this.Name = "UC_BalanceChatBatch";
            this.Size = new System.Drawing.Size(600, 310);
            this.VisibleChanged += new System.EventHandler(this.UC_BalanceChatBatch_VisibleChanged);
            this.groupBox_BalanceChat.ResumeLayout(false);
            this.groupBox_BalanceChat.PerformLayout();
            this.panel_ManualBalance.ResumeLayout(false);
            this.panel_ErrorResult.ResumeLayout(false);
            this.panel_ErrorResult.PerformLayout();
            this.panel_ManualBalanceChat.ResumeLayout(false);
            this.tabControl_RGB.ResumeLayout(false);
            this.tabPage_R.ResumeLayout(false);
            this.tabPage_R.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatRR)).EndInit();
            this.tabPage_G.ResumeLayout(false);
            this.tabPage_G.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatGR)).EndInit();
            this.tabPage_B.ResumeLayout(false);
            this.tabPage_B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChatBG)).EndInit();
            this.panel_AutoBalance.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_BalanceChat;
        private System.Windows.Forms.CheckBox checkBox_AutoBalanceChat;
        private Nova.Control.CrystalButton crystalButton_StartBalanceChat;
        private System.Windows.Forms.Panel panel_ManualBalanceChat;
        private System.Windows.Forms.TabControl tabControl_RGB;
        private System.Windows.Forms.TabPage tabPage_R;
        private System.Windows.Forms.Label label_ChatRB;
        private System.Windows.Forms.Label label_ChatRG;
        private System.Windows.Forms.Label label_ChatRR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatRB;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatRG;
        private System.Windows.Forms.Label labelChatRB;
        private System.Windows.Forms.Label labelChatRG;
        private System.Windows.Forms.Label labelChatRR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatRR;
        private System.Windows.Forms.TabPage tabPage_G;
        private System.Windows.Forms.Label label_ChatGB;
        private System.Windows.Forms.Label label_ChatGG;
        private System.Windows.Forms.Label label_ChatGR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatGB;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatGG;
        private System.Windows.Forms.Label labelChatGB;
        private System.Windows.Forms.Label labelChatGG;
        private System.Windows.Forms.Label labelChatGR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatGR;
        private System.Windows.Forms.TabPage tabPage_B;
        private System.Windows.Forms.Label label_ChatBB;
        private System.Windows.Forms.Label label_ChatBG;
        private System.Windows.Forms.Label label_ChatBR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatBB;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatBG;
        private System.Windows.Forms.Label labelChatBB;
        private System.Windows.Forms.Label labelChatBG;
        private System.Windows.Forms.Label labelChatBR;
        private System.Windows.Forms.HScrollBar hScrollBar_ChatBR;
        private System.Windows.Forms.Panel panel_ErrorResult;
        private System.Windows.Forms.Label label_ErrResultInfo;
        private System.Windows.Forms.Label labelErrResultBValue;
        private System.Windows.Forms.Label labelErrResultGValue;
        private System.Windows.Forms.Label labelErrResultRValue;
        private System.Windows.Forms.Label labelErrResultB;
        private System.Windows.Forms.Label labelErrResultG;
        private System.Windows.Forms.Label labelErrResultR;
        private Nova.Control.CrystalButton crystalButton_CancelChat;
        private System.Windows.Forms.Panel panel_ManualBalance;
        private System.Windows.Forms.Panel panel_AutoBalance;
        private System.Windows.Forms.LinkLabel linkLabelErrResultInfo;
        private System.Windows.Forms.ComboBox comboBox_ReferenceBatch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatRB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatRG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatRR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatGB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatGG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatGR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatBB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatBG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChatBR;
        private System.Windows.Forms.Label label_NoBalanceInfo;
        private System.Windows.Forms.Label label_BalanceOver;
    }
}
