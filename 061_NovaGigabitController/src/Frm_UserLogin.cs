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
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;

        public Frm_UserLogin(string password)
        {
            _password = password;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_PassWord = new Label();
            this.textBox_PassWord = new TextBox();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_PassWord
            // 
            this.label_PassWord.AutoSize = true;
            this.label_PassWord.Location = new Point(20, 24);
            this.label_PassWord.Name = "label_PassWord";
            this.label_PassWord.Size = new Size(41, 12);
            this.label_PassWord.TabIndex = 0;
            this.label_PassWord.Text = "密码：";
            // 
            // textBox_PassWord
            // 
            this.textBox_PassWord.Location = new Point(90, 20);
            this.textBox_PassWord.Name = "textBox_PassWord";
            this.textBox_PassWord.Size = new Size(180, 21);
            this.textBox_PassWord.TabIndex = 1;
            this.textBox_PassWord.UseSystemPasswordChar = true;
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
            this.crystalButton_OK.Location = new Point(90, 60);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new Size(75, 30);
            this.crystalButton_OK.TabIndex = 2;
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
            this.crystalButton_Cancel.Location = new Point(195, 60);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new Size(75, 30);
            this.crystalButton_Cancel.TabIndex = 3;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_UserLogin
            // 
            this.AcceptButton = this.crystalButton_OK;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new Size(300, 100);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.textBox_PassWord);
            this.Controls.Add(this.label_PassWord);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UserLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            MultiLanguageUtils.ReadLanguageResource(langFile, "Frm_UserLogin_String", out _hsLangTable);
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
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
