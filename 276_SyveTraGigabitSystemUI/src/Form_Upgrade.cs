/*
 * Loads the upgrade window's interface strings at construction from a resources file in the Lang
 * folder beside the executable, picked by ConstValue.LangType. The two string tables are static,
 * so each new instance replaces them for the whole class. UpdateFont and UpdateLanguage do nothing
 * and return true.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
namespace SyveTra.GigabitSystem.UI
{
    public class Form_Upgrade : Form, ILCTFunctionForm
    {
        private IContainer components;
        private static string APPLICATION_LANG_PATH = System.AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";//语言配置文件
        public static Hashtable LangTable = null;        //界面字符表
        public static Hashtable LangAdjustTable = null;

        public Form_Upgrade()
        {
            InitializeComponent();

            string subDir = ConstValue.LangType + "\\";
            // For example, with LangType "en" this gives <base>\Lang\en\Form_Upgrade.en.resources.
            string langFile = APPLICATION_LANG_PATH + subDir + "Form_Upgrade." + ConstValue.LangType + ".resources";
            MultiLanguageUtils.ReadLanguageResource(langFile, "Form_Upgrade", out LangTable);
            // Reads a second section of the same file into its own table.
            MultiLanguageUtils.ReadLanguageResource(langFile, "Form_Upgrade_String", out LangAdjustTable);
            this.UpdateLanguage(langFile, string.Empty);
        }

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Text = "Form_Upgrade";
        }
    }
}
