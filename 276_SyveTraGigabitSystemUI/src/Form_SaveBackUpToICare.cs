/*
 * Runs a WinForms dialog that packs the current LED screen configuration into a zip of
 * configuration files, uploads it to a chosen cloud server node, registers or binds the screens
 * under a user account, and also writes a .scfg copy to the desktop. The constructor and Load
 * handler fill the dialog from the caller's BackUpFromParam and the server's screen list. The save
 * button validates input, creates a new _cancellationTokenSource and starts a Task, while a modal
 * progress form blocks the UI. The Task waits in WaitForXcenterInitialization, then either uploads
 * and registers through _backupRestore (RegisterUserMessage) or binds through _xcenter and then
 * uploads (RegisterUserMessageXC); both build the zip through SaveConfigFile and SaveScreenParams.
 * A continuation sends monitor commands and hands the ErrorCode to RegisterResultDoWith on the UI
 * thread, which shows the outcome, stores the account on success and reports statistics.
 */
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using Nova.Control;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using RSG;
using System;
using LCT.DataManager.XcenterBusiness;
using LCT.DataManager.XcenterBusiness.Model;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;
using LCT.Utils.Helpers;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_SaveBackUpToICare : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        #region 字段
        /// <summary>
        /// 绑定账号信息存储文件
        /// </summary>
        const string ACCOUNT_FILE = "care_account";
        /// <summary>
        /// 绑定云平台操作界面标识
        /// </summary>
        const string BINGING_PINGBOSS = "binding_pingboss";
        /// <summary>
        /// Language folder under the application base directory. The constructor appends
        /// ConstValue.LangType twice to build the resource file path, for example
        /// Lang\&lt;type&gt;\Form_SaveBackUpToICare.&lt;type&gt;.resources.
        /// </summary>
        private static string APPLICATION_LANG_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\Lang\\";

        /// <summary>
        /// Static, so every instance of the dialog shares it and each constructor overwrites it.
        /// GetLangTextFromLangAdjustTable looks keys up in lower case, and falls back to the
        /// caller's default text while this is null.
        /// </summary>
        public static Hashtable LangAdjustTable = null;

        /// <summary>
        /// Static table loaded from the "Form_SaveBackUpToICare" section of the same resource file.
        /// GetLangTextFromLangTable reads it with lower-cased keys, and the table is replaced
        /// whenever a new instance is constructed.
        /// </summary>
        public static Hashtable LangTable = null;

        private string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        /// <summary>
        /// 屏博士 调用备份／恢复http协议的类
        /// </summary>
        private BackupRestoreHttpClient _backupRestore;
        /// <summary>
        /// 服务器配置
        /// </summary>
        private CloudServerConfig _serverConfig;
        /// <summary>
        /// 服务器节点列表
        /// </summary>
        private List<ServerInfo> _serverList;

        /// <summary>
        /// Snapshot of the screen setup given by the caller. It supplies the screens, the
        /// communication proxy and its EquipmentTable, SelectCOM, SenderType, redundancy data,
        /// version data and scanner data that nearly every step of the save path reads.
        /// </summary>
        private BackUpFromParam _backUpFrom;

        /// <summary>
        /// 需要注册的注册信息
        /// </summary>
        private RegisteredRequest _registerRequest = null;
        /// <summary>
        /// 服务端级联屏信息
        /// </summary>
        private List<ServerScreenInfo> _serverScreens;

        /// <summary>
        /// LEDScreenConfig窗口的父类,一处来源，节省内存
        /// </summary>
        private Form_LEDScreenConfig _parent;

        /// <summary>
        /// Separator placed between the desktop folder and the file name when RegisterUserMessageXC
        /// builds the local .scfg path.
        /// </summary>
        private readonly string SPLITX = "/";
        /// <summary>
        /// Created anew on each save click and never before one. CancelBinding, SaveScreenParams,
        /// GetDiffScanBoardProperty and the continuation read it without a null check, so those
        /// methods must only run after the click has created it. ProcessForm_ExitEvent cancels it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = null;

        /// <summary>
        /// Device types read in GetXcenterEquipment. The save click refuses to continue while this
        /// is null, and it looks up an entry whose Id equals the integer value of
        /// _backUpFrom.SenderType.
        /// </summary>
        private List<XcenterEquipment> _xcenterEquipmentList = null;
        private XcenterAccessInterface _xcenter = null;
        /// <summary>
        /// FirstSenderSN of the EquipmentTable entry for SelectCOM, read once in the constructor.
        /// It goes into the login JSON, into the online poll with command 60, and into the
        /// equipment lookup that ends that poll.
        /// </summary>
        private string _firstSn = string.Empty;
        /// <summary>
        /// 绑定平台域名
        /// </summary>
        private string _resiterHost = string.Empty;

        /// <summary>
        /// 配置保持本地路径
        /// </summary>
        private string _localPath = string.Empty;
        /// <summary>
        /// Progress form managed by ShowProcessForm, CloseProcessForm and ResetProcessFormText. It
        /// is separate from the local progress form that the save click creates and passes down the
        /// worker methods.
        /// </summary>
        Form_ProcessingEx _processForm = null;

        /// <summary>
        /// Reset and started on each save click. Its elapsed milliseconds are written to the log
        /// after each stage of the save, so one log run shows how long each step took.
        /// </summary>
        private Stopwatch _watcher = new Stopwatch();

        public List<string> ScreenNames { get; set; }

        public bool IsHasScreenConfig { get; set; }

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="Form_SaveBackUpToICare"/> class.
        /// </summary>
        /// <param name="parent">界面父类</param>
        /// <param name="backUpFromParam">屏设置信息</param>
        /// <param name="serverScreens">服务端已注册的显示屏信息</param>
        public Form_SaveBackUpToICare(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam,List<ServerScreenInfo> serverScreens)
        {
            //构建界面
            InitializeComponent();
            //初始化
            this._parent = parent;
            // _backUpFrom must be assigned before the next lines, because _firstSn indexes its
            // EquipmentTable with SelectCOM.
            _backUpFrom = backUpFromParam;
            _xcenter = new global::LCT.DataManager.XcenterBusiness.XcenterAccessInterface();
            this._firstSn = this._backUpFrom.Proxy.EquipmentTable[_backUpFrom.SelectCOM].FirstSenderSN;
            this._backupRestore = new BackupRestoreHttpClient();
            // Reads the cloud server settings from config\CloudServerConfig.xml under the startup
            // folder. The save click later overwrites ICareHost and RcfgxHost in this object with
            // the node chosen in the combo box.
            this._serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
            this._serverScreens = serverScreens;

            string langFileName = APPLICATION_LANG_PATH + ConstValue.LangType + "\\"
            + "Form_SaveBackUpToICare." + ConstValue.LangType + ".resources";
            // Both tables come from the same resource file, under two section names. They are
            // loaded before AddScreenNameControls because that method already asks for translated
            // texts; any key that is absent keeps its built-in default.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_SaveBackUpToICare", out LangTable);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_SaveBackUpToICareAdjust_String", out LangAdjustTable);

            // Control order matters here. AddScreenNameControls first creates the per-screen label
            // and text-box rows and sets their Tags, and UpdateLanguage then relabels those rows
            // from the Tags. Swapping the two calls would leave the dynamic labels untranslated.
            this.AddScreenNameControls();
            this.GetXcenterEquipment();
            this.UpdateLanguage(langFileName, string.Empty);
            SystemLogCtrl.Info("Form_SaveBackUpToICare: 保存系统文件到云端界面构造完成");
        }

        public void GetXcenterEquipment()
        {
            // ReadXcenterEquipmentFromFile fills _xcenterEquipmentList through its out parameter.
            // A false return is only logged here; the save click later reports the failure to the
            // user when the list is null.
            if(!new XcenterConfiginfoFile().ReadXcenterEquipmentFromFile(out _xcenterEquipmentList))
            {
                SystemLogCtrl.Error("GetXcenterEquipment: 获取xcnter支持的设备类别失败！");
            }
        }
        /// <summary>
        /// 获取文件备案名称 annual
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string getBackupFileName(string name)
        {
            // Returns the part of a backup file name before its first dot, so "hall.v2.zip" gives
            // "hall", a name with no dot comes back whole, "" is returned unchanged and ".zip"
            // gives "". AddScreenNameControls uses the result to prefill the file-name box.
            if (name == "")
            {
                return name;
            }

            string[] nameArr = name.Split('.');
            if (nameArr == null || nameArr.Length == 0)
            {
                return name;
            }
            return nameArr[0];
        }

        /// <summary>
        /// 保存账户信息到本地
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        private void SaveAccountInfoToFile(string username, string password)
        {
            //保存账户信息到本地
            string base64Password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
            // Protects the password with ProtectedData for the CurrentUser scope and stores it as
            // base64, so only the same Windows user can decode it again. The node line is added
            // only when a ServerInfo is selected, which makes the file two or three lines long.
            var accountData = new StringBuilder().AppendLine(username).AppendLine(base64Password);
            ServerInfo selectnode = comboBox_serverNodes.SelectedItem as ServerInfo;
            if (selectnode != null)
            {
                accountData.AppendLine(selectnode.node);
            }

            string account_file_path = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
            // The temporary folder may not exist yet, and File.WriteAllText cannot create missing
            // directories, so it is created first.
            if (!Directory.Exists(ConstValue.TEMP_FOLDER))
            {
                Directory.CreateDirectory(ConstValue.TEMP_FOLDER);
            }

            // Overwrites any earlier account file, so only the last successful login is kept.
            File.WriteAllText(account_file_path, accountData.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 读取本地保存的账户密码
        /// </summary>
        /// <param name="stored"></param>
        /// <returns></returns>
        private static string ReadStoredPassword(string stored)
        {
            // Convert.FromBase64String runs outside the try, so text that is not valid base64
            // raises FormatException to the caller. Only a CryptographicException from Unprotect
            // is caught; in that case the decoded bytes are returned as UTF-8 text as they are.
            byte[] data = Convert.FromBase64String(stored);
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                return Encoding.UTF8.GetString(data);
            }
        }
        /// <summary>
        /// 添加屏体名称显示界面控件
        /// </summary>
        private void AddScreenNameControls()
        {
            // Builds one row of name label plus text box per screen inside panel_register. Names
            // come from the server when it already lists screens for this device; otherwise
            // default names are made from SelectCOM and a 1-based index. The panel and the table
            // layout then grow by 30 px for each extra row.
            if (_serverScreens.Count > 0)
            {
                #region 有已经注册的屏体的额情况

                //注册状态
                if (_serverScreens.Any(t=>t.sid!=0))
                {
                    panel4.BackgroundImage = Properties.Resources.OnLine_1;
                    label2.Text =GetLangTextFromLangTable("label2","显示屏已注册");
                }
                else
                {
                    label2.Text =GetLangTextFromLangAdjustTable("ScreenUnRegister","显示屏未注册");
                    panel4.BackgroundImage = Properties.Resources.NoRegister_1;
                }

                //注册显示屏名称
                Point firstLabelPoint = label_ScreenName.Location;
                Point firstTextBoxPoint = textBox_ScreenName.Location;
                textBox_ScreenName.Text = _serverScreens[0].name;
                // Text-box names are "register" plus a five-digit number, for example
                // register00001 and register00012. GetRegisterScreenNames stores them in a
                // SortedList keyed by name, and the zero padding keeps that order equal to screen
                // order, so register00002 sorts before register00010.
                textBox_ScreenName.Name = "register" + (1).ToString().PadLeft(5, '0');
                int i = 0;

                // Each extra server screen gets a copied label and text box placed 30 px below the
                // previous row. The Tag holds the 1-based row number, which UpdateLanguage later
                // appends to the translated label text.
                for (int idx = 1; idx < _serverScreens.Count; idx++)
                {
                    //显示屏名称
                    Label tmpLabel = new Label();
                    tmpLabel.Text = label_ScreenName.Text;
                    tmpLabel.Text += (idx + 1).ToString();
                    tmpLabel.Tag = idx + 1;
                    tmpLabel.Name = "label_ScreenName" + (idx + 1).ToString();
                    tmpLabel.AutoSize = label_ScreenName.AutoSize;
                    tmpLabel.Size = label_ScreenName.Size;
                    tmpLabel.TextAlign = label_ScreenName.TextAlign;
                    tmpLabel.Location = new Point(firstLabelPoint.X, firstLabelPoint.Y + 30 * idx);
                    panel_register.Controls.Add(tmpLabel);

                    TextBox tmpTextbox = new TextBox();
                    tmpTextbox.Name = "register" + (idx + 1).ToString().PadLeft(5, '0');
                    tmpTextbox.Tag = idx + 1;
                    tmpTextbox.Text = _serverScreens[idx].name;
                    tmpTextbox.MaxLength = 64;
                    tmpTextbox.AutoSize = textBox_ScreenName.AutoSize;
                    tmpTextbox.Size = textBox_ScreenName.Size;
                    tmpTextbox.Location = new Point(firstTextBoxPoint.X, firstTextBoxPoint.Y + 30 * idx);
                    panel_register.Controls.Add(tmpTextbox);

                    // i collects the added height: three server screens add two rows, so i is 60
                    // and panel_register and tableLayoutPanel1 each grow by 60 px.
                    i = i + 30;
                }

                panel_register.Height += i;

                // Prefills the file name from the first server screen that has a backup file name,
                // with the extension removed by getBackupFileName. If no server screen has one,
                // the box stays as designed.
                ServerScreenInfo first = _serverScreens.FirstOrDefault(t => !string.IsNullOrEmpty(t.screenBackupFile?.fileName));
                if (first != null)
                {
                    var backupFileName = first.screenBackupFile?.fileName;
                    textBox_FileName.Text = getBackupFileName(backupFileName);
                }

                tableLayoutPanel1.Height += i;
                #endregion
            }
            else
            {
                #region 无已经注册显示屏的情况
                //注册状态
                label2.Text =GetLangTextFromLangAdjustTable("ScreenUnRegister","显示屏未注册");
                panel4.BackgroundImage = Properties.Resources.NoRegister_1;

                // With no server screens, the row count follows the local screen list instead.
                int count = _backUpFrom.Screens.Count;
                string selectCom = _backUpFrom.SelectCOM;
                //注册显示屏名称
                Point firstLabelPoint = label_ScreenName.Location;
                Point firstTextBoxPoint = textBox_ScreenName.Location;
                if(!string.IsNullOrEmpty(selectCom))
                {
                    // Colons are removed from SelectCOM before it becomes part of a default screen
                    // name.
                    selectCom = selectCom.Replace(":", "");
                }
                // Default screen names use the translated "ScreenNo" pattern, filled with the
                // cleaned SelectCOM and the row number. With SelectCOM "COM3", the built-in
                // patterns give "COM3-屏1" here, and the loop below gives "COM3-屏2" and so on.
                textBox_ScreenName.Text = string.Format(GetLangTextFromLangAdjustTable("ScreenNo", "{0}-屏1"), selectCom, 1);
                textBox_ScreenName.Name = "register" + (1).ToString().PadLeft(5, '0');
                int i = 0;

                // Rows start at 2 because the designer's text box already stands for screen 1.
                // When there are zero or one screens the loop does not run and no height is added.
                for (int idx = 2; idx <= count; idx++)
                {
                    #region 显示屏名称
                    Label tmpLabel = new Label();
                    tmpLabel.Text = label_ScreenName.Text + idx.ToString();
                    tmpLabel.Tag = idx;
                    tmpLabel.Name = "label_ScreenName" + idx.ToString();
                    tmpLabel.AutoSize = label_ScreenName.AutoSize;
                    tmpLabel.Size = label_ScreenName.Size;
                    tmpLabel.TextAlign = label_ScreenName.TextAlign;
                    tmpLabel.Location = new Point(firstLabelPoint.X, firstLabelPoint.Y + 30 * (idx - 1));
                    panel_register.Controls.Add(tmpLabel);

                    TextBox tmpTextbox = new TextBox();
                    tmpTextbox.Name = "register" + idx.ToString().PadLeft(5, '0');
                    tmpTextbox.Tag =idx;
                    tmpTextbox.MaxLength = 64;
                    tmpTextbox.Text = string.Format(GetLangTextFromLangAdjustTable("ScreenNo", "{0}-屏{1}"), selectCom, idx);
                    tmpTextbox.AutoSize = textBox_ScreenName.AutoSize;
                    tmpTextbox.Size = textBox_ScreenName.Size;
                    tmpTextbox.Location = new Point(firstTextBoxPoint.X, firstTextBoxPoint.Y + 30 * (idx - 1));
                    panel_register.Controls.Add(tmpTextbox);

                    i = i + 30;
                    #endregion
                }

                panel_register.Height += i;

                // Only for a single screen does the file name default to that screen's name. With
                // several screens the file-name box stays empty until the user fills it in.
                if(count==1)
                {
                    textBox_FileName.Text = textBox_ScreenName.Text;
                }
                
                tableLayoutPanel1.Height += i;
                #endregion
            }

            //多屏时，加1
            if (_serverScreens.Count > 1 || _backUpFrom.Screens.Count > 1)
            {
                label_ScreenName.Text += 1.ToString();
                label_ScreenName.Tag = 1;
            }

        }

        /// <summary>
        /// "确认" 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveRegister_Click(object sender, EventArgs e)
        {
            // Checks run in order, and each failure shows a modal fail dialog and returns before
            // any worker starts. The steps are: device list loaded, SenderType supported, node
            // chosen, user name and password entered, screen names valid, file name valid, scanner
            // data valid.
            if (_xcenterEquipmentList == null)
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("EquipmentListError", "获取设备列表失败，请重启软件后再次尝试！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }

            // An entry matches when its Id equals the integer value of the SenderType enum; a
            // device type with no entry cannot be bound.
            XcenterEquipment tmp = _xcenterEquipmentList.Find(x => x.Id == (int)_backUpFrom.SenderType);
            if (tmp == null)
            {
                SystemLogCtrl.Error("crystalButton_SaveRegister_Click >> 当前设备Xcenter不支持【" + _backUpFrom.SenderType.ToString() + "】【" + ((int)_backUpFrom.SenderType).ToString() + "】");
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("NotSupportEquipment", "当前软件不支持此设备云端绑定！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }
            ServerInfo selectnode = comboBox_serverNodes.SelectedItem as ServerInfo;
            if (selectnode == null)
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ServerUnSelected", "服务器未选择！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }
            // Both hosts on the shared config are pointed at the chosen node, so the later upload
            // in RegisterUserMessage goes to that node. This change is made before the remaining
            // checks, so it stays in place even when a later check fails.
            _serverConfig.ICareHost = selectnode.node;
            _serverConfig.RcfgxHost = selectnode.node;

            string username = textBox_userName.Text.Trim();
            if (string.IsNullOrEmpty(username))
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryUserName", "请输入用户名！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(); return;
            }
            // The password is trimmed, so leading and trailing spaces are never sent or stored.
            string password = textBox_Password.Text.Trim();
            if (string.IsNullOrEmpty(password))
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryPassword", "请输入密码！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(); return;
            }

            SortedList<string, string> screens = GetRegisterScreenNames(panel_register);
            // Rejects any screen row that is empty or longer than 64 characters. Each row comes
            // from a text box in panel_register, in register00001 order.
            if (screens.Values.Any(a=>string.IsNullOrEmpty(a)||a.Length>64))
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryScreenName", "请输入显示屏名称！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(); return;
            }
            string filename = textBox_FileName.Text;
            if (string.IsNullOrEmpty(filename))
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("PleaseEntryConfigurationFileName", "请输入系统配置文件名称！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }
            // The pattern rejects the characters \ / : * ? " < > |, which Windows does not allow
            // in file names. The file name is later used for the desktop .scfg file and inside the
            // upload path.
            Regex regex = new Regex(@"[\\/:*?""<>|]");
            if (regex.IsMatch(filename))
            {
                string notValid = @"\/:*?""<>|";
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("FileNameCannotInclude", "文件名不能包含以下字符：") + notValid) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }

            if (!VertifyScannerData(_backUpFrom.ScannerData))
            {
                return;
            }

            // A fresh token source is made for each attempt, so cancelling one attempt does not
            // affect the next.
            _cancellationTokenSource = new CancellationTokenSource();
            SystemLogCtrl.Info(string.Format("crystalButton_SaveRegister_Click {0}", "RegisterUserMessage"));
            _watcher.Reset();
            _watcher.Start();
            // The progress form is local to this click. Worker methods update its text through
            // UpdateProcessFormText, its cancel button fires ProcessForm_ExitEvent, and the
            // continuation closes it.
            Form_ProcessingEx processForm = new Form_ProcessingEx();
            processForm.StartPosition = FormStartPosition.CenterParent;
            processForm.IsShowCancelButton = true;
            processForm.ProcessText = GetLangTextFromLangAdjustTable("SavingConfigurationName", "正在保存配置文件");
            processForm.ExitEvent += ProcessForm_ExitEvent;

            //当前标签显示屏配置和用户结果
            RegisterUserResult data = null;
            string errMsg = "";
            PingBossErrorCode errCode = PingBossErrorCode.Success;
            // The Task is created unstarted so that the continuation can be attached first. It is
            // started only just before the modal progress dialog is shown.
            Task<ErrorCode> result = new Task<ErrorCode>(() =>
            {
                try 
                
                {                    
                    // 首先等待xcenter云端配备过程完成
                    // 防止绑定过程优先完成导致异常
                    if (!WaitForXcenterInitialization(processForm))
                    {
                        errMsg = "";
                        // The Timeout_Xcenter_Get_Screen_Status code makes RegisterResultDoWith
                        // skip its SaveParamFail dialog, since the user has already seen a message
                        // about the timeout.
                        errCode = PingBossErrorCode.Timeout_Xcenter_Get_Screen_Status;
                        return ErrorCode.SaveParamFail;
                    }
                    // The switch chooses the path. When true, the file is uploaded first and the
                    // screens are registered through _backupRestore. When false, the screens are
                    // bound through _xcenter first and the file is uploaded afterwards.
                    if (SystemConfigHelper.PingBossPrivatizationSwitch)
                    {
                        //开始RegisterUserMessage->User RegisteredRequest
                        ErrorCode reti = RegisterUserMessage(filename, selectnode.node, username, password, screens.Values.ToList(), out data, out errMsg, out errCode, processForm);
                        if (reti == ErrorCode.RegisterSucess)
                        {
                            UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingLocalFile", "正在保存本地文件..."));
                        }
                        return reti;
                    }
                    else
                    {
                        // This path sends currentNodeIdentity rather than the node address. data
                        // only receives url, which is what the success dialog in
                        // RegisterResultDoWith reads.
                        AssemblyParameterBind assembly = new AssemblyParameterBind(filename, selectnode.currentNodeIdentity, username, password);
                        data = new RegisterUserResult();
                        data.url = selectnode.node;
                        return RegisterUserMessageXC(assembly, screens.Values.ToList(), out errMsg, out errCode, processForm);
                    }

                }
                catch (OperationCanceledException)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("OperationCancelled", "操作已取消"));
                    return ErrorCode.Cancel;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.ToString());

                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("OperationError", "操作出错"));
                    return ErrorCode.Error;
                }

            });

            // Runs after the Task ends, whatever its outcome. t.Result gives the ErrorCode that
            // the lambda returned, since the lambda catches its own exceptions.
            result.ContinueWith(t =>
            {
                try
                {
                    SystemLogCtrl.Info(string.Format("RegisterUserMessage：{0}", _watcher.ElapsedMilliseconds));
                    _watcher.Stop();
                    ErrorCode register = t.Result;

                    // 绑云过程中注册消息下发到设备端
                    // 云端已经绑定的过程中监控屏是否成功注册，目前未考虑迁移过程
                    if (register == ErrorCode.RegisterSucess)
                    {
                        var loginData = new
                        {
                            node = selectnode.currentNodeIdentity,
                            userName = username,
                            lang = ConstValue.LangType,
                            sn = _firstSn
                        };
                        string loginJson = Newtonsoft.Json.JsonConvert.SerializeObject(loginData);
                        MonitorClient.Instance().ExecuteCommand(55, loginJson);//下发注册消息
                    }

                    // Only the upload-then-register path polls after success. It sends the
                    // "Update" command, then asks every 500 ms with command 60 whether _firstSn is
                    // online. The loop has no time limit: it ends when the answer parses as true,
                    // on cancel, or with ErrorCode.Error when no EquipmentTable entry still
                    // carries _firstSn.
                    if (SystemConfigHelper.PingBossPrivatizationSwitch && register == ErrorCode.RegisterSucess)
                    {
                        MonitorClientManager.MonitorClient.Instance().SendCommand(2, "Update", null);//云端绑定完成后清除lct状态
                        while (true)
                        {
                            if (_cancellationTokenSource.IsCancellationRequested)
                            {
                                register = ErrorCode.Cancel;
                                break;
                            }

                            string isOnlineStr = MonitorClientManager.MonitorClient.Instance().ExecuteCommand(60, _firstSn);
                            // The reply is a text that bool.Parse turns into a flag; an empty
                            // reply counts as not online yet.
                            if (!string.IsNullOrEmpty(isOnlineStr) && bool.Parse(isOnlineStr))
                            {
                                break;
                            }
                            if (_backUpFrom.Proxy.EquipmentTable != null &&
                                _backUpFrom.Proxy.EquipmentTable.Count > 0)
                            {
                                List<KeyValuePair<string, SyveTra.Message.Client.EquipmentInfo>> equipmentInfo =
                                    _backUpFrom.Proxy.EquipmentTable.Where(m => m.Value.FirstSenderSN == _firstSn).ToList();
                                if (equipmentInfo == null || equipmentInfo.Count < 1)
                                {
                                    register = ErrorCode.Error;
                                    break;
                                }
                            }
                            else
                            {
                                register = ErrorCode.Error;
                                break;
                            }
                            Thread.Sleep(500);
                        }
                    }
                    // Result handling is queued to the UI thread with BeginInvoke, because
                    // RegisterResultDoWith shows dialogs and reads controls that belong to this
                    // form.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        RegisterResultDoWith(register, username, data, errMsg, errCode);
                    }));
                    SystemLogCtrl.Error(string.Format("crystalButton_SaveRegister_Click {0}", "RegisterResultDoWith Over"));
                }
                finally
                {
                    // The finally block closes the progress dialog even if t.Result or the polling
                    // throws; that ends the ShowDialog call made at the end of the click handler.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        processForm.Close();
                    }));
                }
            });

            result.Start();
            // ShowDialog blocks the UI thread until the continuation closes the form. Controls
            // stay reachable through Invoke the whole time because the modal loop keeps pumping
            // messages.
            processForm.ShowDialog(this);
        }

        /// <summary>
        /// 上报统计数据
        /// </summary>
        /// <param name="result"></param>
        private void reportShenceData(bool result)
        {
            //取显示屏列表
            SortedList<string, string> screens = GetRegisterScreenNames(panel_register);
            string reportScreenNames = "";
            foreach (var sl in screens)
            {
                reportScreenNames += sl.Value;
                reportScreenNames += ",";
            }

            // Removes the trailing comma, so names "A" and "B" give "A,B". When there are no text
            // boxes the string stays empty.
            if(""!=reportScreenNames)
            {
                reportScreenNames = reportScreenNames.Substring(0, reportScreenNames.Length - 1);
            }
            // Report fields: user name, comma-joined screen names, file name, success flag as
            // Chinese text, and, only when a combo item is selected, the node. A selected item
            // that is not a ServerInfo gets a fixed fallback value.
            Hashtable reportPropValues = new Hashtable();
            reportPropValues.Add("username_var", textBox_userName.Text);
            reportPropValues.Add("screen_name_list_var", reportScreenNames);
            reportPropValues.Add("file_name_var", textBox_FileName.Text);
            reportPropValues.Add("result_var", result ? "成功" : "失败");
            if (comboBox_serverNodes.SelectedItem != null)
            {
                ServerInfo info = comboBox_serverNodes.SelectedItem as ServerInfo;
                if (info != null)
                {
                    reportPropValues.Add("lct_node_var", info.node);
                }
                else
                {
                    reportPropValues.Add("lct_node_var", "www.cloudnode.example");
                }
            }

            // Sends the table under the fixed event name at the end of every save attempt, through
            // RegisterResultDoWith.
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("备份绑定", reportPropValues);
        }

        /// <summary>
        /// 用户取消保存过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessForm_ExitEvent(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Form).DialogResult = DialogResult.None;
            (sender as System.Windows.Forms.Form).StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            (sender as Form_ProcessingEx).IsShowCancelButton = false;
            (sender as Form_ProcessingEx).ProcessText = GetLangTextFromLangAdjustTable("CancellingSaveConfigurationName", "正在取消保存配置文件");
            if (_cancellationTokenSource != null)
            {
                // Cancelling only raises the flag. The worker stops at its next CancelBinding
                // check, ThrowIfCancellationRequested or poll iteration, not at once.
                _cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// 注册完成后的处理
        /// </summary>
        /// <param name="register"></param>
        /// <param name="phone"></param>
        /// <param name="data"></param>
        private void RegisterResultDoWith(ErrorCode register, string phone, RegisterUserResult data, string errMsg, PingBossErrorCode errCode)
        {
            // Maps each ErrorCode to a fail dialog whose text ends with the numeric
            // PingBossErrorCode in brackets, for example "保存参数失败！[12]". ErrorCode.Cancel has no
            // case, so a cancelled run shows no dialog here but is still reported as a failure
            // below.
            switch (register)
            {
                case ErrorCode.Error:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("FailedToSaveConfigurationName", "保存配置文件失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.OssGetFail:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("GetCloudDiskInfoFailed", "云盘信息获取失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.PhoneCodeError:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("GetVerifyCodeFailed", "验证码获取失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.ProtcolError:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ProtocolProcessFailed", "协议处理失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.SaveParamFail:
                    // SaveParamFail with the timeout code stays silent because the user has
                    // already seen a message. That code comes from WaitForXcenterInitialization,
                    // or from SaveScreenParams when the user declines the failed-position dialog.
                    if (errCode != PingBossErrorCode.Timeout_Xcenter_Get_Screen_Status) { new Form_SaveResultFail(GetLangTextFromLangAdjustTable("SaveParameterFailed", "保存参数失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(); }
                    break;
                case ErrorCode.ScreenRegisterFail:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("RegisterScreenFailed", "显示屏注册失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.UserNotFind:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("UserNameOrPasswordIncorrect", "用户名或密码错误！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.UpLoadError:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("DataTransferFailed", "数据上传失败！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.Locked:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("UserLocked", "当前登录方式已锁定,请于10分钟后再试！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.ScreenNot:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ScreenNot", "屏体未初始化完成，请稍后尝试！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.ScreenRepeat:
                    new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ScreenRepeat", "该屏体已被注册！") + string.Format("[{0}]", (int)errCode)) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    break;
                case ErrorCode.UnRegisterSucess:
                    this.Hide();
                    // The link is _resiterHost plus "/#/backup-file/" plus the user name as base64
                    // of its ASCII bytes; for example "ab" becomes "YWI=".
                    new Form_SaveResultSucess(_resiterHost + "/#/backup-file/" + Convert.ToBase64String(Encoding.ASCII.GetBytes(phone)), _localPath) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    this.Close();
                    break;
                case ErrorCode.RegisterSucess:
                    this.Hide();
                    // On success this form is hidden while the result dialog shows the returned
                    // URL and the local .scfg path. The node is then logged to
                    // account_backup_Host.txt and the trimmed account is saved, before the form
                    // closes. The combo selection is not null here because the click checked it.
                    new Form_SaveResultSucess(data.url, _localPath) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                    LogHelper.RecordInfo_JSON((comboBox_serverNodes.SelectedItem as ServerInfo).node, "account_backup_Host.txt", ConstValue.TEMP_FOLDER, true);
                    var username = textBox_userName.Text.Trim();
                    var password = textBox_Password.Text.Trim();
                    SaveAccountInfoToFile(username, password);
                    this.Close();
                    break;
            }

            // Only the two success codes are reported as a success; every other code, Cancel
            // included, is reported as a failure.
            if (register == ErrorCode.RegisterSucess || register == ErrorCode.UnRegisterSucess)
            {
                reportShenceData(true);
            }
            else
            {
                reportShenceData(false);
            }
        }

        /// <summary>
        /// 注册显示屏
        /// </summary>
        /// <param name="sendcfg"></param>
        /// <param name="host"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="result"></param>
        /// <param name="errMsg"></param>
        /// <param name="processForm">进度提示界面</param>
        /// <returns></returns>
        private ErrorCode RegisterUserMessage(string filename, string nodehttp, string username, string password, List<string> screennames, out RegisterUserResult result, out string errMsg, out PingBossErrorCode errCode, Form_ProcessingEx processForm = null)
        {
            // Sequence: build the zip, check for cancel, upload it to ICareHost, register the
            // screens, check for cancel, save the desktop .scfg, then map the RegisterCode. The
            // desktop file is written whatever RegisterCode the server returned, as long as the
            // upload succeeded.
            result = new RegisterUserResult();
            errMsg = "";
            errCode = PingBossErrorCode.Success;

            SystemLogCtrl.Info(string.Format("RegisterUserMessage {0} ", "保存文件参数"));
            string filesavepath;
            SaveConfigFile(out errMsg, out errCode, processForm, out filesavepath);

            // The cancel check comes before the empty-path check. SaveConfigFile turns a
            // cancellation inside SaveScreenParams into an empty path, and this order reports it
            // as Cancel instead of SaveParamFail.
            if(CancelBinding(processForm))
            {
                return ErrorCode.Cancel;
            }

            //保存参数  
            if (string.IsNullOrEmpty(filesavepath))
            {
                return ErrorCode.SaveParamFail;
            }
            SystemLogCtrl.Info(string.Format("SaveScreenParams：{0}", _watcher.ElapsedMilliseconds));
            //上传文件到云平台
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("UploadingFile", "正在上传文件到云平台..."));
            }

            string ossurl = string.Empty;
            string path = string.Format("{0}/{1}/{2}.zip", "register", DateTime.Now.Ticks.ToString(), filename); //路径
            if (_backupRestore.UpLoadFile(_serverConfig.ICareHost, path, filesavepath, out ossurl, out errMsg, out errCode))
            {
                SystemLogCtrl.Info(string.Format("RegisterUserMessage {0} {1}", "文件上传云平台", filesavepath));
                //注册显示屏
                if (processForm != null)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("RegisteringScreen", "正在注册显示屏..."));
                }
                // The registration request carries the URL returned by the upload as the backup
                // file path, so registration happens only after a successful upload.
                RegisterCode ret = SendRegisterScreen(nodehttp, username, password, filename, ossurl, screennames, out result, out errMsg, out errCode);
                SystemLogCtrl.Info(string.Format("RegisterUserMessage {0} {1}", "注册显示屏完成", ret));
                if(CancelBinding(processForm))
                {
                    return ErrorCode.Cancel;
                }
                if (processForm != null)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingLocalFile", "正在保存本地文件..."));
                }
                SystemLogCtrl.Info(string.Format("RegisterUserMessage {0} {1}", "保存文件参数", filesavepath));
                //保存到本地
                string defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/" + this.textBox_FileName.Text.Replace("{", "{{").Replace("}", "}}") + "{0}.scfg";
                SystemLogCtrl.Info(string.Format("RegisterUserMessage {0} {1}", "保存本地文件", defaultpath));

                _localPath = string.Empty;
                int idx = 0;
                // Picks the first free name: "hall.scfg", then "hall1.scfg", "hall2.scfg" and so
                // on, so an existing desktop file is never overwritten.
                while (true)
                {
                    if (idx == 0)
                    {
                        _localPath = string.Format(defaultpath, string.Empty);
                    }
                    else
                    {
                        _localPath = string.Format(defaultpath, idx);
                    }
                    if (!File.Exists(_localPath))
                    {
                        break;
                    }
                    idx++;
                }
                //将配置保存到本地
                // save system config to file
                this.Invoke(new MethodInvoker(() =>
                {
                    _parent.SaveSystemConfig(_localPath);
                }));

                switch (ret)
                {
                    case RegisterCode.Sucess://注册成功
                        // Only a plain success stores the current MAC address. The default branch
                        // also reports success but does not store it.
                        SaveRegisterMac(GetMACAddress(""));
                        return ErrorCode.RegisterSucess;
                    case RegisterCode.PhoneCodeError://验证码获取失败
                        return ErrorCode.PhoneCodeError;
                    case RegisterCode.ProtcolError://协议处理失败
                        return ErrorCode.ProtcolError;
                    case RegisterCode.ScreenRegisterFail://显示屏注册失败
                        return ErrorCode.ScreenRegisterFail;
                    case RegisterCode.UserNotFind://无效的用户
                        return ErrorCode.UserNotFind;
                    case RegisterCode.ScreenRepeat://该屏体已被注册"
                        return ErrorCode.ScreenRepeat;
                    default:
                        return ErrorCode.RegisterSucess;
                }
            }
            else
            {
                return ErrorCode.UpLoadError;
            }
        }

        /// <summary>
        /// Reads the shared token without blocking. When cancellation was requested it shows the
        /// cancelled text on the progress form and returns true, so the caller can return
        /// ErrorCode.Cancel.
        /// </summary>
        private bool CancelBinding(Form_ProcessingEx processForm = null)
        {
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                if (processForm != null)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("OperationCancelled", "操作已取消"));
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 新通过第三方平台绑定配置文件
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="screennames"></param>
        /// <param name="errMsg"></param>
        /// <param name="processForm"></param>
        /// <returns></returns>
        private ErrorCode RegisterUserMessageXC(AssemblyParameterBind assembly, 
            List<string> screennames, out string errMsg, out PingBossErrorCode errCode, Form_ProcessingEx processForm = null)
        {
            // Order on this path: build the zip, bind the screens, upload the zip tagged with the
            // screen UUIDs, then save the desktop .scfg. A cancel check sits between every two
            // stages, and a failed bind returns before anything is uploaded.
            errMsg = "";
            errCode = PingBossErrorCode.Success;

            SystemLogCtrl.Error(string.Format("RegisterUserMessageXC {0} ", "保存文件参数"));
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingScreenParams", "正在保存显示屏参数..."));
            }

            //保存参数
            string filesavepath;
            SaveConfigFile(out errMsg, out errCode, processForm, out filesavepath);

            if (CancelBinding(processForm))
            {
                return ErrorCode.Cancel;
            }
            //保存参数  
            if (string.IsNullOrEmpty(filesavepath))
            {
                return ErrorCode.SaveParamFail;
            }
            SystemLogCtrl.Error(string.Format("SaveScreenParams：{0}", _watcher.ElapsedMilliseconds));
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("RegisteringScreen", "正在注册显示屏..."));
            }

            // 然后更新所有屏的命名信息;
            List<string> screenUUIDs;
            // The MAC comes from _xcenter.GetMACAddress, not from this class's static
            // GetMACAddress. GetRegisterInfosXC fills screenUUIDs in the same order as the bind
            // list it returns.
            ParameterBind bindParam = new ParameterBind(assembly.Username,
                assembly.Password,
                assembly.Node,
                _xcenter.GetMACAddress(""),
                GetRegisterInfosXC(_backUpFrom, screennames, out screenUUIDs));
            ResultCodeBind resultCode;
            bool retSrceenBind = _xcenter.ScreenBind(bindParam, out resultCode);
            SystemLogCtrl.Error(string.Format("RegisterUserMessageXC {0} {1}", "注册显示屏完成", retSrceenBind.ToString()));
            // 如果注册过程有问题，则不再进行备配文件的上传过程
            if (!retSrceenBind)
            {
                // A failed bind always uses this one PingBossErrorCode; the ErrorCode shown to the
                // user comes from GetFailWhy.
                errCode = PingBossErrorCode.HttpFileXC_Scans_Upload;
                return GetFailWhy(resultCode);
            }

            if (CancelBinding(processForm))
            {
                return ErrorCode.Cancel;
            }

            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("UploadingFile", "正在上传文件到云平台..."));
            }
            //处理服务端返回的UUID
            string path = string.Format("{0}/{1}/{2}.zip", "register", DateTime.Now.Ticks.ToString(), assembly.Filename);
            // The upload is tagged with the UUIDs collected while building the bind list, which
            // ties the uploaded file to the bound screens.
            ParameterUploadFile uploadFile = new ParameterUploadFile(path,
                filesavepath,
                global::LCT.DataManager.XcenterBusiness.Model.XUploadFileType.XStandard,
                screenUUIDs);

            bool retUpFile = _xcenter.FileUpload(uploadFile);

            SystemLogCtrl.Error(string.Format("RegisterUserMessageXC {0} {1} {2}", "文件上传云平台", retUpFile.ToString(), filesavepath));
            if (!retUpFile)
            {
                errCode = PingBossErrorCode.Reg_BackUp_Sync_BackupZip_Error;
                return ErrorCode.UpLoadError;
            }

            if (CancelBinding(processForm))
            {
                return ErrorCode.Cancel;
            }
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingLocalFile", "正在保存本地文件..."));
            }

            // 进行本地保存
            SystemLogCtrl.Error(string.Format("RegisterUserMessageXC {0} {1}", "保存文件参数", filesavepath));
            //保存到本地
            string defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + SPLITX + this.textBox_FileName.Text.Replace("{", "{{").Replace("}", "}}") + "{0}.scfg";
            SystemLogCtrl.Error(string.Format("RegisterUserMessageXC {0} {1}", "保存本地文件", defaultpath));

            _localPath = string.Empty;
            int idx = 0;
            while (true)
            {
                if (idx == 0)
                {
                    _localPath = string.Format(defaultpath, string.Empty);
                }
                else
                {
                    _localPath = string.Format(defaultpath, idx);
                }
                if (!File.Exists(_localPath))
                {
                    break;
                }
                idx++;
            }

            //将配置保存到本地
            // save system config to file
            this.Invoke(new MethodInvoker(() =>
            {
                _parent.SaveSystemConfig(_localPath);
            }));

            // This check runs after the desktop file is written, so a cancel here leaves that file
            // in place while reporting Cancel.
            if (CancelBinding(processForm))
            {
                return ErrorCode.Cancel;
            }
            return ErrorCode.RegisterSucess;
        }

        /// <summary>
        /// Monitor data sending is paused while the backup files are produced and resumed in
        /// finally, even when saving throws. Any exception, including OperationCanceledException
        /// from the token checks, becomes an empty path with errCode Success, and callers treat the
        /// empty path as failure.
        /// </summary>
        private void SaveConfigFile(out string errMsg, out PingBossErrorCode errCode, Form_ProcessingEx processForm, out string filesavepath)
        {
            //保存之前暂停监控定时器
            MonitorClient.Instance().StopMonitorDataSend(BINGING_PINGBOSS);
            try
            {
                //保存参数，产生文件
                filesavepath = SaveScreenParams(this._backUpFrom, out errMsg, out errCode, processForm);
            }
            catch (Exception ex)
            {
                filesavepath = string.Empty;
                errMsg = string.Empty;
                errCode = PingBossErrorCode.Success;
                SystemLogCtrl.Error("SaveConfigFile error：" + ex.Message);
                SystemLogCtrl.Error("SaveConfigFile StackTrace：" + ex.StackTrace);
            }
            finally
            {
                //保存完毕后继续监控
                MonitorClient.Instance().ResumeMonitorDataSend(BINGING_PINGBOSS);
            }
        }

        /// <summary>
        /// Maps bind result codes to ErrorCode values for RegisterResultDoWith. Config maps to
        /// ProtcolError, and Fail and any unlisted code map to ScreenRegisterFail.
        /// </summary>
        private static ErrorCode GetFailWhy(global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind resultCodeBind)
        {
            switch (resultCodeBind)
            {
                case global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind.Fail:
                    {
                        return ErrorCode.ScreenRegisterFail;
                    }
                case global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind.UserNotFind:
                    {
                        return ErrorCode.UserNotFind;
                    }
                case global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind.Locked:
                    {
                        return ErrorCode.Locked;
                    }
                case global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind.Config:
                    {
                        return ErrorCode.ProtcolError;
                    }
                case global::LCT.DataManager.XcenterBusiness.Model.ResultCodeBind.ScreenNot:
                    {
                        return ErrorCode.ScreenNot;
                    }
                default:
                    {
                        return ErrorCode.ScreenRegisterFail;
                    }
            }
        }

        /// <summary>
        /// 提供方法：RegisterInfo转ScreenBind:
        /// 返回uuid与sn对应关系
        /// </summary>
        /// <param name="backUpFrom"></param>
        /// <param name="screenname"></param>
        /// <param name="screenUUIDs"></param>
        /// <returns></returns>
        private List<ScreenBind> GetRegisterInfosXC(BackUpFromParam backUpFrom, List<string> screenname, out List<string> screenUUIDs)
        {
            // Builds one ScreenBind per non-null screen in _backUpFrom and collects its UUID in
            // the same order. If the backup data, screens, proxy, table or SelectCOM entry is
            // missing, it returns two empty lists, and the bind then carries no screens.
            List<ScreenBind> screenBindList = new List<ScreenBind>();
            screenUUIDs = new List<string>();
            if(backUpFrom == null || backUpFrom.Screens == null || backUpFrom.Proxy == null || backUpFrom.Proxy.EquipmentTable == null || !backUpFrom.Proxy.EquipmentTable.ContainsKey(backUpFrom.SelectCOM))
            {
                return screenBindList;
            }
            List<SyveTra.Message.Client.EquipmentInfo> ethList = backUpFrom.Proxy.EquipmentTable[backUpFrom.SelectCOM].EquipmentInfoList;
            for(int i = 0; i < backUpFrom.Screens.Count; i++)
            {
                string originSn = "";
                if(_serverScreens != null)
                {
                    ILEDDisplayInfo displayInfo = backUpFrom.Screens[i];
                    if(displayInfo != null)
                    {
                        ScanBoardRegionInfo scanBoard;
                        displayInfo.GetFirstScanBoardInList(out scanBoard);
                        // OriginSn links a screen to a server screen registered earlier. The first
                        // scan board's SenderIndex selects an entry in EquipmentInfoList, and that
                        // entry's FirstSenderSN is compared with each server sn's text before the
                        // first '-'.
                        if(scanBoard != null && ethList != null && scanBoard.SenderIndex >= 0 && scanBoard.SenderIndex < ethList.Count && ethList[scanBoard.SenderIndex] != null)
                        {
                            string firstSenderSN = ethList[scanBoard.SenderIndex].FirstSenderSN;
                            for(int j = 0; j < _serverScreens.Count; j++)
                            {
                                string[] tmp = _serverScreens[j].sn.Split('-');
                                // Only server screens with protocol 1 are considered, and the last
                                // match wins; for example, a server sn "S1-01" matches
                                // FirstSenderSN "S1" and becomes the OriginSn.
                                if(tmp != null && tmp.Length != 0 && _serverScreens[j].protocol == 1 && firstSenderSN == tmp[0])
                                {
                                    originSn = _serverScreens[j].sn;
                                }
                            }
                        }
                    }
                }

                ILEDDisplayInfo tmpDpInfo = backUpFrom.Screens[i];
                if(tmpDpInfo != null)
                {
                    screenUUIDs.Add(tmpDpInfo.UUID);
                    ScreenBind screenBind = null;
                    // When no typed name exists for index i, the name is SelectCOM, a dash and i
                    // as two uppercase hex digits starting from 0; for example, i = 10 gives
                    // "COM3-0A".
                    if(screenname == null || i > screenname.Count - 1)
                    {
                        screenBind = new ScreenBind()
                        {
                            Id = tmpDpInfo.UUID,
                            Name = backUpFrom.SelectCOM + "-" + i.ToString("X2"),
                            OriginSn = originSn
                        };
                    }
                    else
                    {
                        screenBind = new ScreenBind()
                        {
                            Id = tmpDpInfo.UUID,
                            Name = screenname[i],
                            OriginSn = originSn
                        };
                    }

                    screenBindList.Add(screenBind);
                }
            }
            return screenBindList;
        }

        #region pingboss与iCare交互

        /// <summary>
        /// 发送显示屏注册请求
        /// </summary>
        /// <param name="host"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="filename"></param>
        /// <param name="filepath"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private RegisterCode SendRegisterScreen(string host, string user, string password, string filename, string filepath, List<string> screennames, out RegisterUserResult result, out string errMsg, out PingBossErrorCode errCode)
        {
            // Builds the registration request from the MAC address, the credentials, one
            // RegisterInfo per screen and the uploaded file's path. In file_info, screen and rude
            // are true only when screens or redundancy entries exist, while rcfgx and version are
            // always true.
            _registerRequest = new RegisteredRequest()
            {
                mac = GetMACAddress(""),
                user = user,
                password = password,
                is_registering = true,//是否同时进行注册
                registration_infos = GetRegisterInfos(_backUpFrom, screennames),//截取发送坐标与名称
                backup_file = new BackupFile()
                {
                    file_name = filename,
                    file_path = filepath,
                    file_info = new BackUpFileExInfo()
                    {
                        screen = _backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0,
                        rcfgx = true,
                        rude = _backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0,//冗余是否有值
                        version = true,
                    }
                }
            };
            // Remembered so that RegisterResultDoWith can build its backup-file link from the same
            // host.
            this._resiterHost = host;
            return _backupRestore.RegisteredUser(host, _registerRequest, out result, out errMsg, out errCode);
        }

        /// <summary>
        /// 获取需要注册的数据
        /// </summary>
        /// <param name="backUpFrom"></param>
        /// <returns></returns>
        private List<RegisterInfo> GetRegisterInfos(BackUpFromParam backUpFrom, List<string> screenname)
        {
            List<RegisterInfo> registerInfos = new List<RegisterInfo>();
            //非显卡发送卡
            string fisrtSenderSN = backUpFrom.Proxy.EquipmentTable[backUpFrom.SelectCOM].FirstSenderSN;
            for (int i = 0; i < backUpFrom.Screens.Count; i++)
            {
                ILEDDisplayInfo tmpDpInfo = backUpFrom.Screens[i];
                List<ScreenSenderAddrInfo> SenderArrdList;
                tmpDpInfo.GetScreenSenderAddrInfo(out SenderArrdList);
                int senderCount = 0;
                Size size = tmpDpInfo.GetScreenSize();
                if (SenderArrdList != null)
                {
                    // senderCount is the number of distinct SenderIndex values among the screen's
                    // sender addresses; for example, addresses on senders 0, 0 and 1 count as 2.
                    // With no address list it stays 0.
                    senderCount = SenderArrdList.GroupBy(a => a.SenderIndex).Count();
                }
                //不考虑异步发送卡的情况,serversceen解析出来，当成一个进网口，开始在sn后面补充网口信息
                string screenName = string.Empty;
                // Missing typed names fall back to SelectCOM, a dash and the 1-based index as two
                // hex digits, so the fourth screen becomes "COM3-04". This differs from
                // GetRegisterInfosXC, which counts from 0.
                if (i > screenname.Count - 1)
                {
                    screenName = backUpFrom.SelectCOM + "-" + (i + 1).ToString("X2");
                }
                else
                {
                    screenName = screenname[i];
                }
                
                // sn_num is "<FirstSenderSN>-<index as two hex digits>", for example "S1-00" and
                // "S1-0A". card_num is "<senders>+<ScannerCount>+0", for example "2+16+0".
                // Latitude and longitude are always sent as 0.
                RegisterInfo tmpRegisterInfo = new RegisterInfo
                {
                    sn_num = string.Format("{0}-{1}", fisrtSenderSN, i.ToString("X2")),
                    card_num = string.Format("{0}+{1}+{2}", senderCount, tmpDpInfo.ScannerCount, 0), //发送卡+控制卡+扫描卡
                    is_supper_display = false,
                    latitude = 0,
                    longitude = 0,
                    led_height = size.Height,
                    led_name = screenName,
                    led_width = size.Width
                };
                registerInfos.Add(tmpRegisterInfo);
            }
            return registerInfos;
        }

        /// <summary>
        /// 获取注册显示屏信息的字典SN-名称"
        /// </summary>
        /// <param name="panel"></param>
        /// <returns></returns>
        private SortedList<string, string> GetRegisterScreenNames(Panel panel)
        {
            // Collects every TextBox directly inside the panel, keyed by control name. Because the
            // names are zero-padded, the SortedList order is screen order. SortedList.Add throws
            // ArgumentException if two text boxes share a name.
            System.Windows.Forms.Control.ControlCollection controls = panel.Controls;
            SortedList<string, string> sns = new SortedList<string, string>();
            foreach (object obj in controls)
            {
                if (obj is TextBox)
                {
                    TextBox tmp = obj as TextBox;
                    sns.Add(tmp.Name, tmp.Text);
                }
            }
            return sns;
        }
        #endregion

        private void Form_SaveBackUpToICare_Load(object sender, EventArgs e)
        {
            #region 初始化 调整页面 服务器（社区）下拉列表 绑定项

            //初始化控件
            //添加服务器平台节点

            string lang = ConstValue.LangType.Split('-')[0].ToLower();
            // Only Chinese and English node lists are requested; for example "zh-CN" gives "zh",
            // while "ja-JP" falls back to "en".
            if (!(lang == "zh" || lang == "en"))
            {
                lang = "en";
            }
            var retNodes = _backupRestore.GetServerNode(_serverConfig.ICareHost, lang);
            // When the server returns no nodes, a single entry built from the configured ICareHost
            // is used, so the combo box always has at least one item.
            if (retNodes == null || retNodes.Count == 0)
            {
                //该处只在605新建计划之前有效
                _serverList = new List<ServerInfo>(); _serverList.Add(new ServerInfo() { label = ConstValue.GetNodeByLang(lang), node = _serverConfig.ICareHost });
            }
            else
            {
                _serverList = retNodes;
            }

            comboBox_serverNodes.Items.Clear();
            foreach (var item in _serverList)
            {
                comboBox_serverNodes.Items.Add(item);
                this.comboBox_serverNodes.DisplayMember = "label";
            }
            // The node is selected by matching the label of the node that _backupRestore reports
            // as current. If no label matches, the selection is null and the save click stops with
            // "server not selected".
            var nowNode = _backupRestore.ReturnNodeIndex();
            comboBox_serverNodes.SelectedItem = _serverList.FirstOrDefault(t => t.label == nowNode.label);


            // The list of included contents follows the server's stored backup info when a server
            // screen has a backup file. Otherwise it follows the local data. Items that are
            // included get numbers such as "1、" prefixed to their labels.
            ServerScreenInfo first = _serverScreens.FirstOrDefault(t => !string.IsNullOrEmpty(t.screenBackupFile?.fileName));
            if (first != null)
            {
                CareFileInfo fileInfo = JObject.Parse(first.screenBackupFile.fileInfo).ToObject<CareFileInfo>();
                #region 根据服务器数据判断上传数据类型
                int idx = 1;
                int offsetY = 0;
                #region 系统数据文件内容名称
                //接收卡文件
                if (fileInfo.rude)
                {
                    checkBoxr1.Checked = true;
                    label_sender.Visible = true;
                    label_sender.Text = string.Format("{0}、{1}", idx, label_sender.Text);
                    idx++;
                }
                else
                {
                    checkBoxr1.Checked = false;
                    label_sender.Visible = false;
                    // Each hidden item moves the labels below it up by 20 px. Without redundancy,
                    // for example, the sender label is hidden, and the receive, connection and
                    // version labels move up 20 px and are numbered 1, 2 and 3.
                    offsetY -= 20;
                }
                // All checkboxes are disabled, so the user cannot change what goes into the
                // backup; they only reflect the data.
                checkBoxr1.Enabled = false;
                //接收卡备份文件
                checkBoxr2.Checked = true;
                checkBoxr2.Enabled = false;
                label_receive.Visible = true;
                label_receive.Top += offsetY;
                label_receive.Text = string.Format("{0}、{1}", idx, label_receive.Text);
                idx++;
                //屏体信息
                if (fileInfo.screen)
                {
                    checkBoxr3.Checked = true;
                    label_connentinfo.Visible = true;
                    label_connentinfo.Top += offsetY;
                    label_connentinfo.Text = string.Format("{0}、{1}", idx, label_connentinfo.Text);
                    idx++;
                }
                else
                {
                    checkBoxr3.Checked = false;
                    label_connentinfo.Visible = false;
                    offsetY -= 20;
                }
                checkBoxr3.Enabled = false;
                //版本
                checkBoxr4.Checked = true;
                checkBoxr4.Enabled = false;
                label_version.Visible = true;
                label_version.Top += offsetY;
                label_version.Text = string.Format("{0}、{1}", idx, label_version.Text);
                #endregion
                #endregion
            }
            else
            {
                //根据备份数值数据进行判断
                int idx = 1;
                int offsetY = 0;

                #region 系统数据文件内容名称
                //接收卡文件
                if (_backUpFrom.Redus != null && _backUpFrom.Redus.Count > 0)
                {
                    checkBoxr1.Checked = true;
                    label_sender.Visible = true;
                    label_sender.Text = string.Format("{0}、{1}", idx, label_sender.Text);
                    idx++;
                }
                else
                {
                    checkBoxr1.Checked = false;
                    label_sender.Visible = false;
                    offsetY -= 20;
                }
                checkBoxr1.Enabled = false;
                //接收卡备份文件
                checkBoxr2.Checked = true;
                checkBoxr2.Enabled = false;
                label_receive.Visible = true;
                label_receive.Top += offsetY;
                label_receive.Text = string.Format("{0}、{1}", idx, label_receive.Text);
                idx++;
                //屏体信息
                if (_backUpFrom.Screens != null && _backUpFrom.Screens.Count > 0)
                {
                    checkBoxr3.Checked = true;
                    label_connentinfo.Visible = true;
                    label_connentinfo.Top += offsetY;
                    label_connentinfo.Text = string.Format("{0}、{1}", idx, label_connentinfo.Text);
                    idx++;
                }
                else
                {
                    checkBoxr3.Checked = false;
                    label_connentinfo.Visible = false;
                    offsetY -= 20;
                }
                checkBoxr3.Enabled = false;
                //版本
                checkBoxr4.Checked = true;
                checkBoxr4.Enabled = false;
                label_version.Visible = true;
                label_version.Top += offsetY;
                label_version.Text = string.Format("{0}、{1}", idx, label_version.Text);
                #endregion
            }
            #endregion

            #region 显示屏名称

            string username = string.Empty;
            string password = string.Empty;
            // Stored credentials fill the form. When the server names an account for this device,
            // the stored password is filled in only if the stored user name matches that account.
            string account_file_path = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
            if (File.Exists(account_file_path))
            {
                string[] accountInfo = File.ReadAllLines(account_file_path, Encoding.UTF8);
                if (accountInfo.Length > 0)
                    username = accountInfo[0];
                if (accountInfo.Length > 1)
                    password = ReadStoredPassword(accountInfo[1]);
            }

            if (_serverScreens.Count > 0 && !string.IsNullOrEmpty(_serverScreens[0].userName))
            {
                string userName = _serverScreens[0].userName;
                textBox_userName.Text = userName;
                if (userName == username)
                    textBox_Password.Text = password;
            }
            else
            {
                textBox_userName.Text = username;
                textBox_Password.Text = password;
            }

            // A global login that is already active overrides both the stored and the server-named
            // credentials.
            if (global::LCT.Global.Global.CommonGlobal.IsPingDrLogin)
            {
                textBox_userName.Text= global::LCT.Global.Global.CommonGlobal.PingDrUserName;
                textBox_Password.Text = global::LCT.Global.Global.CommonGlobal.PingDrPassword;
            }

            #endregion

            #region 判断是否为快捷配屏
            bool isFastScreen = false;
            if(_backUpFrom!=null&&_backUpFrom.Screens!=null&&_backUpFrom.Screens.Count>0)
            {
                // A screen without a UUID marks a quick configuration. Such a screen cannot be
                // bound, so the save button is disabled and a warning with its icon is shown.
                foreach(var screen in _backUpFrom.Screens)
                {
                    if(screen.UUID == null)
                    {
                        isFastScreen = true;
                        break;
                    }
                }
            }

            if(isFastScreen)
            {                
                string fastStr =GetLangTextFromLangTable("label_fastScreen","检测到屏幕是快捷配屏，请重新用LCT下发配屏后，再绑定屏幕！");
                label_fastScreen.Text = fastStr;
                label_fastScreen.Visible = true;
                pictureBox_HighLoadInfo.Visible = true;
                crystalButton_SaveRegister.Enabled = false;

            }
            #endregion
            
        }

        /// <summary>
        /// 保存屏幕参数并压缩为备份文件
        /// </summary>
        /// <param name="upFromParam">传入的数据</param>
        /// <returns>成功返回压缩文件路径，失败返回空字符串</returns>
        private string SaveScreenParams(BackUpFromParam upFromParam, out string errMsg, out PingBossErrorCode errCode, Form_ProcessingEx processForm = null)
        {
            // Builds the backup in TEMP\backup and zips it to TEMP\backup.zip. The steps are
            // screen.scr, sender.cfg, version.cfg, selfloader.rcfgx, one .rcfgx per distinct
            // cabinet configuration, and scrgxmap.map. Any failed step sets errMsg and errCode and
            // returns "", and on success the zip path is returned.
            errMsg = "";
            errCode = PingBossErrorCode.Success;
            //创建临时文件夹
            CancellationToken token = _cancellationTokenSource.Token;
            token.ThrowIfCancellationRequested();
            string backuppath = Path.Combine(ConstValue.TEMP_FOLDER, "backup");

            // Top-level files left in the backup folder by an earlier run are deleted, and the old
            // zip is deleted below, so the new archive holds only this run's files.
            if (Directory.Exists(backuppath))
            {
                string[] files = Directory.GetFiles(backuppath);
                if (files != null && files.Length != 0)
                {
                    foreach (var file in files)
                    {
                        File.Delete(file);
                    }
                }
            }

            string zipfilepath = Path.Combine(ConstValue.TEMP_FOLDER, "backup.zip");
            if (File.Exists(zipfilepath))
            {
                File.Delete(zipfilepath);
            }

            //第一步：保存screen.scr
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingScreenFile", "正在保存配屏文件..."));
            }
            string filescr = Path.Combine(backuppath, "screen.scr");//屏幕参数

          
            bool retscr = new SyveTra.GigabitSystem.CommonInfoAccessor.ScreenInfoAccessor(upFromParam.Proxy, upFromParam.SenderType, upFromParam.SelectCOM).SaveDviScreenInfoToFile(filescr, upFromParam.GraphicsDVI, upFromParam.Screens);
            SystemLogCtrl.Info(string.Format("SaveDviScreenInfoToFile：{0}", _watcher.ElapsedMilliseconds));
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存screen.scr"));
            if (!retscr)
            {
                errMsg = "保存文件[screen.scr]失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_ScreenScr_Error;
                SystemLogCtrl.Info(string.Format("SaveScreenParams 保存{0}失败 ", "screen.scr"));
                return string.Empty;
            }

            //第二步：保存sender.cfg
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingRedundancyConfig", "正在保存冗余配置..."));
            }

            BackUpFileSaver saver = new BackUpFileSaver();
            SenderSaveConfig sender = new SenderSaveConfig()
            {
                SenderType = upFromParam.SenderType,
                SelectCOM = upFromParam.SelectCOM,
                Redus = upFromParam.Redus
            };
            string filesendercfg = Path.Combine(backuppath, "sender.cfg");//发送卡

            bool retsendercfg = saver.SaveObjToXmlFile(sender, filesendercfg);
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存sender.cfg"));
            if (!retsendercfg)
            {
                errMsg = "保存文件[sender.cfg]失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_SenderCfg_Error;
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存sender.cfg失败"));
                return string.Empty;
            }

            //第三步保存version.cfg
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingVersionConfig", "正在保存版本配置..."));
            }
            VersionConfig configInfo;
            // Without scan-board version data, only LCTVersion is filled and the four scan-board
            // fields are written as empty strings.
            if (upFromParam.Version != null)
            {
                configInfo = new VersionConfig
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
                configInfo = new VersionConfig
                {
                    LCTVersion = upFromParam.LCTVersion,
                    ScanBDVersion = string.Empty,
                    ScanBDRemark = string.Empty,
                    ScanBDType = string.Empty,
                    ScanBDName = string.Empty
                };
            }
            string configInfoFile = Path.Combine(backuppath, "version.cfg");
            bool retconfigInfo = saver.SaveObjToXmlFile(configInfo, configInfoFile);
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存version.cfg"));
            if (!retconfigInfo)
            {
                errMsg = "保存文件[version.cfg]失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_VersionCfg_Error;
                SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存version.cfg失败"));
                return string.Empty;
            }

            //第四步：保存selfloader.rcfgx
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingReceiveCardConfig", "正在保存接收卡配置文件..."));
            }
            string fileself = "selfloader.rcfgx";
            string pathself = Path.Combine(backuppath, fileself);
            bool retself = saver.SaveScanBoardPropertyToFile(upFromParam.CurrentScanBD, pathself, upFromParam.SelectCOM, upFromParam.Proxy, upFromParam.ChipMap);
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "保存selfloader.rcfgx"));
            if (!retself)
            {
                errMsg = "保存文件" + "[selfloader.rcfgx]" + "失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_SelfloaderRcfgx_Error;
                SystemLogCtrl.Error(string.Format("SaveScreenParams {0} ", "保存selfloader.cfg失败"));
                return string.Empty;
            }

            //第五步：保存场地文件需要的所有信息    
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "获取每张接收卡配置文件"));
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("GettingReceiveCardConfigs", "正在获取每张接收卡配置文件..."));
            }
            //总共成功为count
            DirScannerPropertyGroup diffProp = GetDiffScanBoardProperty(processForm);
            SystemLogCtrl.Info(string.Format("Watch================GetDiffScanBoardProperty：{0}", _watcher.ElapsedMilliseconds));
            
            int PropertyCount = diffProp.SucessScanBoadMap != null ? diffProp.SucessScanBoadMap.Count : 0;
            int failCount = diffProp.ReadFail != null ? diffProp.ReadFail.Count : 0;
            SystemLogCtrl.Error(string.Format("GetDiffScanBoardProperty 成功数量：{0}，失败数量：{1}", PropertyCount, failCount));
            //无任何配置数据
            if (PropertyCount==0 && failCount == 0)
            {
                SystemLogCtrl.Error("GetDiffScanBoardProperty 警告：SucessScanBoadMap为空，将导致SucessScanMarkMap也为空，最终scrgxmap.map文件内容可能为空");
                errMsg = "";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_X_X_X_Rcfgx_Error;
                return string.Empty;
            }

            //读取接收卡配置文件失败
            if (failCount != 0)
            {
                errMsg = "";
                errCode = PingBossErrorCode.Timeout_Xcenter_Get_Screen_Status;
                string title = GetLangTextFromLangAdjustTable("SaveConfigCommonErrorMsg", "异常箱体位置信息");
                //使用显示弹窗
                if (!ShowFailPositionsDialog(title, diffProp.ReadFail))
                {
                    return string.Empty;
                }
            }

            // c#中字典传输为无序输出
            int progressMaxCount = PropertyCount;
            int currentHandledNumber = 0;
            SystemLogCtrl.Error(string.Format("SaveScreenParams 开始保存接收卡配置文件，总数：{0}", progressMaxCount));
            // Each distinct cabinet configuration is written once and named after the first
            // position that shares it. Sender 0, port 1, scan board 3 gives "0_1_3.rcfgx", and
            // SucessScanMarkMap then links that file name to all positions that share the
            // configuration.
            foreach (var prop in diffProp.SucessScanBoadMap)
            {
                token = _cancellationTokenSource.Token;
                token.ThrowIfCancellationRequested();
                currentHandledNumber++;
                if (processForm != null && progressMaxCount > 0)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingReceiveCardConfigs", "正在保存接收卡配置文件") + string.Format(" ({0}/{1})...", currentHandledNumber, progressMaxCount));
                }

                ScanBoardPosition scanBoardPosition = prop.Value[0];
                // 文件命名-该文件含盖的模块列表
                string fileIndexName = string.Format("{0}_{1}_{2}.rcfgx",
                    scanBoardPosition.SenderIndex,
                    scanBoardPosition.PortIndex,
                    scanBoardPosition.ScanBdIndex);

                string filepath = Path.Combine(backuppath, fileIndexName);//rcfgx
                bool retfilepath = saver.SaveScanBoardPropertyToFileNew(prop.Key, filepath);
                if (!retfilepath)
                {
                    errMsg = "保存文件" + "[" + fileIndexName + "]" + "失败";
                    errCode = PingBossErrorCode.Reg_BackUp_Sync_X_X_X_Rcfgx_Error;
                    SystemLogCtrl.Error("SaveScreenParams 保存" + fileIndexName + "失败");
                    return string.Empty;
                }

                diffProp.SucessScanMarkMap.Add(fileIndexName, prop.Value);
                SystemLogCtrl.Error(string.Format("SaveScreenParams 已添加映射到SucessScanMarkMap：{0}，位置数量：{1}，当前总数：{2}，耗时：{3}ms", fileIndexName, prop.Value.Count, diffProp.SucessScanMarkMap.Count, _watcher.ElapsedMilliseconds)); 
            }


            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("SavingConfigMapping", "正在保存配置文件映射信息..."));
            }
            // 保存文件映射关系
            int sucessCount = diffProp.SucessScanMarkMap != null ? diffProp.SucessScanMarkMap.Count : 0;
            int failureCount = diffProp.ReadFail != null ? diffProp.ReadFail.Count : 0;
            int mapCount = diffProp.SucessScanBoadMap != null ? diffProp.SucessScanBoadMap.Count : 0;
            SystemLogCtrl.Error(string.Format("SaveScreenParams 准备保存scrgxmap.map - SucessScanMarkMap数量：{0}，ReadFail数量：{1}，SucessScanBoadMap数量：{2}", sucessCount, failureCount, mapCount));
            
            if (sucessCount == 0)
            {
                SystemLogCtrl.Error(string.Format("SaveScreenParams 警告：SucessScanMarkMap为空，可能导致scrgxmap.map文件内容为空。SucessScanBoadMap数量：{0}，ReadFail数量：{1}", mapCount, failureCount));
            }
            
            string scrgxmapfile = Path.Combine(backuppath, "scrgxmap.map");//map
            // The whole group object, including SucessScanMarkMap and ReadFail, is serialized as
            // scrgxmap.map, which records which positions use which .rcfgx file.
            if (!saver.SaveObjToXmlFile(diffProp, scrgxmapfile))
            {
                errMsg = "保存文件[scrgxmap.map]失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_ScrgxmapMap_Error;
                SystemLogCtrl.Error(string.Format("SaveScreenParams 保存scrgxmap.map失败 - SucessScanMarkMap数量：{0}，ReadFail数量：{1}", sucessCount, failureCount));
                return string.Empty;
            }
            else
            {
                SystemLogCtrl.Info(string.Format("SaveScreenParams 文件保存scrgxmap.map成功 - SucessScanMarkMap数量：{0}，ReadFail数量：{1}", sucessCount, failureCount));
            }

            //第六步：压缩文件
            if (processForm != null)
            {
                UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("CompressingFiles", "正在压缩文件..."));
            }
            // Packs the backup folder into backup.zip; the returned zip path is what the callers
            // upload.
            bool ret = saver.ZipToDir(backuppath, zipfilepath, ConstValue.TEMP_FOLDER);
            SystemLogCtrl.Info(string.Format("SaveScreenParams {0} ", "最终文件压缩完成"));
            if (!ret)
            {
                errMsg = "保存文件[backup.zip]失败";
                errCode = PingBossErrorCode.Reg_BackUp_Sync_BackupZip_Error;
                SystemLogCtrl.Error("SaveScreenParams 最终文件压缩失败 ");
                return string.Empty;
            }
            return zipfilepath;
        }

        /// <summary>
        /// 比对三个模块间的数据，得到不重复的模块集合
        /// </summary>
        /// <returns></returns>
        private DirScannerPropertyGroup GetDiffScanBoardProperty(Form_ProcessingEx processForm = null)
        {
            // Works in three passes. It gathers scan-board regions from standard and complex
            // screens (other screen types add none), reads each board's parameter block, and
            // groups boards by the JSON text of their properties. It then reads the cabinet data
            // once per group, so with 12 boards of which 10 are read with 2 distinct JSONs, two
            // cabinet reads happen and 2 boards go to ReadFail.
            DirScannerPropertyGroup scannerDict = new DirScannerPropertyGroup();

            List<ScanBoardRegionInfo> scanBoardRegionInfoList = new List<ScanBoardRegionInfo>();
            Dictionary<ScanBoardPosition, ScanBoardProperty> scanBdMap = new Dictionary<ScanBoardPosition, ScanBoardProperty>();
            Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> scanBdPositionGroup = new Dictionary<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>>();
            List<ScanBoardPosition> failReadScanBoardPositionList = new List<ScanBoardPosition>();
            CancellationToken token = _cancellationTokenSource.Token;

            foreach (ILEDDisplayInfo displayInfo in this._backUpFrom.Screens)
            {
                token.ThrowIfCancellationRequested();
                if (displayInfo is StandardLEDDisplayInfo)
                {
                    var screenDisplayInfo = displayInfo as StandardLEDDisplayInfo;
                    scanBoardRegionInfoList.AddRange(screenDisplayInfo.ScannerRegionList);
                }
                else if (displayInfo is ComplexLEDDisplayInfo)
                {
                    var complexLeDisplayInfo = displayInfo as ComplexLEDDisplayInfo;
                    scanBoardRegionInfoList.AddRange(complexLeDisplayInfo.ScanBoardRegionInfoList);
                }
            }

            // Entries with SenderIndex 0xFF are removed before counting, so they count neither in
            // the progress total nor in ReadFail.
            scanBoardRegionInfoList.RemoveAll(x => x.SenderIndex == 0xFF);//从数据接口设置移除掉控制卡的备配操作
            int progressMaxCount = scanBoardRegionInfoList.Count;
            int currentHandledNumber = 0;
            foreach (ScanBoardRegionInfo scanBoardRegionInfo in scanBoardRegionInfoList)
            {
                currentHandledNumber++;
                if (processForm != null)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("GettingReceiveCardConfigs", "正在获取每张接收卡配置文件") + string.Format("({0}/{1})...", currentHandledNumber, progressMaxCount));
                }

                token.ThrowIfCancellationRequested();
                var position = new global::LCT.Utils.Models.ScanBoardPositionNew
                {
                    SelectedPortName = this._backUpFrom.SelectCOM,
                    SenderIndex = scanBoardRegionInfo.SenderIndex,
                    PortIndex = scanBoardRegionInfo.PortIndex,
                    ScanBdIndex = scanBoardRegionInfo.ConnectIndex
                };
               
                var p = new ScanBoardPosition();
                p.SenderIndex = scanBoardRegionInfo.SenderIndex;
                p.PortIndex = scanBoardRegionInfo.PortIndex;
                p.ScanBdIndex = scanBoardRegionInfo.ConnectIndex;
                // Reads the parameter block at Scanner_ParamAddr over the proxy; a null result
                // counts as a failed read for that position.
                byte[] binData = global::LCT.DataManager.TGDataManager.MarsDataSend.ReceiveCommandByScanner(this._backUpFrom.Proxy, position, global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_ParamAddr, "GetDiffScanBoardProperty", global::LCT.DataManager.TGDataManager.AddressMappingScanner.Scanner_ParamAddr_length);

                if (binData != null)
                {
                    var scanBoardProperty = new ScanBoardProperty();
                    scanBoardProperty.FromArray(binData);
                    scanBdMap[p] = scanBoardProperty;
                }
                else
                {
                    failReadScanBoardPositionList.Add(p);
                }
            }

            scannerDict.ReadFail = new List<ScanBoardPosition>();
            scannerDict.SucessScanBoadMap = new Dictionary<CabinetFileInfo, List<ScanBoardPosition>>();
            scannerDict.ReadFail.AddRange(failReadScanBoardPositionList);
            foreach (KeyValuePair<ScanBoardPosition, ScanBoardProperty> kpVp in scanBdMap)
            {
                token.ThrowIfCancellationRequested();
                CabinetBaseInfo baseInfo = new CabinetBaseInfo();
                // ip holds the JSON produced from the board's properties, and it serves as the
                // group key, so boards with identical properties fall into one group.
                string ip = baseInfo.GetCabinetBaseInfoJson(kpVp.Value);

                // The first board in a group supplies the ScanBoardProperty kept for the group;
                // later boards with the same key only add their position.
                if (scanBdPositionGroup.ContainsKey(ip))
                {
                    if (scanBdPositionGroup[ip] != null)
                    {
                        scanBdPositionGroup[ip].Item2.Add(kpVp.Key);
                    }
                    else
                    {
                        scanBdPositionGroup[ip] = new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(kpVp.Value,
                            new List<ScanBoardPosition>() { kpVp.Key });
                    }
                }
                else
                {
                    scanBdPositionGroup.Add(ip, new Tuple<ScanBoardProperty, List<ScanBoardPosition>>(kpVp.Value,
                        new List<ScanBoardPosition>() { kpVp.Key }));
                }
            }

            BackUpFileSaver backUpFileSaver = new BackUpFileSaver();

            //得到实际箱体数据
            progressMaxCount = scanBdPositionGroup.Count;
            currentHandledNumber = 0;
            foreach (KeyValuePair<string, Tuple<ScanBoardProperty, List<ScanBoardPosition>>> kvPair in scanBdPositionGroup)
            {
                token.ThrowIfCancellationRequested();
                currentHandledNumber++;
                if (processForm != null && progressMaxCount > 0)
                {
                    UpdateProcessFormText(processForm, GetLangTextFromLangAdjustTable("GettingReceiveCardConfigs", "正在获取每张接收卡配置文件") + string.Format("({0}/{1})...", currentHandledNumber, progressMaxCount));
                }

                byte[] cabinetData = null;
                // Cabinet data is read from the first position of each group. A failed read is
                // only logged: that group's positions are not added to ReadFail and do not reach
                // SucessScanBoadMap.
                if (backUpFileSaver.ReadFromScanBoard(this._backUpFrom, kvPair.Value.Item1, out cabinetData, kvPair.Value.Item2.First()))
                {
                    CabinetFileInfo fileInfo = new CabinetFileInfo();
                    fileInfo.ScanBoardProperty = kvPair.Value.Item1;
                    fileInfo.binData = cabinetData;
                    scannerDict.SucessScanBoadMap.Add(fileInfo, kvPair.Value.Item2);
                }
                else
                {
                    ScanBoardPosition firstPosition = kvPair.Value.Item2.First();
                    SystemLogCtrl.Error(string.Format("GetDiffScanBoardProperty 获取配置文件失败，接收卡位置：{0}-{1}-{2}", firstPosition.SenderIndex, firstPosition.PortIndex, firstPosition.ScanBdIndex));
                }
            }

            int sucessCount = scannerDict.SucessScanBoadMap != null ? scannerDict.SucessScanBoadMap.Count : 0;
            int failCount = scannerDict.ReadFail != null ? scannerDict.ReadFail.Count : 0;
            int dictCount = scanBdPositionGroup != null ? scanBdPositionGroup.Count : 0;
            int totalCount = scanBdMap != null ? scanBdMap.Count : 0;
            SystemLogCtrl.Error(string.Format("GetDiffScanBoardProperty 数据整理比对返回 - 成功读取接收卡数量：{0}，去重后配置数量：{1}，最终SucessScanBoadMap数量：{2}，失败数量：{3}", totalCount, dictCount, sucessCount, failCount));
            

            if (sucessCount == 0 && totalCount > 0)
            {
                SystemLogCtrl.Error(string.Format("GetDiffScanBoardProperty 警告：有{0}个接收卡读取成功，但ReadFromScanBoard全部失败，导致SucessScanBoadMap为空", totalCount));
            }
            else if (sucessCount == 0 && totalCount == 0)
            {
                SystemLogCtrl.Error("GetDiffScanBoardProperty 警告：没有成功读取任何接收卡配置，SucessScanBoadMap为空");
            }

            return scannerDict;
        }

        /// <summary>
        /// 进度窗口事件转发类的类
        /// </summary>
        /// <param name="isStartOrStop">开启进度窗口？</param>
        /// <param name="msg">进度窗口文本</param>
        /// <param name="isShowCancelButton">是否显示进度窗口右上角的关闭按钮</param>
        private void ProcessFormEvent(bool isStartOrStop, string msg, bool isShowCancelButton)
        {
            // Routes a show or close request to ShowProcessForm or CloseProcessForm.
            if (isStartOrStop)
            {
                ShowProcessForm(msg, isShowCancelButton);
            }
            else
            {
                CloseProcessForm();
            }
        }

        /// <summary>
        /// 进度窗口文字
        /// </summary>
        /// <param name="msg">显示信息</param>
        /// <param name="isShowCancelButton">是否显示关闭按钮</param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // When called off the UI thread, it calls itself again on the UI thread through
            // Invoke. It does nothing while this form is hidden. Otherwise it disposes any
            // previous _processForm and shows a new one modally, so the call returns only after
            // that form closes.
            if (!this.InvokeRequired)
            {
                if (!this.Visible)
                {
                    return;
                }
                else
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }

                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                ShowProcessFormDele dele = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(dele, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // Closes and disposes _processForm on the UI thread, marshalling through Invoke when
            // called from a worker thread.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(dele);
            }
        }

        /// <summary>
        /// 重置进度窗口文字信息
        /// </summary>
        /// <param name="msg"></param>
        protected virtual void ResetProcessFormText(string msg)
        {
            // Changes _processForm's text on the UI thread. It does nothing when there is no form
            // or the form has been disposed.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele dele = new ResetProcessFormTextDele(ResetProcessFormText);
                this.Invoke(dele, new object[] { msg });
            }
        }

        protected virtual void UpdateProcessFormText(Form_ProcessingEx processForm, string text)
        {
            // Works from any thread by invoking on the progress form itself. Disposed state is
            // checked before marshalling and again on the UI thread, because the form may have
            // been closed in between.
            if (processForm == null || processForm.IsDisposed)
            {
                return;
            }
            if (!processForm.InvokeRequired)
            {
                if (!processForm.IsDisposed)
                {
                    processForm.ProcessText = text;
                }
            }
            else
            {
                UpdateProcessFormTextDele dele = new UpdateProcessFormTextDele(UpdateProcessFormText);
                processForm.Invoke(dele, new object[] { processForm, text });
            }
        }

        /// <summary>
        /// 等待Xcenter云平台完为备份配屏信息，主要是获取扫描卡名称与模块映射关系，否则云平台有成功、导出等异常状态
        /// </summary>
        /// <param name="processForm">进度显示表单</param>
        /// <returns>云端初始化完成返回true，取消或超时返回false</returns>
        private bool WaitForXcenterInitialization(Form_ProcessingEx processForm)
        {
            // 先获取一下实时设备信息
            XcenterScreenList xScreenList;
            // Polls the cloud screen list until, for every local screen, the number of senders
            // reported under that screen's UUID is at least the number of sender addresses in the
            // local configuration. Screens without address info are skipped.
            _xcenter.GetXcenterScreensInfo(out xScreenList);

            //计算总共需要循环获取数据结束和数
            int screencount = _backUpFrom.Screens.Count;
            int total_scannercount = 0;
            for (int i = 0; i < screencount; i++)
            {
                total_scannercount += _backUpFrom.Screens[i].ScannerCount;
            }
            SystemLogCtrl.Error(string.Format("WaitForXcenterInitialization totalScannerCount:{0}", total_scannercount));

            // 按照每个扫描卡500毫秒进行循环读取，读取真个时间的三倍
            int total_XcenterCheckMilliseconds = total_scannercount * 500 * 3 + 60000;
            bool isXcenterInitialOver = false;//云端初始化完成
            DateTime startWatch = DateTime.Now;
            int progress_Percent_Value = total_XcenterCheckMilliseconds / 100;
            int progress_Percent_Value2 = 1;
            while (!isXcenterInitialOver)
            {
                // On cancel or timeout this method closes and disposes the progress form itself on
                // the UI thread before it returns false.
                if (CancelBinding(processForm))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        processForm.Close();
                        processForm.Dispose();
                    }));
                    return false;
                }
                int sum_senders = 0;
                int sum_recieve_senders = 0;
                int current_Interval = (int)(DateTime.Now - startWatch).TotalMilliseconds;
                if (current_Interval > total_XcenterCheckMilliseconds)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        processForm.Close();
                        processForm.Dispose();
                    }));
                    string tmp1 = GetLangTextFromLangTable("XcenterReadyStatu", "系统未初始化完成，请稍后重试！");
                    // The timeout message is posted with BeginInvoke when called from the worker,
                    // so the method returns without waiting for the user to close it.
                    ShowMessageBox(tmp1, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return false;
                }
                isXcenterInitialOver = true;

                //check xcenter is not ready,while
                for (int i = 0; i < screencount; i++)
                {
                    List<ScreenSenderAddrInfo> senderAddrInfos = null;
                    _backUpFrom.Screens[i].GetScreenSenderAddrInfo(out senderAddrInfos);
                    int x_sender_count = xScreenList.GetXcenterScreenNum(xScreenList.Screens, _backUpFrom.Screens[i].UUID);
                    if (senderAddrInfos != null)
                    {
                        sum_senders += senderAddrInfos.Count;
                        sum_recieve_senders += x_sender_count;
                        if (x_sender_count < senderAddrInfos.Count)
                        {
                            isXcenterInitialOver = false;
                        }
                    }
                }
                // The percentage equals the poll count, capped at 99 until every screen is ready.
                // For example, the 40th poll shows 40%, and readiness shows 100%.
                int percentValue = (int)(progress_Percent_Value2 / 100d * 100d);
                percentValue = Math.Min(percentValue, 99);
                if (isXcenterInitialOver) percentValue = 100;

                string hintText = GetLangTextFromLangTable("OnReadingScreenInfo", "正在读取屏体信息，请稍后...") + string.Format(" {0}%", percentValue);
                UpdateProcessFormText(processForm, hintText);

                if (isXcenterInitialOver) break;
                // The sleep is one hundredth of the budget, so about 100 polls fill the whole
                // budget and the percentage roughly follows elapsed time.
                Thread.Sleep(progress_Percent_Value);
                progress_Percent_Value2 += 1;
                _xcenter.GetXcenterScreensInfo(out xScreenList);
            }
            return true;
        }

        #region 获取MAC地址数据
        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetMACAddress(string mac)
        {
            // Returns the given mac if some interface has exactly that address string; an empty
            // argument never matches because empty addresses are excluded. Otherwise it returns
            // the lowest-sorted address of PCI Ethernet adapters, then of wireless adapters, then
            // of any interface with an address, and "" if none has one.
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

            if (interfaces.Any(n => !string.IsNullOrEmpty(AddressBytesToString(n.GetPhysicalAddress().GetAddressBytes())) && AddressBytesToString(n.GetPhysicalAddress().GetAddressBytes()).Equals(mac)))
            {
                return mac;
            }

            var localAddresses = interfaces.Where(e => IsEthernet(e)).Select(e => AddressBytesToString(e.GetPhysicalAddress().GetAddressBytes()));
            if (localAddresses == null || localAddresses.Count() == 0)
            {
                var wireLessAddresses = interfaces.Where(w => IsWireless(w)).Select(w => AddressBytesToString(w.GetPhysicalAddress().GetAddressBytes()));
                if (wireLessAddresses == null || wireLessAddresses.Count() == 0)
                {
                    var backUpAddresses = interfaces.Where(a => !string.IsNullOrEmpty(AddressBytesToString(a.GetPhysicalAddress().GetAddressBytes()))).Select(a => AddressBytesToString(a.GetPhysicalAddress().GetAddressBytes()));
                    if (backUpAddresses == null || backUpAddresses.Count() == 0)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return backUpAddresses.OrderBy(a => a).ElementAt(0);
                    }
                }
                return wireLessAddresses.OrderBy(a => a).ElementAt(0);
            }
            return localAddresses.OrderBy(a => a).ElementAt(0);
        }

        /// <summary>
        /// 存储注册MAC地址
        /// </summary>
        public static bool SaveRegisterMac(string mac)
        {
            //存储当前MAC地址
            CurrentMACWacther.Instance.FileMac = mac;
            return true;
        }

        /// <summary>
        /// 转化
        /// </summary>
        /// <param name="addressBytes"></param>
        /// <returns></returns>
        private static string AddressBytesToString(byte[] addressBytes)
        {
            // Writes each byte as two uppercase hex digits with no separators; for example, bytes
            // 00 1A 2B give "001A2B", and an empty array gives "".
            return string.Join("", addressBytes.Select(b => b.ToString("X2")).ToArray());
        }

        /// <summary>
        /// 上线状态
        /// </summary>
        /// <param name="nic"></param>
        /// <returns></returns>
        private static bool IsConnected(NetworkInterface nic)
        {
            return nic.OperationalStatus == OperationalStatus.Up;
        }

        /// <summary>
        /// 是否是以太网或无线
        /// </summary>
        /// <param name="nic"></param>
        /// <returns></returns>
        private static bool IsEthernetOrWireless(NetworkInterface nic)
        {
            return nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                || nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }
        private static bool IsEthernet(NetworkInterface nic)
        {
            // An Ethernet interface counts only when it has a physical address and its registry
            // Connection key under HKLM holds a PnpInstanceID starting with "PCI". A missing key,
            // or any other ID, makes it false.
            if (nic.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
            {
                return false;
            }
            const string REGISTRY_LOCATION = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\";
            // ignore the Microsoft loopback device
            if (nic.GetPhysicalAddress().ToString().Length != 0)
            {
                string connectionRegistryLocation = REGISTRY_LOCATION + nic.Id + @"\Connection";
                using (Microsoft.Win32.RegistryKey connectionRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(connectionRegistryLocation, false))
                {
                    if (connectionRegistryKey != null)
                    {
                        // only PCMCIA and PCI hardware will have a PnPInstanceID
                        string pnpInstanceID = connectionRegistryKey.GetValue("PnpInstanceID", "").ToString();
                        int mediaSubType = Convert.ToInt32(connectionRegistryKey.GetValue("MediaSubType", 0));
                        if (pnpInstanceID.Length > 3 && pnpInstanceID.Substring(0, 3) == "PCI")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否是无线
        /// </summary>
        /// <param name="nic"></param>
        /// <returns></returns>
        private static bool IsWireless(NetworkInterface nic)
        {
            return nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }
        #endregion

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">物理通讯类型描述</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Applies the resource file to the form, then sets the title and registration status.
            // It then rebuilds each dynamic screen label as label_ScreenName's current text plus
            // its Tag, so row 2 reads "显示屏名称2".
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            #region 本窗口及控件
            this.Text = GetLangTextFromLangTable("Form", this.Text);
            #endregion

            
            #region 动态控件读取
            if (_serverScreens.Any(t => t.sid != 0))
            {
                panel4.BackgroundImage = Properties.Resources.OnLine_1;
                label2.Text =GetLangTextFromLangTable("label2","显示屏已注册");
            }
            else
            {
                label2.Text =GetLangTextFromLangAdjustTable("ScreenUnRegister","显示屏未注册");
                panel4.BackgroundImage = Properties.Resources.NoRegister_1;
            }
            foreach (var control in this.panel_register.Controls)
            {
                if(control is Label)
                {
                    Label lab = control as Label;
                    if (lab != label_ScreenName && lab.Name.StartsWith("label_ScreenName"))
                    {
                        lab.Text = this.label_ScreenName.Text + lab.Tag?.ToString();
                    }
                }                
            }
            // The "1" is added to the base label only after the loop above, so the dynamic labels
            // are not built from text that already ends in "1". A non-null Tag marks the
            // multi-screen case set in AddScreenNameControls.
            if (label_ScreenName.Tag!=null)//多屏时，加1
            {
                label_ScreenName.Text += 1.ToString();
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 获取语言的文字信息
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultText">失败</param>
        /// <returns>程序加载失败返回默认文字信息</returns>
        private static string GetLangTextFromLangTable(string key, string defaultText)
        {
            // Keys are lower-cased before lookup, so the resource keys must be stored in lower
            // case. A missing table or key gives defaultText, and a stored value that is not a
            // string gives null through the as-cast.
            if (LangTable == null)
            {
                return defaultText;
            }
            if (LangTable.ContainsKey(key.ToLower()))
            {
                return (LangTable[key.ToLower()] as string);
            }
            return defaultText;
        }

        /// <summary>
        /// 获取语言的文字信息
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="defaultText">失败</param>
        /// <returns>程序加载失败返回默认文字信息</returns>
        private static string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            // Same lookup as GetLangTextFromLangTable, but against LangAdjustTable, which holds
            // the message texts rather than the control captions.
            if (LangAdjustTable == null)
            {
                return defaultText;
            }
            if (LangAdjustTable.ContainsKey(key.ToLower()))
            {
                return (LangAdjustTable[key.ToLower()] as string);
            }
            return defaultText;
        }

        public bool UpdateFont(Font windowFont)
        {
            // Always reports false and changes no fonts.
            return false;
        }

        private void comboBox_serverNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus to the save button after a node is chosen.
            this.crystalButton_SaveRegister.Focus();
        }

        public static bool GetBackupData(BackUpFromParam backUpFromParam, ref List<ServerScreenInfo> result)
        {
            try
            {
                // Runs before the dialog exists. It gets the first-sender SN of each configured
                // screen from that screen's first scan board, and asks the cloud for server
                // screens with those SNs. It returns false without a query when the input is
                // incomplete or no SN is found.
                if (backUpFromParam == null || backUpFromParam.Proxy == null ||
                    backUpFromParam.Proxy.EquipmentTable == null ||
                    !backUpFromParam.Proxy.EquipmentTable.ContainsKey(backUpFromParam.SelectCOM) ||
                    backUpFromParam.Screens == null)
                {
                    return false;
                }

                var sns = new List<string>();
                var ethList = backUpFromParam.Proxy.EquipmentTable[backUpFromParam.SelectCOM].EquipmentInfoList;
                for (int i = 0; i < backUpFromParam.Screens.Count; i++)
                {
                    ILEDDisplayInfo displayInfo = backUpFromParam.Screens[i];
                    if (displayInfo == null) { continue; }
                    ScanBoardRegionInfo scanBoard;
                    displayInfo.GetFirstScanBoardInList(out scanBoard);        
                    if (scanBoard != null && ethList != null && scanBoard.SenderIndex >= 0
                        && scanBoard.SenderIndex < ethList.Count && ethList[scanBoard.SenderIndex] != null)
                    {
                        string firstSenderSN = ethList[scanBoard.SenderIndex].FirstSenderSN;
                        if (!string.IsNullOrEmpty(firstSenderSN))
                        {
                            sns.Add(firstSenderSN);
                        }
                    }
                }

                if (sns.Count == 0)
                {
                    SystemLogCtrl.Info("GetBackupData: 无有效已配屏 SN，跳过云端查询");
                    return false;
                }

                var serverConfig = CloudServerConfigManager.ReadCloudServerConfigInfo(Application.StartupPath + "\\config\\CloudServerConfig.xml");
                string host = serverConfig.ICareHost;

                // The host comes from the cloud config, but a third line in the account file (the
                // node saved after the last success) replaces it.
                string accountFilePath = Path.Combine(ConstValue.TEMP_FOLDER, ACCOUNT_FILE);
                if (File.Exists(accountFilePath))
                {
                    string[] lines = File.ReadAllLines(accountFilePath, Encoding.UTF8);
                    if (lines.Length > 2)
                        host = lines[2];
                }

                try
                { 
                    var backupRestore = new BackupRestoreHttpClient();
                    string lang = ConstValue.LangType.Split('-')[0].ToLower();
                    if (lang != "zh" && lang != "en") lang = "en";
                    // GetServerNode is called with the configured host before the query; its
                    // returned list is not used here.
                    backupRestore.GetServerNode(serverConfig.ICareHost, lang);
                    // Results are sorted by sn and appended to the caller's list without clearing
                    // it, so the caller must pass a non-null list. Exceptions are logged and
                    // turned into false.
                    var scrrenInfos = backupRestore.GetScrrenInfoBySN(host, sns).OrderBy(t => t.sn).ToList();
                    result.AddRange(scrrenInfos);
                    return true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("GetBackupData cloud query: " + ex.ToString());
                    return false; // binding proceeds with empty backup info
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("GetBackupData: " + ex.ToString());
            }

            return false;
        }

        private bool VertifyScannerData(ScannerData scannerData)
        {
            // Uses the parent form's message table. It rejects parameters marked invalid, and it
            // rejects an irregular cabinet that is selected but has no modules; each case shows a
            // warning and returns false.
            if (!scannerData.IsParametersValidate)
            {
                string tmp1 = _parent.GetLangTextFromLangAdjustTable("UnsuitableRedParas", "当前页面中的一些参数不合理，请仔细检查页面中红色字体的参数值！");
                ShowMessageBox(tmp1, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            if (scannerData.RadioButton_IrregularChecked && !DetectIrregualarIsValid(scannerData.ScanBdProperty))
            {
                string tmp1 = _parent.GetLangTextFromLangAdjustTable("SelIrrNoConstruct", "选择了异形箱体，但没有构造该异形箱体！");
                ShowMessageBox(tmp1, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            return true;
        }

        private bool DetectIrregualarIsValid(ScanBoardProperty scanBoardProperty)
        {
            // An irregular cabinet counts as built only when its module list exists and has at
            // least one entry.
            if (scanBoardProperty.IrCabinetProp == null ||
                scanBoardProperty.IrCabinetProp.ModuleListInCabinet == null ||
                scanBoardProperty.IrCabinetProp.ModuleListInCabinet.Count <= 0)
            {
                return false;
            }

            return true;
        }

        private void ShowMessageBox(string msg, MessageBoxButtons buttons, MessageBoxIconType type)
        {
            // Posts with BeginInvoke off the UI thread, so a worker that shows a message does not
            // wait for the user.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    CustomMessageBox.ShowCustomMessageBox(this, msg, string.Empty, buttons, type);
                }));
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(this, msg, string.Empty, buttons, type);
            }
        }

        /// <summary>
        /// 显示失败位置信息弹窗
        /// </summary>
        /// <param name="title">窗口标题</param>
        /// <param name="failPositions">失败位置列表</param>
        /// <returns>用户是否选择继续</returns>
        private bool ShowFailPositionsDialog(string title, List<ScanBoardPosition> failPositions)
        {
            bool returnValue = false;
            
            // 确保在 UI 线程上执行
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the worker thread stops here until the user picks an
                // option. The choice comes back through the captured returnValue.
                this.Invoke(new MethodInvoker(() => 
                {
                    returnValue = ShowFailPositionsDialogInternal(title, failPositions);
                }));
                return returnValue;
            }
            else
            {
                return ShowFailPositionsDialogInternal(title, failPositions);
            }
        }
        
        /// <summary>
        /// 显示失败位置信息弹窗的内部实现
        /// </summary>
        private bool ShowFailPositionsDialogInternal(string title, List<ScanBoardPosition> failPositions)
        {
            // Builds a modal dialog with a read-only grid of failed positions, two warning lines
            // and Continue and Cancel buttons. It returns true only when Continue is clicked;
            // Cancel, Esc and the window's close box all leave continueResult false.
            Form dialogForm = new Form();
            dialogForm.Text = title;
            dialogForm.StartPosition = FormStartPosition.CenterParent;
            dialogForm.Size = new Size(500, 400);
            dialogForm.MinimumSize = new Size(400, 350);
            dialogForm.FormBorderStyle = FormBorderStyle.Sizable;
            dialogForm.MaximizeBox = false;
            dialogForm.MinimizeBox = false;

            TableLayoutPanel mainPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                RowCount = 2,
                ColumnCount = 1
            };
            mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            dialogForm.Controls.Add(mainPanel);

            DataGridView dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                ColumnHeadersVisible = true,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };

            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn senderColumn = new DataGridViewTextBoxColumn();
            senderColumn.Name = "SenderIndex";
            senderColumn.HeaderText = GetLangTextFromLangAdjustTable("SenderIndex", "发送卡序号");
            senderColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns.Add(senderColumn);

            DataGridViewTextBoxColumn portColumn = new DataGridViewTextBoxColumn();
            portColumn.Name = "PortIndex";
            portColumn.HeaderText = GetLangTextFromLangAdjustTable("PortIndex", "网口序号");
            portColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns.Add(portColumn);

            DataGridViewTextBoxColumn scanBdColumn = new DataGridViewTextBoxColumn();
            scanBdColumn.Name = "ScanBdIndex";
            scanBdColumn.HeaderText = GetLangTextFromLangAdjustTable("ScanBdIndex", "接收卡序号");
            scanBdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView.Columns.Add(scanBdColumn);

            foreach (ScanBoardPosition position in failPositions)
            {
                int rowIndex = dataGridView.Rows.Add();
                // The grid shows 1-based numbers, so stored position 0, 1, 3 is shown as 1, 2, 4.
                dataGridView.Rows[rowIndex].Cells["SenderIndex"].Value = position.SenderIndex + 1;
                dataGridView.Rows[rowIndex].Cells["PortIndex"].Value = position.PortIndex + 1;
                dataGridView.Rows[rowIndex].Cells["ScanBdIndex"].Value = position.ScanBdIndex + 1;
            }

            TableLayoutPanel bottomPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                RowCount = 3,
                ColumnCount = 1
            };
            bottomPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            bottomPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            bottomPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            bottomPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            bottomPanel.Padding = new Padding(10);

            Label tipLabel1 = new Label
            {
                Text = GetLangTextFromLangAdjustTable("CheckCabinetConnectionTip", "检测到部分箱体通信异常，请检查箱体网线连接状态，或确认是否处于备份模式。"),
                AutoSize = false,
                Dock = DockStyle.Fill,
                Padding = new Padding(0, 5, 0, 5),
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = System.Drawing.Color.Red,
                AutoEllipsis = true,
                Font = new System.Drawing.Font(dialogForm.Font.FontFamily, dialogForm.Font.Size, FontStyle.Regular)
            };

            Label tipLabel2 = new Label
            {
                Text = GetLangTextFromLangAdjustTable("ContinueBindingWarning", "若继续绑定，系统备份文件将缺失该部分箱体的配置信息，是否确认继续绑定？"),
                AutoSize = false,
                Dock = DockStyle.Fill,
                Padding = new Padding(0, 5, 0, 5),
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = System.Drawing.Color.Red,
                AutoEllipsis = true,
                Font = new System.Drawing.Font(dialogForm.Font.FontFamily, dialogForm.Font.Size, FontStyle.Regular)
            };

            Panel buttonContainerPanel = new Panel
            {
                Dock = DockStyle.Fill
            };

            Nova.Control.CrystalButton btnContinue = new Nova.Control.CrystalButton();
            btnContinue.Text = GetLangTextFromLangAdjustTable("Continue", "继续");
            btnContinue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnContinue.Size = new System.Drawing.Size(80, 30);
            btnContinue.BackColor = System.Drawing.Color.DodgerBlue;
            btnContinue.ForeColor = System.Drawing.Color.Black;
            btnContinue.ButtonCornorRadius = 5;

            bool continueResult = false;
            btnContinue.Click += (s, e) =>
            {
                continueResult = true;
                dialogForm.DialogResult = DialogResult.OK;
                dialogForm.Close();
            };

            Nova.Control.CrystalButton btnCancel = new Nova.Control.CrystalButton();
            btnCancel.Text = GetLangTextFromLangAdjustTable("Cancel", "取消");
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Size = new System.Drawing.Size(80, 25);            
            btnCancel.BackColor = System.Drawing.Color.DodgerBlue;
            btnCancel.ForeColor = System.Drawing.Color.Black;
            btnCancel.ButtonCornorRadius = 5;
            btnCancel.Click += (s, e) =>
            {
                continueResult = false;
                dialogForm.DialogResult = DialogResult.Cancel;
                dialogForm.Close();
            };

            int rightMargin = 10;
            int buttonSpacing = 10;
            // Buttons are placed on every layout pass so they stay right-aligned when the dialog
            // is resized. For a 460 px wide panel, Continue sits at 460 − 80 − 10 = 370 and Cancel
            // at 370 − 80 − 10 = 280.
            buttonContainerPanel.Layout += (s, e) =>
            {
                int buttonY = (buttonContainerPanel.Height - btnContinue.Height) / 2;
                btnContinue.Location = new System.Drawing.Point(buttonContainerPanel.Width - btnContinue.Width - rightMargin, buttonY);
                btnCancel.Location = new System.Drawing.Point(btnContinue.Location.X - btnCancel.Width - buttonSpacing, (buttonContainerPanel.Height - btnCancel.Height) / 2);
            };

            buttonContainerPanel.Controls.Add(btnContinue);
            buttonContainerPanel.Controls.Add(btnCancel);

            bottomPanel.Controls.Add(tipLabel1, 0, 0);
            bottomPanel.Controls.Add(tipLabel2, 0, 1);
            bottomPanel.Controls.Add(buttonContainerPanel, 0, 2);

            mainPanel.Controls.Add(dataGridView, 0, 0);
            mainPanel.Controls.Add(bottomPanel, 0, 1);

            // Setting CancelButton lets Esc click Cancel.
            dialogForm.CancelButton = btnCancel;

            dialogForm.ShowDialog(this);

            // The label fonts were created in this method, so they are disposed after the dialog
            // is disposed.
            System.Drawing.Font labelFont1 = tipLabel1.Font;
            System.Drawing.Font labelFont2 = tipLabel2.Font;
            dialogForm.Dispose();
            labelFont1.Dispose();
            labelFont2.Dispose();

            return continueResult;
        }

        private void linkLabel_notify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the selected node string to Process.Start; with no node chosen it shows the
            // "server not selected" dialog instead, and an empty node string does nothing.
            ServerInfo selectnode = comboBox_serverNodes.SelectedItem as ServerInfo;
            if (selectnode == null)
            {
                new Form_SaveResultFail(GetLangTextFromLangAdjustTable("ServerUnSelected", "服务器未选择！")) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(selectnode.node))
            {
                System.Diagnostics.Process.Start(selectnode.node);
            }
        }

        #region 界面控件

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_register;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox comboBox_serverNodes;
        private System.Windows.Forms.Label label_username;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label_ScreenName;
        private System.Windows.Forms.TextBox textBox_ScreenName;
        private System.Windows.Forms.Label label_sysconfigName;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Label label_sysconfiginfo;
        private System.Windows.Forms.CheckBox checkBoxr1;
        private System.Windows.Forms.CheckBox checkBoxr3;
        private System.Windows.Forms.CheckBox checkBoxr2;
        private Nova.Control.CrystalButton crystalButton_SaveRegister;
        private System.Windows.Forms.CheckBox checkBoxr4;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_connentinfo;
        private System.Windows.Forms.Label label_receive;
        private System.Windows.Forms.Label label_sender;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.LinkLabel linkLabel_notify;
        private System.Windows.Forms.Label label_fastScreen;
        private System.Windows.Forms.PictureBox pictureBox_HighLoadInfo;
        private System.Windows.Forms.Label label_visionTip;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Row 1 of tableLayoutPanel1 holds panel_register and has no fixed size,
        /// and AddScreenNameControls adds the height of each extra screen row to both controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SaveBackUpToICare));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel_notify = new System.Windows.Forms.LinkLabel();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_username = new System.Windows.Forms.Label();
            this.panel_register = new System.Windows.Forms.Panel();
            this.textBox_ScreenName = new System.Windows.Forms.TextBox();
            this.label_ScreenName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_visionTip = new System.Windows.Forms.Label();
            this.pictureBox_HighLoadInfo = new System.Windows.Forms.PictureBox();
            this.label_fastScreen = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_connentinfo = new System.Windows.Forms.Label();
            this.label_receive = new System.Windows.Forms.Label();
            this.crystalButton_SaveRegister = new Nova.Control.CrystalButton();
            this.label_sender = new System.Windows.Forms.Label();
            this.checkBoxr4 = new System.Windows.Forms.CheckBox();
            this.checkBoxr3 = new System.Windows.Forms.CheckBox();
            this.checkBoxr2 = new System.Windows.Forms.CheckBox();
            this.checkBoxr1 = new System.Windows.Forms.CheckBox();
            this.label_sysconfiginfo = new System.Windows.Forms.Label();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.label_sysconfigName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_serverNodes = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_register.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HighLoadInfo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_register, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 359);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel_notify);
            this.panel1.Controls.Add(this.textBox_Password);
            this.panel1.Controls.Add(this.textBox_userName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_username);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(333, 58);
            this.panel1.TabIndex = 0;
            // 
            // linkLabel_notify
            // 
            this.linkLabel_notify.AutoEllipsis = true;
            this.linkLabel_notify.Location = new System.Drawing.Point(251, 10);
            this.linkLabel_notify.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel_notify.Name = "linkLabel_notify";
            this.linkLabel_notify.Size = new System.Drawing.Size(66, 12);
            this.linkLabel_notify.TabIndex = 5;
            this.linkLabel_notify.TabStop = true;
            this.linkLabel_notify.Text = "注册";
            this.linkLabel_notify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_notify_LinkClicked);
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(117, 36);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Password.MaxLength = 25;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(200, 21);
            this.textBox_Password.TabIndex = 4;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // textBox_userName
            // 
            this.textBox_userName.Location = new System.Drawing.Point(117, 5);
            this.textBox_userName.MaxLength = 64;
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(125, 21);
            this.textBox_userName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(23, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "密码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_username
            // 
            this.label_username.AutoEllipsis = true;
            this.label_username.Location = new System.Drawing.Point(4, 10);
            this.label_username.Name = "label_username";
            this.label_username.Size = new System.Drawing.Size(109, 16);
            this.label_username.TabIndex = 2;
            this.label_username.Text = "屏老板/屏博士账户";
            this.label_username.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel_register
            // 
            this.panel_register.Controls.Add(this.textBox_ScreenName);
            this.panel_register.Controls.Add(this.label_ScreenName);
            this.panel_register.Location = new System.Drawing.Point(3, 67);
            this.panel_register.Name = "panel_register";
            this.panel_register.Size = new System.Drawing.Size(324, 27);
            this.panel_register.TabIndex = 1;
            // 
            // textBox_ScreenName
            // 
            this.textBox_ScreenName.Location = new System.Drawing.Point(117, 5);
            this.textBox_ScreenName.MaxLength = 64;
            this.textBox_ScreenName.Name = "textBox_ScreenName";
            this.textBox_ScreenName.Size = new System.Drawing.Size(200, 21);
            this.textBox_ScreenName.TabIndex = 3;
            // 
            // label_ScreenName
            // 
            this.label_ScreenName.AutoEllipsis = true;
            this.label_ScreenName.Location = new System.Drawing.Point(16, 7);
            this.label_ScreenName.Name = "label_ScreenName";
            this.label_ScreenName.Size = new System.Drawing.Size(90, 12);
            this.label_ScreenName.TabIndex = 0;
            this.label_ScreenName.Text = "显示屏名称";
            this.label_ScreenName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_visionTip);
            this.panel3.Controls.Add(this.pictureBox_HighLoadInfo);
            this.panel3.Controls.Add(this.label_fastScreen);
            this.panel3.Controls.Add(this.label_version);
            this.panel3.Controls.Add(this.label_connentinfo);
            this.panel3.Controls.Add(this.label_receive);
            this.panel3.Controls.Add(this.crystalButton_SaveRegister);
            this.panel3.Controls.Add(this.label_sender);
            this.panel3.Controls.Add(this.checkBoxr4);
            this.panel3.Controls.Add(this.checkBoxr3);
            this.panel3.Controls.Add(this.checkBoxr2);
            this.panel3.Controls.Add(this.checkBoxr1);
            this.panel3.Controls.Add(this.label_sysconfiginfo);
            this.panel3.Controls.Add(this.textBox_FileName);
            this.panel3.Controls.Add(this.label_sysconfigName);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(333, 258);
            this.panel3.TabIndex = 2;
            // 
            // label_visionTip
            // 
            this.label_visionTip.AutoEllipsis = true;
            this.label_visionTip.Location = new System.Drawing.Point(9, 229);
            this.label_visionTip.Name = "label_visionTip";
            this.label_visionTip.Size = new System.Drawing.Size(321, 29);
            this.label_visionTip.TabIndex = 25;
            this.label_visionTip.Text = "LCT 版本降至 5.9.0 以下，需先在屏老板/屏博士删除显示屏，重新绑定即可正常使用。";
            // 
            // pictureBox_HighLoadInfo
            // 
            this.pictureBox_HighLoadInfo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_HighLoadInfo.Image")));
            this.pictureBox_HighLoadInfo.Location = new System.Drawing.Point(14, 129);
            this.pictureBox_HighLoadInfo.Name = "pictureBox_HighLoadInfo";
            this.pictureBox_HighLoadInfo.Size = new System.Drawing.Size(23, 23);
            this.pictureBox_HighLoadInfo.TabIndex = 24;
            this.pictureBox_HighLoadInfo.TabStop = false;
            this.pictureBox_HighLoadInfo.Visible = false;
            // 
            // label_fastScreen
            // 
            this.label_fastScreen.AutoEllipsis = true;
            this.label_fastScreen.Location = new System.Drawing.Point(43, 129);
            this.label_fastScreen.Name = "label_fastScreen";
            this.label_fastScreen.Size = new System.Drawing.Size(253, 29);
            this.label_fastScreen.TabIndex = 10;
            this.label_fastScreen.Text = "检测到屏幕是快捷配屏，请重新用LCT下发配屏后，再绑定屏幕！";
            this.label_fastScreen.Visible = false;
            // 
            // label_version
            // 
            this.label_version.AutoEllipsis = true;
            this.label_version.Location = new System.Drawing.Point(115, 95);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(181, 13);
            this.label_version.TabIndex = 9;
            this.label_version.Text = "接收卡版本号/LCT版本号";
            // 
            // label_connentinfo
            // 
            this.label_connentinfo.AutoEllipsis = true;
            this.label_connentinfo.Location = new System.Drawing.Point(115, 75);
            this.label_connentinfo.Name = "label_connentinfo";
            this.label_connentinfo.Size = new System.Drawing.Size(181, 13);
            this.label_connentinfo.TabIndex = 8;
            this.label_connentinfo.Text = "连屏文件";
            // 
            // label_receive
            // 
            this.label_receive.AutoEllipsis = true;
            this.label_receive.Location = new System.Drawing.Point(115, 55);
            this.label_receive.Name = "label_receive";
            this.label_receive.Size = new System.Drawing.Size(181, 14);
            this.label_receive.TabIndex = 7;
            this.label_receive.Text = "接收卡备份文件";
            // 
            // crystalButton_SaveRegister
            // 
            this.crystalButton_SaveRegister.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_SaveRegister.AutoEllipsis = true;
            this.crystalButton_SaveRegister.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveRegister.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveRegister.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveRegister.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveRegister.ButtonCornorRadius = 3;
            this.crystalButton_SaveRegister.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveRegister.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveRegister.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveRegister.IsButtonFoucs = false;
            this.crystalButton_SaveRegister.Location = new System.Drawing.Point(124, 175);
            this.crystalButton_SaveRegister.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.crystalButton_SaveRegister.Name = "crystalButton_SaveRegister";
            this.crystalButton_SaveRegister.Size = new System.Drawing.Size(72, 25);
            this.crystalButton_SaveRegister.TabIndex = 8;
            this.crystalButton_SaveRegister.Text = "保存";
            this.crystalButton_SaveRegister.Transparency = 50;
            this.crystalButton_SaveRegister.UseVisualStyleBackColor = false;
            this.crystalButton_SaveRegister.Click += new System.EventHandler(this.crystalButton_SaveRegister_Click);
            // 
            // label_sender
            // 
            this.label_sender.AutoEllipsis = true;
            this.label_sender.Location = new System.Drawing.Point(115, 35);
            this.label_sender.Name = "label_sender";
            this.label_sender.Size = new System.Drawing.Size(181, 14);
            this.label_sender.TabIndex = 6;
            this.label_sender.Text = "发送卡备份文件";
            // 
            // checkBoxr4
            // 
            this.checkBoxr4.AutoSize = true;
            this.checkBoxr4.Location = new System.Drawing.Point(302, 94);
            this.checkBoxr4.Name = "checkBoxr4";
            this.checkBoxr4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr4.TabIndex = 5;
            this.checkBoxr4.UseVisualStyleBackColor = true;
            this.checkBoxr4.Visible = false;
            // 
            // checkBoxr3
            // 
            this.checkBoxr3.AutoSize = true;
            this.checkBoxr3.Location = new System.Drawing.Point(302, 74);
            this.checkBoxr3.Name = "checkBoxr3";
            this.checkBoxr3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr3.TabIndex = 5;
            this.checkBoxr3.UseVisualStyleBackColor = true;
            this.checkBoxr3.Visible = false;
            // 
            // checkBoxr2
            // 
            this.checkBoxr2.AutoSize = true;
            this.checkBoxr2.Location = new System.Drawing.Point(302, 55);
            this.checkBoxr2.Name = "checkBoxr2";
            this.checkBoxr2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr2.TabIndex = 5;
            this.checkBoxr2.UseVisualStyleBackColor = true;
            this.checkBoxr2.Visible = false;
            // 
            // checkBoxr1
            // 
            this.checkBoxr1.AutoSize = true;
            this.checkBoxr1.Location = new System.Drawing.Point(302, 35);
            this.checkBoxr1.Name = "checkBoxr1";
            this.checkBoxr1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr1.TabIndex = 5;
            this.checkBoxr1.UseVisualStyleBackColor = true;
            this.checkBoxr1.Visible = false;
            // 
            // label_sysconfiginfo
            // 
            this.label_sysconfiginfo.AutoEllipsis = true;
            this.label_sysconfiginfo.Location = new System.Drawing.Point(10, 35);
            this.label_sysconfiginfo.Name = "label_sysconfiginfo";
            this.label_sysconfiginfo.Size = new System.Drawing.Size(103, 14);
            this.label_sysconfiginfo.TabIndex = 4;
            this.label_sysconfiginfo.Text = "系统配置文件包含";
            this.label_sysconfiginfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Location = new System.Drawing.Point(117, 5);
            this.textBox_FileName.MaxLength = 64;
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.Size = new System.Drawing.Size(200, 21);
            this.textBox_FileName.TabIndex = 3;
            this.textBox_FileName.Tag = "1";
            // 
            // label_sysconfigName
            // 
            this.label_sysconfigName.AutoEllipsis = true;
            this.label_sysconfigName.Location = new System.Drawing.Point(10, 8);
            this.label_sysconfigName.Name = "label_sysconfigName";
            this.label_sysconfigName.Size = new System.Drawing.Size(103, 18);
            this.label_sysconfigName.TabIndex = 0;
            this.label_sysconfigName.Text = "系统配置文件名称";
            this.label_sysconfigName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.comboBox_serverNodes);
            this.panel2.Location = new System.Drawing.Point(1, 367);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 26);
            this.panel2.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Properties.Resources.NoRegister_1;
            this.panel4.Location = new System.Drawing.Point(7, 6);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(9, 10);
            this.panel4.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(20, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "显示屏已注册";
            // 
            // comboBox_serverNodes
            // 
            this.comboBox_serverNodes.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_serverNodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_serverNodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_serverNodes.FormattingEnabled = true;
            this.comboBox_serverNodes.Location = new System.Drawing.Point(237, 5);
            this.comboBox_serverNodes.Name = "comboBox_serverNodes";
            this.comboBox_serverNodes.Size = new System.Drawing.Size(86, 20);
            this.comboBox_serverNodes.TabIndex = 1;
            this.comboBox_serverNodes.SelectedIndexChanged += new System.EventHandler(this.comboBox_serverNodes_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(339, 362);
            this.panel5.TabIndex = 8;
            // 
            // Form_SaveBackUpToICare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(339, 393);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SaveBackUpToICare";
            this.Text = "保存系统文件到云端";
            this.Load += new System.EventHandler(this.Form_SaveBackUpToICare_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_register.ResumeLayout(false);
            this.panel_register.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HighLoadInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// These delegate types let CloseProcessForm, ResetProcessFormText, ShowProcessForm and
        /// UpdateProcessFormText call themselves again on the UI thread through Invoke.
        /// </summary>
        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(string msg);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void UpdateProcessFormTextDele(Form_ProcessingEx processForm, string text);
    }
}
