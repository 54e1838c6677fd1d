/*
 * A modal dialog for editing one ID string. The caller sets FlashID and IdList, shows the form,
 * and reads SetedFlashID once DialogResult is OK. On load, the text box is filled from FlashID and
 * captions are translated through Frm_DisplayModuleID's language table, with a Chinese text used
 * for any key that is missing. The OK handler checks the length and uniqueness of the edited text.
 * The key filter blocks non-ASCII characters as they are typed.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 设置灯板ID
    /// </summary>
    public class Frm_SetFlashID : Form
    {
        private IContainer components;
        private Label label_SetFlashID;
        private TextBox textBox_FlashID;
        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_reSet;
        private Nova.Control.CrystalButton crystalButton_close;

        /// <summary>
        /// 当前灯板id
        /// </summary>
        public string FlashID { get; set; }

        /// <summary>
        /// 其他灯板ID
        /// </summary>
        public List<string> IdList { get; set; }
        /// <summary>
        /// This is written only when OK passes both checks, so after Cancel it keeps whatever value
        /// it had before.
        /// </summary>
        public string SetedFlashID { get; set; }
        public Frm_SetFlashID()
        {
            InitializeComponent();
        }

        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // Input longer than 240 characters shows a message and leaves the dialog open, with no
            // result set.
            if (textBox_FlashID.Text.Length > 240)
            {
                  string Resource = "";
                if (!CustomTransform.GetLanguageString("FlashIDIsTooLong", Frm_DisplayModuleID.HsLangTable, out Resource))
                {
                    Resource = "灯板ID长度过长！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, Resource);
              
                return;
            }
            // IdList must be set before OK is clicked, because Contains is called on it directly.
            // Text equal to the current FlashID is accepted even if IdList holds it, so keeping
            // the existing ID is not reported as a duplicate.
            if (IdList.Contains(textBox_FlashID.Text) && textBox_FlashID.Text != FlashID)
            {
                 string Resource = "";
                if (!CustomTransform.GetLanguageString("iDIsRepeat", Frm_DisplayModuleID.HsLangTable, out Resource))
                {
                    Resource = "灯板ID重复请重新输入！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, Resource);
                return;
            }
            SetedFlashID = textBox_FlashID.Text;

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// FlashID is copied into the box before the translation pass, so the starting value is in
        /// place as soon as the dialog shows.
        /// </summary>
        private void Frm_SetFlashID_Load(object sender, EventArgs e)
        {
            textBox_FlashID.Text = FlashID;
             UpdateLanguage(Frm_DisplayModuleID.LanFileName);
        }

        /// <summary>
        /// Each caption is looked up by its control name in HsLangTable. When a key is missing, its
        /// hard-coded Chinese text is used instead. This method returns true in every case.
        /// </summary>
        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            string Resource = "";
            if (!CustomTransform.GetLanguageString("Frm_SetFlashID", Frm_DisplayModuleID.HsLangTable, out Resource))
            {
                Resource = "修改灯板ID";
            }
            this.Text = Resource;
            if (!CustomTransform.GetLanguageString("label_SetFlashID", Frm_DisplayModuleID.HsLangTable, out Resource))
            {
                Resource = "灯板ID：";
            }
            label_SetFlashID.Text = Resource;
           
            if (!CustomTransform.GetLanguageString("crystalButton_ok", Frm_DisplayModuleID.HsLangTable, out Resource))
            {
                Resource = "确定";
            }
            crystalButton_ok.Text = Resource;
            if (!CustomTransform.GetLanguageString("crystalButton_reSet", Frm_DisplayModuleID.HsLangTable, out Resource))
            {
                Resource = "原始值";
            }
            crystalButton_reSet.Text = Resource;
            if (!CustomTransform.GetLanguageString("crystalButton_close", Frm_DisplayModuleID.HsLangTable, out Resource))
            {
                Resource = "关闭";
            }
            crystalButton_close.Text = Resource;

            return true;
        }

        /// <summary>
        /// This puts the text back to the FlashID the dialog opened with, dropping any unsaved
        /// edits.
        /// </summary>
        private void crystalButton_reSet_Click(object sender, EventArgs e)
        {
            textBox_FlashID.Text = FlashID;
        }

        private void crystalButton_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;   
            this.Close();
        }

        #region 字符过滤

        /// <summary>
        /// Any character with a code of 128 or more is rejected. For example, 'A' (65) passes and
        /// '中' (20013) is blocked. The digit-only rule applies only when the sending TextBox's Tag
        /// is "ABC" and its text is already longer than 9 characters. In that case only 0–9 and
        /// backspace get through. Any exception is swallowed, and e.Handled keeps whatever value it
        /// had at that point.
        /// </summary>
        private void textBox_FlashID_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = IsChina(e.KeyChar.ToString());
                TextBox tb = sender as TextBox;
                if (tb != null && tb.Tag != null && tb.Tag.ToString() == "ABC" && tb.Text.Length > 9)
                {
                    if (e.KeyChar < '0' || e.KeyChar > '9')//除了输入0-9,都无效

                        if (e.KeyChar != '\b')//退格键可用
                        {
                            e.Handled = true;//输入无效
                        }
                        else
                        {
                            e.Handled = false;
                        }
                }
            }
            catch (Exception)
            {
                
            }
            
        }

        /// <summary>
        /// The loop overwrites BoolValue on each character, so the result depends on the last
        /// character only. For a single KeyChar, that is just that character.
        /// </summary>
        private bool IsChina(string CString)
        {
            bool BoolValue = false;
            for (int i = 0; i < CString.Length; i++)
            {
                if (System.Convert.ToInt32(System.Convert.ToChar(CString.Substring(i, 1))) < 128)
                {
                    BoolValue = false;
                }
                else
                {
                    BoolValue = true;
                }
            }
            
            return BoolValue;
        }
        #endregion

        /// <summary>
        /// This disposes the components container, when present, before the base Form cleanup.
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
            this.label_SetFlashID = new Label();
            this.textBox_FlashID = new TextBox();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_reSet = new Nova.Control.CrystalButton();
            this.crystalButton_close = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_SetFlashID
            // 
            this.label_SetFlashID.AutoSize = true;
            this.label_SetFlashID.Location = new Point(32, 13);
            this.label_SetFlashID.Name = "label_SetFlashID";
            this.label_SetFlashID.Size = new Size(53, 12);
            this.label_SetFlashID.TabIndex = 0;
            this.label_SetFlashID.Text = "灯板ID：";
            // 
            // textBox_FlashID
            // 
            this.textBox_FlashID.Location = new Point(34, 33);
            this.textBox_FlashID.Multiline = true;
            this.textBox_FlashID.Name = "textBox_FlashID";
            this.textBox_FlashID.Size = new Size(255, 79);
            this.textBox_FlashID.TabIndex = 1;
            this.textBox_FlashID.KeyPress += new KeyPressEventHandler(this.textBox_FlashID_KeyPress);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = Color.DarkGreen;
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_ok.ForeColor = Color.Black;
            this.crystalButton_ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new Point(12, 142);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new Size(66, 26);
            this.crystalButton_ok.TabIndex = 44;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_reSet
            // 
            this.crystalButton_reSet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_reSet.AutoEllipsis = true;
            this.crystalButton_reSet.BackColor = Color.DodgerBlue;
            this.crystalButton_reSet.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_reSet.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_reSet.ButtonClickColor = Color.DarkGreen;
            this.crystalButton_reSet.ButtonCornorRadius = 3;
            this.crystalButton_reSet.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_reSet.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_reSet.ForeColor = Color.Black;
            this.crystalButton_reSet.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_reSet.IsButtonFoucs = false;
            this.crystalButton_reSet.Location = new Point(126, 142);
            this.crystalButton_reSet.Name = "crystalButton_reSet";
            this.crystalButton_reSet.Size = new Size(66, 26);
            this.crystalButton_reSet.TabIndex = 45;
            this.crystalButton_reSet.Text = "原始值";
            this.crystalButton_reSet.Transparency = 50;
            this.crystalButton_reSet.UseVisualStyleBackColor = false;
            this.crystalButton_reSet.Click += new EventHandler(this.crystalButton_reSet_Click);
            // 
            // crystalButton_close
            // 
            this.crystalButton_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_close.AutoEllipsis = true;
            this.crystalButton_close.BackColor = Color.DodgerBlue;
            this.crystalButton_close.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_close.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_close.ButtonClickColor = Color.DarkGreen;
            this.crystalButton_close.ButtonCornorRadius = 3;
            this.crystalButton_close.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_close.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_close.ForeColor = Color.Black;
            this.crystalButton_close.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_close.IsButtonFoucs = false;
            this.crystalButton_close.Location = new Point(240, 142);
            this.crystalButton_close.Name = "crystalButton_close";
            this.crystalButton_close.Size = new Size(66, 26);
            this.crystalButton_close.TabIndex = 46;
            this.crystalButton_close.Text = "关闭";
            this.crystalButton_close.Transparency = 50;
            this.crystalButton_close.UseVisualStyleBackColor = false;
            this.crystalButton_close.Click += new EventHandler(this.crystalButton_close_Click);
            // 
            // Frm_SetFlashID
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 199);
            this.Controls.Add(this.crystalButton_close);
            this.Controls.Add(this.crystalButton_reSet);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.textBox_FlashID);
            this.Controls.Add(this.label_SetFlashID);
            this.Name = "Frm_SetFlashID";
            this.Tag = "ABC";
            this.Text = "修改灯板ID";
            this.Load += new EventHandler(this.Frm_SetFlashID_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
