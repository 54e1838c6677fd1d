/*
 * Shows a sign-in dialog that checks the typed user name, password and chosen server node, signs
 * in through BackupRestoreHttpClient, and on success writes the account to a three-line file so
 * the next opening refills the fields. The constructor loads the form's language tables, reads
 * that file if it exists, then calls LoadServers, which fills the server list and falls back to
 * the configured host. Host is shared state that the saved file, the config default and the combo
 * box selection can each set, and Login sends whatever it holds at click time. Result is left
 * non-null only after a successful sign-in, and only then does the dialog close with OK.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CloudServerManager;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Log;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using SyveTra.GigabitSystem.SystemConfig;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_Binding_Login : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Language packs sit in per-language subfolders under this folder, which is built from the
        /// application base directory.
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        /// <summary>
        /// Both tables are static, so every instance of this form shares them, and each new
        /// instance's constructor reloads them.
        /// </summary>
        public static Hashtable LangAdjustTable = null;
        public static Hashtable LangTable = null;

        /// <summary>
        /// Stored in the offline-data-backup folder under ConstValue.TEMP_FOLDER, with one value
        /// per line: user name, protected password, host.
        /// </summary>
        const string ACCOUNT_FILE = "account_offline_binding";
        /// <summary>
        /// Set to the typed user name on each bind click that passes validation, before the sign-in
        /// outcome is known.
        /// </summary>
        public static string outUser = string.Empty;
        /// <summary>
        /// Login sets this to null first, so it is non-null only while the last attempt succeeded.
        /// </summary>
        public SyveTra.GigabitSystem.CloudServerManager.LoginResult Result { get; set; }

        string _folder = string.Empty;
        string _filePath = string.Empty;

        /// <summary>
        /// 当前服务地址
        /// </summary>
        public string Host { get; private set; } = string.Empty;
        public string UserName { get; private set; } = string.Empty;
        public string Password { get; private set; } = string.Empty;

        public Form_Binding_Login()
        {
            InitializeComponent();
            //Name也定义为对话框类型+（Win）+ 显示方式，只有这样才能在多语言包配置工具将每个对话框不同显示方式的信息文件区分开存放
            string langFilePath = APPLICATION_LANG_PATH + ConstValue.LangType + "\\" + "Form_Binding_Login." + ConstValue.LangType + ".resources";

            //文字说明：对话框语言包名的前后必须写上对话框的类型名，以便多语言工具识别区分
            MultiLanguageUtils.ReadLanguageResource(langFilePath, "Form_Binding_Login", out LangTable);
            //用于特殊字符串的国际化,每个窗体有自已的"参数调整区"，因此用于存放从国际化文件中国际化的需调整的特殊字符的Hashtable也必须是每个窗体特有的
            MultiLanguageUtils.ReadLanguageResource(langFilePath, "Form_Binding_LoginAdjust_String", out LangAdjustTable);

            // Must run after both tables are read, because the form title is looked up in
            // LangTable.
            UpdateLanguage(langFilePath, string.Empty);

            _folder = Path.Combine(ConstValue.TEMP_FOLDER, "offline-data-backup");
            _filePath = Path.Combine(_folder, ACCOUNT_FILE);

            // Only a file of exactly three lines is used; any other line count leaves the fields
            // empty and Host unset.
            if (File.Exists(_filePath))
            {
                var lines = File.ReadAllLines(_filePath);
                if (lines != null && lines.Length == 3)
                {
                    this.UserName = lines[0];
                    this.textBox_UserName.Text = this.UserName;

                    // The file holds the output of ProtectPassword, so it is reversed here before
                    // being shown.
                    this.Password = UnprotectPassword(lines[1]);
                    this.textBox_Password.Text = this.Password;

                    this.Host = lines[2];
                }
            }

            // Runs after the file is read, so a saved Host is not replaced by the config default;
            // a node selected in the combo box can still replace it.
            LoadServers();
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Binding_Click(object sender, EventArgs e)
        {
            // Trim is used only for the emptiness test; the values stored below keep any leading
            // or trailing spaces.
            if (string.IsNullOrEmpty(this.textBox_UserName.Text.Trim()))
            {
                string content = GetLangTextFromLangAdjustTable("UserNameEmpty", "请输入用户名！");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, content, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }
            if (string.IsNullOrEmpty(this.textBox_Password.Text.Trim()))
            {
                string content = GetLangTextFromLangAdjustTable("PasswordNameEmpty", "请输入密码！");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, content, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            if (comboBox_Servers.SelectedItem == null)
            {
                string content = GetLangTextFromLangAdjustTable("ServerNotSelected", "请选择服务器！");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, content, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return;
            }

            UserName = this.textBox_UserName.Text;
            Password = this.textBox_Password.Text;
            outUser = textBox_UserName.Text;

            // On failure Login shows its own message and leaves Result null, so the dialog stays
            // open for another try.
            Login(this);

            if (Result != null)
            {
                if (!Directory.Exists(_folder))
                {
                    Directory.CreateDirectory(_folder);

                }
                var arrary = new string[3] { this.UserName, ProtectPassword(this.Password), this.Host };
                File.WriteAllLines(_filePath, arrary);

                DialogResult = DialogResult.OK;
                Close();

            }

        }

        /// <summary>
        /// Encrypts with Windows data protection in current-user scope and Base64-encodes the
        /// result so it fits on one text line; null is treated as an empty password. Data written
        /// under one Windows account cannot be decrypted under another.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password ?? string.Empty), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Returns the stored text unchanged when it is not valid Base64 or cannot be decrypted.
        /// For example, "abc!" throws FormatException and comes back as the password itself.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="parent"></param>
        public void Login(Form parent)
        {
            //服务器方法业务处理出错原因哭false时可能从从服务器端传递过来
            string ERRmsg = "";
            PingBossErrorCode errCode = PingBossErrorCode.CommonError_Defulat;
            // Cleared so that a success from an earlier click is not kept when this attempt fails.
            Result = null;
            BackupRestoreHttpClient req = new BackupRestoreHttpClient();
            try
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                // ERRmsg and errCode are filled by the call and used only in the failure message
                // and log; the stopwatch time is logged in milliseconds on success.
                Result = req.Login(UserName, Password, Host, out ERRmsg, out errCode);

                stopwatch.Stop();
                // A null Result means the server refused the sign-in, so the failure is shown and
                // logged. The success line is written only when a result comes back.
                if (Result == null)
                {
                    string failMsg = GetLangTextFromLangAdjustTable("UserNamePasswordInvalid", "用户名或密码错误！");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, $"{failMsg}[{(int)errCode}]", "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    SystemLogCtrl.Error($"本地备份文件上传-登录：失败：UserName = {UserName}, Host = {Host} , errCode = {errCode} ， errMsg = {ERRmsg} ");
                    return;
                }
                SystemLogCtrl.Info($"本地备份文件上传-登录：成功：UserName = {UserName}, Host = {Host} ,耗时:{stopwatch.ElapsedMilliseconds} ");
            }
            catch (Exception ex)
            {
                // If the call threw before assigning errCode, the message shows the initial
                // CommonError_Defulat value.
                string msg = GetLangTextFromLangAdjustTable("UserNamePasswordInvalid", "用户名或密码错误！");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, $"{msg}[{(int)errCode}]", "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                SystemLogCtrl.Error($"本地备份文件上传-登录：失败：UserName = {UserName}, Host = {Host} , errCode = {errCode} ， errMsg = {ERRmsg} ，Error:{ex.Message} ");
            }
        }

        /// <summary>
        /// 加载服务器
        /// </summary>
        public void LoadServers()
        {
            // The config file is read again on each call; its ICareHost is used both as the
            // default Host and as the address asked for the node list.
            var retObj = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");

            // Host is empty only when the constructor found no usable saved file.
            if (string.IsNullOrEmpty(Host))
            {
                Host = retObj.ICareHost;
            }

            BackupRestoreHttpClient req = new BackupRestoreHttpClient();

            //如果语言类型不在语言列表内默认返回英文
            string nativeName1 = ConstValue.LangType.Split('-')[0].ToLower();
            // For example, "zh-CN" gives "zh", while "fr-FR" gives "fr", which is not in the list,
            // so "en" is used.
            string nativeName = nativeName1 == "zh" || nativeName1 == "en" ? nativeName1 : "en";

            var retList = req.GetServerNode(retObj.ICareHost, nativeName);

            // When null, the combo box stays empty and a bind click stops at the
            // server-not-selected warning.
            if (retList != null)
            {
                var nowNode = req.ReturnNodeIndex();

                comboBox_Servers.DataSource = retList;
                // The item whose node matches ReturnNodeIndex is selected; if none matches,
                // FirstOrDefault yields null.
                comboBox_Servers.SelectedItem = retList.FirstOrDefault(t => t.node == nowNode.node);
            }

        }

        private void comboBox_Servers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Anything other than a ServerInfo, including no selection, clears Host, so Login
            // would then send an empty host.
            var data = comboBox_Servers.SelectedItem as ServerInfo;
            if (data == null)
            {
                Host = string.Empty;
            }
            else
            {
                Host = data.node;
            }

            // Moves focus to the bind button so Enter or Space can confirm right after a node is
            // picked.
            this.crystalButton_Binding.Focus();
        }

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

            // Always reports success whether or not any text was found.
            return true;
        }

        /// <summary>
        /// 从语言包中获取特定名字的文本
        /// </summary>
        /// <param name="key">特定名字</param>
        /// <param name="defaultText">默认文本</param>
        /// <returns>获取的文本</returns>
        private static string GetLangTextFromLangTable(string key, string defaultText)
        {
            // Keys are lowercased before lookup, so "Form" matches the entry "form". A missing
            // table or key returns defaultText, and a value that is not a string returns null.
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
            // Follows the same rules as GetLangTextFromLangTable, but reads the table of messages
            // used by the validation and sign-in prompts.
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

        /// <summary>
        /// 更新当前窗体字体。
        /// </summary>
        /// <param name="windowFont">窗体字体</param>
        /// <returns>操作结果</returns>
        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            // Font changes are not handled; the method always returns false.
            return false;
        }

    }
}
