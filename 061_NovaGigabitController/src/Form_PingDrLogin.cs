/*
 * Shows a login dialog, posts the entered name and password as JSON to a configured URL, and
 * stores the returned token in GlobalData.PingDrToken. On success it copies the name, password and
 * a logged-in flag into CommonGlobal, then closes with DialogResult.OK. If "remember" is checked
 * it writes the credentials to a per-application file, and otherwise it deletes that file. The
 * constructor reloads that file, so a previous save fills the fields and ticks the checkbox. The
 * file holds base64 text of DPAPI-protected UTF-8 bytes, so Encrypt and Decrypt must stay exact
 * inverses.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LCT.Global.Global;
using LCT.Utils.Helpers;
using LCT.Utils.Models;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using File = System.IO.File;

namespace Nova.GigabitController
{
    public partial class Form_PingDrLogin : Form
    {
        /// <summary>
        /// Filled by UpdateLanguage from the "FormMain_String" section and used only for the
        /// empty-field message, which falls back to a built-in string when lookup fails.
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Target of the login POST; read once in the constructor.
        /// </summary>
        private string _pingDrUrl;
        /// <summary>
        /// Resolved under the application's base directory rather than a user profile folder, in a
        /// subfolder that SaveCredentials creates on demand.
        /// </summary>
        private readonly string _credentialsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyveTra", "user.dat");

        public Form_PingDrLogin()
        {
            InitializeComponent();
            // The ?? fallback covers only a missing key; an empty value in config is kept as is.
            _pingDrUrl = System.Configuration.ConfigurationManager.AppSettings["PingDrUrl"]
                         ?? "https://cloud.example/gateway/apis";

            // 加载保存的凭据
            LoadSavedCredentials();
        }

        /// <summary>
        /// Runs before the form is shown; any failure is logged and leaves the fields blank and the
        /// checkbox unticked.
        /// </summary>
        private void LoadSavedCredentials()
        {
            try
            {
                if (File.Exists(_credentialsPath))
                {
                    var encryptedText = File.ReadAllText(_credentialsPath);
                    var decryptedText = Decrypt(encryptedText);
                    // The stored text is "name|||password"; exactly two parts are required, so a
                    // name or password containing "|||" (e.g. "a|||b|||c" gives 3 parts) is
                    // silently not restored.
                    var parts = decryptedText.Split(new[] { "|||" }, StringSplitOptions.None);

                    if (parts.Length == 2)
                    {
                        textBox_name.Text = parts[0];
                        textBox_password.Text = parts[1];
                        checkBox_remember.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches bad base64, a file protected under another Windows user, or read errors
                // alike.
                SystemLogCtrl.Error("加载保存的凭据失败: " + ex.Message);
            }
        }

        private void SaveCredentials(string username, string password)
        {
            try
            {
                // Must use the same "|||" separator that LoadSavedCredentials splits on.
                var data = $"{username}|||{password}";
                var encrypted = Encrypt(data);

                // 确保目录存在
                Directory.CreateDirectory(Path.GetDirectoryName(_credentialsPath));

                // Overwrites any earlier saved pair.
                File.WriteAllText(_credentialsPath, encrypted);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("保存凭据失败: " + ex.Message);
            }
        }

        private void DeleteCredentials()
        {
            try
            {
                if (File.Exists(_credentialsPath))
                {
                    File.Delete(_credentialsPath);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("删除凭据失败: " + ex.Message);
            }
        }

        // 使用 Windows DPAPI 进行加密（仅当前用户可以解密）
        private string Encrypt(string plainText)
        {
            var data = Encoding.UTF8.GetBytes(plainText);
            var encrypted = System.Security.Cryptography.ProtectedData.Protect(
                data, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
            // Base64 turns the binary DPAPI output into text so it can go through WriteAllText and
            // ReadAllText.
            return Convert.ToBase64String(encrypted);
        }

        private string Decrypt(string encryptedText)
        {
            // Mirrors Encrypt step by step: base64 decode, unprotect with the same null entropy
            // and CurrentUser scope, then UTF-8 decode.
            var data = Convert.FromBase64String(encryptedText);
            var decrypted = System.Security.Cryptography.ProtectedData.Unprotect(
                data, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(decrypted);
        }

        /// <summary>
        /// 多语言参数
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">窗体类名，带命名空间</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //调用多语言工具包
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);

            // Always returns true; proxyLangName is not used.
            return true;
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox_name.Text) || string.IsNullOrEmpty(textBox_password.Text))
            {
                string stringLangInfo = string.Empty;
                if (!CustomTransform.GetLanguageString("NoEmptyNameOrPassword", _hsLangTable, out stringLangInfo))
                {
                    stringLangInfo = "用户名或密码不能为空！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, stringLangInfo, "",
                           MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            // Login returns a string synchronously, so the dialog waits on the UI thread until the
            // server replies.
            if (Login(textBox_name.Text, textBox_password.Text))
            {
                label_loginResultStr.Visible = false;
                // Published only after a successful login, so CommonGlobal never holds a rejected
                // pair.
                CommonGlobal.PingDrUserName = textBox_name.Text;
                CommonGlobal.PingDrPassword = textBox_password.Text;
                CommonGlobal.IsPingDrLogin = true;

                // 保存或删除凭据
                if (checkBox_remember.Checked)
                {
                    SaveCredentials(textBox_name.Text, textBox_password.Text);
                }
                else
                {
                    // Unticking "remember" and logging in successfully removes a previously saved
                    // file.
                    DeleteCredentials();
                }

                // Set before Close so a ShowDialog caller receives OK; the cancel button returns
                // Cancel through its designer DialogResult.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The dialog stays open for another attempt.
                label_loginResultStr.Visible = true;
            }
        }

        private bool Login(string name, string password)
        {
            // Cleared first so any failed attempt leaves no stale token behind.
            GlobalData.PingDrToken = string.Empty;
            // Sends a body like {"identify":"user","password":"pw"} with the anonymous object's
            // property names as keys.
            var postData = JsonConvert.SerializeObject(new { identify = name, password = password });
            var result = new LCT.Utils.Helpers.HTTP.HttpClientHelper().Post(_pingDrUrl, postData, "");
            if (string.IsNullOrEmpty(result))
                return false;
            
            try
            {
                // A reply that is not valid JSON, or has no Token object, throws here and is
                // reported as a failed login.
                GlobalData.PingDrToken = JsonConvert.DeserializeObject<Mode.PingDrLoginResult>(result).Token.token;
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("登录失败: " + ex.Message);
                return false;
            }
        }

        private void textBox_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 允许控制字符（如退格键、删除键、方向键等）
            if (char.IsControl(e.KeyChar))
                return;
            
            // 检查是否为中文字符
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[\u4e00-\u9fa5]"))
            {
                // 阻止输入中文
                e.Handled = true;
            }
        }
    }
}
