/*
 * Collects a user name and password for one asynchronous device and logs in to it through
 * DeviceProxy. The two text boxes are data-bound to the single AsyncLoginInfo in bindingSource1,
 * so the handlers read that object. A login click checks the fields, shows a progress view with a
 * timeout and calls DeviceProxy.Login. On success it stores version and network details in the
 * AsyncDeviceVersion singleton and closes with OK; on failure it shows a message and reconnects if
 * the link has dropped. Device callbacks may arrive off the UI thread, so every helper that
 * touches the UI re-posts itself with BeginInvoke. _loginType tells OnProcessTimeOut whether a
 * connect or a login timed out.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.SysOuter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LoginResult = SyveTra.GigabitSystem.Common.LoginResult;
using ResultInfoLoginResult = Novc.Platform.DAL.Player.Access.Common.ResultInfo<Novc.Platform.DAL.Player.Access.SysOuter.LoginResult>;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_DeviceLogin : Frm_AsyncDeviceBase, ILCTFunctionForm
    {
        /// <summary>
        /// 窗体多语言字典
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Cloned copies of the resource icons, owned by this form: created on Load and disposed in
        /// FormClosed.
        /// </summary>
        private Image _passwordHideImage;
        private Image _passwordVisiableImage;
        /// <summary>
        /// Setting a device also copies its DeviceName and Sn into the bound login info, so the Sn
        /// used by every login call follows the chosen device. A null value still replaces
        /// _asyncDeviceInfo but leaves the previous name and Sn in _loginInfo.
        /// </summary>
        public AsyncDeviceInfo LoginDeviceinfo
        {
            get { return(_asyncDeviceInfo); }
            set
            {
                _asyncDeviceInfo = value;
                if (_loginInfo != null && value != null)
                {
                    _loginInfo.DeviceName = value.DeviceName;
                    _loginInfo.Sn = value.Sn;
                }
            }
        }
        private AsyncDeviceInfo _asyncDeviceInfo = null;
        /// <summary>
        /// The only item in bindingSource1. The name and password boxes edit its UserName and
        /// PassWord, so the handlers below read these properties instead of the text boxes.
        /// </summary>
        private AsyncLoginInfo _loginInfo = new AsyncLoginInfo();
        /// <summary>
        /// Tracks which asynchronous step is pending, so OnProcessTimeOut can tell a connect
        /// timeout from a login timeout.
        /// </summary>
        enum LoginOperateType
        {
            NoOperate = 0,
            Connectting,
            Logining
        }
        LoginOperateType _loginType = LoginOperateType.NoOperate;
        /// <summary>
        /// Set each time the affiliate lookup starts and cleared by the first successful search
        /// callback, so each lookup leads to at most one system login.
        /// </summary>
        private bool uniqueCall = false;
        /// <summary>
        /// The default name "admin" is set before the info is added to the binding source, so the
        /// name box already shows it when the form opens.
        /// </summary>
        public Frm_DeviceLogin()
        {
            InitializeComponent();
            if (_loginInfo == null)
            {
                _loginInfo = new AsyncLoginInfo();
            }
            if (string.IsNullOrWhiteSpace(_loginInfo.UserName))
            {
                _loginInfo.UserName = "admin";
            }
            bindingSource1.Add(_loginInfo);
            this.FormClosed += Frm_DeviceLogin_FormClosed;
            this.Shown += Frm_DeviceLogin_Shown;
        }


        /// <summary>
        /// Runs when the timeout armed by ShowProcessing expires. A connect timeout offers Retry,
        /// which reconnects on a worker task after a 200 ms pause. A login timeout only shows a
        /// message. With NoOperate, the only effect is that the progress view closes.
        /// </summary>
        public override void OnProcessTimeOut()
        {
            CloseProcessing();
            if (_loginType == LoginOperateType.Connectting)
            {
                if (MessageBoxShowNoInvoke(GetLanguageString(LanguageTableKey.Frm_DL_ConnectedTimeOut, _hsLangTable), MessageBoxButtons.RetryCancel, MessageBoxIconType.Information) == DialogResult.Retry)
                {
                    Task.Factory.StartNew(() =>
                    {
                        Thread.Sleep(200);
                        StartConnectDevice();
                    });
                }
            }
            else if(_loginType == LoginOperateType.Logining)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginTimeOut, _hsLangTable),MessageBoxIconType.Information);
            }
        }

        /// <summary>
        /// 控制处理进度条界面
        /// </summary>
        private void ShowProcessing(int timeout, string message)
        {
            // The timeout is armed before the progress view appears, so OnProcessTimeOut fires if
            // the device callback never arrives.
            InitProcessTimeOut(timeout);
            ShowProcessing(message);
        }

        /// <summary>
        /// 点击登陆按钮的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Login_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only fields never reach the device. When both are blank, the
            // else branch reports only the user name.
            if (!string.IsNullOrWhiteSpace(_loginInfo.UserName) && !string.IsNullOrWhiteSpace(_loginInfo.PassWord))
            {
                ShowProcessing(10, GetLanguageString(LanguageTableKey.Frm_DL_Logining,_hsLangTable));
                _loginType = LoginOperateType.Logining;
                // This callback may run off the UI thread. Each UI helper it calls (LoginSucess,
                // TryAgain, LoginFail and the others) marshals itself.
                DeviceProxy.Login(_loginInfo.Sn, _loginInfo.UserName, _loginInfo.PassWord, (LoginResult result) => {
                    CloseProcessing();
                    // The credentials are stored before the result is checked, so they are kept
                    // even after a failed attempt.
                    AsyncDeviceVersion.Instance().setLoginUsername(_loginInfo.UserName);//登录的账号和密码保存，后面回设置中要用到
                    AsyncDeviceVersion.Instance().setLoginpasswoed(_loginInfo.PassWord);
                    if (result.IsSucess)
                    {
                        // The version request is asynchronous and LoginSucess runs right after it
                        // is issued, so the form may close before this callback stores its data.
                        DeviceProxy.GetFirmwareVersion(_loginInfo.Sn, (GetFirmwareVersionResult getVersionresult) =>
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
                                // Builds the line "Sn@RealSN@Mac", e.g. Sn "A1", RealSN "B2", Mac
                                // "M" gives "A1@B2@M", and passes it to RecordFileContext under
                                // the name sn16mappingsn20_NEW.
                                var data = new List<string>();
                                data.Add($"{_loginInfo.Sn}@{getVersionresult.RealSN}@{getVersionresult.Mac}");
                                SyveTra.GigabitSystem.SystemConfig.PingBossHelper.RecordFileContext(data, "sn16mappingsn20_NEW", ConstValue.TEMP_FOLDER);
                            }

                            // This runs whether or not the version request succeeded.
                            GetAsyncDeviceAffiliateInfo(_loginInfo.Sn);
                        });
                        LoginSucess();
                    }
                    else
                    {
                        // A description such as "Continue after 30 seconds" asks the user to wait.
                        // Every non-digit is stripped, which gives "30". Several numbers are
                        // joined together, e.g. "Continue 2 tries 30 seconds" gives "230", which
                        // TryAgain then caps at 60.
                        if (result != null && result.Description != null && result.Description.StartsWith("Continue") && result.Description.EndsWith("seconds"))
                        {
                            string sen = Regex.Replace(result.Description, @"[^0-9]+", "");
                            TryAgain(sen);
                        }
                        else
                        {
                            // The remaining failures are checked in this order: already logged in,
                            // then not validated (wrong name or password), and otherwise a generic
                            // failure.
                            if (result.IsAlreadyLogin)
                            {
                                LoginAlready(result.LoginedNames);
                            }
                            else if (!result.IsValidation)
                            {
                                LoginErrorPassword();//用户名或密码错误
                            }
                            else
                            {
                                LoginFail();
                            }
                        }
                        // After any failure, this reconnects if the device link has dropped and
                        // does nothing if the device is still connected.
                        StartConnectDevice();
                    }
                });
            }
            else
            {
                if (string.IsNullOrWhiteSpace(_loginInfo.UserName))
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_UsernameNotEmpty, _hsLangTable),MessageBoxIconType.Information);
                }
                else if (string.IsNullOrWhiteSpace(_loginInfo.PassWord))
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_PasswordNotEmpty,_hsLangTable),MessageBoxIconType.Information);
                }
            }
        }

        /// <summary>
        /// Finds the "ip:port" key whose entry has FirstSenderSN equal to sn. Four values are
        /// cleared first, so a previous device's values do not remain if no key matches or the
        /// search fails.
        /// </summary>
        private void GetAsyncDeviceAffiliateInfo(string sn)
        {
            uniqueCall = true;
            var equipment = DeviceProxy.OriginalEquipmentTable.Where(e => e.Value.FirstSenderSN == sn).Select(e => e.Key).FirstOrDefault();
            SystemLogCtrl.Info("ipAndPort=" + equipment);
            AsyncDeviceVersion.Instance().setSystemFtpPort(String.Empty);
            AsyncDeviceVersion.Instance().setFtpPassword(String.Empty);
            AsyncDeviceVersion.Instance().setIntSn(String.Empty);
            AsyncDeviceVersion.Instance().setPlatForm(string.Empty);
            if (equipment != null && equipment.Split(':').Count() == 2)  //先默认200H以上的设备为网络长连接的设备
            {
                AsyncDeviceVersion.Instance().setIpAdress(equipment.Split(':')[0]);
                AsyncDeviceVersion.Instance().setFtpPort("16602");

                try
                {
                    // On success, the callback stores the system FTP port, FTP password, internal
                    // Sn and platform, and replaces RealSN with the search Sn. It records a line
                    // with an empty third field, e.g. "A1@B2@". The search resource is released
                    // whether or not the search succeeded.
                    DeviceProxy.SearchAsyncDeviceByIp(equipment.Split(':')[0], (bool isOk, SearchResult searchResult) =>
                    {
                        SystemLogCtrl.Info($"isOk={isOk}");
                        if (isOk)
                        {
                            SystemLogCtrl.Info($"result={JSONHelper.ToJson(searchResult)}");
                            AsyncDeviceVersion.Instance().setSystemFtpPort(searchResult.SyssetFtpPort.ToString());
                            AsyncDeviceVersion.Instance().setFtpPassword(GetFTPPassword(_loginInfo.Sn));
                            AsyncDeviceVersion.Instance().setIntSn(searchResult.Sn);
                            AsyncDeviceVersion.Instance().setPlatForm(searchResult.platform);
                            AsyncDeviceVersion.Instance().RealSN = searchResult.Sn;

                            var data = new List<string>();
                            data.Add($"{_loginInfo.Sn}@{searchResult.Sn}@");
                            SyveTra.GigabitSystem.SystemConfig.PingBossHelper.RecordFileContext(data, "sn16mappingsn20_UDP", ConstValue.TEMP_FOLDER);

                            if (uniqueCall)
                            {
                                uniqueCall = false;
                                LoginManager loginManager = new LoginManager();
                                // The system login targets the device IP on port 16605. Both
                                // outcome callbacks only write a log line.
                                loginManager.TryLoginSys(_loginInfo.Sn, searchResult.Sn, _loginInfo.UserName, _loginInfo.PassWord, LoginType.DeviceLogin, equipment.Split(':')[0], 16605, false, (ResultInfoLoginResult res) =>
                                {
                                    SystemLogCtrl.Info($"login system success");
                                }, (ResultInfo<object> res) => {
                                    SystemLogCtrl.Info($"login system failed");
                                }, null);
                            }
                        }

                        DeviceProxy.ReleaseSearchResource();
                    });
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    // Only a SocketException thrown while the search is being started is caught
                    // here. The search resource is released on this path too.
                    DeviceProxy.ReleaseSearchResource();
                    //调用广播查找远程Player封装库接口失败
                    SystemLogCtrl.Info("SearchAsyncDeviceByIp failed: " + e.ToString());
                }
            }
        }

        /// <summary>
        /// Uses the last eight characters of sn and left-pads shorter values with '0', e.g. "1234"
        /// gives "00001234" and "ABCDEFGHIJ" gives "CDEFGHIJ", then appends the fixed suffix.
        /// </summary>
        private string GetFTPPassword(string sn)
        {
            string strfpt = sn;
            if (sn.Length < 8)
            {
                strfpt = strfpt.PadLeft(8, '0');
            }
            else
            {
                strfpt = strfpt.Substring(strfpt.Length - 8, 8);
            }
            return strfpt + "@<FTP_PASSWORD_SUFFIX>";
        }
        /// <summary>
        /// 在当前用户不存在的情况下登录时，需要等等
        /// </summary>
        /// <param name="time"></param>
        void TryAgain(string time)
        {
            // Runs on the UI thread, reposting itself if needed. The wait is capped at 60 seconds,
            // e.g. "90" becomes 60, and is formatted into the localized text before the form
            // closes with Cancel. If the digits don't parse, for example an empty string, nothing
            // is shown and the form stays open.
            if (!this.InvokeRequired)
            {
                int sec = 0;
                if (int.TryParse(time, out sec))
                {
                    if (sec > 60)//最长等60秒
                    {
                        sec = 60;
                    }
                    var msg = GetLanguageString(LanguageTableKey.Frm_DL_PasswordErrorTip, _hsLangTable);
                    msg = string.Format(msg, sec.ToString());
                    MessageBoxShow(msg);

                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    TryAgain(time);
                }));
            }
        }

        /// <summary>
        /// 操作完成回调
        /// </summary>
        /// <param name="isresult"></param>
        void ConnectCallBackMethod(bool isresult)
        {
            // This method is passed to DeviceProxy.Connect. It closes the progress view, reports
            // only failures, and moves focus to the password box in both cases.
            if (!this.InvokeRequired)
            {
                CloseProcessing();
                if (isresult)
                {
                    //连接成功
                }
                else
                {
                    MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_ConnectFail,_hsLangTable));
                }
                textBox_password.Focus();
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ConnectCallBackMethod(isresult);
                }));
            }
        }
        /// <summary>
        /// Sets DialogResult to OK before Close, which is how the form reports a successful login
        /// to the code that opened it.
        /// </summary>
        void LoginSucess()
        {
            if (!this.InvokeRequired)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LoginSucess();
                }));
            }
        }
        /// <summary>
        /// Shows the localized "already logged in" text on the UI thread.
        /// </summary>
        void LoginAlready(string[] username)
        {
            if (!this.InvokeRequired)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_AlreadyLogin,_hsLangTable));
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LoginAlready(username);
                }));
            }
        }
        /// <summary>
        /// Shows the wrong name or password text on the UI thread.
        /// </summary>
        void LoginErrorPassword()
        {
            if (!this.InvokeRequired)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginPasswordError, _hsLangTable));
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LoginErrorPassword();
                }));
            }
        }
        /// <summary>
        /// Shows the generic failure text on the UI thread.
        /// </summary>
        void LoginFail()
        {
            if (!this.InvokeRequired)
            {
                MessageBoxShow(GetLanguageString(LanguageTableKey.Frm_DL_LoginFail, _hsLangTable));
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LoginFail();
                }));
            }
        }
        /// <summary>
        /// 退出当前连接窗体操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel reports that no login took place.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void StartConnectDevice()
        {
            // _asyncDeviceInfo must already be set through LoginDeviceinfo. A connect starts only
            // when the device is not connected, and _loginType becomes Connectting so that a
            // timeout offers Retry.
            if (!DeviceProxy.IsConnect(_asyncDeviceInfo.Sn))
            {
                _loginType = LoginOperateType.Connectting;
                DeviceProxy.Connect(_asyncDeviceInfo.Sn, ConnectCallBackMethod);
                ShowProcessing(10, GetLanguageString(LanguageTableKey.Frm_DL_Connecting, _hsLangTable));
            }
        }
        /// <summary>
        /// Applies the language file to the controls and loads this form's string table, which
        /// every GetLanguageString call here reads. A tooltip is set for each of the two labels and
        /// two buttons only when an entry keyed by the control's name exists. This method always
        /// returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, string.Format(this.Name), out _hsLangTable);
            string langValue = string.Empty;
            if (CustomTransform.GetLanguageString(this.label_UserName.Name, _hsLangTable, out langValue))
            {
                this.toolTip1.SetToolTip(this.label_UserName, langValue);
            }
            if (CustomTransform.GetLanguageString(this.label_PassWord.Name, _hsLangTable, out langValue))
            {
                this.toolTip1.SetToolTip(this.label_PassWord, langValue);
            }
            if (CustomTransform.GetLanguageString(this.crystalButton_Login.Name, _hsLangTable, out langValue))
            {
                this.toolTip1.SetToolTip(this.crystalButton_Login, langValue);
            }
            if (CustomTransform.GetLanguageString(this.crystalButton_Cancel.Name, _hsLangTable, out langValue))
            {
                this.toolTip1.SetToolTip(this.crystalButton_Cancel, langValue);
            }
            return true;
        }

        /// <summary>
        /// The font is ignored, and the method reports success.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            return true;
        }

        private void Frm_DeviceLogin_Load(object sender, EventArgs e)
        {
            InitPasswordToggleButtonIcon();
        }

        private void Frm_DeviceLogin_Shown(object sender, EventArgs e)
        {
            // The focus call is deferred with BeginInvoke, so it runs after the Shown processing
            // and the caret starts in the password box.
            this.BeginInvoke(new MethodInvoker(() => textBox_password.Focus()));
        }

        private void button_togglePassword_Click(object sender, EventArgs e)
        {
            // The masking flag is flipped first, so the icon update reads the new state.
            textBox_password.UseSystemPasswordChar = !textBox_password.UseSystemPasswordChar;
            UpdatePasswordToggleButtonIcon();
        }

        private void InitPasswordToggleButtonIcon()
        {
            _passwordHideImage = CloneResourceImage(Properties.Resources.hide);
            _passwordVisiableImage = CloneResourceImage(Properties.Resources.visiable);
            UpdatePasswordToggleButtonIcon();
        }

        /// <summary>
        /// Copies each resource image into a new Bitmap, so the form can dispose its own copies. A
        /// null source gives null.
        /// </summary>
        private static Image CloneResourceImage(Image sourceImage)
        {
            if (sourceImage == null)
            {
                return null;
            }
            return new Bitmap(sourceImage);
        }

        /// <summary>
        /// A hidden password shows the hide icon. When an icon is missing, the button shows the
        /// text "Show" or "Hide" instead, naming what the next click will do.
        /// </summary>
        private void UpdatePasswordToggleButtonIcon()
        {
            bool passwordHidden = textBox_password.UseSystemPasswordChar;
            Image toggleImage = passwordHidden ? _passwordHideImage : _passwordVisiableImage;
            button_togglePassword.Image = toggleImage;
            if (toggleImage == null)
            {
                button_togglePassword.Text = passwordHidden ? "Show" : "Hide";
            }
            else
            {
                button_togglePassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// Disposes and clears both cloned icons. The null checks make a second run harmless.
        /// </summary>
        private void Frm_DeviceLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_passwordHideImage != null)
            {
                _passwordHideImage.Dispose();
                _passwordHideImage = null;
            }
            if (_passwordVisiableImage != null)
            {
                _passwordVisiableImage.Dispose();
                _passwordVisiableImage = null;
            }
        }
    }
}
