using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectedGunState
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_ConfigFilePath = new System.Windows.Forms.Label();
            this.crystalButton_ImputToFile = new Nova.Control.CrystalButton();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.checkBox_Mul = new System.Windows.Forms.CheckBox();
            this.groupBox_Operation = new System.Windows.Forms.GroupBox();
            this.radioButton_CommonGun = new System.Windows.Forms.RadioButton();
            this.radioButton_NoGun = new System.Windows.Forms.RadioButton();
            this.radioButton_OtherGun = new System.Windows.Forms.RadioButton();
            this.checkBox_ImpoutForFile = new System.Windows.Forms.CheckBox();
            this.groupBox_SelectColorTemp = new System.Windows.Forms.GroupBox();
            this.comboBox_Gun = new System.Windows.Forms.ComboBox();
            this.label_ChromaAccuracy = new System.Windows.Forms.Label();
            this.label_GunSelect = new System.Windows.Forms.Label();
            this.numericUpDown_ChromaAccuracy = new System.Windows.Forms.NumericUpDown();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Operation.SuspendLayout();
            this.groupBox_SelectColorTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChromaAccuracy)).BeginInit();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(0, 420);
            this.uC_BatchUserControl_Example.Visible = false;
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(0, 420);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.checkBox_Mul);
            this.panel2.Controls.Add(this.groupBox_Operation);
            this.panel2.Controls.Add(this.checkBox_ImpoutForFile);
            this.panel2.Controls.Add(this.groupBox_SelectColorTemp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 420);
            this.panel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label_ConfigFilePath);
            this.groupBox1.Controls.Add(this.crystalButton_ImputToFile);
            this.groupBox1.Controls.Add(this.textBox_Path);
            this.groupBox1.Location = new System.Drawing.Point(9, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 66);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // label_ConfigFilePath
            // 
            this.label_ConfigFilePath.AutoEllipsis = true;
            this.label_ConfigFilePath.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ConfigFilePath.Location = new System.Drawing.Point(51, 28);
            this.label_ConfigFilePath.Name = "label_ConfigFilePath";
            this.label_ConfigFilePath.Size = new System.Drawing.Size(145, 19);
            this.label_ConfigFilePath.TabIndex = 23;
            this.label_ConfigFilePath.Text = "配置文件路径:";
            // 
            // crystalButton_ImputToFile
            // 
            this.crystalButton_ImputToFile.AutoEllipsis = true;
            this.crystalButton_ImputToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ImputToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ImputToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ImputToFile.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_ImputToFile.ButtonCornorRadius = 3;
            this.crystalButton_ImputToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ImputToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ImputToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ImputToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ImputToFile.IsButtonFoucs = false;
            this.crystalButton_ImputToFile.Location = new System.Drawing.Point(548, 24);
            this.crystalButton_ImputToFile.Name = "crystalButton_ImputToFile";
            this.crystalButton_ImputToFile.Size = new System.Drawing.Size(42, 27);
            this.crystalButton_ImputToFile.TabIndex = 27;
            this.crystalButton_ImputToFile.Text = "........";
            this.crystalButton_ImputToFile.Transparency = 50;
            this.crystalButton_ImputToFile.UseVisualStyleBackColor = false;
            this.crystalButton_ImputToFile.Click += new System.EventHandler(this.crystalButton_ImputToFile_Click);
            // 
            // textBox_Path
            // 
            this.textBox_Path.Location = new System.Drawing.Point(222, 28);
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.ReadOnly = true;
            this.textBox_Path.Size = new System.Drawing.Size(320, 21);
            this.textBox_Path.TabIndex = 26;
            // 
            // checkBox_Mul
            // 
            this.checkBox_Mul.AutoEllipsis = true;
            this.checkBox_Mul.Font = new System.Drawing.Font("宋体", 10.5F);
            this.checkBox_Mul.Location = new System.Drawing.Point(134, 39);
            this.checkBox_Mul.Name = "checkBox_Mul";
            this.checkBox_Mul.Size = new System.Drawing.Size(200, 24);
            this.checkBox_Mul.TabIndex = 25;
            this.checkBox_Mul.Text = "色度计调节";
            this.checkBox_Mul.UseVisualStyleBackColor = true;
            this.checkBox_Mul.CheckedChanged += new System.EventHandler(this.checkBox_Mul_CheckedChanged);
            // 
            // groupBox_Operation
            // 
            this.groupBox_Operation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Operation.Controls.Add(this.radioButton_CommonGun);
            this.groupBox_Operation.Controls.Add(this.radioButton_NoGun);
            this.groupBox_Operation.Controls.Add(this.radioButton_OtherGun);
            this.groupBox_Operation.Location = new System.Drawing.Point(3, 116);
            this.groupBox_Operation.Name = "groupBox_Operation";
            this.groupBox_Operation.Size = new System.Drawing.Size(662, 67);
            this.groupBox_Operation.TabIndex = 23;
            this.groupBox_Operation.TabStop = false;
            this.groupBox_Operation.Visible = false;
            // 
            // radioButton_CommonGun
            // 
            this.radioButton_CommonGun.AutoEllipsis = true;
            this.radioButton_CommonGun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_CommonGun.Location = new System.Drawing.Point(60, 29);
            this.radioButton_CommonGun.Name = "radioButton_CommonGun";
            this.radioButton_CommonGun.Size = new System.Drawing.Size(203, 18);
            this.radioButton_CommonGun.TabIndex = 0;
            this.radioButton_CommonGun.Text = "常用色度计";
            this.radioButton_CommonGun.UseVisualStyleBackColor = true;
            this.radioButton_CommonGun.CheckedChanged += new System.EventHandler(this.radioButton_Gun_CheckedChanged);
            // 
            // radioButton_NoGun
            // 
            this.radioButton_NoGun.AutoEllipsis = true;
            this.radioButton_NoGun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_NoGun.Location = new System.Drawing.Point(490, 29);
            this.radioButton_NoGun.Name = "radioButton_NoGun";
            this.radioButton_NoGun.Size = new System.Drawing.Size(166, 18);
            this.radioButton_NoGun.TabIndex = 0;
            this.radioButton_NoGun.Text = "无色度计";
            this.radioButton_NoGun.UseVisualStyleBackColor = true;
            this.radioButton_NoGun.CheckedChanged += new System.EventHandler(this.radioButton_Gun_CheckedChanged);
            // 
            // radioButton_OtherGun
            // 
            this.radioButton_OtherGun.AutoEllipsis = true;
            this.radioButton_OtherGun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_OtherGun.Location = new System.Drawing.Point(275, 29);
            this.radioButton_OtherGun.Name = "radioButton_OtherGun";
            this.radioButton_OtherGun.Size = new System.Drawing.Size(203, 18);
            this.radioButton_OtherGun.TabIndex = 0;
            this.radioButton_OtherGun.Text = "其他色度计";
            this.radioButton_OtherGun.UseVisualStyleBackColor = true;
            this.radioButton_OtherGun.CheckedChanged += new System.EventHandler(this.radioButton_Gun_CheckedChanged);
            // 
            // checkBox_ImpoutForFile
            // 
            this.checkBox_ImpoutForFile.Font = new System.Drawing.Font("宋体", 10.5F);
            this.checkBox_ImpoutForFile.Location = new System.Drawing.Point(361, 39);
            this.checkBox_ImpoutForFile.Name = "checkBox_ImpoutForFile";
            this.checkBox_ImpoutForFile.Size = new System.Drawing.Size(276, 24);
            this.checkBox_ImpoutForFile.TabIndex = 24;
            this.checkBox_ImpoutForFile.Text = "载入调节效果文件";
            this.checkBox_ImpoutForFile.UseVisualStyleBackColor = true;
            this.checkBox_ImpoutForFile.CheckedChanged += new System.EventHandler(this.checkBox_ImpoutForFile_CheckedChanged);
            // 
            // groupBox_SelectColorTemp
            // 
            this.groupBox_SelectColorTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SelectColorTemp.Controls.Add(this.comboBox_Gun);
            this.groupBox_SelectColorTemp.Controls.Add(this.label_ChromaAccuracy);
            this.groupBox_SelectColorTemp.Controls.Add(this.label_GunSelect);
            this.groupBox_SelectColorTemp.Controls.Add(this.numericUpDown_ChromaAccuracy);
            this.groupBox_SelectColorTemp.Location = new System.Drawing.Point(3, 206);
            this.groupBox_SelectColorTemp.Name = "groupBox_SelectColorTemp";
            this.groupBox_SelectColorTemp.Size = new System.Drawing.Size(662, 154);
            this.groupBox_SelectColorTemp.TabIndex = 23;
            this.groupBox_SelectColorTemp.TabStop = false;
            this.groupBox_SelectColorTemp.Visible = false;
            // 
            // comboBox_Gun
            // 
            this.comboBox_Gun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Gun.FormattingEnabled = true;
            this.comboBox_Gun.Location = new System.Drawing.Point(283, 48);
            this.comboBox_Gun.Name = "comboBox_Gun";
            this.comboBox_Gun.Size = new System.Drawing.Size(263, 22);
            this.comboBox_Gun.TabIndex = 21;
            this.comboBox_Gun.SelectedIndexChanged += new System.EventHandler(this.comboBox_Gun_SelectedIndexChanged);
            // 
            // label_ChromaAccuracy
            // 
            this.label_ChromaAccuracy.AutoEllipsis = true;
            this.label_ChromaAccuracy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChromaAccuracy.Location = new System.Drawing.Point(103, 82);
            this.label_ChromaAccuracy.Name = "label_ChromaAccuracy";
            this.label_ChromaAccuracy.Size = new System.Drawing.Size(145, 19);
            this.label_ChromaAccuracy.TabIndex = 19;
            this.label_ChromaAccuracy.Text = "色度测量精度:";
            this.label_ChromaAccuracy.Visible = false;
            // 
            // label_GunSelect
            // 
            this.label_GunSelect.AutoEllipsis = true;
            this.label_GunSelect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_GunSelect.Location = new System.Drawing.Point(103, 51);
            this.label_GunSelect.Name = "label_GunSelect";
            this.label_GunSelect.Size = new System.Drawing.Size(145, 19);
            this.label_GunSelect.TabIndex = 20;
            this.label_GunSelect.Text = "选择色度计:";
            // 
            // numericUpDown_ChromaAccuracy
            // 
            this.numericUpDown_ChromaAccuracy.DecimalPlaces = 4;
            this.numericUpDown_ChromaAccuracy.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_ChromaAccuracy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.numericUpDown_ChromaAccuracy.Location = new System.Drawing.Point(283, 80);
            this.numericUpDown_ChromaAccuracy.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ChromaAccuracy.Name = "numericUpDown_ChromaAccuracy";
            this.numericUpDown_ChromaAccuracy.Size = new System.Drawing.Size(263, 23);
            this.numericUpDown_ChromaAccuracy.TabIndex = 22;
            this.numericUpDown_ChromaAccuracy.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDown_ChromaAccuracy.Visible = false;
            // 
            // UC_SelectedGunState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel2);
            this.Name = "UC_SelectedGunState";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Operation.ResumeLayout(false);
            this.groupBox_SelectColorTemp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChromaAccuracy)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel panel2;
        private NumericUpDown numericUpDown_ChromaAccuracy;
        private ComboBox comboBox_Gun;
        private RadioButton radioButton_CommonGun;
        private GroupBox groupBox_Operation;
        private RadioButton radioButton_NoGun;
        private RadioButton radioButton_OtherGun;
        private GroupBox groupBox_SelectColorTemp;
        private Label label_ChromaAccuracy;
        private Label label_GunSelect;
        private CheckBox checkBox_Mul;
        private CheckBox checkBox_ImpoutForFile;
        private TextBox textBox_Path;
        private Nova.Control.CrystalButton crystalButton_ImputToFile;
        private GroupBox groupBox1;
        private Label label_ConfigFilePath;
    }
}
