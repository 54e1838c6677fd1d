namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FactroySetting
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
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
            this.groupBox_RGBBrightness = new System.Windows.Forms.GroupBox();
            this.numberTextBox_RedBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_GreenBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_BlueBright = new Nova.Control.NumberTextBox();
            this.label_BlueBright = new System.Windows.Forms.Label();
            this.label_GreenBright = new System.Windows.Forms.Label();
            this.label_RedBright = new System.Windows.Forms.Label();
            this.checkBox_BrightSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BBright = new System.Windows.Forms.Label();
            this.label_GBright = new System.Windows.Forms.Label();
            this.label_RBight = new System.Windows.Forms.Label();
            this.hScrollBar_BBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RBrightValue = new System.Windows.Forms.HScrollBar();
            this.originalWhiteBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalBlueBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalGreenBs = new System.Windows.Forms.BindingSource(this.components);
            this.originalRedBs = new System.Windows.Forms.BindingSource(this.components);
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.groupBox_RGBBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_RGBBrightness
            // 
            this.groupBox_RGBBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.checkBox_BrightSynchronous);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RBight);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_BBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_GBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_RBrightValue);
            this.groupBox_RGBBrightness.ForeColor = System.Drawing.Color.Black;
            this.groupBox_RGBBrightness.Location = new System.Drawing.Point(18, 228);
            this.groupBox_RGBBrightness.Name = "groupBox_RGBBrightness";
            this.groupBox_RGBBrightness.Size = new System.Drawing.Size(835, 188);
            this.groupBox_RGBBrightness.TabIndex = 40;
            this.groupBox_RGBBrightness.TabStop = false;
            this.groupBox_RGBBrightness.Text = "RGB 亮度";
            // 
            // numberTextBox_RedBright
            // 
            this.numberTextBox_RedBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_RedBright.IsTrimZeroBefore = true;
            this.numberTextBox_RedBright.Location = new System.Drawing.Point(725, 39);
            this.numberTextBox_RedBright.Name = "numberTextBox_RedBright";
            this.numberTextBox_RedBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_RedBright.TabIndex = 1;
            this.numberTextBox_RedBright.Text = "255";
            this.numberTextBox_RedBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_RedBright_EnterKeyDownEvent);
            this.numberTextBox_RedBright.TextChanged += new System.EventHandler(this.numberTextBox_RedBright_TextChanged);
            // 
            // numberTextBox_GreenBright
            // 
            this.numberTextBox_GreenBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_GreenBright.IsTrimZeroBefore = true;
            this.numberTextBox_GreenBright.Location = new System.Drawing.Point(725, 80);
            this.numberTextBox_GreenBright.Name = "numberTextBox_GreenBright";
            this.numberTextBox_GreenBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_GreenBright.TabIndex = 4;
            this.numberTextBox_GreenBright.Text = "255";
            this.numberTextBox_GreenBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_GreenBright_EnterKeyDownEvent);
            this.numberTextBox_GreenBright.TextChanged += new System.EventHandler(this.numberTextBox_GreenBright_TextChanged);
            // 
            // numberTextBox_BlueBright
            // 
            this.numberTextBox_BlueBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_BlueBright.IsTrimZeroBefore = true;
            this.numberTextBox_BlueBright.Location = new System.Drawing.Point(725, 120);
            this.numberTextBox_BlueBright.Name = "numberTextBox_BlueBright";
            this.numberTextBox_BlueBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_BlueBright.TabIndex = 7;
            this.numberTextBox_BlueBright.Text = "255";
            this.numberTextBox_BlueBright.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_BlueBright_EnterKeyDownEvent);
            this.numberTextBox_BlueBright.TextChanged += new System.EventHandler(this.numberTextBox_BlueBright_TextChanged);
            // 
            // label_BlueBright
            // 
            this.label_BlueBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BlueBright.AutoEllipsis = true;
            this.label_BlueBright.AutoSize = true;
            this.label_BlueBright.Location = new System.Drawing.Point(776, 123);
            this.label_BlueBright.Name = "label_BlueBright";
            this.label_BlueBright.Size = new System.Drawing.Size(53, 12);
            this.label_BlueBright.TabIndex = 8;
            this.label_BlueBright.Text = "(100.0%)";
            // 
            // label_GreenBright
            // 
            this.label_GreenBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GreenBright.AutoSize = true;
            this.label_GreenBright.Location = new System.Drawing.Point(776, 85);
            this.label_GreenBright.Name = "label_GreenBright";
            this.label_GreenBright.Size = new System.Drawing.Size(53, 12);
            this.label_GreenBright.TabIndex = 5;
            this.label_GreenBright.Text = "(100.0%)";
            // 
            // label_RedBright
            // 
            this.label_RedBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RedBright.AutoSize = true;
            this.label_RedBright.Location = new System.Drawing.Point(776, 42);
            this.label_RedBright.Name = "label_RedBright";
            this.label_RedBright.Size = new System.Drawing.Size(53, 12);
            this.label_RedBright.TabIndex = 2;
            this.label_RedBright.Text = "(100.0%)";
            // 
            // checkBox_BrightSynchronous
            // 
            this.checkBox_BrightSynchronous.AutoEllipsis = true;
            this.checkBox_BrightSynchronous.Location = new System.Drawing.Point(32, 158);
            this.checkBox_BrightSynchronous.Name = "checkBox_BrightSynchronous";
            this.checkBox_BrightSynchronous.Size = new System.Drawing.Size(167, 20);
            this.checkBox_BrightSynchronous.TabIndex = 30;
            this.checkBox_BrightSynchronous.Text = "同步";
            this.checkBox_BrightSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BBright
            // 
            this.label_BBright.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BBright.Location = new System.Drawing.Point(33, 118);
            this.label_BBright.Name = "label_BBright";
            this.label_BBright.Size = new System.Drawing.Size(29, 25);
            this.label_BBright.TabIndex = 14;
            this.label_BBright.Tag = "47,28";
            this.label_BBright.Text = "B";
            this.label_BBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GBright
            // 
            this.label_GBright.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GBright.Location = new System.Drawing.Point(33, 78);
            this.label_GBright.Name = "label_GBright";
            this.label_GBright.Size = new System.Drawing.Size(29, 25);
            this.label_GBright.TabIndex = 13;
            this.label_GBright.Tag = "47,28";
            this.label_GBright.Text = "G";
            this.label_GBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RBight
            // 
            this.label_RBight.BackColor = System.Drawing.Color.Red;
            this.label_RBight.Location = new System.Drawing.Point(33, 38);
            this.label_RBight.Name = "label_RBight";
            this.label_RBight.Size = new System.Drawing.Size(29, 25);
            this.label_RBight.TabIndex = 12;
            this.label_RBight.Tag = "47,28";
            this.label_RBight.Text = "R";
            this.label_RBight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BBrightValue
            // 
            this.hScrollBar_BBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BBrightValue.LargeChange = 1;
            this.hScrollBar_BBrightValue.Location = new System.Drawing.Point(89, 120);
            this.hScrollBar_BBrightValue.Maximum = 255;
            this.hScrollBar_BBrightValue.Name = "hScrollBar_BBrightValue";
            this.hScrollBar_BBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_BBrightValue.TabIndex = 6;
            this.hScrollBar_BBrightValue.TabStop = true;
            this.hScrollBar_BBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BBrightValue_Scroll);
            // 
            // hScrollBar_GBrightValue
            // 
            this.hScrollBar_GBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GBrightValue.LargeChange = 1;
            this.hScrollBar_GBrightValue.Location = new System.Drawing.Point(89, 78);
            this.hScrollBar_GBrightValue.Maximum = 255;
            this.hScrollBar_GBrightValue.Name = "hScrollBar_GBrightValue";
            this.hScrollBar_GBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_GBrightValue.TabIndex = 3;
            this.hScrollBar_GBrightValue.TabStop = true;
            this.hScrollBar_GBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GBrightValue_Scroll);
            // 
            // hScrollBar_RBrightValue
            // 
            this.hScrollBar_RBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RBrightValue.LargeChange = 1;
            this.hScrollBar_RBrightValue.Location = new System.Drawing.Point(89, 39);
            this.hScrollBar_RBrightValue.Maximum = 255;
            this.hScrollBar_RBrightValue.Name = "hScrollBar_RBrightValue";
            this.hScrollBar_RBrightValue.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_RBrightValue.TabIndex = 0;
            this.hScrollBar_RBrightValue.TabStop = true;
            this.hScrollBar_RBrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RBrightValue_Scroll);
            // 
            // originalWhiteBs
            // 
            this.originalWhiteBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalBlueBs
            // 
            this.originalBlueBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalGreenBs
            // 
            this.originalGreenBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // originalRedBs
            // 
            this.originalRedBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(89, 31);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(89, 75);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(89, 119);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(612, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(33, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 25);
            this.label12.TabIndex = 9;
            this.label12.Tag = "";
            this.label12.Text = "R";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LimeGreen;
            this.label11.Location = new System.Drawing.Point(33, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 25);
            this.label11.TabIndex = 10;
            this.label11.Tag = "";
            this.label11.Text = "G";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(33, 117);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 25);
            this.label10.TabIndex = 11;
            this.label10.Tag = "";
            this.label10.Text = "B";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(32, 157);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(146, 20);
            this.checkBox_GainSynchronous.TabIndex = 10;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(725, 31);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(725, 75);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(725, 119);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(796, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(796, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "%";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(796, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "%";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label5);
            this.groupBox_Gain.Controls.Add(this.label6);
            this.groupBox_Gain.Controls.Add(this.label7);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label10);
            this.groupBox_Gain.Controls.Add(this.label11);
            this.groupBox_Gain.Controls.Add(this.label12);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(18, 18);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(835, 188);
            this.groupBox_Gain.TabIndex = 39;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(701, 152);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 82;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_saveToHW.AutoEllipsis = true;
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 3;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(719, 422);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_saveToHW.TabIndex = 81;
            this.crystalButton_saveToHW.Text = "保存到硬件";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_SaveToHW_Click);
            // 
            // UC_FactroySetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.crystalButton_saveToHW);
            this.Controls.Add(this.groupBox_RGBBrightness);
            this.Controls.Add(this.groupBox_Gain);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.Name = "UC_FactroySetting";
            this.Size = new System.Drawing.Size(869, 585);
            this.Load += new System.EventHandler(this.UC_FactroySetting_Load);
            this.groupBox_RGBBrightness.ResumeLayout(false);
            this.groupBox_RGBBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox_RGBBrightness;
        private Nova.Control.NumberTextBox numberTextBox_RedBright;
        private Nova.Control.NumberTextBox numberTextBox_GreenBright;
        private Nova.Control.NumberTextBox numberTextBox_BlueBright;
        private System.Windows.Forms.Label label_BlueBright;
        private System.Windows.Forms.Label label_GreenBright;
        private System.Windows.Forms.Label label_RedBright;
        private System.Windows.Forms.CheckBox checkBox_BrightSynchronous;
        private System.Windows.Forms.Label label_BBright;
        private System.Windows.Forms.Label label_GBright;
        private System.Windows.Forms.Label label_RBight;
        private System.Windows.Forms.HScrollBar hScrollBar_BBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_GBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_RBrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.BindingSource originalWhiteBs;
        private System.Windows.Forms.BindingSource originalRedBs;
        private System.Windows.Forms.BindingSource originalGreenBs;
        private System.Windows.Forms.BindingSource originalBlueBs;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
    }
}
