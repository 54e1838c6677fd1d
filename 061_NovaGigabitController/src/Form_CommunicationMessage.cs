using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The communication-message window that FormMain's 通讯信息 menu shows and hides: it is
    /// created over the message server's proxy and kept (hidden, not closed) while FormMain runs.
    /// </summary>
    public class Form_CommunicationMessage : Form, ILCTFunctionForm
    {
        public ILCTServerBaseProxy ServerProxy { get; set; }

        public Form_CommunicationMessage(ILCTServerBaseProxy proxy)
        {
            ServerProxy = proxy;
            Name = "Form_CommunicationMessage";
            Text = "Form_CommunicationMessage";
            ClientSize = new Size(600, 400);
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            Font = windowFont;
            return true;
        }
    }
}
