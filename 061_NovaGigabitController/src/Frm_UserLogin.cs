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
    /// 用户登录 (the advanced and the debugger login): the typed password is compared with the one the main
    /// form hands in; OK closes the dialog only on a match, a wrong one is told and may be typed again.
    /// </summary>
    public class Frm_UserLogin : Form
    {
        /// <summary>
        /// 正确的密码
        /// </summary>
        private readonly string _password;

        /// <summary>
        /// 提示信息语言表 (section "Frm_UserLogin_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private Label label_PassWord;
        private TextBox textBox_PassWord;
        private Button button_OK;
        private Button button_Cancel;

        public Frm_UserLogin(string password)
        {
            _password = password;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_PassWord = new Label();
            this.textBox_PassWord = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_PassWord.Name = "label_PassWord";
            this.label_PassWord.Text = "密码：";
            this.label_PassWord.AutoSize = true;
            this.label_PassWord.Location = new Point(20, 24);
            this.textBox_PassWord.Name = "textBox_PassWord";
            this.textBox_PassWord.UseSystemPasswordChar = true;
            this.textBox_PassWord.Location = new Point(90, 20);
            this.textBox_PassWord.Size = new Size(180, 21);
            this.button_OK.Name = "button_OK";
            this.button_OK.Text = "确定";
            this.button_OK.Location = new Point(90, 60);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Location = new Point(195, 60);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label_PassWord, this.textBox_PassWord, this.button_OK, this.button_Cancel });
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(300, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Frm_UserLogin";
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            MultiLanguageUtils.ReadLanguageResource(langFile, "Frm_UserLogin_String", out _hsLangTable);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (textBox_PassWord.Text == _password)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("PassWordError", _hsLangTable, "密码错误！"), "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            textBox_PassWord.SelectAll();
            textBox_PassWord.Focus();
        }
    }
}
