namespace SyveTra.GigabitSystem.UI
{
    partial class UC_YY6018Extend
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_SynMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_SynMode = new System.Windows.Forms.Label();
            this.checkBox_BlueOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.label_PreFilledMode = new System.Windows.Forms.Label();
            this.comboBox_PreFilledMode = new System.Windows.Forms.ComboBox();
            this.checkBox_RedOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.groupBox_GainSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_rextB = new System.Windows.Forms.Label();
            this.label_rextG = new System.Windows.Forms.Label();
            this.label_rextR = new System.Windows.Forms.Label();
            this.textBox_BlueGain = new System.Windows.Forms.TextBox();
            this.textBox_GreenGain = new System.Windows.Forms.TextBox();
            this.comboBox_BResistance = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GResistance = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RResistance = new Nova.Control.ComboBoxWithTooltip();
            this.label_BGainValue = new System.Windows.Forms.Label();
            this.label_GGainValue = new System.Windows.Forms.Label();
            this.label_RGainValue = new System.Windows.Forms.Label();
            this.textBox_RedGain = new System.Windows.Forms.TextBox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.groupBox_WeightConfig = new System.Windows.Forms.GroupBox();
            this.numericUpDown_D15 = new System.Windows.Forms.NumericUpDown();
            this.label_D15 = new System.Windows.Forms.Label();
            this.numericUpDown_D07 = new System.Windows.Forms.NumericUpDown();
            this.label_D07 = new System.Windows.Forms.Label();
            this.numericUpDown_D14 = new System.Windows.Forms.NumericUpDown();
            this.label_D14 = new System.Windows.Forms.Label();
            this.numericUpDown_D06 = new System.Windows.Forms.NumericUpDown();
            this.label_D06 = new System.Windows.Forms.Label();
            this.numericUpDown_D13 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_D05 = new System.Windows.Forms.NumericUpDown();
            this.label_D05 = new System.Windows.Forms.Label();
            this.numericUpDown_D12 = new System.Windows.Forms.NumericUpDown();
            this.label_D12 = new System.Windows.Forms.Label();
            this.numericUpDown_D04 = new System.Windows.Forms.NumericUpDown();
            this.label_D04 = new System.Windows.Forms.Label();
            this.numericUpDown_D11 = new System.Windows.Forms.NumericUpDown();
            this.label_D11 = new System.Windows.Forms.Label();
            this.numericUpDown_D03 = new System.Windows.Forms.NumericUpDown();
            this.label_D03 = new System.Windows.Forms.Label();
            this.numericUpDown_D10 = new System.Windows.Forms.NumericUpDown();
            this.label_D10 = new System.Windows.Forms.Label();
            this.numericUpDown_D02 = new System.Windows.Forms.NumericUpDown();
            this.label_D02 = new System.Windows.Forms.Label();
            this.numericUpDown_D09 = new System.Windows.Forms.NumericUpDown();
            this.label_D09 = new System.Windows.Forms.Label();
            this.numericUpDown_D01 = new System.Windows.Forms.NumericUpDown();
            this.label_D01 = new System.Windows.Forms.Label();
            this.numericUpDown_D08 = new System.Windows.Forms.NumericUpDown();
            this.label_D08 = new System.Windows.Forms.Label();
            this.numericUpDown_D00 = new System.Windows.Forms.NumericUpDown();
            this.label_D00 = new System.Windows.Forms.Label();
            this.groupBox_BasicParameters = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ISYNCNUM = new System.Windows.Forms.NumericUpDown();
            this.label_ISYNCNUM = new System.Windows.Forms.Label();
            this.numericUpDown_LEDStyle = new System.Windows.Forms.NumericUpDown();
            this.label_LEDStyle = new System.Windows.Forms.Label();
            this.label_AlgorithmSelect = new System.Windows.Forms.Label();
            this.comboBox_AlgorithmSelect = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_ColumnShadowEliminationStrength = new System.Windows.Forms.NumericUpDown();
            this.label_ColumnShadowEliminationStrength = new System.Windows.Forms.Label();
            this.numericUpDown_LineShadowEliminationStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowEliminationStrength = new System.Windows.Forms.Label();
            this.label_FirstLineDark = new System.Windows.Forms.Label();
            this.comboBox_FirstLineDark = new Nova.Control.ComboBoxWithTooltip();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.comboBox_LowCompsention = new Nova.Control.ComboBoxWithTooltip();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_GainSetting.SuspendLayout();
            this.groupBox_WeightConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D00)).BeginInit();
            this.groupBox_BasicParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ISYNCNUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LEDStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColumnShadowEliminationStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationStrength)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.crystalButton_SewndData);
            this.panel1.Controls.Add(this.crystalButton_setDefineValue);
            this.panel1.Controls.Add(this.groupBox_GainSetting);
            this.panel1.Controls.Add(this.groupBox_WeightConfig);
            this.panel1.Controls.Add(this.groupBox_BasicParameters);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(724, 482);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_SynMode);
            this.groupBox2.Controls.Add(this.label_SynMode);
            this.groupBox2.Controls.Add(this.checkBox_BlueOpenDischargeEn);
            this.groupBox2.Controls.Add(this.label_PreFilledMode);
            this.groupBox2.Controls.Add(this.comboBox_PreFilledMode);
            this.groupBox2.Controls.Add(this.checkBox_RedOpenDischargeEn);
            this.groupBox2.Controls.Add(this.checkBox_GreenOpenDischargeEn);
            this.groupBox2.Location = new System.Drawing.Point(258, 229);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(463, 99);
            this.groupBox2.TabIndex = 211;
            this.groupBox2.TabStop = false;
            // 
            // comboBox_SynMode
            // 
            this.comboBox_SynMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SynMode.FormattingEnabled = true;
            this.comboBox_SynMode.Location = new System.Drawing.Point(281, 23);
            this.comboBox_SynMode.Name = "comboBox_SynMode";
            this.comboBox_SynMode.Size = new System.Drawing.Size(88, 20);
            this.comboBox_SynMode.TabIndex = 198;
            // 
            // label_SynMode
            // 
            this.label_SynMode.AutoEllipsis = true;
            this.label_SynMode.Location = new System.Drawing.Point(210, 27);
            this.label_SynMode.Name = "label_SynMode";
            this.label_SynMode.Size = new System.Drawing.Size(65, 16);
            this.label_SynMode.TabIndex = 197;
            this.label_SynMode.Text = "同步模式：";
            // 
            // checkBox_BlueOpenDischargeEn
            // 
            this.checkBox_BlueOpenDischargeEn.AutoSize = true;
            this.checkBox_BlueOpenDischargeEn.Location = new System.Drawing.Point(212, 68);
            this.checkBox_BlueOpenDischargeEn.Name = "checkBox_BlueOpenDischargeEn";
            this.checkBox_BlueOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_BlueOpenDischargeEn.TabIndex = 195;
            this.checkBox_BlueOpenDischargeEn.Text = "蓝";
            this.checkBox_BlueOpenDischargeEn.UseVisualStyleBackColor = true;
            // 
            // label_PreFilledMode
            // 
            this.label_PreFilledMode.AutoEllipsis = true;
            this.label_PreFilledMode.Location = new System.Drawing.Point(23, 27);
            this.label_PreFilledMode.Name = "label_PreFilledMode";
            this.label_PreFilledMode.Size = new System.Drawing.Size(65, 16);
            this.label_PreFilledMode.TabIndex = 182;
            this.label_PreFilledMode.Text = "预充模式：";
            // 
            // comboBox_PreFilledMode
            // 
            this.comboBox_PreFilledMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PreFilledMode.FormattingEnabled = true;
            this.comboBox_PreFilledMode.Location = new System.Drawing.Point(94, 23);
            this.comboBox_PreFilledMode.Name = "comboBox_PreFilledMode";
            this.comboBox_PreFilledMode.Size = new System.Drawing.Size(79, 20);
            this.comboBox_PreFilledMode.TabIndex = 181;
            // 
            // checkBox_RedOpenDischargeEn
            // 
            this.checkBox_RedOpenDischargeEn.AutoSize = true;
            this.checkBox_RedOpenDischargeEn.Location = new System.Drawing.Point(25, 68);
            this.checkBox_RedOpenDischargeEn.Name = "checkBox_RedOpenDischargeEn";
            this.checkBox_RedOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_RedOpenDischargeEn.TabIndex = 193;
            this.checkBox_RedOpenDischargeEn.Text = "红";
            this.checkBox_RedOpenDischargeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenOpenDischargeEn
            // 
            this.checkBox_GreenOpenDischargeEn.AutoSize = true;
            this.checkBox_GreenOpenDischargeEn.Location = new System.Drawing.Point(113, 68);
            this.checkBox_GreenOpenDischargeEn.Name = "checkBox_GreenOpenDischargeEn";
            this.checkBox_GreenOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_GreenOpenDischargeEn.TabIndex = 194;
            this.checkBox_GreenOpenDischargeEn.Text = "绿";
            this.checkBox_GreenOpenDischargeEn.UseVisualStyleBackColor = true;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(622, 441);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 210;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(498, 441);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_setDefineValue.TabIndex = 209;
            this.crystalButton_setDefineValue.Text = "恢复默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefineValue_Click);
            // 
            // groupBox_GainSetting
            // 
            this.groupBox_GainSetting.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_GainSetting.Controls.Add(this.label_rextB);
            this.groupBox_GainSetting.Controls.Add(this.label_rextG);
            this.groupBox_GainSetting.Controls.Add(this.label_rextR);
            this.groupBox_GainSetting.Controls.Add(this.textBox_BlueGain);
            this.groupBox_GainSetting.Controls.Add(this.textBox_GreenGain);
            this.groupBox_GainSetting.Controls.Add(this.comboBox_BResistance);
            this.groupBox_GainSetting.Controls.Add(this.comboBox_GResistance);
            this.groupBox_GainSetting.Controls.Add(this.comboBox_RResistance);
            this.groupBox_GainSetting.Controls.Add(this.label_BGainValue);
            this.groupBox_GainSetting.Controls.Add(this.label_GGainValue);
            this.groupBox_GainSetting.Controls.Add(this.label_RGainValue);
            this.groupBox_GainSetting.Controls.Add(this.textBox_RedGain);
            this.groupBox_GainSetting.Controls.Add(this.label_BGain);
            this.groupBox_GainSetting.Controls.Add(this.label_GGain);
            this.groupBox_GainSetting.Controls.Add(this.label_RGain);
            this.groupBox_GainSetting.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_GainSetting.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_GainSetting.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_GainSetting.Location = new System.Drawing.Point(255, 7);
            this.groupBox_GainSetting.Name = "groupBox_GainSetting";
            this.groupBox_GainSetting.Size = new System.Drawing.Size(459, 214);
            this.groupBox_GainSetting.TabIndex = 2;
            this.groupBox_GainSetting.TabStop = false;
            this.groupBox_GainSetting.Text = "电流配置";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(21, 142);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 199;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_rextB
            // 
            this.label_rextB.AutoSize = true;
            this.label_rextB.Location = new System.Drawing.Point(314, 108);
            this.label_rextB.Name = "label_rextB";
            this.label_rextB.Size = new System.Drawing.Size(29, 12);
            this.label_rextB.TabIndex = 198;
            this.label_rextB.Text = "欧姆";
            // 
            // label_rextG
            // 
            this.label_rextG.AutoSize = true;
            this.label_rextG.Location = new System.Drawing.Point(314, 70);
            this.label_rextG.Name = "label_rextG";
            this.label_rextG.Size = new System.Drawing.Size(29, 12);
            this.label_rextG.TabIndex = 197;
            this.label_rextG.Text = "欧姆";
            // 
            // label_rextR
            // 
            this.label_rextR.AutoSize = true;
            this.label_rextR.Location = new System.Drawing.Point(314, 32);
            this.label_rextR.Name = "label_rextR";
            this.label_rextR.Size = new System.Drawing.Size(29, 12);
            this.label_rextR.TabIndex = 196;
            this.label_rextR.Text = "欧姆";
            // 
            // textBox_BlueGain
            // 
            this.textBox_BlueGain.Location = new System.Drawing.Point(354, 101);
            this.textBox_BlueGain.Name = "textBox_BlueGain";
            this.textBox_BlueGain.ReadOnly = true;
            this.textBox_BlueGain.Size = new System.Drawing.Size(98, 21);
            this.textBox_BlueGain.TabIndex = 192;
            // 
            // textBox_GreenGain
            // 
            this.textBox_GreenGain.Location = new System.Drawing.Point(354, 66);
            this.textBox_GreenGain.Name = "textBox_GreenGain";
            this.textBox_GreenGain.ReadOnly = true;
            this.textBox_GreenGain.Size = new System.Drawing.Size(98, 21);
            this.textBox_GreenGain.TabIndex = 191;
            // 
            // comboBox_BResistance
            // 
            this.comboBox_BResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BResistance.FormattingEnabled = true;
            this.comboBox_BResistance.Location = new System.Drawing.Point(256, 105);
            this.comboBox_BResistance.Name = "comboBox_BResistance";
            this.comboBox_BResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_BResistance.TabIndex = 190;
            this.comboBox_BResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_BResistance_SelectedIndexChanged);
            // 
            // comboBox_GResistance
            // 
            this.comboBox_GResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GResistance.FormattingEnabled = true;
            this.comboBox_GResistance.Location = new System.Drawing.Point(256, 66);
            this.comboBox_GResistance.Name = "comboBox_GResistance";
            this.comboBox_GResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_GResistance.TabIndex = 189;
            this.comboBox_GResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_GResistance_SelectedIndexChanged);
            // 
            // comboBox_RResistance
            // 
            this.comboBox_RResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RResistance.FormattingEnabled = true;
            this.comboBox_RResistance.Location = new System.Drawing.Point(256, 29);
            this.comboBox_RResistance.Name = "comboBox_RResistance";
            this.comboBox_RResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_RResistance.TabIndex = 188;
            this.comboBox_RResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_RResistance_SelectedIndexChanged);
            // 
            // label_BGainValue
            // 
            this.label_BGainValue.AutoSize = true;
            this.label_BGainValue.Location = new System.Drawing.Point(235, 107);
            this.label_BGainValue.Name = "label_BGainValue";
            this.label_BGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_BGainValue.TabIndex = 187;
            this.label_BGainValue.Text = "3";
            // 
            // label_GGainValue
            // 
            this.label_GGainValue.AutoSize = true;
            this.label_GGainValue.Location = new System.Drawing.Point(233, 70);
            this.label_GGainValue.Name = "label_GGainValue";
            this.label_GGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_GGainValue.TabIndex = 186;
            this.label_GGainValue.Text = "3";
            // 
            // label_RGainValue
            // 
            this.label_RGainValue.AutoSize = true;
            this.label_RGainValue.Location = new System.Drawing.Point(233, 34);
            this.label_RGainValue.Name = "label_RGainValue";
            this.label_RGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_RGainValue.TabIndex = 185;
            this.label_RGainValue.Text = "3";
            // 
            // textBox_RedGain
            // 
            this.textBox_RedGain.Location = new System.Drawing.Point(354, 29);
            this.textBox_RedGain.Name = "textBox_RedGain";
            this.textBox_RedGain.ReadOnly = true;
            this.textBox_RedGain.Size = new System.Drawing.Size(98, 21);
            this.textBox_RedGain.TabIndex = 184;
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(19, 101);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 17;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(19, 64);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 16;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(19, 24);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 15;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(52, 104);
            this.hScrollBar_BGain.Maximum = 15;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(165, 20);
            this.hScrollBar_BGain.TabIndex = 14;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(52, 67);
            this.hScrollBar_GGain.Maximum = 15;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(165, 20);
            this.hScrollBar_GGain.TabIndex = 13;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(52, 27);
            this.hScrollBar_RGain.Maximum = 15;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(165, 20);
            this.hScrollBar_RGain.TabIndex = 12;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // groupBox_WeightConfig
            // 
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D15);
            this.groupBox_WeightConfig.Controls.Add(this.label_D15);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D07);
            this.groupBox_WeightConfig.Controls.Add(this.label_D07);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D14);
            this.groupBox_WeightConfig.Controls.Add(this.label_D14);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D06);
            this.groupBox_WeightConfig.Controls.Add(this.label_D06);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D13);
            this.groupBox_WeightConfig.Controls.Add(this.label13);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D05);
            this.groupBox_WeightConfig.Controls.Add(this.label_D05);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D12);
            this.groupBox_WeightConfig.Controls.Add(this.label_D12);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D04);
            this.groupBox_WeightConfig.Controls.Add(this.label_D04);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D11);
            this.groupBox_WeightConfig.Controls.Add(this.label_D11);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D03);
            this.groupBox_WeightConfig.Controls.Add(this.label_D03);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D10);
            this.groupBox_WeightConfig.Controls.Add(this.label_D10);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D02);
            this.groupBox_WeightConfig.Controls.Add(this.label_D02);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D09);
            this.groupBox_WeightConfig.Controls.Add(this.label_D09);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D01);
            this.groupBox_WeightConfig.Controls.Add(this.label_D01);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D08);
            this.groupBox_WeightConfig.Controls.Add(this.label_D08);
            this.groupBox_WeightConfig.Controls.Add(this.numericUpDown_D00);
            this.groupBox_WeightConfig.Controls.Add(this.label_D00);
            this.groupBox_WeightConfig.Location = new System.Drawing.Point(12, 227);
            this.groupBox_WeightConfig.Name = "groupBox_WeightConfig";
            this.groupBox_WeightConfig.Size = new System.Drawing.Size(236, 252);
            this.groupBox_WeightConfig.TabIndex = 1;
            this.groupBox_WeightConfig.TabStop = false;
            this.groupBox_WeightConfig.Text = "权重配置";
            // 
            // numericUpDown_D15
            // 
            this.numericUpDown_D15.Location = new System.Drawing.Point(167, 219);
            this.numericUpDown_D15.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D15.Name = "numericUpDown_D15";
            this.numericUpDown_D15.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D15.TabIndex = 218;
            // 
            // label_D15
            // 
            this.label_D15.AutoEllipsis = true;
            this.label_D15.Location = new System.Drawing.Point(126, 222);
            this.label_D15.Name = "label_D15";
            this.label_D15.Size = new System.Drawing.Size(35, 19);
            this.label_D15.TabIndex = 217;
            this.label_D15.Text = "D15";
            // 
            // numericUpDown_D07
            // 
            this.numericUpDown_D07.Location = new System.Drawing.Point(50, 219);
            this.numericUpDown_D07.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D07.Name = "numericUpDown_D07";
            this.numericUpDown_D07.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D07.TabIndex = 216;
            // 
            // label_D07
            // 
            this.label_D07.AutoEllipsis = true;
            this.label_D07.Location = new System.Drawing.Point(9, 222);
            this.label_D07.Name = "label_D07";
            this.label_D07.Size = new System.Drawing.Size(35, 19);
            this.label_D07.TabIndex = 215;
            this.label_D07.Text = "D07";
            // 
            // numericUpDown_D14
            // 
            this.numericUpDown_D14.Location = new System.Drawing.Point(167, 191);
            this.numericUpDown_D14.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D14.Name = "numericUpDown_D14";
            this.numericUpDown_D14.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D14.TabIndex = 214;
            // 
            // label_D14
            // 
            this.label_D14.AutoEllipsis = true;
            this.label_D14.Location = new System.Drawing.Point(126, 194);
            this.label_D14.Name = "label_D14";
            this.label_D14.Size = new System.Drawing.Size(35, 19);
            this.label_D14.TabIndex = 213;
            this.label_D14.Text = "D14";
            // 
            // numericUpDown_D06
            // 
            this.numericUpDown_D06.Location = new System.Drawing.Point(50, 191);
            this.numericUpDown_D06.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D06.Name = "numericUpDown_D06";
            this.numericUpDown_D06.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D06.TabIndex = 212;
            // 
            // label_D06
            // 
            this.label_D06.AutoEllipsis = true;
            this.label_D06.Location = new System.Drawing.Point(9, 194);
            this.label_D06.Name = "label_D06";
            this.label_D06.Size = new System.Drawing.Size(35, 19);
            this.label_D06.TabIndex = 211;
            this.label_D06.Text = "D06";
            // 
            // numericUpDown_D13
            // 
            this.numericUpDown_D13.Location = new System.Drawing.Point(167, 164);
            this.numericUpDown_D13.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D13.Name = "numericUpDown_D13";
            this.numericUpDown_D13.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D13.TabIndex = 210;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.Location = new System.Drawing.Point(126, 167);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 19);
            this.label13.TabIndex = 209;
            this.label13.Text = "D13";
            // 
            // numericUpDown_D05
            // 
            this.numericUpDown_D05.Location = new System.Drawing.Point(50, 164);
            this.numericUpDown_D05.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D05.Name = "numericUpDown_D05";
            this.numericUpDown_D05.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D05.TabIndex = 208;
            // 
            // label_D05
            // 
            this.label_D05.AutoEllipsis = true;
            this.label_D05.Location = new System.Drawing.Point(9, 167);
            this.label_D05.Name = "label_D05";
            this.label_D05.Size = new System.Drawing.Size(35, 19);
            this.label_D05.TabIndex = 207;
            this.label_D05.Text = "D05";
            // 
            // numericUpDown_D12
            // 
            this.numericUpDown_D12.Location = new System.Drawing.Point(167, 137);
            this.numericUpDown_D12.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D12.Name = "numericUpDown_D12";
            this.numericUpDown_D12.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D12.TabIndex = 206;
            // 
            // label_D12
            // 
            this.label_D12.AutoEllipsis = true;
            this.label_D12.Location = new System.Drawing.Point(126, 140);
            this.label_D12.Name = "label_D12";
            this.label_D12.Size = new System.Drawing.Size(35, 19);
            this.label_D12.TabIndex = 205;
            this.label_D12.Text = "D12";
            // 
            // numericUpDown_D04
            // 
            this.numericUpDown_D04.Location = new System.Drawing.Point(50, 137);
            this.numericUpDown_D04.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D04.Name = "numericUpDown_D04";
            this.numericUpDown_D04.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D04.TabIndex = 204;
            // 
            // label_D04
            // 
            this.label_D04.AutoEllipsis = true;
            this.label_D04.Location = new System.Drawing.Point(9, 140);
            this.label_D04.Name = "label_D04";
            this.label_D04.Size = new System.Drawing.Size(35, 19);
            this.label_D04.TabIndex = 203;
            this.label_D04.Text = "D04";
            // 
            // numericUpDown_D11
            // 
            this.numericUpDown_D11.Location = new System.Drawing.Point(167, 110);
            this.numericUpDown_D11.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D11.Name = "numericUpDown_D11";
            this.numericUpDown_D11.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D11.TabIndex = 202;
            // 
            // label_D11
            // 
            this.label_D11.AutoEllipsis = true;
            this.label_D11.Location = new System.Drawing.Point(126, 113);
            this.label_D11.Name = "label_D11";
            this.label_D11.Size = new System.Drawing.Size(29, 19);
            this.label_D11.TabIndex = 201;
            this.label_D11.Text = "D11";
            // 
            // numericUpDown_D03
            // 
            this.numericUpDown_D03.Location = new System.Drawing.Point(50, 110);
            this.numericUpDown_D03.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D03.Name = "numericUpDown_D03";
            this.numericUpDown_D03.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D03.TabIndex = 200;
            // 
            // label_D03
            // 
            this.label_D03.AutoEllipsis = true;
            this.label_D03.Location = new System.Drawing.Point(9, 113);
            this.label_D03.Name = "label_D03";
            this.label_D03.Size = new System.Drawing.Size(29, 19);
            this.label_D03.TabIndex = 199;
            this.label_D03.Text = "D03";
            // 
            // numericUpDown_D10
            // 
            this.numericUpDown_D10.Location = new System.Drawing.Point(167, 83);
            this.numericUpDown_D10.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D10.Name = "numericUpDown_D10";
            this.numericUpDown_D10.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D10.TabIndex = 198;
            // 
            // label_D10
            // 
            this.label_D10.AutoEllipsis = true;
            this.label_D10.Location = new System.Drawing.Point(126, 86);
            this.label_D10.Name = "label_D10";
            this.label_D10.Size = new System.Drawing.Size(35, 19);
            this.label_D10.TabIndex = 197;
            this.label_D10.Text = "D10";
            // 
            // numericUpDown_D02
            // 
            this.numericUpDown_D02.Location = new System.Drawing.Point(50, 83);
            this.numericUpDown_D02.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D02.Name = "numericUpDown_D02";
            this.numericUpDown_D02.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D02.TabIndex = 196;
            // 
            // label_D02
            // 
            this.label_D02.AutoEllipsis = true;
            this.label_D02.Location = new System.Drawing.Point(9, 86);
            this.label_D02.Name = "label_D02";
            this.label_D02.Size = new System.Drawing.Size(35, 19);
            this.label_D02.TabIndex = 195;
            this.label_D02.Text = "D02";
            // 
            // numericUpDown_D09
            // 
            this.numericUpDown_D09.Location = new System.Drawing.Point(167, 54);
            this.numericUpDown_D09.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D09.Name = "numericUpDown_D09";
            this.numericUpDown_D09.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D09.TabIndex = 194;
            // 
            // label_D09
            // 
            this.label_D09.AutoEllipsis = true;
            this.label_D09.Location = new System.Drawing.Point(126, 57);
            this.label_D09.Name = "label_D09";
            this.label_D09.Size = new System.Drawing.Size(35, 19);
            this.label_D09.TabIndex = 193;
            this.label_D09.Text = "D09";
            // 
            // numericUpDown_D01
            // 
            this.numericUpDown_D01.Location = new System.Drawing.Point(50, 54);
            this.numericUpDown_D01.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D01.Name = "numericUpDown_D01";
            this.numericUpDown_D01.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D01.TabIndex = 192;
            // 
            // label_D01
            // 
            this.label_D01.AutoEllipsis = true;
            this.label_D01.Location = new System.Drawing.Point(9, 57);
            this.label_D01.Name = "label_D01";
            this.label_D01.Size = new System.Drawing.Size(35, 19);
            this.label_D01.TabIndex = 191;
            this.label_D01.Text = "D01";
            // 
            // numericUpDown_D08
            // 
            this.numericUpDown_D08.Location = new System.Drawing.Point(167, 25);
            this.numericUpDown_D08.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D08.Name = "numericUpDown_D08";
            this.numericUpDown_D08.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D08.TabIndex = 190;
            // 
            // label_D08
            // 
            this.label_D08.AutoEllipsis = true;
            this.label_D08.Location = new System.Drawing.Point(126, 28);
            this.label_D08.Name = "label_D08";
            this.label_D08.Size = new System.Drawing.Size(35, 19);
            this.label_D08.TabIndex = 189;
            this.label_D08.Text = "D08";
            // 
            // numericUpDown_D00
            // 
            this.numericUpDown_D00.Location = new System.Drawing.Point(50, 25);
            this.numericUpDown_D00.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_D00.Name = "numericUpDown_D00";
            this.numericUpDown_D00.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_D00.TabIndex = 188;
            // 
            // label_D00
            // 
            this.label_D00.AutoEllipsis = true;
            this.label_D00.Location = new System.Drawing.Point(9, 28);
            this.label_D00.Name = "label_D00";
            this.label_D00.Size = new System.Drawing.Size(35, 19);
            this.label_D00.TabIndex = 187;
            this.label_D00.Text = "D00";
            // 
            // groupBox_BasicParameters
            // 
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_ISYNCNUM);
            this.groupBox_BasicParameters.Controls.Add(this.label_ISYNCNUM);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_LEDStyle);
            this.groupBox_BasicParameters.Controls.Add(this.label_LEDStyle);
            this.groupBox_BasicParameters.Controls.Add(this.label_AlgorithmSelect);
            this.groupBox_BasicParameters.Controls.Add(this.comboBox_AlgorithmSelect);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_ColumnShadowEliminationStrength);
            this.groupBox_BasicParameters.Controls.Add(this.label_ColumnShadowEliminationStrength);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_LineShadowEliminationStrength);
            this.groupBox_BasicParameters.Controls.Add(this.label_LineShadowEliminationStrength);
            this.groupBox_BasicParameters.Controls.Add(this.label_FirstLineDark);
            this.groupBox_BasicParameters.Controls.Add(this.comboBox_FirstLineDark);
            this.groupBox_BasicParameters.Controls.Add(this.lbLowGrayscaleCompensation);
            this.groupBox_BasicParameters.Controls.Add(this.comboBox_LowCompsention);
            this.groupBox_BasicParameters.Location = new System.Drawing.Point(12, 6);
            this.groupBox_BasicParameters.Name = "groupBox_BasicParameters";
            this.groupBox_BasicParameters.Size = new System.Drawing.Size(236, 215);
            this.groupBox_BasicParameters.TabIndex = 0;
            this.groupBox_BasicParameters.TabStop = false;
            this.groupBox_BasicParameters.Text = "基本参数";
            // 
            // numericUpDown_ISYNCNUM
            // 
            this.numericUpDown_ISYNCNUM.Location = new System.Drawing.Point(135, 185);
            this.numericUpDown_ISYNCNUM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ISYNCNUM.Name = "numericUpDown_ISYNCNUM";
            this.numericUpDown_ISYNCNUM.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_ISYNCNUM.TabIndex = 192;
            // 
            // label_ISYNCNUM
            // 
            this.label_ISYNCNUM.AutoEllipsis = true;
            this.label_ISYNCNUM.Location = new System.Drawing.Point(9, 188);
            this.label_ISYNCNUM.Name = "label_ISYNCNUM";
            this.label_ISYNCNUM.Size = new System.Drawing.Size(103, 18);
            this.label_ISYNCNUM.TabIndex = 191;
            this.label_ISYNCNUM.Text = "黑场调校参数：";
            // 
            // numericUpDown_LEDStyle
            // 
            this.numericUpDown_LEDStyle.Location = new System.Drawing.Point(135, 157);
            this.numericUpDown_LEDStyle.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LEDStyle.Name = "numericUpDown_LEDStyle";
            this.numericUpDown_LEDStyle.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_LEDStyle.TabIndex = 190;
            this.numericUpDown_LEDStyle.ValueChanged += new System.EventHandler(this.numericUpDown_LEDStyle_ValueChanged);
            // 
            // label_LEDStyle
            // 
            this.label_LEDStyle.AutoEllipsis = true;
            this.label_LEDStyle.Location = new System.Drawing.Point(9, 160);
            this.label_LEDStyle.Name = "label_LEDStyle";
            this.label_LEDStyle.Size = new System.Drawing.Size(86, 12);
            this.label_LEDStyle.TabIndex = 189;
            this.label_LEDStyle.Text = "LED类型：";
            // 
            // label_AlgorithmSelect
            // 
            this.label_AlgorithmSelect.AutoEllipsis = true;
            this.label_AlgorithmSelect.Location = new System.Drawing.Point(9, 25);
            this.label_AlgorithmSelect.Name = "label_AlgorithmSelect";
            this.label_AlgorithmSelect.Size = new System.Drawing.Size(65, 12);
            this.label_AlgorithmSelect.TabIndex = 188;
            this.label_AlgorithmSelect.Text = "算法选择：";
            // 
            // comboBox_AlgorithmSelect
            // 
            this.comboBox_AlgorithmSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AlgorithmSelect.FormattingEnabled = true;
            this.comboBox_AlgorithmSelect.Location = new System.Drawing.Point(135, 22);
            this.comboBox_AlgorithmSelect.Name = "comboBox_AlgorithmSelect";
            this.comboBox_AlgorithmSelect.Size = new System.Drawing.Size(79, 20);
            this.comboBox_AlgorithmSelect.TabIndex = 187;
            this.comboBox_AlgorithmSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_AlgorithmSelect_SelectedIndexChanged);
            // 
            // numericUpDown_ColumnShadowEliminationStrength
            // 
            this.numericUpDown_ColumnShadowEliminationStrength.Location = new System.Drawing.Point(135, 130);
            this.numericUpDown_ColumnShadowEliminationStrength.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_ColumnShadowEliminationStrength.Name = "numericUpDown_ColumnShadowEliminationStrength";
            this.numericUpDown_ColumnShadowEliminationStrength.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_ColumnShadowEliminationStrength.TabIndex = 186;
            // 
            // label_ColumnShadowEliminationStrength
            // 
            this.label_ColumnShadowEliminationStrength.AutoEllipsis = true;
            this.label_ColumnShadowEliminationStrength.Location = new System.Drawing.Point(9, 133);
            this.label_ColumnShadowEliminationStrength.Name = "label_ColumnShadowEliminationStrength";
            this.label_ColumnShadowEliminationStrength.Size = new System.Drawing.Size(86, 12);
            this.label_ColumnShadowEliminationStrength.TabIndex = 185;
            this.label_ColumnShadowEliminationStrength.Text = "列消影强度：";
            // 
            // numericUpDown_LineShadowEliminationStrength
            // 
            this.numericUpDown_LineShadowEliminationStrength.Location = new System.Drawing.Point(135, 102);
            this.numericUpDown_LineShadowEliminationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LineShadowEliminationStrength.Name = "numericUpDown_LineShadowEliminationStrength";
            this.numericUpDown_LineShadowEliminationStrength.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_LineShadowEliminationStrength.TabIndex = 184;
            // 
            // label_LineShadowEliminationStrength
            // 
            this.label_LineShadowEliminationStrength.AutoEllipsis = true;
            this.label_LineShadowEliminationStrength.Location = new System.Drawing.Point(9, 104);
            this.label_LineShadowEliminationStrength.Name = "label_LineShadowEliminationStrength";
            this.label_LineShadowEliminationStrength.Size = new System.Drawing.Size(86, 19);
            this.label_LineShadowEliminationStrength.TabIndex = 183;
            this.label_LineShadowEliminationStrength.Text = "行消影强度：";
            // 
            // label_FirstLineDark
            // 
            this.label_FirstLineDark.AutoEllipsis = true;
            this.label_FirstLineDark.Location = new System.Drawing.Point(9, 77);
            this.label_FirstLineDark.Name = "label_FirstLineDark";
            this.label_FirstLineDark.Size = new System.Drawing.Size(65, 12);
            this.label_FirstLineDark.TabIndex = 182;
            this.label_FirstLineDark.Text = "首行偏暗：";
            // 
            // comboBox_FirstLineDark
            // 
            this.comboBox_FirstLineDark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FirstLineDark.FormattingEnabled = true;
            this.comboBox_FirstLineDark.Location = new System.Drawing.Point(135, 74);
            this.comboBox_FirstLineDark.Name = "comboBox_FirstLineDark";
            this.comboBox_FirstLineDark.Size = new System.Drawing.Size(79, 20);
            this.comboBox_FirstLineDark.TabIndex = 181;
            this.comboBox_FirstLineDark.SelectedIndexChanged += new System.EventHandler(this.comboBox_FirstLineDark_SelectedIndexChanged);
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AutoEllipsis = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(9, 51);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(65, 12);
            this.lbLowGrayscaleCompensation.TabIndex = 180;
            this.lbLowGrayscaleCompensation.Text = "低灰补偿：";
            // 
            // comboBox_LowCompsention
            // 
            this.comboBox_LowCompsention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowCompsention.FormattingEnabled = true;
            this.comboBox_LowCompsention.Location = new System.Drawing.Point(135, 48);
            this.comboBox_LowCompsention.Name = "comboBox_LowCompsention";
            this.comboBox_LowCompsention.Size = new System.Drawing.Size(79, 20);
            this.comboBox_LowCompsention.TabIndex = 179;
            this.comboBox_LowCompsention.SelectedIndexChanged += new System.EventHandler(this.comboBox_LowCompsention_SelectedIndexChanged);
            // 
            // UC_YY6018Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "UC_YY6018Extend";
            this.Size = new System.Drawing.Size(724, 482);
            this.Load += new System.EventHandler(this.UC_YY6018Extend_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_GainSetting.ResumeLayout(false);
            this.groupBox_GainSetting.PerformLayout();
            this.groupBox_WeightConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_D00)).EndInit();
            this.groupBox_BasicParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ISYNCNUM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LEDStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColumnShadowEliminationStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowEliminationStrength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_GainSetting;
        private System.Windows.Forms.GroupBox groupBox_WeightConfig;
        private System.Windows.Forms.GroupBox groupBox_BasicParameters;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowCompsention;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.Label label_FirstLineDark;
        private Nova.Control.ComboBoxWithTooltip comboBox_FirstLineDark;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadowEliminationStrength;
        private System.Windows.Forms.Label label_LineShadowEliminationStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_ColumnShadowEliminationStrength;
        private System.Windows.Forms.Label label_ColumnShadowEliminationStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_D15;
        private System.Windows.Forms.Label label_D15;
        private System.Windows.Forms.NumericUpDown numericUpDown_D07;
        private System.Windows.Forms.Label label_D07;
        private System.Windows.Forms.NumericUpDown numericUpDown_D14;
        private System.Windows.Forms.Label label_D14;
        private System.Windows.Forms.NumericUpDown numericUpDown_D06;
        private System.Windows.Forms.Label label_D06;
        private System.Windows.Forms.NumericUpDown numericUpDown_D13;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDown_D05;
        private System.Windows.Forms.Label label_D05;
        private System.Windows.Forms.NumericUpDown numericUpDown_D12;
        private System.Windows.Forms.Label label_D12;
        private System.Windows.Forms.NumericUpDown numericUpDown_D04;
        private System.Windows.Forms.Label label_D04;
        private System.Windows.Forms.NumericUpDown numericUpDown_D11;
        private System.Windows.Forms.Label label_D11;
        private System.Windows.Forms.NumericUpDown numericUpDown_D03;
        private System.Windows.Forms.Label label_D03;
        private System.Windows.Forms.NumericUpDown numericUpDown_D10;
        private System.Windows.Forms.Label label_D10;
        private System.Windows.Forms.NumericUpDown numericUpDown_D02;
        private System.Windows.Forms.Label label_D02;
        private System.Windows.Forms.NumericUpDown numericUpDown_D09;
        private System.Windows.Forms.Label label_D09;
        private System.Windows.Forms.NumericUpDown numericUpDown_D01;
        private System.Windows.Forms.Label label_D01;
        private System.Windows.Forms.NumericUpDown numericUpDown_D08;
        private System.Windows.Forms.Label label_D08;
        private System.Windows.Forms.NumericUpDown numericUpDown_D00;
        private System.Windows.Forms.Label label_D00;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.Label label_PreFilledMode;
        private System.Windows.Forms.ComboBox comboBox_PreFilledMode;
        private System.Windows.Forms.Label label_BGainValue;
        private System.Windows.Forms.Label label_GGainValue;
        private System.Windows.Forms.Label label_RGainValue;
        private System.Windows.Forms.TextBox textBox_RedGain;
        private Nova.Control.ComboBoxWithTooltip comboBox_BResistance;
        private Nova.Control.ComboBoxWithTooltip comboBox_GResistance;
        private Nova.Control.ComboBoxWithTooltip comboBox_RResistance;
        private System.Windows.Forms.CheckBox checkBox_BlueOpenDischargeEn;
        private System.Windows.Forms.CheckBox checkBox_GreenOpenDischargeEn;
        private System.Windows.Forms.CheckBox checkBox_RedOpenDischargeEn;
        private System.Windows.Forms.TextBox textBox_BlueGain;
        private System.Windows.Forms.TextBox textBox_GreenGain;
        private System.Windows.Forms.Label label_rextB;
        private System.Windows.Forms.Label label_rextG;
        private System.Windows.Forms.Label label_rextR;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_AlgorithmSelect;
        private Nova.Control.ComboBoxWithTooltip comboBox_AlgorithmSelect;
        private System.Windows.Forms.NumericUpDown numericUpDown_LEDStyle;
        private System.Windows.Forms.Label label_LEDStyle;
        private Nova.Control.ComboBoxWithTooltip comboBox_SynMode;
        private System.Windows.Forms.Label label_SynMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ISYNCNUM;
        private System.Windows.Forms.Label label_ISYNCNUM;
    }
}
