using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// The program-loading window FormMain keeps a field for and updates on a language or
    /// font change; no code of FormMain creates it.
    /// </summary>
    public class Frm_LoadProgram : Form, ILCTFunctionForm
    {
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
