/*
 * Shows a dialog for editing proxy settings. On load it reads a SystemSettingInfo from
 * MonitorAllConfig and fills the address box, the port box and the enable check box. The Set
 * button validates the input and writes a new SystemSettingInfo back with the current time. The
 * Test button runs a connection test on a thread-pool thread while a progress form is shown. Every
 * edit to the port box is filtered by a regex, and the last accepted port is kept in _proxyPort,
 * which the Set button also checks. Instance keeps a single live window, and EnableTopMost pins it
 * on top until a threading timer unpins it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;

using Nova.Monitoring.Common;
using Nova.Monitoring.MonitorDataManager;
using Nova.Windows.Forms;

namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    /// <summary>
    /// 系统设置window
    /// </summary>
    public class Frm_SystemSetting : Frm_CommonBase
    {
        #region 构造变量

        /// <summary>
        /// 单件变量
        /// </summary>
        private static Frm_SystemSetting _instance;

        /// <summary>
        /// 系统设置信息
        /// </summary>
        private SystemSettingInfo _sysSettingInfo = new SystemSettingInfo();

        /// <summary>
        /// 用于处理本窗口顶置的时间器
        /// </summary>
        private System.Threading.Timer _topmostTimer;

        /// <summary>
        /// 代理端口
        /// </summary>
        private int _proxyPort = 0;

        /// <summary>
        /// 多语言表
        /// </summary>
        private Hashtable _languageTable;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_proxyAddress;
        private System.Windows.Forms.Label label_proxyPort;
        protected Nova.Control.CrystalButton crystalButton_Close;
        protected Nova.Control.CrystalButton crystalButton_systemSettingInfo;
        private System.Windows.Forms.TextBox textBox_proxyAddress;
        private System.Windows.Forms.TextBox textBox_proxyPort;
        private System.Windows.Forms.CheckBox checkBox_StartProxy;
        protected Nova.Control.CrystalButton crystalButton_TestProxy;
        #endregion

        #region 构造函数和资源释放

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SystemSetting()
        {
            this.InitializeComponent();

            // The timer is created without a due time, so it stays idle until EnableTopMost calls
            // Change. Its callback runs on a thread-pool thread.
            this._topmostTimer = new System.Threading.Timer(this.ThreadSetTopMostCallback);

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 动作

        
        /// <summary>
        /// 返回一个Frm_SystemSetting类的实例
        /// </summary>
        public static Frm_SystemSetting Instance(bool isOpen)
        {
            // A new window is created and shown when none exists yet or the previous one was
            // closed and disposed.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new Frm_SystemSetting();
                _instance.Show();
            }

            // With isOpen false, a newly created window is still shown, but an existing one is not
            // raised or restored.
            if (isOpen)
            {
                _instance.BringToFront();
                if (_instance.WindowState == FormWindowState.Minimized)
                {
                    _instance.WindowState = FormWindowState.Normal;
                }
            }

            return _instance;
        }
        /// <summary>
        /// 置顶本窗口
        /// </summary>
        /// <param name="bEnable">是或否</param>
        public void EnableTopMost(bool bEnable)
        {
            // This is true when called from the timer callback. The call is then re-entered on the
            // UI thread through Invoke with the same argument.
            if (this.InvokeRequired)
            {
                // 等待直到窗口可操作
                while (!this.IsHandleCreated)
                {
                    if (this == null || this.IsDisposed)
                    {
                        return;
                    }
                }

                this.Invoke(new EnableTopMostDel(this.EnableTopMost), bEnable);
            }
            else
            {
                // This acts on the static _instance rather than this, and does nothing once that
                // window is disposed.
                if (_instance != null && !_instance.IsDisposed)
                {
                    _instance.TopMost = bEnable;
                    if (bEnable)
                    {
                        // The first tick comes after 300 ms and calls EnableTopMost(false), which
                        // stops the timer. So the window stays topmost for about 300 ms, and the
                        // 20000 ms period does not come into play.
                        this._topmostTimer.Change(300, 20000);
                    }
                    else
                    {
                        this._topmostTimer.Change(-1, -1);
                    }
                }
            }
        }

        /// <summary>
        /// 设置语言类型
        /// </summary>
        public void ApplyUILanguageTable(string langType)
        {
            // Sets the shared language first, so the overload below reads resources for the new
            // CommonUI.LanguageName.
            CommonUI.SetLanguage(langType);

            this.ApplyUILanguageTable();
        }

        /// <summary>
        ///  初始化多语言的资源
        /// </summary>
        public void ApplyUILanguageTable()
        {
            // UpdateLanguage applies translated texts to this form's controls.
            // ReadLanguageResource fills _languageTable, which the GetCustomMessage calls below
            // look up by key, each with a Chinese fallback text.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(CommonUI.LanguageName, "Frm_SystemSetting", this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(CommonUI.LanguageName, "Frm_SystemSetting", out _languageTable);
        }

        /// <summary>
        /// 线程顶置回调函数
        /// </summary>
        private void ThreadSetTopMostCallback(object state)
        {
            this.EnableTopMost(false);
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗口加载时显示代理设置信息
        /// </summary>
        private void Frm_SystemSetting_Load(object sender, EventArgs e)
        {
            // Setting the port text raises TextChanged, which validates it and updates _proxyPort.
            // For example, a stored 8080 passes and sets _proxyPort to 8080, while a stored 0
            // fails the regex and leaves the box at "0" with _proxyPort still 0.
            this._sysSettingInfo = MonitorAllConfig.Instance().ReadSystemSettingData();
            this.textBox_proxyAddress.Text = _sysSettingInfo.ProxyAddress;
            this.textBox_proxyPort.Text = Convert.ToString(_sysSettingInfo.ProxyPort);
            // Checking the box raises CheckedChanged, which enables both text boxes and the Test
            // button.
            if (_sysSettingInfo.IsEnableProxy)
            {
                this.checkBox_StartProxy.Checked = _sysSettingInfo.IsEnableProxy;
                this.crystalButton_TestProxy.Enabled = _sysSettingInfo.IsEnableProxy;
            }
            else
            {
                // The check box starts unchecked, so setting it to false raises no CheckedChanged.
                // That is why the controls are disabled explicitly here.
                this.textBox_proxyAddress.Enabled = false;
                this.textBox_proxyPort.Enabled = false;
                this.checkBox_StartProxy.Checked = false;

                this.crystalButton_TestProxy.Enabled = false;
            }
        }

        #endregion


        private void crystalButton_systemSettingInfo_Click(object sender, EventArgs e)
        {
            SystemSettingInfo sysInfo = new SystemSettingInfo();
            string strInfo;
            string strMessage;
            // Input is validated only when the proxy is enabled. Otherwise the stored address and
            // port are cleared.
            if (this.checkBox_StartProxy.Checked)
            {
                if (this.textBox_proxyAddress.Text == "")
                {
                    strInfo = CommonUI.GetCustomMessage(this._languageTable, "SetProxyAddress", "请设置代理地址!");
                    ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.ok);
                    return;
                }
                // _proxyPort is 0 until some port text has passed the regex, so this also catches
                // a box that still shows "0".
                if (this.textBox_proxyPort.Text == "" || this._proxyPort == 0)
                {
                    strInfo = CommonUI.GetCustomMessage(this._languageTable, "SetProxyPort", "请设置代理端口");
                    ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.ok);
                    return;
                }
                sysInfo.ProxyAddress = this.textBox_proxyAddress.Text;
                // The port box only keeps text matching the 1–65535 pattern, so this parses a
                // value in that range.
                sysInfo.ProxyPort = Convert.ToInt32(this.textBox_proxyPort.Text);
            }
            else
            {
                sysInfo.ProxyAddress = "";
                sysInfo.ProxyPort = 0;
            }


            sysInfo.IsEnableProxy = this.checkBox_StartProxy.Checked;
            // SetSystemSettingData reports failure by returning false. In that case only the
            // failure message is shown.
            if (MonitorAllConfig.Instance().SetSystemSettingData(sysInfo,DateTime.Now)== false)
            {
                strMessage = CommonUI.GetCustomMessage(this._languageTable, "SetFailed", "设置失败");
                ShowCustomMessageBox(strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.ok);
                return;
            }
            else
            {
                strMessage = CommonUI.GetCustomMessage(this._languageTable, "SetSuccess", "设置成功");
                ShowCustomMessageBox(strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.ok);
            }
        }

        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enables or disables the address box, the port box and the Test button together,
        /// following the check box.
        /// </summary>
        private void checkBox_StartProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_StartProxy.Checked)
            {
                this.textBox_proxyAddress.Enabled = true;
                this.textBox_proxyPort.Enabled = true;
                this.crystalButton_TestProxy.Enabled = true;
            }
            else
            {
                this.textBox_proxyAddress.Enabled = false;
                this.textBox_proxyPort.Enabled = false;
                this.crystalButton_TestProxy.Enabled = false;
            }
        }

        private void textBox_proxyPort_TextChanged(object sender, EventArgs e)
        {
            // Accepts 1 to 65535 written without leading zeros. For example, "65535" matches
            // 6553[0-5], but "65536", "0", "080" and "" do not.
            string strPattern = @"^([1-9]|[1-9]\d{1,3}|[1-5]\d{4}|6[0-4]\d{3}|65[0-4]\d{2}|655[0-2]\d|6553[0-5])$";
            if (!Regex.IsMatch(this.textBox_proxyPort.Text, strPattern)  )
            {
                // Rejected text is replaced with the last accepted port. For example, typing
                // "70000" after "7000" puts "7000" back. Clearing the box likewise restores the
                // last value, or "0" if none was accepted.
                this.textBox_proxyPort.Text = this._proxyPort.ToString();
                return;
            }
            this._proxyPort = Convert.ToInt32(this.textBox_proxyPort.Text);
        }

        private void textBox_proxyAddress_TextChanged(object sender, EventArgs e)
        {

        }


        private void crystalButton_TestProxy_Click(object sender, EventArgs e)
        {

            //测试参数是否为空

            if (string.IsNullOrEmpty(this.textBox_proxyAddress.Text))
            {
                string strInfo = CommonUI.GetCustomMessage(this._languageTable, "ProxyAddIsNull", "代理地址不允许为空!");
                ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }
            // Unlike the Set button, this check does not look at _proxyPort, so a box showing "0"
            // gets through to the test.
            if (string.IsNullOrEmpty(this.textBox_proxyPort.Text))
            {
                string strInfo = CommonUI.GetCustomMessage(this._languageTable, "ProxyPortIsNull", "代理端口不允许为空!");
                ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                return;
            }

            Action act = () =>
            {
                //连接
                TestProxy();
            };
            // Delegate BeginInvoke runs TestProxy on a thread-pool thread, so the progress form
            // below can be shown without waiting for the connection test.
            act.BeginInvoke(null, null);

            //显示"测试中，请等待..."窗体
            string strInfo1 = CommonUI.GetCustomMessage(this._languageTable, "Test Proxy", "测试中，请等待...");
            ShowProcessForm(strInfo1, false, null);

        }

        private void TestProxy()
        {
            string strInfo;
            bool bResult;

            try
            {
                // Convert.ToInt32 throws on text such as "0x"; that exception, like one from the
                // test itself, lands in the catch block.
                bResult = MonitorAllConfig.Instance().TestSystemSettingData(this.textBox_proxyAddress.Text, Convert.ToInt32(this.textBox_proxyPort.Text));
            }
            catch (Exception)
            {
                // A port that does not parse or a failed test is reported as a failed connection.
                bResult = false;
            }
            if (bResult == true)
            {
                strInfo = CommonUI.GetCustomMessage(this._languageTable, "ConnectSuccess", "连接代理服务器成功!");
                ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.ok);

                // Both branches close the progress form that the Test button opened, after the
                // result message box call.
                CloseProcessForm();
            }
            else
            {
                strInfo = CommonUI.GetCustomMessage(this._languageTable, "ConnectFailed", "连接代理服务器失败,请检查设置!");
                ShowCustomMessageBox(strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.error);

                CloseProcessForm();
            }
        }

        /// <summary>
        /// Lays out the controls and wires the Load, TextChanged, CheckedChanged and Click handlers
        /// that drive the rest of this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_proxyPort = new System.Windows.Forms.TextBox();
            this.textBox_proxyAddress = new System.Windows.Forms.TextBox();
            this.crystalButton_systemSettingInfo = new Nova.Control.CrystalButton();
            this.crystalButton_Close = new Nova.Control.CrystalButton();
            this.label_proxyPort = new System.Windows.Forms.Label();
            this.label_proxyAddress = new System.Windows.Forms.Label();
            this.checkBox_StartProxy = new System.Windows.Forms.CheckBox();
            this.crystalButton_TestProxy = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // textBox_proxyPort
            // 
            this.textBox_proxyPort.Location = new System.Drawing.Point(127, 104);
            this.textBox_proxyPort.Name = "textBox_proxyPort";
            this.textBox_proxyPort.Size = new System.Drawing.Size(169, 21);
            this.textBox_proxyPort.TabIndex = 100;
            this.textBox_proxyPort.TextChanged += new System.EventHandler(this.textBox_proxyPort_TextChanged);
            // 
            // textBox_proxyAddress
            // 
            this.textBox_proxyAddress.Location = new System.Drawing.Point(127, 65);
            this.textBox_proxyAddress.MaxLength = 50;
            this.textBox_proxyAddress.Name = "textBox_proxyAddress";
            this.textBox_proxyAddress.Size = new System.Drawing.Size(169, 21);
            this.textBox_proxyAddress.TabIndex = 99;
            this.textBox_proxyAddress.TextChanged += new System.EventHandler(this.textBox_proxyAddress_TextChanged);
            // 
            // crystalButton_systemSettingInfo
            // 
            this.crystalButton_systemSettingInfo.AutoEllipsis = true;
            this.crystalButton_systemSettingInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_systemSettingInfo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_systemSettingInfo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_systemSettingInfo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_systemSettingInfo.ButtonCornorRadius = 3;
            this.crystalButton_systemSettingInfo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_systemSettingInfo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_systemSettingInfo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_systemSettingInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_systemSettingInfo.IsButtonFoucs = false;
            this.crystalButton_systemSettingInfo.Location = new System.Drawing.Point(31, 146);
            this.crystalButton_systemSettingInfo.Name = "crystalButton_systemSettingInfo";
            this.crystalButton_systemSettingInfo.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_systemSettingInfo.TabIndex = 101;
            this.crystalButton_systemSettingInfo.Text = "设置";
            this.crystalButton_systemSettingInfo.Transparency = 50;
            this.crystalButton_systemSettingInfo.UseVisualStyleBackColor = false;
            this.crystalButton_systemSettingInfo.Click += new System.EventHandler(this.crystalButton_systemSettingInfo_Click);
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.AutoEllipsis = true;
            this.crystalButton_Close.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Close.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Close.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Close.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Close.ButtonCornorRadius = 3;
            this.crystalButton_Close.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Close.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Close.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new System.Drawing.Point(206, 146);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Close.TabIndex = 99;
            this.crystalButton_Close.Text = "关闭";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // label_proxyPort
            // 
            this.label_proxyPort.AutoEllipsis = true;
            this.label_proxyPort.Location = new System.Drawing.Point(31, 107);
            this.label_proxyPort.Name = "label_proxyPort";
            this.label_proxyPort.Size = new System.Drawing.Size(92, 20);
            this.label_proxyPort.TabIndex = 1;
            this.label_proxyPort.Text = "代理端口:";
            // 
            // label_proxyAddress
            // 
            this.label_proxyAddress.AutoEllipsis = true;
            this.label_proxyAddress.Location = new System.Drawing.Point(31, 68);
            this.label_proxyAddress.Name = "label_proxyAddress";
            this.label_proxyAddress.Size = new System.Drawing.Size(92, 20);
            this.label_proxyAddress.TabIndex = 0;
            this.label_proxyAddress.Text = "代理地址:";
            // 
            // checkBox_StartProxy
            // 
            this.checkBox_StartProxy.AutoSize = true;
            this.checkBox_StartProxy.Location = new System.Drawing.Point(31, 25);
            this.checkBox_StartProxy.Name = "checkBox_StartProxy";
            this.checkBox_StartProxy.Size = new System.Drawing.Size(72, 16);
            this.checkBox_StartProxy.TabIndex = 102;
            this.checkBox_StartProxy.Text = "启用代理";
            this.checkBox_StartProxy.UseVisualStyleBackColor = true;
            this.checkBox_StartProxy.CheckedChanged += new System.EventHandler(this.checkBox_StartProxy_CheckedChanged);
            // 
            // crystalButton_TestProxy
            // 
            this.crystalButton_TestProxy.AutoEllipsis = true;
            this.crystalButton_TestProxy.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TestProxy.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TestProxy.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TestProxy.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TestProxy.ButtonCornorRadius = 3;
            this.crystalButton_TestProxy.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TestProxy.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TestProxy.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TestProxy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_TestProxy.IsButtonFoucs = false;
            this.crystalButton_TestProxy.Location = new System.Drawing.Point(206, 17);
            this.crystalButton_TestProxy.Name = "crystalButton_TestProxy";
            this.crystalButton_TestProxy.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_TestProxy.TabIndex = 103;
            this.crystalButton_TestProxy.Text = "测试代理";
            this.crystalButton_TestProxy.Transparency = 50;
            this.crystalButton_TestProxy.UseVisualStyleBackColor = false;
            this.crystalButton_TestProxy.Click += new System.EventHandler(this.crystalButton_TestProxy_Click);
            // 
            // Frm_SystemSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(333, 195);
            this.Controls.Add(this.crystalButton_TestProxy);
            this.Controls.Add(this.checkBox_StartProxy);
            this.Controls.Add(this.textBox_proxyPort);
            this.Controls.Add(this.textBox_proxyAddress);
            this.Controls.Add(this.crystalButton_systemSettingInfo);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.label_proxyPort);
            this.Controls.Add(this.label_proxyAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SystemSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.Frm_SystemSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The delegate type that Invoke in EnableTopMost uses to marshal the call onto the UI
        /// thread.
        /// </summary>
        private delegate void EnableTopMostDel(bool bEnable);
    }
}
