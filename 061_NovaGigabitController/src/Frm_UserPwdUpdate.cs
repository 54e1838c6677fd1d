using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 修改密码: the old password (the one the main form hands in) and the new one twice; on OK the new one is
    /// handed back through Password. A wrong old password or two new ones that differ are told and the dialog stays.
    /// </summary>
    public class Frm_UserPwdUpdate : Form
    {
        /// <summary>
        /// 提示信息语言表 (section "Frm_UserPwdUpdate_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private Label label_OldPassWord;
        private TextBox textBox_OldPassWord;
        private Label label_NewPassWord;
        private TextBox textBox_NewPassWord;
        private Label label_ConfirmPassWord;
        private TextBox textBox_ConfirmPassWord;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;

        public Frm_UserPwdUpdate(string password)
        {
            Password = password;
            InitializeComponent();
        }

        /// <summary>
        /// 当前密码；确定后为新密码
        /// </summary>
        public string Password { get; private set; }

        private void InitializeComponent()
        {
            this.label_OldPassWord = new Label();
            this.textBox_OldPassWord = new TextBox();
            this.label_NewPassWord = new Label();
            this.textBox_NewPassWord = new TextBox();
            this.label_ConfirmPassWord = new Label();
            this.textBox_ConfirmPassWord = new TextBox();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_OldPassWord
            // 
            this.label_OldPassWord.AutoSize = true;
            this.label_OldPassWord.Location = new Point(20, 24);
            this.label_OldPassWord.Name = "label_OldPassWord";
            this.label_OldPassWord.Size = new Size(53, 12);
            this.label_OldPassWord.TabIndex = 0;
            this.label_OldPassWord.Text = "原密码：";
            // 
            // textBox_OldPassWord
            // 
            this.textBox_OldPassWord.Location = new Point(110, 20);
            this.textBox_OldPassWord.Name = "textBox_OldPassWord";
            this.textBox_OldPassWord.Size = new Size(180, 21);
            this.textBox_OldPassWord.TabIndex = 1;
            this.textBox_OldPassWord.UseSystemPasswordChar = true;
            // 
            // label_NewPassWord
            // 
            this.label_NewPassWord.AutoSize = true;
            this.label_NewPassWord.Location = new Point(20, 56);
            this.label_NewPassWord.Name = "label_NewPassWord";
            this.label_NewPassWord.Size = new Size(53, 12);
            this.label_NewPassWord.TabIndex = 2;
            this.label_NewPassWord.Text = "新密码：";
            // 
            // textBox_NewPassWord
            // 
            this.textBox_NewPassWord.Location = new Point(110, 52);
            this.textBox_NewPassWord.Name = "textBox_NewPassWord";
            this.textBox_NewPassWord.Size = new Size(180, 21);
            this.textBox_NewPassWord.TabIndex = 3;
            this.textBox_NewPassWord.UseSystemPasswordChar = true;
            // 
            // label_ConfirmPassWord
            // 
            this.label_ConfirmPassWord.AutoSize = true;
            this.label_ConfirmPassWord.Location = new Point(20, 88);
            this.label_ConfirmPassWord.Name = "label_ConfirmPassWord";
            this.label_ConfirmPassWord.Size = new Size(77, 12);
            this.label_ConfirmPassWord.TabIndex = 4;
            this.label_ConfirmPassWord.Text = "确认新密码：";
            // 
            // textBox_ConfirmPassWord
            // 
            this.textBox_ConfirmPassWord.Location = new Point(110, 84);
            this.textBox_ConfirmPassWord.Name = "textBox_ConfirmPassWord";
            this.textBox_ConfirmPassWord.Size = new Size(180, 21);
            this.textBox_ConfirmPassWord.TabIndex = 5;
            this.textBox_ConfirmPassWord.UseSystemPasswordChar = true;
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.BackColor = Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_OK.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_OK.ButtonClickColor = Color.Green;
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_OK.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_OK.ForeColor = Color.MidnightBlue;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new Point(110, 124);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new Size(75, 30);
            this.crystalButton_OK.TabIndex = 6;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = Color.MidnightBlue;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new Point(215, 124);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new Size(75, 30);
            this.crystalButton_Cancel.TabIndex = 7;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_UserPwdUpdate
            // 
            this.AcceptButton = this.crystalButton_OK;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new Size(320, 164);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.textBox_ConfirmPassWord);
            this.Controls.Add(this.label_ConfirmPassWord);
            this.Controls.Add(this.textBox_NewPassWord);
            this.Controls.Add(this.label_NewPassWord);
            this.Controls.Add(this.textBox_OldPassWord);
            this.Controls.Add(this.label_OldPassWord);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UserPwdUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            MultiLanguageUtils.ReadLanguageResource(langFile, "Frm_UserPwdUpdate_String", out _hsLangTable);
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            if (textBox_OldPassWord.Text != Password)
            {
                CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("OldPassWordError", _hsLangTable, "原密码错误！"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (textBox_NewPassWord.Text != textBox_ConfirmPassWord.Text)
            {
                CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("PassWordNotSame", _hsLangTable, "两次输入的新密码不一致！"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            Password = textBox_NewPassWord.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
