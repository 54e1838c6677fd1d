/*
 * Shows a demonstration copy of the binding dialog that reads the real dialog's language resources
 * and server list, but its button only closes the form with OK, without validating, signing in or
 * saving anything. Its designer prefills the user name and password boxes, and no handler reacts
 * to changes in the server selection.
 */
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_Binding_Login_Demo : Form,ILCTFunctionForm
    {
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        public Form_Binding_Login_Demo()
        {
            InitializeComponent();
            // Uses the real dialog's name, matching the resource file and section names read
            // below.
            this.Name = "Form_Binding_Login";
            //Name也定义为对话框类型+（Win）+ 显示方式，只有这样才能在多语言包配置工具将每个对话框不同显示方式的信息文件区分开存放
            string langFilePath = APPLICATION_LANG_PATH + ConstValue.LangType + "\\" + "Form_Binding_Login." + ConstValue.LangType + ".resources";
            //文字说明：对话框语言包名的前后必须写上对话框的类型名，以便多语言工具识别区分
            MultiLanguageUtils.ReadLanguageResource(langFilePath, "Form_Binding_Login", out LangTable);
            //用于特殊字符串的国际化,每个窗体有自已的"参数调整区"，因此用于存放从国际化文件中国际化的需调整的特殊字符的Hashtable也必须是每个窗体特有的
            MultiLanguageUtils.ReadLanguageResource(langFilePath, "Form_Binding_LoginAdjust_String", out LangAdjustTable);
            UpdateLanguage(langFilePath, string.Empty);
            // For example, "en-US" gives "en", and any language other than zh or en falls back to
            // "en".
            var nativeName1 = SyveTra.GigabitSystem.Common.ConstValue.LangType.Split('-')[0].ToLower();
            var nativeName = nativeName1 == "zh" || nativeName1 == "en" ? nativeName1 : "en";  //如果语言类型不在语言列表内默认返回英文
            var retObj = CloudServerConfigManager.ReadCloudServerConfigInfo(System.Windows.Forms.Application.StartupPath + "\\config\\CloudServerConfig.xml");
            BackupRestoreHttpClient req = new BackupRestoreHttpClient();
            var retList = req.GetServerNode(retObj.ICareHost, nativeName);
            // A null list puts a single placeholder entry in the box instead of leaving it empty.
            if (retList!=null)
            {
                var nowNode = req.ReturnNodeIndex();
                this.comboBox_Servers.DataSource = retList;
                comboBox_Servers.SelectedItem = retList.FirstOrDefault(t => t.node == nowNode.node);
            }
            else
            {
                // This anonymous object has only a label, which the box shows through its
                // DisplayMember; it has no node, and nothing on this form reads one.
                var s = new { label = "中国节点" };
                this.comboBox_Servers.DataSource = new ArrayList() { s };
            }
        }

        /// <summary>
        /// These tables are static and separate from the real form's; each constructor reloads
        /// them, and static initialization runs before any constructor.
        /// </summary>
        public static Hashtable LangAdjustTable = null;
        public static Hashtable LangTable = null;

        /// <summary>
        /// Closes regardless of what is typed or selected.
        /// </summary>
        private void crystalButton_Binding_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// 更改当前窗体中所有控件为选择的语言版本
        /// </summary>
        /// <param name="langFileName">语言包文件名</param>
        /// <param name="proxyLangName">国际化字符串专用标识前缀</param>
        /// <returns>true：语言切换成功；false：语言切换失败.</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //1.更新窗体及其子控件的国际化文字
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            //2.更新当前窗体的标题（因为其不被updateLanguage()统一捕捉，因此单独处理)
            this.Text = GetLangTextFromLangTable("Form", this.Text);

            // Always reports success.
            return true;
        }

        /// <summary>
        /// 更新当前窗体字体。
        /// </summary>
        /// <param name="windowFont">窗体字体</param>
        /// <returns>操作结果</returns>
        public bool UpdateFont(Font windowFont)
        {
            // Font changes are not handled; the method always returns false.
            return false;
        }

        #endregion

        /// <summary>
        /// 从语言包中获取特定名字的文本
        /// </summary>
        /// <param name="key">特定名字</param>
        /// <param name="defaultText">默认文本</param>
        /// <returns>获取的文本</returns>
        private static string GetLangTextFromLangTable(string key, string defaultText)
        {
            // Keys are lowercased before lookup; a missing table or key returns defaultText.
            if (LangTable == null)
            {
                return defaultText;
            }
            if (LangTable.ContainsKey(key.ToLower()))
            {
                return LangTable[key.ToLower()] as string;
            }

            return defaultText;
        }

        /// <summary>
        /// 从当前窗体特有的语言包中获取特定名字的文本
        /// </summary>
        /// <param name="key">特定名字</param>
        /// <param name="defaultText">默认文本</param>
        /// <returns>获取的文本</returns>
        private static string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            if (LangAdjustTable == null)
            {
                return defaultText;
            }
            if (LangAdjustTable.ContainsKey(key.ToLower()))
            {
                return LangAdjustTable[key.ToLower()] as string;
            }

            return defaultText;
        }
    }
}
