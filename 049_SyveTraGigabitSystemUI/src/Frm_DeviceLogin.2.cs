/*
 * Runs a login dialog for an async device. User name and password typed into the bound text boxes
 * land in _loginInfo, and the Login button sends them with the device serial number through
 * DeviceProxy.Login. On success the form closes with OK, while firmware and network details are
 * still being read in the background into the AsyncDeviceVersion singleton and serial-number
 * mappings are written to temp files. On failure it shows the matching message and reconnects if
 * the link has dropped. _loginType records whether a connect or a login is pending, so
 * OnProcessTimeOut can choose between a retry prompt and a plain warning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Resource.Language;
using Nova.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DeviceLogin : Frm_AsyncDeviceBase, ILCTFunctionForm
    {
        /// <summary>
        /// 语言表窗体相同部分
        /// </summary>
        private Hashtable _hsLangTable;

        /// <summary>
        /// 异步设备信息
        /// </summary>
        public AsyncDeviceInfo LoginDeviceinfo
        {
            // Returns the device exactly as last assigned; it is null until a caller sets it.
            get
            {
                return _asyncDeviceInfo;
            }

            set
            {
                // The setter also copies DeviceName and Sn into _loginInfo, so the login call uses
                // this device's serial number. Callers must pass a non-null device, because its
                // members are read here.
                _asyncDeviceInfo = value;
                // _loginInfo is created by its field initializer, so this check normally passes.
                if (_loginInfo != null)
                {
                    _loginInfo.DeviceName = value.DeviceName;
                    _loginInfo.Sn = value.Sn;
                }
            }
        }

        /// <summary>
        /// 异步设备信息
        /// </summary>
        private AsyncDeviceInfo _asyncDeviceInfo = null;

        /// <summary>
        /// 登录信息
        /// </summary>
        private AsyncLoginInfo _loginInfo = new AsyncLoginInfo();

        /// <summary>
        /// 登录操作类型
        /// </summary>
        private LoginOperateType _loginType = LoginOperateType.NoOperate;

        /// <summary>
        /// Set true each time GetAsyncDeviceAffiliateInfo starts and cleared by the first
        /// successful search callback after it, so only that callback starts the system login.
        /// </summary>
        private bool uniqueCall = false;

        /// <summary>
        /// 构造方法
        /// </summary>
        public Frm_DeviceLogin()
        {
            // Must run first so that bindingSource1 exists before the login object is added to it.
            InitializeComponent();
            // Repeats the field initializer's work in case the field is null.
            if (_loginInfo == null)
            {
                _loginInfo = new AsyncLoginInfo();
            }
            // Adding the instance makes it the binding's current item, so the two text boxes write
            // UserName and PassWord straight into _loginInfo. The click handler reads the values
            // from there, not from the text boxes.
            bindingSource1.Add(_loginInfo);
        }

        /// <summary>
        /// 发送完命令收不超时的方法
        /// </summary>
        public override void OnProcessTimeOut()
        {
            // The progress display is closed first; what follows depends on which operation was
            // pending.
            CloseProcessing();
            // Only a pending connect offers Retry/Cancel. Retry starts a new connect attempt on a
            // worker task, and Cancel leaves the form open with no connection.
            if (_loginType == LoginOperateType.Connectting &&
                MessageBoxShowNoInvoke(GetLanguageString(LanguageTableKey.Frm_DL_ConnectedTimeOut, _hsLangTable), MessageBoxButtons.RetryCancel, MessageBoxIconType.WARNING) == DialogResult.Retry)
            {
                Task.Factory.StartNew(() =>
                {
                    // Waits 200 ms before reconnecting. This runs on the task thread, so the UI
                    // thread is not blocked.
                    System.Threading.Thread.Sleep(200);
                    StartConnectDevice();
                });
            }
            else if (_loginType == LoginOperateType.Logining)
            {
                // A login timeout only warns and does not retry. With NoOperate, nothing is shown.
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginTimeOut, _hsLangTable), MessageBoxIconType.WARNING);
            }
        }

        /// <summary>
        /// 显示登录超时时间和消息
        /// </summary> 
        /// <param name="timeout"></param>
        /// <param name="message"></param>
        private void ShowProcessing(int timeout, String message)
        {
            // Arms the base-class timeout with the given value before showing the message. Both
            // callers pass 10.
            InitProcessTimeOut(timeout);
            ShowProcessing(message);
        }

        #region 事件触发

        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Login_Click(object sender, EventArgs e)
        {
            // Both fields must be non-blank, and whitespace-only input counts as blank. Otherwise
            // a warning names the user name first if it is missing, else the password.
            if (!string.IsNullOrWhiteSpace(_loginInfo.UserName) && !string.IsNullOrWhiteSpace(_loginInfo.PassWord))
            {
                ShowProcessing(10, GetLanguageString(LanguageTableKey.Frm_DL_Logining, _hsLangTable));
                // Set so that a timeout during the login reports a login timeout rather than
                // offering a reconnect.
                _loginType = LoginOperateType.Logining;

                // The callback may arrive off the UI thread, which is why the result handlers
                // below marshal themselves with BeginInvoke.
                DeviceProxy.Login(_loginInfo.Sn, _loginInfo.UserName, _loginInfo.PassWord, (result) =>
                {
                    CloseProcessing();
                    // The credentials are stored in the singleton whatever the login result.
                    AsyncDeviceVersion.Instance().setLoginUsername(_loginInfo.UserName);
                    AsyncDeviceVersion.Instance().setLoginpasswoed(_loginInfo.PassWord);
                    if (result.IsSucess)
                    {
                        // The version query is only started. LoginSucess runs right after it
                        // without waiting, so the dialog closes with OK while this reply and the
                        // affiliate lookup are still pending.
                        DeviceProxy.GetFirmwareVersion(_loginInfo.Sn, (getVersionresult) =>
                        {
                            if (getVersionresult.IsSucess)
                            {
                                AsyncDeviceVersion.Instance().setSn(_loginInfo.Sn);
                                AsyncDeviceVersion.Instance().setVersion(getVersionresult.TerminalMainVersion);
                                AsyncDeviceVersion.Instance().setProductName(getVersionresult.ProductName);
                                AsyncDeviceVersion.Instance().RealSN = getVersionresult.RealSN;
                                AsyncDeviceVersion.Instance().Mac = getVersionresult.Mac;
                                AsyncDeviceVersion.Instance().FpgaVersion = getVersionresult.FpgaVersion;
                                AsyncDeviceVersion.Instance().SystemVersion = getVersionresult.SystemVersion;
                                AsyncDeviceVersion.Instance().TerminalMainVersion = getVersionresult.TerminalMainVersion;

                                //写入本地文件供工具箱查询
                                List<String> lstFile = new List<string>();
                                // Joins the login serial number, the real serial number and the
                                // MAC with '@', for example "A@B@C".
                                lstFile.Add(_loginInfo.Sn + "@" + getVersionresult.RealSN + "@" + getVersionresult.Mac);
                                PingBossHelper.RecordFileContext(lstFile, "sn16mappingsn20_NEW", ConstValue.TEMP_FOLDER);
                            }
                            // Runs whether or not the version query succeeded.
                            GetAsyncDeviceAffiliateInfo(_loginInfo.Sn);
                        });
                        LoginSucess();
                    }
                    else
                    {
                        // A lock-out reply is recognized when Description starts with "Continue"
                        // and ends with "seconds". Every non-digit run is then removed, so
                        // "Continue after 30 seconds" yields "30", but "Continue 1 of 30 seconds"
                        // yields "130".
                        if (result != null &&
                            result.Description != null &&
                            result.Description.StartsWith("Continue") &&
                            result.Description.EndsWith("seconds"))
                        {
                            //获取数字
                            String waitTime = Regex.Replace(result.Description, "[^0-9]+", "");
                            TryAgain(waitTime);
                        }
                        else
                        {
                            // The other failures are checked in order: already online, then
                            // invalid credentials, then a generic failure.
                            if (result.IsAlreadyLogin) //密码账号正确，但账号已经在线
                            {
                                LoginAlready(result.LoginedNames);
                            }
                            else if (!result.IsValidation) //账号密码不正确
                            {
                                LoginErrorPassword();
                            }
                            else
                            {
                                LoginFail();
                            }
                        }
                        // Called after every failure. It does nothing if the device is still
                        // connected.
                        StartConnectDevice();
                    }

                });
            }
            else
            {
                if (string.IsNullOrWhiteSpace(_loginInfo.UserName))
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_UsernameNotEmpty, _hsLangTable), MessageBoxIconType.WARNING);
                }
                else if (string.IsNullOrWhiteSpace(_loginInfo.PassWord))
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_PasswordNotEmpty, _hsLangTable), MessageBoxIconType.WARNING);
                }
            }
        }

        /// <summary>
        /// 获取异步设备信息
        /// </summary>
        /// <param name="sn"></param>
        private void GetAsyncDeviceAffiliateInfo(string sn)
        {
            // Arms the single system login for this lookup.
            uniqueCall = true;
            //获取设备ip
            var ipAndPort = DeviceProxy.OriginalEquipmentTable.Where(equipment => equipment.Value.FirstSenderSN == sn).Select(equipment => equipment.Key).FirstOrDefault();
            SystemLogCtrl.Info("ipAndPort=" + ipAndPort);
            // Clears these four values first, so values left from an earlier device do not survive
            // a failed lookup.
            AsyncDeviceVersion.Instance().setSystemFtpPort(string.Empty);
            AsyncDeviceVersion.Instance().setFtpPassword(string.Empty);
            AsyncDeviceVersion.Instance().setIntSn(string.Empty);
            AsyncDeviceVersion.Instance().setPlatForm(string.Empty);
            if (ipAndPort != null && ipAndPort.Split(':').Count() == 2)
            {
                AsyncDeviceVersion.Instance().setIpAdress(ipAndPort.Split(':')[0]);
                // The FTP port is a fixed string and does not come from the key's port.
                AsyncDeviceVersion.Instance().setFtpPort("16602");
                try
                {
                    // Searches for the device by IP. The callback receives a success flag and the
                    // device details.
                    DeviceProxy.SearchAsyncDeviceByIp(ipAndPort.Split(':')[0], (isOk, result) =>
                    {
                        SystemLogCtrl.Info(string.Format("isOk={0}", isOk));
                        if (isOk)
                        {
                            SystemLogCtrl.Info("result=" + JSONHelper.ToJson(result));
                            AsyncDeviceVersion.Instance().setSystemFtpPort(result.SyssetFtpPort.ToString());
                            // The FTP password is derived from the login serial number by
                            // GetFTPPassword, not from the search result.
                            AsyncDeviceVersion.Instance().setFtpPassword(GetFTPPassword(_loginInfo.Sn));
                            AsyncDeviceVersion.Instance().setIntSn(result.Sn);
                            AsyncDeviceVersion.Instance().setPlatForm(result.platform);
                            AsyncDeviceVersion.Instance().RealSN = result.Sn;

                            //写入本地文件供工具箱查询
                            List<String> lstFile = new List<string>();
                            // The trailing '@' leaves the third field empty, unlike the version
                            // record, which carries the MAC.
                            lstFile.Add(_loginInfo.Sn + "@" + result.Sn + "@");
                            PingBossHelper.RecordFileContext(lstFile, "sn16mappingsn20_UDP", ConstValue.TEMP_FOLDER);

                            if (uniqueCall)
                            {
                                uniqueCall = false;
                                var manager = new Evtavo.Platform.DAL.Player.Access.SysOuter.LoginManager();
                                // Logs into the system using the device IP and the fixed port
                                // 16605. Both the success and failure callbacks only write a log
                                // line.
                                manager.TryLoginSys(_loginInfo.Sn ,result.Sn, _loginInfo.UserName, _loginInfo.PassWord, Evtavo.Platform.DAL.Player.Access.Model.LoginType.漏电板,
                                    ipAndPort.Split(':')[0], 16605, false, (res) =>
                                {
                                    SystemLogCtrl.Info("login system success");
                                }, (res) =>
                                {
                                    SystemLogCtrl.Info("login system failed");
                                }, null);
                            }
                        }
                        // Search resources are released after every callback, whether isOk is true
                        // or false.
                        DeviceProxy.ReleaseSearchResource();
                    });                    
                }
                catch (SocketException exception)
                {
                    // A SocketException thrown while starting the search also releases the
                    // resources and is logged. Other exception types are not caught here.
                    DeviceProxy.ReleaseSearchResource();
                    var reason = exception.ToString();
                    SystemLogCtrl.Info("SearchAsyncDeviceByIp failed: " + reason);
                }
            }
        }

        /// <summary>
        /// 获取ftp密码
        /// </summary>
        /// <returns></returns>
        private String GetFTPPassword(string sn)
        {
            // Keeps the last 8 characters of sn, or left-pads a shorter one with '0' to 8
            // characters, then appends the fixed suffix. For example, "1234567890AB" becomes
            // "567890AB" and "123" becomes "00000123". sn must not be null, since its Length is
            // read.
            String securityKey = sn;
            if (securityKey.Length >= 8)
            {
                securityKey = securityKey.Substring(securityKey.Length - 8, 8);
            }
            else
            {
                securityKey = securityKey.PadLeft(8, '0');
            }
            securityKey = securityKey + "@FTP_PASSWORD_SUFFIX";
            return securityKey;
        }

        #endregion 事件触发

        #region 委托回调方法

        /// <summary>
        /// 试被锁定处理
        /// </summary>
        private void TryAgain(string time)
        {
            // On the UI thread it acts directly; otherwise BeginInvoke queues the same call on the
            // UI thread and returns at once. The handlers below follow the same pattern.
            if (!InvokeRequired)
            {
                int iMessageBoxTime = 0;
                // The message is shown only when the digit string parses. An empty or non-numeric
                // string leaves the form open with nothing shown.
                if (int.TryParse(time, out iMessageBoxTime))
                {
                    if (iMessageBoxTime > 60)
                    {
                        iMessageBoxTime = 60;
                    }

                    String tipContent = GetLanguageString(LanguageTableKey.Frm_DL_PasswordErrorTip, _hsLangTable);
                    // The format inserts the original digit string into the language text's
                    // placeholder.
                    tipContent = string.Format(tipContent, time);
                    MessageBoxShow(tipContent, MessageBoxIconType.NONE);

                    //当前窗体取消关闭
                    DialogResult = DialogResult.Cancel;
                    // Closing with Cancel tells the caller the login did not succeed.
                    Close();
                }
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { TryAgain(time); }));
            }
        }

        /// <summary>
        /// 连接加载的回掉方法
        /// </summary>
        private void ConnectCallBackMethod(bool isresult)
        {
            // On success it only refocuses the user-name box. On failure it shows the
            // connect-failed message first.
            if (!InvokeRequired)
            {
                CloseProcessing();
                if (isresult)
                {
                    //连接成功
                }
                else
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_ConnectFail, _hsLangTable), MessageBoxIconType.NONE);
                }

                //设置光标
                textBox_name.Focus();
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { ConnectCallBackMethod(isresult); }));
            }
        }

        /// <summary>
        /// 登录成功方法
        /// </summary>
        private void LoginSucess()
        {
            if (!InvokeRequired)
            {
                // OK tells the opener the login succeeded; the background version lookup keeps
                // running after the close.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { LoginSucess(); }));
            }
        }

        /// <summary>
        /// 重复登录
        /// </summary>
        private void LoginAlready(string[] username)
        {
            if (!InvokeRequired)
            {
                // Shows a fixed language message. The passed names do not appear in it.
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_AlreadyLogin, _hsLangTable), MessageBoxIconType.NONE);
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { LoginAlready(username); }));
            }
        }

        /// <summary>
        /// 登录密码错误
        /// </summary>
        private void LoginErrorPassword()
        {
            if (!InvokeRequired)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginPasswordError, _hsLangTable), MessageBoxIconType.NONE);
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { LoginErrorPassword(); }));
            }
        }

        /// <summary>
        /// 登录验证失败
        /// </summary>
        private void LoginFail()
        {
            if (!InvokeRequired)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginFail, _hsLangTable), MessageBoxIconType.NONE);
            }
            else
            {
                BeginInvoke(new MethodInvoker(delegate { LoginFail(); }));
            }
        }

        #endregion 委托回调方法

        /// <summary>
        /// 取消按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel and does not touch the device connection.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 开始连接异步设备
        /// </summary>
        private void StartConnectDevice()
        {
            // Needs LoginDeviceinfo to be set first. Only when the device is not connected does it
            // mark a connect as pending, start it and show the progress, so a timeout then offers
            // a retry.
            if (!DeviceProxy.IsConnect(_asyncDeviceInfo.Sn))
            {
                _loginType = LoginOperateType.Connectting;
                DeviceProxy.Connect(_asyncDeviceInfo.Sn, ConnectCallBackMethod);
                ShowProcessing(10, GetLanguageString(LanguageTableKey.Frm_DL_Connecting, _hsLangTable));
            }
        }

        /// <summary>
        /// 登录操作类型
        /// </summary>
        private enum LoginOperateType
        {
            /// <summary>
            /// 无登录操作
            /// </summary>
            NoOperate,

            /// <summary>
            /// 连接设备
            /// </summary>
            Connectting,

            /// <summary>
            /// 发送登录命令
            /// </summary>
            Logining
        }

        /// <summary>
        /// 刷新当前窗体语言信息
        /// </summary>
        /// <param name="langFileName"></param>
        /// <param name="proxyLangName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //界面控件多语言更新
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //读取窗体语言资源
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_DeviceLogin", ref _hsLangTable);

            // Receives each lookup's text. It is reused for all four controls.
            string v_strResult = string.Empty;

            // Each of the four controls gets a tooltip only when the language table has an entry
            // keyed by that control's Name. A missing key leaves its current tooltip unchanged.
            if (CustomTransform.GetLanguageString(label_UserName.Name, _hsLangTable, out v_strResult))
            {
                toolTip1.SetToolTip(label_UserName, v_strResult);
            }
            if (CustomTransform.GetLanguageString(label_PassWord.Name, _hsLangTable, out v_strResult))
            {
                toolTip1.SetToolTip(label_PassWord, v_strResult);
            }
            if (CustomTransform.GetLanguageString(crystalButton_Login.Name, _hsLangTable, out v_strResult))
            {
                toolTip1.SetToolTip(crystalButton_Login, v_strResult);
            }
            if (CustomTransform.GetLanguageString(crystalButton_Cancel.Name, _hsLangTable, out v_strResult))
            {
                toolTip1.SetToolTip(crystalButton_Cancel, v_strResult);
            }


            // Reports success in every case once the language tables have been read.
            return true;
        }

        /// <summary>
        /// Ignores the font and reports success.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            return true;
        }

        /// <summary>
        /// Hooked to Load by the designer but empty, so all setup happens in the constructor and
        /// the LoginDeviceinfo setter.
        /// </summary>
        private void Frm_DeviceLogin_Load(object sender, EventArgs e)
        {
            
        }
    }
}
