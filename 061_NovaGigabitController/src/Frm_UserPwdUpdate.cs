using System;
using System.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// STAND-IN (sign-in): the password-change dialog is in no part. It always refuses:
    /// ShowDialog closes at once with Cancel and the password stays as it was.
    /// </summary>
    public class Frm_UserPwdUpdate : Form
    {
        public Frm_UserPwdUpdate(string password)
        {
            Name = "Frm_UserPwdUpdate";
            Password = password;
        }

        public string Password { get; private set; }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DialogResult = DialogResult.Cancel;
        }
    }
}
