/*
 * Builds a fixed-size dialog with three label and drop-down pairs above an Apply button, plus a
 * Close button that is created but hidden; the constructor only lays out these controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    public class Frm_SetExtendParams : Form
    {
        private CrystalButton crystalButton_Apply;
        private CrystalButton crystalButton_Close;
        private Label label_;
        private ComboBoxWithTooltip comboBox1;
        private ComboBoxWithTooltip comboBox2;
        private Label label2;
        private ComboBoxWithTooltip comboBox3;
        private Label label3;
        /// <summary>
        /// Nothing assigns this container here, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public Frm_SetExtendParams()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalButton_Apply = new CrystalButton();
            this.crystalButton_Close = new CrystalButton();
            this.label_ = new Label();
            this.comboBox1 = new ComboBoxWithTooltip();
            this.comboBox2 = new ComboBoxWithTooltip();
            this.label2 = new Label();
            this.comboBox3 = new ComboBoxWithTooltip();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // crystalButton_Apply
            // 
            this.crystalButton_Apply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Apply.AutoEllipsis = true;
            this.crystalButton_Apply.BackColor = Color.DodgerBlue;
            this.crystalButton_Apply.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Apply.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Apply.ButtonClickColor = Color.Green;
            this.crystalButton_Apply.ButtonCornorRadius = 5;
            this.crystalButton_Apply.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Apply.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Apply.ForeColor = Color.Black;
            this.crystalButton_Apply.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Apply.IsButtonFoucs = false;
            this.crystalButton_Apply.Location = new Point(194, 244);
            this.crystalButton_Apply.Name = "crystalButton_Apply";
            this.crystalButton_Apply.Size = new Size(68, 28);
            this.crystalButton_Apply.TabIndex = 5;
            this.crystalButton_Apply.Text = "应用";
            this.crystalButton_Apply.Transparency = 50;
            this.crystalButton_Apply.UseVisualStyleBackColor = false;
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_Close.AutoEllipsis = true;
            this.crystalButton_Close.BackColor = Color.DodgerBlue;
            this.crystalButton_Close.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Close.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Close.ButtonClickColor = Color.Green;
            this.crystalButton_Close.ButtonCornorRadius = 5;
            this.crystalButton_Close.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Close.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Close.ForeColor = Color.Black;
            this.crystalButton_Close.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new Point(304, 244);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new Size(68, 28);
            this.crystalButton_Close.TabIndex = 6;
            this.crystalButton_Close.Text = "关闭";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Visible = false;
            // 
            // label_
            // 
            this.label_.AutoSize = true;
            this.label_.Location = new Point(48, 52);
            this.label_.Name = "label_";
            this.label_.Size = new Size(41, 12);
            this.label_.TabIndex = 7;
            this.label_.Text = "label1";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(141, 49);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 20);
            this.comboBox1.TabIndex = 8;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(141, 91);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(121, 20);
            this.comboBox2.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(48, 94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "label2";
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(141, 134);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(121, 20);
            this.comboBox3.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(48, 137);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "label3";
            // 
            // Frm_SetExtendParams
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(423, 295);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label_);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.crystalButton_Apply);
            this.MaximizeBox = false;
            this.Name = "Frm_SetExtendParams";
            this.ShowIcon = false;
            this.Text = "Frm_SetExtendParams";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
