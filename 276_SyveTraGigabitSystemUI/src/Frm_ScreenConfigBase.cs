using System.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Common base of the screen-configuration dialogs (Form_LoadFromScanBoard).
    /// </summary>
    public class Frm_ScreenConfigBase : Form
    {
        /// <summary>
        /// Puts the language file's texts on the dialog's controls, as the other dialogs of this part do.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }
    }
}
