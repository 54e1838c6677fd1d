namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;
    using Nova.Resource.Language;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ConfigGuid_AutomaticParm_OE : UserControl
    {
        public OEPolarityType OEType
        {
            get
            {
                if (this.radioButton_Black.Checked)
                {
                    return OEPolarityType.OE_LOW_EFFECT;
                }
                return OEPolarityType.OE_HIGH_EFFECT;
            }
        }

        private Label label_CurLEDColor;
        private RadioButton radioButton_Black;
        private RadioButton radioButton_Lighted;
        private string[] controlText = new string[] { "观察当前显示模块，其显示为：", "全黑", "有显示" };
        private IContainer components = null;

        public ConfigGuid_AutomaticParm_OE()
        {
            this.InitializeComponent();
        }

        public void UpdateLanguage(string lanFileName, string resName)
        {
            MultiLanguageUtils.UpdateLanguage(lanFileName, resName, this);
        }

        public void UpLoadLanguage(Hashtable hsLangTable)
        {
            if ((hsLangTable != null) && hsLangTable.Contains("CurLEDColor".ToLower()))
            {
                this.controlText[0] = (string)hsLangTable["CurLEDColor".ToLower()];
            }
            if ((hsLangTable != null) && hsLangTable.Contains("AllBlack".ToLower()))
            {
                this.controlText[1] = (string)hsLangTable["AllBlack".ToLower()];
            }
            if ((hsLangTable != null) && hsLangTable.Contains("Lighted".ToLower()))
            {
                this.controlText[2] = (string)hsLangTable["Lighted".ToLower()];
            }
            this.FreshControlText();
        }

        private void FreshControlText()
        {
            this.label_CurLEDColor.Text = this.controlText[0];
            this.radioButton_Black.Text = this.controlText[1];
            this.radioButton_Lighted.Text = this.controlText[2];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_CurLEDColor = new Label();
            this.radioButton_Black = new RadioButton();
            this.radioButton_Lighted = new RadioButton();
            base.SuspendLayout();
            this.label_CurLEDColor.AutoEllipsis = true;
            this.label_CurLEDColor.Location = new Point(13, 13);
            this.label_CurLEDColor.Name = "label_CurLEDColor";
            this.label_CurLEDColor.Size = new Size(333, 20);
            this.label_CurLEDColor.TabIndex = 5;
            this.label_CurLEDColor.Text = "观察当前显示模块，其显示为：";
            this.radioButton_Black.AutoEllipsis = true;
            this.radioButton_Black.Checked = true;
            this.radioButton_Black.Location = new Point(0x3f, 0x2a);
            this.radioButton_Black.Name = "radioButton_Black";
            this.radioButton_Black.Size = new Size(126, 20);
            this.radioButton_Black.TabIndex = 0;
            this.radioButton_Black.TabStop = true;
            this.radioButton_Black.Text = "全黑";
            this.radioButton_Black.UseVisualStyleBackColor = true;
            this.radioButton_Lighted.AutoEllipsis = true;
            this.radioButton_Lighted.Location = new Point(0xd0, 0x2a);
            this.radioButton_Lighted.Name = "radioButton_Lighted";
            this.radioButton_Lighted.Size = new Size(0x8a, 20);
            this.radioButton_Lighted.TabIndex = 1;
            this.radioButton_Lighted.TabStop = true;
            this.radioButton_Lighted.Text = "有显示";
            this.radioButton_Lighted.UseVisualStyleBackColor = true;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            base.Controls.Add(this.radioButton_Lighted);
            base.Controls.Add(this.radioButton_Black);
            base.Controls.Add(this.label_CurLEDColor);
            base.ImeMode = ImeMode.KatakanaHalf;
            base.Name = "ConfigGuid_AutomaticParm_OE";
            base.Size = new Size(408, 0x58);
            base.ResumeLayout(false);
        }
    }
}
