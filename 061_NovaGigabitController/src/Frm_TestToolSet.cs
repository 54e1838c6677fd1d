/*
 * Shows a dialog for choosing between two test-tool variants and stores the choice as the
 * "TestToolType" setting. On Load it refreshes the config and selects the new-version radio button
 * for a missing value or "1", and the old one otherwise. Save writes "1" or "0" from the radio
 * state, logs it and closes, while Cancel closes without writing. Clicking the picture shows a
 * hint whose text comes from the table that UpdateLanguage loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common.Config;

namespace Nova.GigabitController
{
    public class Frm_TestToolSet : Form
    {
        private IContainer components;
        private Label label_Apply;
        private RadioButton radioButton_new;
        private RadioButton radioButton_old;
        private Nova.Control.CrystalButton crystalButton_save;
        private Nova.Control.CrystalButton crystalButton_cancel;
        private PictureBox pictureBox;
        private ToolTip toolTip;

        public Frm_TestToolSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so one UpdateLanguage call serves every later instance of this dialog.
        /// </summary>
        private static Hashtable _hsLangTable;
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //读界面语言
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_TestToolSet", out _hsLangTable);

            return true;
        }

        /// <summary>
        /// Holds 1 for the new version and 0 for the old one; Save recomputes it from the radio
        /// buttons, not from this value.
        /// </summary>
        private int _testToolSetType = 1;

        private void pictureBox_Click(object sender, EventArgs e)
        {
            ShowtoolTipBlankTime();
        }

        private void ShowtoolTipBlankTime()
        {
            string strContent = CustomTransform.GetLanguageStringDefault("pictureBox", _hsLangTable, "提示：保存设置后，测试工具启动时将默认应用已选版本。");
            // Clears every tooltip the component holds before assigning, so only the picture's
            // hint is shown.
            toolTip.RemoveAll();
            toolTip.SetToolTip(this.pictureBox, strContent);
        }


        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void crystalButton_save_Click(object sender, EventArgs e)
        {
            if (radioButton_new.Checked)
            {
                _testToolSetType = 1;
            }
            else
            {
                _testToolSetType = 0;
            }
            SystemLogCtrl.Info(_testToolSetType.ToString());
            // For example, with the old-version button checked this stores "0".
            Config.SetSetting("TestToolType", _testToolSetType.ToString());
            Close();
        }

        private void Frm_TestToolSet_Load(object sender, EventArgs e)
        {
            // Refreshing first lets a value saved by an earlier dialog be read here.
            Config.RefreshConifgs();
            string settingType = Config.GetSetting("TestToolType");
            if (settingType == null)
            {
                _testToolSetType = 1;
                radioButton_new.Checked = true;
            }
            else
            {
                // The setting must be numeric text; "1" selects new, while "0" or "2" selects old.
                if (Convert.ToInt32(settingType) == 1)
                {
                    _testToolSetType = 1;
                    radioButton_new.Checked = true;
                }
                else
                {
                    _testToolSetType = 0;
                    radioButton_old.Checked = true;
                }
            }
        }

        /// <summary>
        /// components owns the toolTip, so disposing it releases that too.
        /// </summary>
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_TestToolSet));
            this.label_Apply = new Label();
            this.radioButton_new = new RadioButton();
            this.radioButton_old = new RadioButton();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.pictureBox = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Apply
            // 
            this.label_Apply.AutoSize = true;
            this.label_Apply.Location = new Point(53, 31);
            this.label_Apply.Name = "label_Apply";
            this.label_Apply.Size = new Size(89, 12);
            this.label_Apply.TabIndex = 0;
            this.label_Apply.Text = "测试工具应用：";
            // 
            // radioButton_new
            // 
            this.radioButton_new.AutoSize = true;
            this.radioButton_new.Checked = true;
            this.radioButton_new.Location = new Point(164, 29);
            this.radioButton_new.Name = "radioButton_new";
            this.radioButton_new.Size = new Size(95, 16);
            this.radioButton_new.TabIndex = 1;
            this.radioButton_new.TabStop = true;
            this.radioButton_new.Text = "新版测试工具";
            this.radioButton_new.UseVisualStyleBackColor = true;
            // 
            // radioButton_old
            // 
            this.radioButton_old.AutoSize = true;
            this.radioButton_old.Location = new Point(164, 60);
            this.radioButton_old.Name = "radioButton_old";
            this.radioButton_old.Size = new Size(95, 16);
            this.radioButton_old.TabIndex = 2;
            this.radioButton_old.TabStop = true;
            this.radioButton_old.Text = "旧版测试工具";
            this.radioButton_old.UseVisualStyleBackColor = true;
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.BackColor = Color.DodgerBlue;
            this.crystalButton_save.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_save.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_save.ButtonClickColor = Color.Green;
            this.crystalButton_save.ButtonCornorRadius = 3;
            this.crystalButton_save.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_save.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_save.ForeColor = Color.MidnightBlue;
            this.crystalButton_save.IsButtonFoucs = false;
            this.crystalButton_save.Location = new Point(92, 107);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new Size(67, 30);
            this.crystalButton_save.TabIndex = 6;
            this.crystalButton_save.Text = "保存";
            this.crystalButton_save.Transparency = 50;
            this.crystalButton_save.UseVisualStyleBackColor = false;
            this.crystalButton_save.Click += new EventHandler(this.crystalButton_save_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_cancel.ForeColor = Color.MidnightBlue;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new Point(186, 107);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new Size(67, 30);
            this.crystalButton_cancel.TabIndex = 7;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new EventHandler(this.crystalButton_cancel_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new Point(133, 17);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(23, 28);
            this.pictureBox.TabIndex = 8;
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += new EventHandler(this.pictureBox_Click);
            // 
            // Frm_TestToolSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 147);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_save);
            this.Controls.Add(this.radioButton_old);
            this.Controls.Add(this.radioButton_new);
            this.Controls.Add(this.label_Apply);
            this.Name = "Frm_TestToolSet";
            this.Text = "测试工具设置";
            this.Load += new EventHandler(this.Frm_TestToolSet_Load);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
