namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SetDetectGain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.numberTextBox_BResistance = new Nova.Control.NumberTextBox();
            this.numberTextBox_GResistance = new Nova.Control.NumberTextBox();
            this.numberTextBox_RResistance = new Nova.Control.NumberTextBox();
            this.label_BResistanceUnit = new System.Windows.Forms.Label();
            this.label_BResistance = new System.Windows.Forms.Label();
            this.label_GResistanceUnit = new System.Windows.Forms.Label();
            this.label_GResistance = new System.Windows.Forms.Label();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.label_RResistanceUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label_RResistance = new System.Windows.Forms.Label();
            this.checkBox_Resistance = new System.Windows.Forms.CheckBox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(137, 188);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_ok.TabIndex = 1;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(228, 188);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_cancel.TabIndex = 2;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.numberTextBox_BResistance);
            this.groupBox_Gain.Controls.Add(this.numberTextBox_GResistance);
            this.groupBox_Gain.Controls.Add(this.numberTextBox_RResistance);
            this.groupBox_Gain.Controls.Add(this.label_BResistanceUnit);
            this.groupBox_Gain.Controls.Add(this.label_BResistance);
            this.groupBox_Gain.Controls.Add(this.label_GResistanceUnit);
            this.groupBox_Gain.Controls.Add(this.label_GResistance);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RResistanceUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label_RResistance);
            this.groupBox_Gain.Controls.Add(this.checkBox_Resistance);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(306, 179);
            this.groupBox_Gain.TabIndex = 0;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "增益";
            // 
            // numberTextBox_BResistance
            // 
            this.numberTextBox_BResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_BResistance.Enabled = false;
            this.numberTextBox_BResistance.IsTrimZeroBefore = true;
            this.numberTextBox_BResistance.Location = new System.Drawing.Point(237, 153);
            this.numberTextBox_BResistance.Name = "numberTextBox_BResistance";
            this.numberTextBox_BResistance.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_BResistance.TabIndex = 8;
            this.numberTextBox_BResistance.Text = "255";
            this.numberTextBox_BResistance.Visible = false;
            this.numberTextBox_BResistance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_BResistance_EnterKeyDownEvent);
            // 
            // numberTextBox_GResistance
            // 
            this.numberTextBox_GResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_GResistance.Enabled = false;
            this.numberTextBox_GResistance.IsTrimZeroBefore = true;
            this.numberTextBox_GResistance.Location = new System.Drawing.Point(236, 106);
            this.numberTextBox_GResistance.Name = "numberTextBox_GResistance";
            this.numberTextBox_GResistance.Size = new System.Drawing.Size(49, 21);
            this.numberTextBox_GResistance.TabIndex = 5;
            this.numberTextBox_GResistance.Text = "255";
            this.numberTextBox_GResistance.Visible = false;
            this.numberTextBox_GResistance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_GResistance_EnterKeyDownEvent);
            // 
            // numberTextBox_RResistance
            // 
            this.numberTextBox_RResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_RResistance.Enabled = false;
            this.numberTextBox_RResistance.IsTrimZeroBefore = true;
            this.numberTextBox_RResistance.Location = new System.Drawing.Point(236, 59);
            this.numberTextBox_RResistance.Name = "numberTextBox_RResistance";
            this.numberTextBox_RResistance.Size = new System.Drawing.Size(50, 21);
            this.numberTextBox_RResistance.TabIndex = 2;
            this.numberTextBox_RResistance.Text = "255";
            this.numberTextBox_RResistance.Visible = false;
            this.numberTextBox_RResistance.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_RResistance_EnterKeyDownEvent);
            // 
            // label_BResistanceUnit
            // 
            this.label_BResistanceUnit.AutoSize = true;
            this.label_BResistanceUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BResistanceUnit.Location = new System.Drawing.Point(285, 159);
            this.label_BResistanceUnit.Name = "label_BResistanceUnit";
            this.label_BResistanceUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BResistanceUnit.TabIndex = 41;
            this.label_BResistanceUnit.Text = "Ω";
            this.label_BResistanceUnit.Visible = false;
            // 
            // label_BResistance
            // 
            this.label_BResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BResistance.AutoEllipsis = true;
            this.label_BResistance.Location = new System.Drawing.Point(160, 156);
            this.label_BResistance.Name = "label_BResistance";
            this.label_BResistance.Size = new System.Drawing.Size(70, 20);
            this.label_BResistance.TabIndex = 39;
            this.label_BResistance.Text = "电阻值:";
            this.label_BResistance.Visible = false;
            // 
            // label_GResistanceUnit
            // 
            this.label_GResistanceUnit.AutoSize = true;
            this.label_GResistanceUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_GResistanceUnit.Location = new System.Drawing.Point(285, 111);
            this.label_GResistanceUnit.Name = "label_GResistanceUnit";
            this.label_GResistanceUnit.Size = new System.Drawing.Size(17, 12);
            this.label_GResistanceUnit.TabIndex = 38;
            this.label_GResistanceUnit.Text = "Ω";
            this.label_GResistanceUnit.Visible = false;
            // 
            // label_GResistance
            // 
            this.label_GResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GResistance.AutoEllipsis = true;
            this.label_GResistance.Location = new System.Drawing.Point(160, 110);
            this.label_GResistance.Name = "label_GResistance";
            this.label_GResistance.Size = new System.Drawing.Size(70, 20);
            this.label_GResistance.TabIndex = 36;
            this.label_GResistance.Text = "电阻值:";
            this.label_GResistance.Visible = false;
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(286, 138);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "mA";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(286, 90);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(17, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "mA";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(286, 41);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "mA";
            // 
            // label_RResistanceUnit
            // 
            this.label_RResistanceUnit.AutoSize = true;
            this.label_RResistanceUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RResistanceUnit.Location = new System.Drawing.Point(285, 64);
            this.label_RResistanceUnit.Name = "label_RResistanceUnit";
            this.label_RResistanceUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RResistanceUnit.TabIndex = 34;
            this.label_RResistanceUnit.Text = "Ω";
            this.label_RResistanceUnit.Visible = false;
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(236, 131);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 7;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(235, 84);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 4;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(236, 37);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 1;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(8, 159);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(130, 20);
            this.checkBox_GainSynchronous.TabIndex = 9;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // label_RResistance
            // 
            this.label_RResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RResistance.AutoEllipsis = true;
            this.label_RResistance.Location = new System.Drawing.Point(160, 61);
            this.label_RResistance.Name = "label_RResistance";
            this.label_RResistance.Size = new System.Drawing.Size(70, 20);
            this.label_RResistance.TabIndex = 12;
            this.label_RResistance.Text = "电阻值:";
            this.label_RResistance.Visible = false;
            // 
            // checkBox_Resistance
            // 
            this.checkBox_Resistance.AutoEllipsis = true;
            this.checkBox_Resistance.Location = new System.Drawing.Point(10, 14);
            this.checkBox_Resistance.Name = "checkBox_Resistance";
            this.checkBox_Resistance.Size = new System.Drawing.Size(128, 20);
            this.checkBox_Resistance.TabIndex = 0;
            this.checkBox_Resistance.Text = "设定电阻";
            this.checkBox_Resistance.UseVisualStyleBackColor = true;
            this.checkBox_Resistance.Visible = false;
            this.checkBox_Resistance.CheckedChanged += new System.EventHandler(this.checkBox_Resistance_CheckedChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 128);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 82);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 35);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 131);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(196, 20);
            this.hScrollBar_BGain.TabIndex = 6;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 85);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(196, 20);
            this.hScrollBar_GGain.TabIndex = 3;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 38);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(196, 20);
            this.hScrollBar_RGain.TabIndex = 0;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // Frm_SetDetectGain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(312, 219);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SetDetectGain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_SetDetectGain";
            this.Load += new System.EventHandler(this.Frm_SetDetectGain_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private Nova.Control.NumberTextBox numberTextBox_BResistance;
        private Nova.Control.NumberTextBox numberTextBox_GResistance;
        private Nova.Control.NumberTextBox numberTextBox_RResistance;
        private System.Windows.Forms.Label label_BResistanceUnit;
        private System.Windows.Forms.Label label_BResistance;
        private System.Windows.Forms.Label label_GResistanceUnit;
        private System.Windows.Forms.Label label_GResistance;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private System.Windows.Forms.Label label_RResistanceUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_RResistance;
        private System.Windows.Forms.CheckBox checkBox_Resistance;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
    }
}
