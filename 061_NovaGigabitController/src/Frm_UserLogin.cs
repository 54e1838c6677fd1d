using System;
using System.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// STAND-IN (sign-in): the advanced/debugger login dialog is in no part. It always refuses:
    /// ShowDialog closes at once with Cancel, so no login is granted.
    /// </summary>
    public class Frm_UserLogin : Form
    {
        public Frm_UserLogin(string password)
        {
            Name = "Frm_UserLogin";
        }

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
