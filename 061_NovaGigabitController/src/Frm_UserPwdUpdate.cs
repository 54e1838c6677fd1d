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
        private Button button_OK;
        private Button button_Cancel;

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
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_OldPassWord.Name = "label_OldPassWord";
            this.label_OldPassWord.Text = "原密码：";
            this.label_OldPassWord.AutoSize = true;
            this.label_OldPassWord.Location = new Point(20, 24);
            this.textBox_OldPassWord.Name = "textBox_OldPassWord";
            this.textBox_OldPassWord.UseSystemPasswordChar = true;
            this.textBox_OldPassWord.Location = new Point(110, 20);
            this.textBox_OldPassWord.Size = new Size(180, 21);
            this.label_NewPassWord.Name = "label_NewPassWord";
            this.label_NewPassWord.Text = "新密码：";
            this.label_NewPassWord.AutoSize = true;
            this.label_NewPassWord.Location = new Point(20, 56);
            this.textBox_NewPassWord.Name = "textBox_NewPassWord";
            this.textBox_NewPassWord.UseSystemPasswordChar = true;
            this.textBox_NewPassWord.Location = new Point(110, 52);
            this.textBox_NewPassWord.Size = new Size(180, 21);
            this.label_ConfirmPassWord.Name = "label_ConfirmPassWord";
            this.label_ConfirmPassWord.Text = "确认新密码：";
            this.label_ConfirmPassWord.AutoSize = true;
            this.label_ConfirmPassWord.Location = new Point(20, 88);
            this.textBox_ConfirmPassWord.Name = "textBox_ConfirmPassWord";
            this.textBox_ConfirmPassWord.UseSystemPasswordChar = true;
            this.textBox_ConfirmPassWord.Location = new Point(110, 84);
            this.textBox_ConfirmPassWord.Size = new Size(180, 21);
            this.button_OK.Name = "button_OK";
            this.button_OK.Text = "确定";
            this.button_OK.Location = new Point(110, 124);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Location = new Point(215, 124);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label_OldPassWord, this.textBox_OldPassWord, this.label_NewPassWord, this.textBox_NewPassWord,
                                                   this.label_ConfirmPassWord, this.textBox_ConfirmPassWord, this.button_OK, this.button_Cancel });
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(320, 164);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Frm_UserPwdUpdate";
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            MultiLanguageUtils.ReadLanguageResource(langFile, "Frm_UserPwdUpdate_String", out _hsLangTable);
        }

        private void button_OK_Click(object sender, EventArgs e)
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
