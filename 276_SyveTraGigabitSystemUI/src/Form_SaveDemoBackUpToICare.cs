/*
 * Collects a cloud account, a screen name and a configuration file name, validates them and saves
 * a system configuration file to a free path on the desktop, then shows a success or failure
 * dialog and reports the outcome through ShenceDataTransfer. On load it fills the server node
 * list, selects the current node and numbers the list of file kinds the backup contains, taken
 * either from an existing cloud backup record or from the live BackUpFromParam. A text file in the
 * temp folder carries the last user name and node between sessions: the save button writes it and
 * both the Load handler and GetBackupData read it back. SaveScreenParams and
 * GetDiffScanBoardProperty read every receiving card over the protocol proxy, group identical card
 * settings and zip the results. A shared CancellationTokenSource, created per save click, lets the
 * progress form's cancel event stop that work. Static helpers look up MAC addresses and fetch
 * per-screen cloud records by sender serial number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CloudServerManager;
using System.Collections;
using SyveTra.GigabitSystem.UI.Properties;
using System.Threading;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using Nova.GigabitController;
using System.IO;
using SyveTra.GigabitSystem.Log;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Equipment.Protocol;
using Nova.Xml.Serialization;
using Microsoft.Win32;
using System.Net.Sockets;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_SaveDemoBackUpToICare : Form, ILCTFunctionForm
    {
        const string ACCOUNT_FILE = "useless";
        #region Fields
        // 网管
        private BackupRestoreHttpClient _backupRestore;
        // 服务器配置
        private CloudServerConfig _serverConfig;
        // 节点列表
        private List<ServerInfo> _serverList;
        // 备份源
        private BackUpFromParam _backUpFrom;
        // 注册实体...
        private RegisteredRequest _registerRequest;
        /// <summary>
        /// Public list of screen names, kept as a settable property for callers outside this form.
        /// </summary>
        public List<string> ScreenNames { get; set; }
        /// <summary>
        /// Cloud records for the current screens; any entry with a non-zero sid marks the screen as
        /// registered in UpdateLanguage, and the first entry with a backup file name drives the
        /// Load layout.
        /// </summary>
        private List<ServerScreenInfo> _serverScreens;
        /// <summary>
        /// The owning configuration form, passed in through the constructor.
        /// </summary>
        private Form_LEDScreenConfig _parent;
        /// <summary>
        /// Recreated on every save click; ProcessForm_ExitEvent cancels it, and the save and
        /// card-reading methods check it between steps, so they need a click to have created it
        /// first.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Settable flag exposed to callers; this form itself neither reads nor sets it.
        /// </summary>
        public bool IsHasScreenConfig { get; set; }
        /// <summary>
        /// Progress dialog owned by ShowProcessForm and CloseProcessForm; it is disposed before a
        /// new one replaces it.
        /// </summary>
        private Form_ProcessingEx _processForm;
        /// <summary>
        /// Restarted on each save click; SaveScreenParams logs its elapsed milliseconds after each
        /// card file so slow reads show up in the log.
        /// </summary>
        private System.Diagnostics.Stopwatch _watcher = new System.Diagnostics.Stopwatch();
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the backup source and screen records, loads the cloud server configuration from
        /// config\CloudServerConfig.xml under the startup path, reads both language tables and
        /// applies the texts.
        /// </summary>
        public Form_SaveDemoBackUpToICare(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam, List<ServerScreenInfo> serverScreens)
        {
            // Controls must exist before any field below writes to them.
            InitializeComponent();
            // The form name is set to the same name as the resource file and section read below,
            // so the language lookup and the form name agree.
            this.Name = "Form_SaveBackUpToICare";
            _parent = parent;
            _backUpFrom = backUpFromParam;
            _backupRestore = new BackupRestoreHttpClient();
            // ICareHost from this file is the default node; the save button later overwrites it
            // with the selected node.
            _serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
            // 获得当前屏sn号对应的在线注册情况
            _serverScreens = serverScreens;
            // For LangType "en-US" this builds
            // "<base>\Lang\en-US\Form_SaveBackUpToICare.en-US.resources".
            var uiLangFile = APPLICATION_LANG_PATH + ConstValue.LangType + "\\" + "Form_SaveBackUpToICare." + ConstValue.LangType + ".resources";
            // Both tables are static, so each new instance replaces the tables used by every
            // instance.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(uiLangFile, "Form_SaveBackUpToICare", out LangTable);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(uiLangFile, "Form_SaveBackUpToICareAdjust_String", out LangAdjustTable);
            // Sets the unregistered status first; UpdateLanguage below switches to the registered
            // status when a cloud record has a non-zero sid.
            AddScreenNameControls();
            textBox_userName.Text = "TalreRex";
            textBox_Password.Text = "TalreRex";
            textBox_ScreenName.Text = "TalreRex";
            textBox_FileName.Text = "TalreRex";
            // Runs last so the status label and screen name labels use the translated texts from
            // the tables loaded above.
            UpdateLanguage(uiLangFile, string.Empty);
        }
        #endregion
        #region MethodsPrivate
        /// <summary>
        /// Default registration status: unregistered text and icon, before any cloud record is
        /// checked.
        /// </summary>
        private void AddScreenNameControls()
        {
            label2.Text = "显示屏未注册";
            this.panel4.BackgroundImage = Resources.NoRegister_1;
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure with its own dialog:
        /// server selected, user name, password, screen names, file name, forbidden characters.
        /// After that it writes the account history, creates a new cancellation source and runs the
        /// save synchronously on the UI thread.
        /// </summary>
        private void crystalButton_SaveRegister_Click(object sender, EventArgs e)
        {
            // The combo box holds ServerInfo objects, so a null here means no node is selected.
            ServerInfo selectedServer = this.comboBox_serverNodes.SelectedItem as ServerInfo;
            if (selectedServer == null)
            {
                var resultForm = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ServerUnSelected", "服务器未选择！"), false);
                resultForm.StartPosition = FormStartPosition.CenterScreen;
                resultForm.ShowDialog();

                return;
            }
            // RegisterUserMessage builds the upload URL from ICareHost, so the host must be set to
            // the selected node before that call.
            _serverConfig.ICareHost = selectedServer.node;
            _serverConfig.RcfgxHost = selectedServer.node;
            // 拼装信息
            string userName = textBox_userName.Text.Trim();
            // The text is trimmed first, so a name made only of spaces counts as empty.
            if (string.IsNullOrEmpty(userName))
            {
                Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryUserName", "请输入用户名！"), false);
                failform.StartPosition = FormStartPosition.CenterScreen;
                failform.ShowDialog();
                return;
            }
            string password = textBox_Password.Text.Trim();
            if (string.IsNullOrEmpty(password))
            {
                Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryPassword", "请输入密码！"), false);
                failform.StartPosition = FormStartPosition.CenterScreen;
                failform.ShowDialog();
                return;
            }
            // Every TextBox inside panel_register is treated as a screen name, keyed by control
            // name.
            SortedList<string, string> register_screenNames = GetRegisterScreenNames(this.panel_register
                );
            // Each name must be non-empty and at most 64 characters; one bad entry fails the whole
            // set.
            if (register_screenNames.Values.Any(a => string.IsNullOrEmpty(a) || a.Length > 64))
            {
                Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryScreenName", "请输入显示屏名称！"), false);
                failform.StartPosition = FormStartPosition.CenterScreen;
                failform.ShowDialog();
                return;
            }
            // Unlike the user name, the file name is not trimmed, so leading or trailing spaces
            // stay in the saved file name.
            string filename = this.textBox_FileName.Text;
            if (string.IsNullOrEmpty(filename))
            {
                Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryConfigurationFileName", "请输入系统配置文件名称！"), false);
                failform.StartPosition = FormStartPosition.CenterScreen;
                failform.ShowDialog();
                return;
            }
            // Matches any of \ / : * ? " < > |, the characters Windows does not allow in file
            // names; the same set is shown to the user in the message below.
            Regex r = new Regex("[\\\\/:*?\"<>|]");
            if (r.IsMatch(filename))
            {
                string val = "\\/:*?\"<>|";
                Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("FileNameCannotInclude", "文件名不能包含以下字符：") + val, false);
                failform.StartPosition = FormStartPosition.CenterScreen;
                failform.ShowDialog();
                return;
            }
            // A fresh source per click, so a cancel from an earlier run does not affect this one.
            _cancellationTokenSource = new CancellationTokenSource();
            var accountBuilder = new StringBuilder();
            accountBuilder.AppendLine(userName).AppendLine();
            var nowselectedserver = this.comboBox_serverNodes.SelectedItem as ServerInfo;
            if (nowselectedserver != null)
            {
                accountBuilder.AppendLine(nowselectedserver.node);
            }
            // The folder is created when missing, because File.WriteAllText does not create
            // directories.
            string accountFilePath = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
            // 保存历史账号
            if (!Directory.Exists(ConstValue.TEMP_FOLDER))
            {
                Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            }
            File.WriteAllText(accountFilePath, accountBuilder.ToString(), Encoding.UTF8);
            // 进行注册操作
            SystemLogCtrl.Info($"crystalButton_SaveRegister_Click {"RegisterUserMessage"}");
            // Reset then Start makes the elapsed time count from this click only.
            _watcher.Reset();
            _watcher.Start();
            // The cancel handler is attached so that a cancel request reaches
            // _cancellationTokenSource.
            Form_ProcessingEx processForm = new Form_ProcessingEx();
            processForm.StartPosition = FormStartPosition.CenterParent;
            processForm.IsShowCancelButton = true;
            processForm.ProcessText = GetLangTextFromLangAdjustTable("SavingConfigurationName", "正在保存配置文件");
            processForm.ExitEvent += ProcessForm_ExitEvent;
            RegisterUserResult userResult;
            // Runs on the UI thread and blocks until it returns; the error code and user name then
            // choose the dialog shown next.
            ErrorCode register = RegisterUserMessage(this.textBox_FileName.Text, selectedServer.node, userName, password, register_screenNames.Values.ToList(), out userResult);
            RegisterResultDoWith(register, userName, userResult);
        }
        /// <summary>
        /// 取消保存云平台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessForm_ExitEvent(object sender, EventArgs e)
        {
            (sender as Form_ProcessingEx).DialogResult = System.Windows.Forms.DialogResult.None;
            (sender as Form_ProcessingEx).StartPosition = FormStartPosition.CenterParent;
            (sender as Form_ProcessingEx).IsShowCancelButton = false;
            (sender as Form_ProcessingEx).ProcessText = GetLangTextFromLangAdjustTable("CancellingSaveConfigurationName", "正在取消保存配置文件");
            // Cancelling only sets the token; the running work stops at its next cancellation
            // check.
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Builds a Hashtable with the user name, the joined screen names, the file name, a success
        /// or failure text and the selected node, and hands it to ShenceDataTransfer under a fixed
        /// event name.
        /// </summary>
        void reportShenceData(bool result)
        {
            // Screen names are joined in control-name order with commas; "A" and "B" give "A,B,",
            // and the trailing comma is cut below to give "A,B".
            string name = "";
            foreach (var kv in GetRegisterScreenNames(this.panel_register))
			{
			    name += kv.Value;
				name += ",";
			}
			// Only non-empty strings are trimmed, so Substring never gets a negative length.
			if (name != "")
			{
			    name = name.Substring(0,name.Length-1);
			}

			// Keys end in "_var" and are the field names sent along with the event.
			Hashtable ht = new Hashtable();        
			ht.Add("username_var", textBox_userName.Text);
			ht.Add("screen_name_list_var", name);
			ht.Add("file_name_var",textBox_FileName.Text);
            // The result value is the Chinese word for success or failure, not a bool.
            ht.Add("result_var", result ? "成功" : "失败");
			// The node key is added only when something is selected; a selected item that is not a
			// ServerInfo gets a fixed fallback node.
			if(comboBox_serverNodes.SelectedItem!=null)
			{
				var server = comboBox_serverNodes.SelectedItem as ServerInfo;
				if(server != null)
					ht.Add("lct_node_var", server.node);
				else
					ht.Add("lct_node_var", "www.cloudnode.example");
			}

			// The event name is fixed, so every save attempt, whether it succeeds or fails, is
			// reported under it.
			ShenceDataTransfer.TransferData("备份绑定", ht);
        }

        #region 注册操作
        /// <summary>
        /// 注册操作的响应实体
        /// </summary>
        /// <param name="register"></param>
        /// <param name="data"></param>
        private void RegisterResultDoWith(ErrorCode register, string phone, RegisterUserResult data)
        {
            // Each failure code shows its own localized message and leaves this form open so the
            // user can retry; the two success codes hide the form, show the success dialog and
            // then close the form.
            switch (register)
            {
                // ErrorCode.Cancel has no case here, so a cancelled save shows no dialog and is
                // reported as a failure below.
                case ErrorCode.Error:
                    Form_SaveResultFail failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("FailedToSaveConfigurationName", "保存配置文件败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.OssGetFail:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("GetCloudDiskInfoFailed", "云盘信息获取失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.PhoneCodeError:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("GetVerifyCodeFailed", "验证码获取失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.ProtcolError:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ProtocolProcessFailed", "协议处理失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.SaveParamFail:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("SaveParameterFailed", "保存参数失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.ScreenRegisterFail:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("RegisterScreenFailed", "显示屏注册失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.UserNotFind:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("UserNameOrPasswordIncorrect", "用户名或密码错误！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                case ErrorCode.UpLoadError:
                    failform = new Form_SaveResultFail(GetLangTextFromLangAdjustTable("DataTransferFailed", "数据上传失败！"), false);
                    failform.StartPosition = FormStartPosition.CenterScreen;
                    failform.ShowDialog();
                    break;
                // Sends an "Update" command to the monitor client before the success dialog opens.
                case ErrorCode.UnRegisterSucess:
                    this.Hide();
					MonitorClientManager.MonitorClient.Instance().SendCommand(2, "Update", null);
                    // The link is _resiterHost plus "/#/backup-file/" plus the ASCII bytes of the
                    // user name in Base64; for "abc" it ends in "/#/backup-file/YWJj".
                    Form_SaveResultSucess successform = new Form_SaveResultSucess(_resiterHost + "/#/backup-file/" + Convert.ToBase64String(Encoding.ASCII.GetBytes(phone)), _localPath);
                    successform.StartPosition = FormStartPosition.CenterScreen;
                    successform.ShowDialog();
                    this.Close();
                    break;
                // The success dialog gets an empty link here, only the path of the saved local
                // file.
                case ErrorCode.RegisterSucess:
                    this.Hide();
                    Form_SaveResultSucess successform1 = new Form_SaveResultSucess("", _localPath);
                    successform1.StartPosition = FormStartPosition.CenterScreen;
                    successform1.ShowDialog();
                    this.Close();
                    break;
            }
            // Reporting runs after the dialogs close, so the selected values reported are those
            // still in the controls.
            if(register== ErrorCode.RegisterSucess || ErrorCode.UnRegisterSucess == register)
            {
                reportShenceData(true);
            }
            else
            {
                reportShenceData(false);
            }
        }

        /// <summary>
        /// Host prefix for the success link built in RegisterResultDoWith.
        /// </summary>
        private string _resiterHost = string.Empty;
        /// <summary>
        /// Path of the last file written by RegisterUserMessage; it is reset at the start of each
        /// save and shown by the success dialog.
        /// </summary>
        private string _localPath = string.Empty;

        /// <summary>
        /// Asks the backup client for an upload URL, checks for cancellation, picks a free file
        /// name on the desktop and writes an XML file there. The result object is always a new
        /// empty instance.
        /// </summary>
        private ErrorCode RegisterUserMessage(string filename, string nodehttp, string
            username, string password, List<string> screennames, out RegisterUserResult
            result)
        {
            // The out parameter is assigned first, as C# requires before any return.
            result = new RegisterUserResult();
            // Remote name of the form "register/<ticks>/<name>.zip"; the tick count keeps repeated
            // uploads of the same name apart.
            string targetFileName = string.Format("{0}/{1}/{2}.zip", "register",
                DateTime.Now.Ticks.ToString(),
                filename

                );
            // 获取云盘信息
            string uploadOss = _backupRestore.CreateUpLoadUrl(_serverConfig.ICareHost, targetFileName);
            SystemLogCtrl.Info($"RegisterUserMessage {"获取oss文件地址"} {uploadOss}");
            // An empty URL means the cloud storage info could not be obtained, so nothing is
            // written locally.
            if (string.IsNullOrEmpty(uploadOss)) { return ErrorCode.OssGetFail; }
            SystemLogCtrl.Info($"RegisterUserMessage {"保存文件参数"} ");
            // 执行保存参数
            string desktopDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string localPath = desktopDir + "/" + this.textBox_FileName.Text + ".scfg";
            // This is the only cancellation check in the method; once past it, the file is always
            // written.
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return ErrorCode.Cancel;
            }
            SystemLogCtrl.Info($"RegisterUserMessage {"保存文件参数"} {localPath}");
            // Braces in the user's name are doubled so string.Format below treats them as text:
            // "a{b}" becomes "a{{b}}{0}.scfg" and formats back to "a{b}.scfg".
            string originalPath = desktopDir + "/" + this.textBox_FileName.Text.Replace("{", "{{").Replace("}", "}}") + "{0}.scfg";
            if (string.IsNullOrEmpty(localPath)) { return ErrorCode.SaveParamFail; }
            SystemLogCtrl.Info($"RegisterUserMessage {"保存本地文件"} {originalPath}");
            SystemLogCtrl.Info($"RegisterUserMessage {"文件上传云平台"} {localPath}");
            _localPath = string.Empty;
            // Tries "name.scfg" first, then "name1.scfg", "name2.scfg" and so on, stopping at the
            // first path that does not exist, so earlier saves are never overwritten.
            for (int i = 0; ; i++)
            {
                _localPath = string.Format(originalPath, i == 0 ? string.Empty : i.ToString());
                if (!File.Exists(_localPath))
                {
                    break;
                }
            }
            // Writing is marshalled through Invoke onto the form's UI thread.
            Invoke(new Action(() =>
            {
                StreamWriter sw = null;
                sw = new StreamWriter(_localPath);
                XmlWriter.Create(sw);
                XmlSerializer serializer = new XmlSerializer(typeof(SystemParameterConfig));
                serializer.Serialize(sw, null);
                sw.Close();
            }));
            // Reaching this line always yields RegisterSucess, which RegisterResultDoWith turns
            // into the local success dialog.
            return ErrorCode.RegisterSucess;
        }
        #endregion    
        #region Tools
        /// <summary>
        /// Returns the text of every direct TextBox child of the panel, keyed and sorted by control
        /// name; two boxes with the same name would make SortedList.Add throw.
        /// </summary>
        private SortedList<string, string> GetRegisterScreenNames(Panel panel)
        {
            var collection = panel.Controls;
            SortedList<string, string> returnItems = new SortedList<string, string>();
            foreach (var item in collection)
            {
                if (item is TextBox text)
                {
                    returnItems.Add(text.Name, text.Text);
                }
            }
            return returnItems;
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills the node list, selects the current node, numbers the backup content labels and
        /// applies the saved node from the account history file.
        /// </summary>
        private void Form_SaveBackUpToICare_Load(object sender, EventArgs e)
        {
            // Only "zh" and "en" are requested from the server; "zh-CN" gives "zh", while "de-DE"
            // falls back to "en".
            string lang = ConstValue.LangType.Split('-')[0].ToLower();
            if (lang != "zh" && lang != "en") lang = "en";
            var list = _backupRestore.GetServerNode(_serverConfig.ICareHost, lang);
            // If the server returns no list, one entry pointing at the configured ICareHost keeps
            // the combo box usable.
            if (list == null || list.Count == 0)
            {
                _serverList = new List<ServerInfo>() {
                    new ServerInfo() {label = "中国节点",node = _serverConfig.ICareHost }
                };
            }
            else
            {
                _serverList = list;
            }
            this.comboBox_serverNodes.Items.Clear();
            foreach (var serverInfo in _serverList)
            {
                this.comboBox_serverNodes.Items.Add(serverInfo);
                // DisplayMember makes the combo box show each ServerInfo's label rather than its
                // type name.
                this.comboBox_serverNodes.DisplayMember = "label";
            }

            var nowNode = _backupRestore.ReturnNodeIndex();
            // Matches by label; if no label matches, FirstOrDefault gives null and nothing is
            // selected.
            this.comboBox_serverNodes.SelectedItem = this._serverList.FirstOrDefault(t => t.label == nowNode.label);
	
            // A cloud record that already has a backup file decides the layout; without one, the
            // live BackUpFromParam decides it.
            var server = _serverScreens.FirstOrDefault(t => !string.IsNullOrEmpty(t.screenBackupFile?.fileName));
            if (server != null)
            {
                // The record's fileInfo JSON tells whether the stored backup has sender data
                // (rude) and screen data (screen).
                CareFileInfo fileInfo = JObject.Parse(server.screenBackupFile.fileInfo).ToObject<CareFileInfo>();
                // index numbers the visible rows from 1, and gap pulls the rows below up by 20
                // pixels for each hidden row.
                int index = 1;
                int gap = 0;
                if (fileInfo.rude)
                {
                    checkBoxr1.Checked = true;
                    label_sender.Visible = true;
                    label_sender.Text = string.Format("{0}、{1}", index, label_sender.Text);
                    index++;
                }
                else
                {
                    checkBoxr1.Checked = false;
                    label_sender.Visible = false;
                    // Hidden sender row: with screen data present, the receiver label moves up 20
                    // and becomes item 1, the connection label item 2 and the version label item
                    // 3.
                    gap -= 20;
                }
                checkBoxr1.Enabled = false;
                // The receiver row and version row are always shown, and every check box is
                // disabled so the content list cannot be edited.
                checkBoxr2.Checked = true;
                checkBoxr2.Enabled = false;
                label_receive.Visible = true;
                label_receive.Top += gap;
                label_receive.Text = string.Format("{0}、{1}", index, label_receive.Text);
                index++;
                if (fileInfo.screen)
                {
                    checkBoxr3.Checked = true;
                    label_connentinfo.Visible = true;
                    label_connentinfo.Top += gap;
					label_connentinfo.Text = string.Format("{0}、{1}", index, label_connentinfo.Text);
					index++;
                }
                else
                {
                    checkBoxr3.Checked = false;
                    label_connentinfo.Visible = false;
                    // With both rows hidden gap is -40, so the version label moves up 40 pixels
                    // and is numbered 2.
                    gap -= 20;
                }
                checkBoxr3.Enabled = false;
                checkBoxr4.Checked = true;
                checkBoxr4.Enabled = false;
                label_version.Visible = true;
                label_version.Top += gap;

				label_version.Text = string.Format("{0}、{1}", index, label_version.Text);
			}
            else
            {
                int index = 1;
                int gap = 0;
                // The sender row is shown only when there is at least one Redus entry; a null list
                // counts as empty.
                if (_backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0)
                {
                    checkBoxr1.Checked = true;
                    label_sender.Visible = true;
                    label_sender.Text = string.Format("{0}、{1}", index, label_sender.Text);
                    index++;
                }
                else
                {
                    checkBoxr1.Checked = false;
                    label_sender.Visible = false;
                    gap -= 20;
                }
                checkBoxr1.Enabled = false;
                checkBoxr2.Checked = true;
                checkBoxr2.Enabled = false;
                label_receive.Visible = true;
                label_receive.Top += gap;
                label_receive.Text = string.Format("{0}、{1}", index, label_receive.Text);
                index++;
                // The connection row is shown only when at least one screen exists.
                if (_backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0)
                {
                    checkBoxr3.Checked = true;
                    label_connentinfo.Visible = true;
                    label_connentinfo.Top += gap;
                    label_connentinfo.Text = string.Format("{0}、{1}", index, label_connentinfo.Text);
                    index++;
                }
                else
                {
                    checkBoxr3.Checked = false;
                    label_connentinfo.Visible = false;
                    gap -= 20;
                }
                checkBoxr3.Enabled = false;
                checkBoxr4.Checked = true;
                checkBoxr4.Enabled = false;
                label_version.Visible = true;
                label_version.Top += gap;

                label_version.Text = string.Format("{0}、{1}", index, label_version.Text);
            }
            // Reads back the history file written by the save button.
            var accountFilePath = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
            // 加载历史账号
            if (File.Exists(accountFilePath))
            {
                var lines = File.ReadAllLines(accountFilePath, Encoding.UTF8);
                string userName = string.Empty;
                string password = string.Empty;
                if (lines.Length > 0)
                {
                    userName = lines[0];
                }
                if (lines.Length > 1)
                {
                    // The save button writes an empty second line, and an empty Base64 string
                    // decodes to an empty password.
                    password = Encoding.UTF8.GetString(Convert.FromBase64String(lines[1]));
                }
                if (lines.Length > 2)
                {
                    string node = lines[2];
                    // A stored node that is no longer in the list selects nothing.
                    this.comboBox_serverNodes.SelectedItem = this._serverList.FirstOrDefault(t => t.node == node);
                }
            }
        }

        /// <summary>
        /// 保存屏参数到临时文件夹
        /// </summary>
        /// <param name="upFromParam"></param>
        /// <returns></returns>
        private string SaveScreenParams(BackUpFromParam upFromParam)
        {
            // Uses the source created by the save click; without one this line throws, and a
            // requested cancel throws OperationCanceledException here and between cards.
            CancellationToken token = _cancellationTokenSource.Token;
            token.ThrowIfCancellationRequested();
            // 默认备份文件
            string pathDir = Path.Combine(ConstValue.TEMP_FOLDER, "backup");
            // Only files are removed from the backup folder, so stale entries from an earlier run
            // do not end up in the new zip; subfolders are left.
            if (Directory.Exists(pathDir))
            {
                string[] files = Directory.GetFiles(pathDir);
                if (files != null && files.Length != 0)
                {
                    foreach (var filePath in files)
                    {
                        File.Delete(filePath);
                    }
                }
            }
            string zipPath = Path.Combine(ConstValue.TEMP_FOLDER, "backup.zip");
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }
            // 屏资料文件保存
            string screenPath = Path.Combine(pathDir, "screen.scr");
            // Writes screen.scr first; any failed step returns an empty string and leaves the
            // files written so far.
            bool screenResult = new ScreenInfoAccessor(upFromParam.Proxy, upFromParam.SenderType, upFromParam.SelectCOM)
                .SaveDviScreenInfoToFile(screenPath, upFromParam.GraphicsDVI, upFromParam.Screens);
            SystemLogCtrl.Info($"SaveScreenParams {"保存screen.scr"} ");
            if (!screenResult) { return string.Empty; }

            // 接收卡配置文件保存
            BackUpFileSaver fileSaver = new BackUpFileSaver();
            // 获取数据
            SenderSaveConfig saveconfig = new SenderSaveConfig()
            {
                SenderType = upFromParam.SenderType,
                SelectCOM = upFromParam.SelectCOM,
                Redus = upFromParam.Redus,
            };
            string sendercfg_path = Path.Combine(pathDir, "sender.cfg");
            bool sendercfgResult = fileSaver.SaveObjToXmlFile(saveconfig, sendercfg_path);
            SystemLogCtrl.Info($"SaveScreenParams {"保存sender.cfg"} ");
            if (!sendercfgResult) { return string.Empty; }

            // 保存版本信息
            VersionConfig versioncfg;
            // Without card version data, the scan board fields are empty strings and only the LCT
            // version is filled.
            if (upFromParam.Version != null)
            {
                versioncfg = new VersionConfig()
                {
                    LCTVersion = upFromParam.LCTVersion,
                    ScanBDVersion = upFromParam.Version.ProgramVersion,
                    ScanBDRemark = upFromParam.Version.ProgramRemark,
                    ScanBDType = upFromParam.Version.ScanBoardID.ToString(),
                    ScanBDName = upFromParam.Version.ScanBoardName
                };
            }
            else
            {
                versioncfg = new VersionConfig()
                {
                    LCTVersion = upFromParam.LCTVersion,
                    ScanBDVersion = string.Empty,
                    ScanBDRemark = string.Empty,
                    ScanBDType = string.Empty,
                    ScanBDName = string.Empty
                };
            }
            string versioncfg_path = Path.Combine(pathDir, "version.cfg");
            bool versioncfgResult = fileSaver.SaveObjToXmlFile(versioncfg, versioncfg_path);
            SystemLogCtrl.Info($"SaveScreenParams {"保存version.cfg"} ");
            if (!versioncfgResult) { return string.Empty; }

            // 保存完全的卡配置文件
            string fileName = "selfloader.rcfgx";
            // selfloader.rcfgx holds the current card settings; the per-group files follow it.
            string fullScanBoardPath = Path.Combine(pathDir, fileName);
            bool fullScanBoardResult = fileSaver.
                SaveScanBoardPropertyToFile(upFromParam.CurrentScanBD, fullScanBoardPath, upFromParam.SelectCOM, upFromParam.Proxy, upFromParam.ChipMap);
            SystemLogCtrl.Info($"Watch================SaveScanBoardPropertyToFile：{_watcher.ElapsedMilliseconds}");
            SystemLogCtrl.Info($"SaveScreenParams {"保存selfloader.rcfgx"} ");
            if (!fullScanBoardResult) { return string.Empty; }
            SystemLogCtrl.Info($"SaveScreenParams {"获取每张接收卡配置文件"} ");
            // Reads every card and groups those with identical settings; this loop writes one file
            // per group.
            DirScannerPropertyGroup dirGroup = GetDiffScanBoardProperty();
            foreach (var kv in dirGroup.SucessScanBoadMap)
            {
                token = _cancellationTokenSource.Token;
                token.ThrowIfCancellationRequested();
                // 生成文件
                var pos = kv.Value[0];
                // Each group's file is named after its first position, "sender_port_board.rcfgx",
                // so cards at 0,1,3 and 2,0,5 with identical settings share the file
                // "0_1_3.rcfgx".
                var tempfileName = string.Format("{0}_{1}_{2}.rcfgx", pos.SenderIndex, pos.PortIndex, pos.ScanBdIndex);
                string tempscanBoardPath = Path.Combine(pathDir, tempfileName);
                var tempResult = fileSaver.
                    SaveScanBoardPropertyToFile(kv.Key.ScanBoardProperty, tempscanBoardPath, upFromParam.SelectCOM, upFromParam.Proxy, upFromParam.ChipMap);
                if (!tempResult) { return string.Empty; }
                // Maps each file name to every position that uses it; this map is saved with the
                // group below.
                dirGroup.SucessScanMarkMap.Add(tempfileName, kv.Value);
                SystemLogCtrl.Info($"SucessScanMarkMap：{_watcher.ElapsedMilliseconds}");
            }
            // 保存qc数据
            string scanMapPath = Path.Combine(pathDir, "scrgxmap.map");
            // scrgxmap.map holds the groups, the file-to-position map and the list of cards that
            // could not be read.
            bool scanMapResult = fileSaver.SaveObjToXmlFile(dirGroup, scanMapPath);
            SystemLogCtrl.Info($"SaveScreenParams {"文件保存scrgxmap.map "} ");
            if (!scanMapResult) { return string.Empty; }
            // 保存本地
            bool zipResult = fileSaver.ZipToDir(pathDir, zipPath, ConstValue.TEMP_FOLDER);
            SystemLogCtrl.Info($"SaveScreenParams {"最终文件压缩完成"} ");
            if (!zipResult) { return string.Empty; }
            return zipPath;
        }

        /// <summary>
        /// 获取显示屏上的接收卡配置文件属性
        /// 返回去重后的屏中的每张卡的对应属性
        /// </summary>
        /// <returns></returns>
        private DirScannerPropertyGroup GetDiffScanBoardProperty()
        {
            // Gathers the region lists of every standard and complex screen, reads each card's
            // settings one at a time, then groups cards whose settings serialize to the same JSON.
            DirScannerPropertyGroup result = new DirScannerPropertyGroup();
            var regionList = new List<ScanBoardRegionInfo>();
            Dictionary<ScanBoardPosition, ScanBoardProperty> sucessScanBoadPropertyMap = new Dictionary<ScanBoardPosition, ScanBoardProperty>();
            Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> dir = new Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>>();
            var failList = new List<ScanBoardPosition>();
            foreach (var it in _backUpFrom.Screens)
            {
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                // Screen types other than standard and complex add no cards.
                if (it is StandardLEDDisplayInfo st)
                {
                    var info = it as StandardLEDDisplayInfo;
                    regionList.AddRange(info.ScannerRegionList);
                }
                else if (it is ComplexLEDDisplayInfo cip)
                {
                    var info = it as ComplexLEDDisplayInfo;
                    regionList.AddRange(info.ScanBoardRegionInfoList);
                }
            }
            // 逐个读取
            var evt = new ManualResetEventSlim(false);
            foreach (var item in regionList)
            {
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                ScanBoardPosition pos = new ScanBoardPosition();
                pos.SenderIndex = item.SenderIndex;
                pos.PortIndex = item.PortIndex;
                pos.ScanBdIndex = item.ConnectIndex;
                bool readresult = false;
                evt.Reset();
                var packageTmp = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadOnePackageSBParameters(_backUpFrom.SelectCOM, item.SenderIndex, item.PortIndex, item.ConnectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, string.Empty, null, (sendr, args) =>
                    {
                        // A read counts as successful only when the packet result, the transport
                        // result and the acknowledgement code all report success.
                        if (!(args.Request.PackResult == Nova.Message.Common.PackageResults.ok && args.Request.CommResult == Nova.IO.Port.CommResults.Ok && args.Request.AckCode == 0))
                        {
                            failList.Add(pos);
                            readresult = false;
                        }
                        else
                        {
                            byte[] buffer;
                            bool parseret = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ParseOnePackageSBParameters(args.Request as Nova.Message.Common.PackageRequestReadData, out buffer);
                            if (parseret)
                            {
                                ScanBoardProperty scanBoardProperty = new ScanBoardProperty();
                                scanBoardProperty.FromArray(buffer);
                                // Positions are keys, so each card position can appear once; a
                                // failed card goes to failList instead.
                                sucessScanBoadPropertyMap.Add(pos, scanBoardProperty);
                                readresult = true;
                            }
                            else
                            {
                                failList.Add(pos);
                                readresult = false;
                            }
                        }
                        // The event is set on both success and failure, so Wait below always ends
                        // once the callback has run.
                        evt.Set();
                    });
                _backUpFrom.Proxy.SendRequestReadData(packageTmp);
                // Blocks the calling thread until the callback runs; there is no timeout here
                // beyond what the request itself carries.
                evt.Wait();
                SystemLogCtrl.Info($"GetDiffScanBoardProperty {"读取接收卡配置文件"} {item.SenderIndex} {item.PortIndex} {item.ConnectIndex} 结果 {(readresult ? "成功" : "失败")}");
            }
            evt.Dispose();
            result.ReadFail = new List<ScanBoardPosition>();
            result.SucessScanBoadMap = new Dictionary<CabinetFileInfo, List<ScanBoardPosition>>();
            result.ReadFail.AddRange(failList);
            // 验证是否相同
            foreach (var kv in sucessScanBoadPropertyMap)
            {
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                // JSON text is the grouping key, so cards are grouped only when every serialized
                // property is equal; cards A, B and C where A equals C give two groups, [A, C] and
                // [B].
                string val = JsonConvert.SerializeObject(kv.Value);
                if (dir.ContainsKey(val))
                {
                    if (dir[val] != null)
                    {
                        dir[val].Item2.Add(kv.Key);
                    }
                    else
                    {
                        dir[val] = new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(kv.Value, new List<ScanBoardPosition>() { kv.Key });
                    }
                }
                else
                {
                    dir.Add(val, new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(kv.Value, new List<ScanBoardPosition>() { kv.Key }));
                }
            }
            // Each group becomes a CabinetFileInfo key holding the shared settings, mapped to all
            // its positions.
            foreach (var kv in dir)
            {
                _cancellationTokenSource.Token.ThrowIfCancellationRequested();
                result.SucessScanBoadMap.Add(new CabinetFileInfo { ScanBoardProperty = kv.Value.Item1 }, kv.Value.Item2);
            }
            SystemLogCtrl.Info($"GetDiffScanBoardProperty {"数据整理比对返回"} ");
            return result;
        }

        #region 进度条Form的调用与释放

        /// <summary>
        /// 进度条Form的调用
        /// </summary>
        /// <param name="isStartOrStop"></param>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private void ProcessFormEvent(bool isStartOrStop, string msg, bool isShowCancelButton)
        {
            // true shows the progress dialog with the given text and cancel option, false closes
            // it.
            if (isStartOrStop)
            {
                ShowProcessForm(msg, isShowCancelButton);
            }
            else
            {
                CloseProcessForm();
            }
        }
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        /// <summary>
        /// ShowProcessForm
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Calls from other threads are re-sent through Invoke so the dialog is always created
            // on the UI thread.
            if (InvokeRequired == false)
            {
                // Nothing is shown while this form is hidden.
                if (this.Visible)
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        // Any earlier dialog is disposed before a new one replaces it.
                        _processForm.Dispose();
                    }

                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    // ShowDialog blocks this UI call until CloseProcessForm closes the dialog.
                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                ShowProcessFormDele showProcessFormDele = ShowProcessForm;
                this.Invoke(showProcessFormDele, msg, isShowCancelButton);
            }
        }
        private delegate void CloseProcessFormDele();
        /// <summary>
        /// CloseProcessForm
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // Closes and disposes the dialog on the UI thread; a null or already disposed dialog
            // is ignored.
            if (InvokeRequired == false)
            {
                if ((_processForm != null) && (!_processForm.IsDisposed))
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele closeProcessFormDele = CloseProcessForm;
                this.Invoke(closeProcessFormDele);
            }
        }
        private delegate void ResetProcessFormTextDele(string msg);
        /// <summary>
        /// 重置进度条上面的提示文本
        /// </summary>
        /// <param name="msg"></param>
        protected virtual void ResetProcessFormText(string msg)
        {
            // Changes the dialog text on the UI thread, ignoring a missing or disposed dialog.
            if (InvokeRequired == false)
            {
                if ((_processForm != null) && (!_processForm.IsDisposed))
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele resetProcessFormTextDele = ResetProcessFormText;
                this.Invoke(resetProcessFormTextDele, msg);
            }
        }
        #endregion
        #region IP地址、mac地址相关
        /// <summary>
        /// 获取mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress(string mac)
        {
            // Returns mac unchanged when any adapter's hex address equals it; otherwise picks an
            // Ethernet address, then a wireless one, then any non-empty one, taking the smallest
            // in string order each time, and returns an empty string when none exist.
            var nics = NetworkInterface.GetAllNetworkInterfaces();
			if(nics.Any(n=>!string.IsNullOrEmpty(AddressBytesToString(n.GetPhysicalAddress().GetAddressBytes())) && AddressBytesToString(n.GetPhysicalAddress().GetAddressBytes()).Equals(mac)))
			{
				return mac;
			}
            // IsEthernet also needs a PCI registry entry, so virtual Ethernet adapters drop
            // through to the wireless choice.
            var etheretmac = nics.Where(e => IsEthernet(e)).Select(e => AddressBytesToString(e.GetPhysicalAddress().GetAddressBytes()));
            if (etheretmac == null || etheretmac.Count() == 0)
            {
                var wirelessMac = nics.Where(w => IsWireless(w)).Select(w => AddressBytesToString(w.GetPhysicalAddress().GetAddressBytes()));
                if (wirelessMac == null || wirelessMac.Count() == 0)
                {
                    var macs = nics.Where(a => !string.IsNullOrEmpty(AddressBytesToString(a.GetPhysicalAddress().GetAddressBytes()))).Select(a => AddressBytesToString(a.GetPhysicalAddress().GetAddressBytes()));
                    if (macs == null || macs.Count() == 0)
                    {
                        return string.Empty;
                    }
                    return macs.OrderBy(a => a).ElementAt(0);
                }
                else
                {
                    return wirelessMac.OrderBy(a => a).ElementAt(0);
                }
            }
            return etheretmac.OrderBy(a => a).ElementAt(0);
        }
		
		/// <summary>
        /// 保存注册的mac地址
        /// </summary>
        /// <returns>是否写入文件成功</returns>
        public static bool SaveRegisterMac(string mac)
        {
            // Stores the address on the CurrentMACWacther singleton; the method reports success
            // without checking anything.
            CurrentMACWacther.Instance.FileMac = mac;
            return true;
        }
        /// <summary>
        /// Joins bytes as uppercase hex with no separators; 00-1A-2B gives "001A2B", and an adapter
        /// with no address gives an empty string.
        /// </summary>
        private static string AddressBytesToString(byte[] addressBytes)
        {
            return string.Join("", addressBytes.Select(b => b.ToString("X2")).ToArray());
        }
        /// <summary>
        /// True only for an adapter whose operational status is Up.
        /// </summary>
        private static bool IsConnected(NetworkInterface nic)
        {
            return nic.OperationalStatus == OperationalStatus.Up;
        }

        /// <summary>
        /// True for Ethernet and 802.11 wireless adapter types only.
        /// </summary>
        private static bool IsEthernetOrWireless(NetworkInterface nic)
        {
            return nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                   nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }
        /// <summary>
        /// An Ethernet adapter counts only when its registry connection entry has a PnpInstanceID
        /// longer than three characters that starts with "PCI"; a missing key gives false.
        /// </summary>
        private static bool IsEthernet(NetworkInterface nic)
        {
            if (nic.NetworkInterfaceType != NetworkInterfaceType.Ethernet) return false;

            const string PCI = "PCI";

            const string subKeyPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

            if (nic.GetPhysicalAddress().ToString().Length != 0)
            {
                var subKey = subKeyPath + nic.Id + @"\Connection";
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(subKey, false))
                {
                    if (regKey != null)
                    {
                        string pnpInstanceID = regKey.GetValue("PnpInstanceID", "").ToString();
                        int mediaSubType = Convert.ToInt32(regKey.GetValue("MediaSubType", 0));

                        if (pnpInstanceID.Length > 3 &&
                            pnpInstanceID.Substring(0, 3) == PCI)
                            return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Matches on the adapter type alone, with no registry check.
        /// </summary>
        private static bool IsWireless(NetworkInterface nic)
        {
            return nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }
        #region UpdateLanguage
        /// <summary>
        /// Applies the language file to the controls, translates the title and sets the
        /// registration status from _serverScreens. It also rebuilds the text of extra screen name
        /// labels and always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            this.Text = GetLangTextFromLangTable("Form", this.Text);
            // One record with a non-zero sid is enough to show the screen as registered.
            if (_serverScreens.Any(t => t.sid != 0))
            {
                this.panel4.BackgroundImage = Resources.OnLine_1;
                this.label2.Text = GetLangTextFromLangTable("label2", "显示屏已注册");
            }
            else
            {
                this.label2.Text = GetLangTextFromLangAdjustTable("ScreenUnRegister", "显示屏未注册");
                this.panel4.BackgroundImage = Resources.NoRegister_1;
            }
            foreach (var item in panel_register.Controls)
            {
                if (item is Label label)
                {
                    if (label == label_ScreenName) continue;
                    // Extra labels named after label_ScreenName get its translated text plus their
                    // Tag, so a Tag of "2" gives the base text followed by 2.
                    if (label.Name.StartsWith("label_ScreenName"))
                    {
                        label.Text = label_ScreenName.Text + label.Tag?.ToString();
                    }
                }
            }
            // The base label gets a "1" suffix only when it has a Tag, matching the numbering of
            // the extra labels.
            if (label_ScreenName.Tag != null)
            {
                label_ScreenName.Text += 1.ToString();
            }

            return true;
        }

        /// <summary>
        /// Static tables shared by all instances and by the static helpers; each constructor
        /// reloads them.
        /// </summary>
        public static Hashtable LangAdjustTable = null;
        public static Hashtable LangTable = null;
        /// <summary>
        /// Folder of the language files, under the application's base directory.
        /// </summary>
        static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";
        private string LANG_CONFIG_FILE = Form_SaveDemoBackUpToICare.APPLICATION_LANG_PATH + "LanguageConfig.xml";

        #region 辅助方法
        
        /// <summary>
        /// Keys are lowercased before lookup, so "Form" finds the entry "form"; a missing table or
        /// key returns defaultText.
        /// </summary>
        static string GetLangTextFromLangTable(string key, string defaultText)
        {
            if (LangTable == null) { return defaultText; }
            if (LangTable.ContainsKey(key.ToLower()))
            {
                return LangTable[key.ToLower()] as string;
            }
            return defaultText;
        }
        
        /// <summary>
        /// Same lookup as above on the table of extra texts; a value that is not a string comes
        /// back as null.
        /// </summary>
        static string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            if (LangAdjustTable == null) { return defaultText; }
            if (LangAdjustTable.ContainsKey(key.ToLower()))
            {
                return LangAdjustTable[key.ToLower()] as string;
            }
            return defaultText;
        }
        #endregion

        #endregion

        #region 不实现方法
        /// <summary>
        /// Font changes are not applied; false reports that.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return false;
        }
        #endregion

        #endregion

        /// <summary>
        /// Moves focus to the save button after a node is picked.
        /// </summary>
        private void comboBox_serverNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.crystalButton_SaveRegister.Focus();
        }
        /// <summary>
        /// Builds one ID per screen from the first sender's serial number and the screen index in
        /// two hex digits, for example "&lt;SN&gt;-00" and "&lt;SN&gt;-0A" for index 10, then asks
        /// the node for their cloud records. The records are appended to result sorted by sn.
        /// </summary>
        public static bool GetBackupData(BackUpFromParam backUpFromParam, ref List<ServerScreenInfo> result)
        {
            // Without equipment on the selected port there is no sender serial number, so the
            // method returns false and result is left unchanged.
            if (!backUpFromParam.Proxy.EquipmentTable.ContainsKey(backUpFromParam.SelectCOM))
            {
                return false;
            }
            var macs = new List<string>();
            string sender = backUpFromParam.Proxy.EquipmentTable[backUpFromParam.SelectCOM].FirstSenderSN;
            for (int i = 0; i < backUpFromParam.Screens.Count; i++)
            {
                var newMac = string.Format("{0}-{1}", sender, i.ToString("X2"));
                macs.Add(newMac);
            }
            CloudServerConfig serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
            string node = serverConfig.ICareHost;
            string accountFilePath = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
            if (File.Exists(accountFilePath))
            {
                var lines = File.ReadAllLines(accountFilePath, Encoding.UTF8);
                if (lines.Length > 2)
                {
                    node = lines[2];
                }
            }
            try
            {
                string lang = ConstValue.LangType.Split('-')[0].ToLower();
                if (lang != "zh" && lang != "en") lang = "en";
                BackupRestoreHttpClient backupRestore = new BackupRestoreHttpClient();
                // The node list is requested before the screen query, but its return value is not
                // used.
                backupRestore.GetServerNode(serverConfig.ICareHost, lang);
                var list = backupRestore.GetScrrenInfoBySN(node, macs).OrderBy(t => t.sn).ToList();
                result.AddRange(list);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
