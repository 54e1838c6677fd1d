/*
 * Builds a Windows Forms window that, when constructed, loads two language tables from one
 * per-language resource file and then passes that file to its language update method. The path
 * joins the application base directory, a Lang folder, the code from ConstValue.LangType and a
 * file name ending in that code. Both tables are static, so each new instance replaces what
 * earlier instances loaded.
 */
using System;
namespace SyveTra.GigabitSystem.UI
{
    public class Form_Upgrade : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The static path is already set here, because static initialisers run before any instance
        /// exists.
        /// </summary>
        private string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\" + "Lang" + "\\";
        public static System.Collections.Hashtable LangTable = null;
        public static System.Collections.Hashtable LangAdjustTable = null;      /* 语言调整表 */

        public Form_Upgrade()
        {
            InitializeComponent();
            string langType = SyveTra.GigabitSystem.Common.ConstValue.LangType;
            // Example: with LangType "en", the path ends in Lang\en\Form_Upgrade.en.resources.
            string langFileName = APPLICATION_LANG_PATH + langType + "\\" + "Form_Upgrade." + langType + ".resources";
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_Upgrade", out LangTable);
            // Reads the same file, but the section named "Form_Upgrade_String".
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_Upgrade_String", out LangAdjustTable);
            // Runs after both tables are filled.
            UpdateLanguage(langFileName, string.Empty);
        }

        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees components only on explicit disposal, not during finalisation.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Form_Upgrade";
        }
    }
}
