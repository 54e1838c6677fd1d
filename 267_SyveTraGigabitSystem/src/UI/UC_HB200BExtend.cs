/*
 * Builds this chip-settings control's layout: three gain spinners limited to 0–15 with default 1,
 * an open-detection checkbox and combo box, and Default and Send buttons. The button Click,
 * checkbox CheckedChanged and control Load events are wired to handlers in the other part of the
 * class.
 */
using Nova.Control;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_HB200BExtend : UC_ChipExtendBase
    {
        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_SewndData;
        private Panel panel_Normal;
        private NumericUpDown numericUpDown_GreenGain;
        private NumericUpDown numericUpDown_RedGain;
        private NumericUpDown numericUpDown_BlueGain;
        private Label label_RedGain;
        private Label label_GreenGain;
        private Label label_BlueGain;
        private Label label_redChip;
        private Label label_greenChip;
        private Label label_blueChip;
        private ComboBoxWithTooltip comboBox_ChannelOpenDetection;
        private CheckBox checkBox_ChannelOpenDetectionEn;

        private IContainer components = null;

        /// <summary>
        /// Only disposes the component container when called with disposing true; the base class
        /// then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the spinners are put in BeginInit so that Maximum and Value are
        /// applied together before EndInit checks them.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_DefalutValue = new CrystalButton();
            this.crystalButton_SewndData = new CrystalButton();
            this.panel_Normal = new Panel();
            this.comboBox_ChannelOpenDetection = new ComboBoxWithTooltip();
            this.numericUpDown_GreenGain = new NumericUpDown();
            this.numericUpDown_RedGain = new NumericUpDown();
            this.numericUpDown_BlueGain = new NumericUpDown();
            this.label_RedGain = new Label();
            this.label_GreenGain = new Label();
            this.label_BlueGain = new Label();
            this.label_redChip = new Label();
            this.label_greenChip = new Label();
            this.label_blueChip = new Label();
            this.checkBox_ChannelOpenDetectionEn = new CheckBox();
            this.panel_Normal.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_GreenGain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RedGain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BlueGain)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new Point(342, 303);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 202;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = Color.Black;
            this.crystalButton_SewndData.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new Point(467, 303);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 201;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_ChannelOpenDetectionEn);
            this.panel_Normal.Controls.Add(this.comboBox_ChannelOpenDetection);
            this.panel_Normal.Controls.Add(this.numericUpDown_GreenGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_RedGain);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlueGain);
            this.panel_Normal.Controls.Add(this.label_RedGain);
            this.panel_Normal.Controls.Add(this.label_GreenGain);
            this.panel_Normal.Controls.Add(this.label_BlueGain);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new Size(583, 289);
            this.panel_Normal.TabIndex = 203;
            // 
            // comboBox_ChannelOpenDetection
            // 
            this.comboBox_ChannelOpenDetection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ChannelOpenDetection.FormattingEnabled = true;
            this.comboBox_ChannelOpenDetection.Location = new Point(165, 139);
            this.comboBox_ChannelOpenDetection.Name = "comboBox_ChannelOpenDetection";
            this.comboBox_ChannelOpenDetection.Size = new Size(75, 20);
            this.comboBox_ChannelOpenDetection.TabIndex = 450;
            // 
            // numericUpDown_GreenGain
            // 
            this.numericUpDown_GreenGain.Location = new Point(144, 61);
            this.numericUpDown_GreenGain.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GreenGain.Name = "numericUpDown_GreenGain";
            this.numericUpDown_GreenGain.Size = new Size(75, 21);
            this.numericUpDown_GreenGain.TabIndex = 414;
            this.numericUpDown_GreenGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RedGain
            // 
            this.numericUpDown_RedGain.Location = new Point(144, 27);
            this.numericUpDown_RedGain.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RedGain.Name = "numericUpDown_RedGain";
            this.numericUpDown_RedGain.Size = new Size(75, 21);
            this.numericUpDown_RedGain.TabIndex = 413;
            this.numericUpDown_RedGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BlueGain
            // 
            this.numericUpDown_BlueGain.Location = new Point(144, 97);
            this.numericUpDown_BlueGain.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BlueGain.Name = "numericUpDown_BlueGain";
            this.numericUpDown_BlueGain.Size = new Size(75, 21);
            this.numericUpDown_BlueGain.TabIndex = 409;
            this.numericUpDown_BlueGain.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_RedGain
            // 
            this.label_RedGain.AutoEllipsis = true;
            this.label_RedGain.Location = new Point(234, 27);
            this.label_RedGain.Name = "label_RedGain";
            this.label_RedGain.Size = new Size(130, 23);
            this.label_RedGain.TabIndex = 304;
            this.label_RedGain.Text = "(0-15)";
            this.label_RedGain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_GreenGain
            // 
            this.label_GreenGain.AutoEllipsis = true;
            this.label_GreenGain.Location = new Point(234, 61);
            this.label_GreenGain.Name = "label_GreenGain";
            this.label_GreenGain.Size = new Size(130, 23);
            this.label_GreenGain.TabIndex = 297;
            this.label_GreenGain.Text = "(0-15)";
            this.label_GreenGain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_BlueGain
            // 
            this.label_BlueGain.AutoEllipsis = true;
            this.label_BlueGain.Location = new Point(234, 94);
            this.label_BlueGain.Name = "label_BlueGain";
            this.label_BlueGain.Size = new Size(130, 23);
            this.label_BlueGain.TabIndex = 289;
            this.label_BlueGain.Text = "(0-15)";
            this.label_BlueGain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = Color.Red;
            this.label_redChip.Location = new Point(39, 25);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new Size(87, 20);
            this.label_redChip.TabIndex = 41;
            this.label_redChip.Text = "红";
            this.label_redChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = Color.Lime;
            this.label_greenChip.Location = new Point(39, 59);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new Size(87, 20);
            this.label_greenChip.TabIndex = 42;
            this.label_greenChip.Text = "绿";
            this.label_greenChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = Color.Blue;
            this.label_blueChip.ForeColor = SystemColors.ButtonFace;
            this.label_blueChip.Location = new Point(39, 95);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new Size(87, 20);
            this.label_blueChip.TabIndex = 43;
            this.label_blueChip.Text = "蓝";
            this.label_blueChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox_ChannelOpenDetectionEn
            // 
            this.checkBox_ChannelOpenDetectionEn.AutoSize = true;
            this.checkBox_ChannelOpenDetectionEn.Location = new Point(41, 143);
            this.checkBox_ChannelOpenDetectionEn.Name = "checkBox_ChannelOpenDetectionEn";
            this.checkBox_ChannelOpenDetectionEn.Size = new Size(96, 16);
            this.checkBox_ChannelOpenDetectionEn.TabIndex = 453;
            this.checkBox_ChannelOpenDetectionEn.Text = "通道开路检测";
            this.checkBox_ChannelOpenDetectionEn.UseVisualStyleBackColor = true;
            this.checkBox_ChannelOpenDetectionEn.CheckedChanged += new EventHandler(this.checkBox_ChannelOpenDetectionEn_CheckedChanged);
            // 
            // UC_HB200BExtend
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_HB200BExtend";
            this.Size = new Size(610, 341);
            this.Load += new EventHandler(this.UC_HB200BExtend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_GreenGain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RedGain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BlueGain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
