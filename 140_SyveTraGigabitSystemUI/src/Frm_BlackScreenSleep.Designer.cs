using Nova.Control;
namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_BlackScreenSleep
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Manual = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.grpSingle = new System.Windows.Forms.GroupBox();
            this.numericUpDown_sender = new System.Windows.Forms.NumericUpDown();
            this.btnSleepStartSingle = new Nova.Control.CrystalButton();
            this.btnSleepStopSingle = new Nova.Control.CrystalButton();
            this.label_Sender = new System.Windows.Forms.Label();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.label_Scanner = new System.Windows.Forms.Label();
            this.label_Port = new System.Windows.Forms.Label();
            this.numericUpDown_scanerIndex = new System.Windows.Forms.NumericUpDown();
            this.grpScreen = new System.Windows.Forms.GroupBox();
            this.btnSleepStartBatch = new Nova.Control.CrystalButton();
            this.btnSleepStopBatch = new Nova.Control.CrystalButton();
            this.pnlScreenMain = new System.Windows.Forms.FlowLayoutPanel();
            this.ucScreen = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label_com = new System.Windows.Forms.Label();
            this.cboComPort = new Nova.Control.ComboBoxWithTooltip();
            this.label_SleepMode = new System.Windows.Forms.Label();
            this.panel_Auto = new System.Windows.Forms.Panel();
            this.groupBox_SleepRule = new System.Windows.Forms.GroupBox();
            this.label_Tip1 = new System.Windows.Forms.Label();
            this.label_Tip2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nUD_SleepWaitTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label_SleepWaitTime = new System.Windows.Forms.Label();
            this.nUD_SleepWakeTime = new System.Windows.Forms.NumericUpDown();
            this.label_SleepWakeTime = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Manuel = new System.Windows.Forms.TabPage();
            this.tab_Auto = new System.Windows.Forms.TabPage();
            this.cmb_DormancyMode = new Nova.Control.ComboBoxWithTooltip();
            this.rdb_SendDormancy = new Nova.Control.CrystalButton();
            this.panel_Manual.SuspendLayout();
            this.grpSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanerIndex)).BeginInit();
            this.grpScreen.SuspendLayout();
            this.pnlScreenMain.SuspendLayout();
            this.panel_Auto.SuspendLayout();
            this.groupBox_SleepRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SleepWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SleepWakeTime)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tab_Manuel.SuspendLayout();
            this.tab_Auto.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Manual
            // 
            this.panel_Manual.Controls.Add(this.txtMessage);
            this.panel_Manual.Controls.Add(this.grpSingle);
            this.panel_Manual.Controls.Add(this.grpScreen);
            this.panel_Manual.Location = new System.Drawing.Point(6, 14);
            this.panel_Manual.Name = "panel_Manual";
            this.panel_Manual.Size = new System.Drawing.Size(768, 549);
            this.panel_Manual.TabIndex = 0;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.AliceBlue;
            this.txtMessage.Location = new System.Drawing.Point(8, 347);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(745, 192);
            this.txtMessage.TabIndex = 32;
            this.txtMessage.Text = "";
            // 
            // grpSingle
            // 
            this.grpSingle.BackColor = System.Drawing.Color.Transparent;
            this.grpSingle.Controls.Add(this.numericUpDown_sender);
            this.grpSingle.Controls.Add(this.btnSleepStartSingle);
            this.grpSingle.Controls.Add(this.btnSleepStopSingle);
            this.grpSingle.Controls.Add(this.label_Sender);
            this.grpSingle.Controls.Add(this.numericUpDown_port);
            this.grpSingle.Controls.Add(this.label_Scanner);
            this.grpSingle.Controls.Add(this.label_Port);
            this.grpSingle.Controls.Add(this.numericUpDown_scanerIndex);
            this.grpSingle.Location = new System.Drawing.Point(7, 250);
            this.grpSingle.Name = "grpSingle";
            this.grpSingle.Size = new System.Drawing.Size(746, 82);
            this.grpSingle.TabIndex = 31;
            this.grpSingle.TabStop = false;
            this.grpSingle.Text = "指定休眠";
            // 
            // numericUpDown_sender
            // 
            this.numericUpDown_sender.Location = new System.Drawing.Point(94, 33);
            this.numericUpDown_sender.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_sender.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_sender.Name = "numericUpDown_sender";
            this.numericUpDown_sender.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_sender.TabIndex = 11;
            this.numericUpDown_sender.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSleepStartSingle
            // 
            this.btnSleepStartSingle.AutoEllipsis = true;
            this.btnSleepStartSingle.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSleepStartSingle.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStartSingle.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStartSingle.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSleepStartSingle.ButtonCornorRadius = 3;
            this.btnSleepStartSingle.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStartSingle.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStartSingle.ForeColor = System.Drawing.Color.Black;
            this.btnSleepStartSingle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSleepStartSingle.IsButtonFoucs = false;
            this.btnSleepStartSingle.Location = new System.Drawing.Point(570, 25);
            this.btnSleepStartSingle.Name = "btnSleepStartSingle";
            this.btnSleepStartSingle.Size = new System.Drawing.Size(77, 32);
            this.btnSleepStartSingle.TabIndex = 2;
            this.btnSleepStartSingle.Text = "休眠开始";
            this.btnSleepStartSingle.Transparency = 50;
            this.btnSleepStartSingle.UseVisualStyleBackColor = false;
            this.btnSleepStartSingle.Click += new System.EventHandler(this.btnSleepStartSingle_Click);
            // 
            // btnSleepStopSingle
            // 
            this.btnSleepStopSingle.AutoEllipsis = true;
            this.btnSleepStopSingle.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSleepStopSingle.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStopSingle.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStopSingle.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSleepStopSingle.ButtonCornorRadius = 3;
            this.btnSleepStopSingle.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStopSingle.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStopSingle.ForeColor = System.Drawing.Color.Black;
            this.btnSleepStopSingle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSleepStopSingle.IsButtonFoucs = false;
            this.btnSleepStopSingle.Location = new System.Drawing.Point(653, 25);
            this.btnSleepStopSingle.Name = "btnSleepStopSingle";
            this.btnSleepStopSingle.Size = new System.Drawing.Size(77, 32);
            this.btnSleepStopSingle.TabIndex = 3;
            this.btnSleepStopSingle.Text = "休眠结束";
            this.btnSleepStopSingle.Transparency = 50;
            this.btnSleepStopSingle.UseVisualStyleBackColor = false;
            this.btnSleepStopSingle.Click += new System.EventHandler(this.btnSleepStopSingle_Click);
            // 
            // label_Sender
            // 
            this.label_Sender.AutoEllipsis = true;
            this.label_Sender.Location = new System.Drawing.Point(8, 33);
            this.label_Sender.Name = "label_Sender";
            this.label_Sender.Size = new System.Drawing.Size(80, 20);
            this.label_Sender.TabIndex = 14;
            this.label_Sender.Text = "发送卡:";
            this.label_Sender.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(283, 33);
            this.numericUpDown_port.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_port.TabIndex = 12;
            this.numericUpDown_port.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_Scanner
            // 
            this.label_Scanner.AutoEllipsis = true;
            this.label_Scanner.Location = new System.Drawing.Point(369, 33);
            this.label_Scanner.Name = "label_Scanner";
            this.label_Scanner.Size = new System.Drawing.Size(92, 20);
            this.label_Scanner.TabIndex = 16;
            this.label_Scanner.Text = "接收卡:";
            this.label_Scanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Port
            // 
            this.label_Port.AutoEllipsis = true;
            this.label_Port.Location = new System.Drawing.Point(180, 33);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(98, 20);
            this.label_Port.TabIndex = 15;
            this.label_Port.Text = "网口:";
            this.label_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_scanerIndex
            // 
            this.numericUpDown_scanerIndex.Location = new System.Drawing.Point(469, 33);
            this.numericUpDown_scanerIndex.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_scanerIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_scanerIndex.Name = "numericUpDown_scanerIndex";
            this.numericUpDown_scanerIndex.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_scanerIndex.TabIndex = 13;
            this.numericUpDown_scanerIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // grpScreen
            // 
            this.grpScreen.BackColor = System.Drawing.Color.Transparent;
            this.grpScreen.Controls.Add(this.btnSleepStartBatch);
            this.grpScreen.Controls.Add(this.btnSleepStopBatch);
            this.grpScreen.Controls.Add(this.pnlScreenMain);
            this.grpScreen.Location = new System.Drawing.Point(7, 7);
            this.grpScreen.Name = "grpScreen";
            this.grpScreen.Size = new System.Drawing.Size(746, 232);
            this.grpScreen.TabIndex = 30;
            this.grpScreen.TabStop = false;
            this.grpScreen.Text = "按屏体";
            // 
            // btnSleepStartBatch
            // 
            this.btnSleepStartBatch.AutoEllipsis = true;
            this.btnSleepStartBatch.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSleepStartBatch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStartBatch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStartBatch.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSleepStartBatch.ButtonCornorRadius = 3;
            this.btnSleepStartBatch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStartBatch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStartBatch.ForeColor = System.Drawing.Color.Black;
            this.btnSleepStartBatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSleepStartBatch.IsButtonFoucs = false;
            this.btnSleepStartBatch.Location = new System.Drawing.Point(653, 44);
            this.btnSleepStartBatch.Name = "btnSleepStartBatch";
            this.btnSleepStartBatch.Size = new System.Drawing.Size(77, 32);
            this.btnSleepStartBatch.TabIndex = 4;
            this.btnSleepStartBatch.Text = "休眠开始";
            this.btnSleepStartBatch.Transparency = 50;
            this.btnSleepStartBatch.UseVisualStyleBackColor = false;
            this.btnSleepStartBatch.Click += new System.EventHandler(this.btnSleepStartBatch_Click);
            // 
            // btnSleepStopBatch
            // 
            this.btnSleepStopBatch.AutoEllipsis = true;
            this.btnSleepStopBatch.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSleepStopBatch.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStopBatch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStopBatch.ButtonClickColor = System.Drawing.Color.Green;
            this.btnSleepStopBatch.ButtonCornorRadius = 3;
            this.btnSleepStopBatch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.btnSleepStopBatch.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.btnSleepStopBatch.ForeColor = System.Drawing.Color.Black;
            this.btnSleepStopBatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSleepStopBatch.IsButtonFoucs = false;
            this.btnSleepStopBatch.Location = new System.Drawing.Point(653, 106);
            this.btnSleepStopBatch.Name = "btnSleepStopBatch";
            this.btnSleepStopBatch.Size = new System.Drawing.Size(77, 32);
            this.btnSleepStopBatch.TabIndex = 5;
            this.btnSleepStopBatch.Text = "休眠结束";
            this.btnSleepStopBatch.Transparency = 50;
            this.btnSleepStopBatch.UseVisualStyleBackColor = false;
            this.btnSleepStopBatch.Click += new System.EventHandler(this.btnSleepStopBatch_Click);
            // 
            // pnlScreenMain
            // 
            this.pnlScreenMain.AutoScroll = true;
            this.pnlScreenMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlScreenMain.Controls.Add(this.ucScreen);
            this.pnlScreenMain.Controls.Add(this.button1);
            this.pnlScreenMain.Controls.Add(this.button2);
            this.pnlScreenMain.Controls.Add(this.button3);
            this.pnlScreenMain.Controls.Add(this.button4);
            this.pnlScreenMain.Location = new System.Drawing.Point(10, 20);
            this.pnlScreenMain.Name = "pnlScreenMain";
            this.pnlScreenMain.Size = new System.Drawing.Size(627, 197);
            this.pnlScreenMain.TabIndex = 0;
            // 
            // ucScreen
            // 
            this.ucScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucScreen.Font = new System.Drawing.Font("宋体", 12F);
            this.ucScreen.Location = new System.Drawing.Point(6, 6);
            this.ucScreen.Margin = new System.Windows.Forms.Padding(6);
            this.ucScreen.Name = "ucScreen";
            this.ucScreen.Size = new System.Drawing.Size(300, 50);
            this.ucScreen.TabIndex = 0;
            this.ucScreen.Text = "艾比森定制测试-显示屏1";
            this.ucScreen.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button1.Font = new System.Drawing.Font("宋体", 12F);
            this.button1.Location = new System.Drawing.Point(318, 6);
            this.button1.Margin = new System.Windows.Forms.Padding(6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(300, 50);
            this.button1.TabIndex = 1;
            this.button1.Text = "艾比森定制测试-显示屏2";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("宋体", 12F);
            this.button2.Location = new System.Drawing.Point(6, 68);
            this.button2.Margin = new System.Windows.Forms.Padding(6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(300, 50);
            this.button2.TabIndex = 2;
            this.button2.Text = "艾比森定制测试-显示屏3";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button3.Font = new System.Drawing.Font("宋体", 12F);
            this.button3.Location = new System.Drawing.Point(318, 68);
            this.button3.Margin = new System.Windows.Forms.Padding(6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(300, 50);
            this.button3.TabIndex = 3;
            this.button3.Text = "艾比森定制测试-显示屏4";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("宋体", 12F);
            this.button4.Location = new System.Drawing.Point(6, 130);
            this.button4.Margin = new System.Windows.Forms.Padding(6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(300, 50);
            this.button4.TabIndex = 4;
            this.button4.Text = "艾比森定制测试-显示屏5";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label_com
            // 
            this.label_com.Location = new System.Drawing.Point(12, 16);
            this.label_com.Name = "label_com";
            this.label_com.Size = new System.Drawing.Size(40, 20);
            this.label_com.TabIndex = 29;
            this.label_com.Text = "COM:";
            this.label_com.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboComPort
            // 
            this.cboComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComPort.FormattingEnabled = true;
            this.cboComPort.Location = new System.Drawing.Point(63, 16);
            this.cboComPort.Name = "cboComPort";
            this.cboComPort.Size = new System.Drawing.Size(208, 20);
            this.cboComPort.TabIndex = 30;
            this.cboComPort.SelectedIndexChanged += new System.EventHandler(this.cboComPort_SelectedIndexChanged);
            // 
            // label_SleepMode
            // 
            this.label_SleepMode.AutoEllipsis = true;
            this.label_SleepMode.Location = new System.Drawing.Point(313, 16);
            this.label_SleepMode.Name = "label_SleepMode";
            this.label_SleepMode.Size = new System.Drawing.Size(103, 20);
            this.label_SleepMode.TabIndex = 31;
            this.label_SleepMode.Text = "休眠模式：";
            this.label_SleepMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Auto
            // 
            this.panel_Auto.Controls.Add(this.groupBox_SleepRule);
            this.panel_Auto.Location = new System.Drawing.Point(6, 14);
            this.panel_Auto.Name = "panel_Auto";
            this.panel_Auto.Size = new System.Drawing.Size(720, 549);
            this.panel_Auto.TabIndex = 34;
            // 
            // groupBox_SleepRule
            // 
            this.groupBox_SleepRule.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SleepRule.Controls.Add(this.label_Tip1);
            this.groupBox_SleepRule.Controls.Add(this.label_Tip2);
            this.groupBox_SleepRule.Controls.Add(this.label2);
            this.groupBox_SleepRule.Controls.Add(this.label1);
            this.groupBox_SleepRule.Controls.Add(this.nUD_SleepWaitTime);
            this.groupBox_SleepRule.Controls.Add(this.crystalButton_Send);
            this.groupBox_SleepRule.Controls.Add(this.label_SleepWaitTime);
            this.groupBox_SleepRule.Controls.Add(this.nUD_SleepWakeTime);
            this.groupBox_SleepRule.Controls.Add(this.label_SleepWakeTime);
            this.groupBox_SleepRule.Location = new System.Drawing.Point(9, 7);
            this.groupBox_SleepRule.Name = "groupBox_SleepRule";
            this.groupBox_SleepRule.Size = new System.Drawing.Size(698, 193);
            this.groupBox_SleepRule.TabIndex = 32;
            this.groupBox_SleepRule.TabStop = false;
            this.groupBox_SleepRule.Text = "休眠规则";
            // 
            // label_Tip1
            // 
            this.label_Tip1.AutoEllipsis = true;
            this.label_Tip1.Location = new System.Drawing.Point(320, 41);
            this.label_Tip1.Name = "label_Tip1";
            this.label_Tip1.Size = new System.Drawing.Size(350, 20);
            this.label_Tip1.TabIndex = 18;
            this.label_Tip1.Text = "输入源无画面时，等待时长进入休眠模式";
            this.label_Tip1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Tip2
            // 
            this.label_Tip2.AutoEllipsis = true;
            this.label_Tip2.Location = new System.Drawing.Point(320, 80);
            this.label_Tip2.Name = "label_Tip2";
            this.label_Tip2.Size = new System.Drawing.Size(350, 20);
            this.label_Tip2.TabIndex = 19;
            this.label_Tip2.Text = "输入源画面恢复时，等待时长退出休眠模式";
            this.label_Tip2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(282, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "s";
            // 
            // nUD_SleepWaitTime
            // 
            this.nUD_SleepWaitTime.Location = new System.Drawing.Point(148, 41);
            this.nUD_SleepWaitTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nUD_SleepWaitTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_SleepWaitTime.Name = "nUD_SleepWaitTime";
            this.nUD_SleepWaitTime.Size = new System.Drawing.Size(120, 21);
            this.nUD_SleepWaitTime.TabIndex = 11;
            this.nUD_SleepWaitTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(604, 136);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_Send.TabIndex = 2;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // label_SleepWaitTime
            // 
            this.label_SleepWaitTime.AutoEllipsis = true;
            this.label_SleepWaitTime.Location = new System.Drawing.Point(17, 41);
            this.label_SleepWaitTime.Name = "label_SleepWaitTime";
            this.label_SleepWaitTime.Size = new System.Drawing.Size(125, 20);
            this.label_SleepWaitTime.TabIndex = 14;
            this.label_SleepWaitTime.Text = "休眠等待时间";
            this.label_SleepWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nUD_SleepWakeTime
            // 
            this.nUD_SleepWakeTime.Location = new System.Drawing.Point(148, 80);
            this.nUD_SleepWakeTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nUD_SleepWakeTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_SleepWakeTime.Name = "nUD_SleepWakeTime";
            this.nUD_SleepWakeTime.Size = new System.Drawing.Size(120, 21);
            this.nUD_SleepWakeTime.TabIndex = 12;
            this.nUD_SleepWakeTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_SleepWakeTime
            // 
            this.label_SleepWakeTime.AutoEllipsis = true;
            this.label_SleepWakeTime.Location = new System.Drawing.Point(17, 80);
            this.label_SleepWakeTime.Name = "label_SleepWakeTime";
            this.label_SleepWakeTime.Size = new System.Drawing.Size(125, 20);
            this.label_SleepWakeTime.TabIndex = 15;
            this.label_SleepWakeTime.Text = "休眠唤醒时间";
            this.label_SleepWakeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Manuel);
            this.tabControl1.Controls.Add(this.tab_Auto);
            this.tabControl1.Location = new System.Drawing.Point(14, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(823, 615);
            this.tabControl1.TabIndex = 35;
            // 
            // tab_Manuel
            // 
            this.tab_Manuel.Controls.Add(this.panel_Manual);
            this.tab_Manuel.Location = new System.Drawing.Point(4, 22);
            this.tab_Manuel.Name = "tab_Manuel";
            this.tab_Manuel.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Manuel.Size = new System.Drawing.Size(815, 589);
            this.tab_Manuel.TabIndex = 0;
            this.tab_Manuel.Text = "手动模式";
            this.tab_Manuel.UseVisualStyleBackColor = true;
            // 
            // tab_Auto
            // 
            this.tab_Auto.Controls.Add(this.panel_Auto);
            this.tab_Auto.Location = new System.Drawing.Point(4, 22);
            this.tab_Auto.Name = "tab_Auto";
            this.tab_Auto.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Auto.Size = new System.Drawing.Size(815, 589);
            this.tab_Auto.TabIndex = 1;
            this.tab_Auto.Text = "无源模式";
            this.tab_Auto.UseVisualStyleBackColor = true;
            // 
            // cmb_DormancyMode
            // 
            this.cmb_DormancyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DormancyMode.FormattingEnabled = true;
            this.cmb_DormancyMode.Items.AddRange(new object[] {
            "黑屏+休眠",
            "黑屏"});
            this.cmb_DormancyMode.Location = new System.Drawing.Point(422, 16);
            this.cmb_DormancyMode.Name = "cmb_DormancyMode";
            this.cmb_DormancyMode.Size = new System.Drawing.Size(108, 20);
            this.cmb_DormancyMode.TabIndex = 36;
            // 
            // rdb_SendDormancy
            // 
            this.rdb_SendDormancy.AutoEllipsis = true;
            this.rdb_SendDormancy.BackColor = System.Drawing.Color.DodgerBlue;
            this.rdb_SendDormancy.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.rdb_SendDormancy.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.rdb_SendDormancy.ButtonClickColor = System.Drawing.Color.Green;
            this.rdb_SendDormancy.ButtonCornorRadius = 3;
            this.rdb_SendDormancy.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.rdb_SendDormancy.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.rdb_SendDormancy.ForeColor = System.Drawing.Color.Black;
            this.rdb_SendDormancy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdb_SendDormancy.IsButtonFoucs = false;
            this.rdb_SendDormancy.Location = new System.Drawing.Point(581, 10);
            this.rdb_SendDormancy.Name = "rdb_SendDormancy";
            this.rdb_SendDormancy.Size = new System.Drawing.Size(77, 32);
            this.rdb_SendDormancy.TabIndex = 37;
            this.rdb_SendDormancy.Text = "发送";
            this.rdb_SendDormancy.Transparency = 50;
            this.rdb_SendDormancy.UseVisualStyleBackColor = false;
            this.rdb_SendDormancy.Click += new System.EventHandler(this.rdb_SendDormancy_Click);
            // 
            // Frm_BlackScreenSleep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(862, 691);
            this.Controls.Add(this.rdb_SendDormancy);
            this.Controls.Add(this.cmb_DormancyMode);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label_SleepMode);
            this.Controls.Add(this.cboComPort);
            this.Controls.Add(this.label_com);
            this.Name = "Frm_BlackScreenSleep";
            this.ShowIcon = false;
            this.Text = "黑屏休眠";
            this.Load += new System.EventHandler(this.FrmBlackScreenSleep_Load);
            this.panel_Manual.ResumeLayout(false);
            this.grpSingle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanerIndex)).EndInit();
            this.grpScreen.ResumeLayout(false);
            this.pnlScreenMain.ResumeLayout(false);
            this.panel_Auto.ResumeLayout(false);
            this.groupBox_SleepRule.ResumeLayout(false);
            this.groupBox_SleepRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SleepWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SleepWakeTime)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tab_Manuel.ResumeLayout(false);
            this.tab_Auto.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_Manual;
        private System.Windows.Forms.Label label_com;
        private ComboBoxWithTooltip cboComPort;
        private System.Windows.Forms.GroupBox grpScreen;
        private CrystalButton btnSleepStartBatch;
        private CrystalButton btnSleepStopBatch;
        private System.Windows.Forms.FlowLayoutPanel pnlScreenMain;
        private System.Windows.Forms.Button ucScreen;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.GroupBox grpSingle;
        private System.Windows.Forms.NumericUpDown numericUpDown_sender;
        private CrystalButton btnSleepStartSingle;
        private CrystalButton btnSleepStopSingle;
        private System.Windows.Forms.Label label_Sender;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private System.Windows.Forms.Label label_Scanner;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.NumericUpDown numericUpDown_scanerIndex;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.Label label_SleepMode;
        private System.Windows.Forms.Panel panel_Auto;
        private System.Windows.Forms.GroupBox groupBox_SleepRule;
        private System.Windows.Forms.NumericUpDown nUD_SleepWaitTime;
        private CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label_SleepWaitTime;
        private System.Windows.Forms.NumericUpDown nUD_SleepWakeTime;
        private System.Windows.Forms.Label label_SleepWakeTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Tip1;
        private System.Windows.Forms.Label label_Tip2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_Manuel;
        private System.Windows.Forms.TabPage tab_Auto;
        private ComboBoxWithTooltip cmb_DormancyMode;
        private CrystalButton rdb_SendDormancy;
    }
}
