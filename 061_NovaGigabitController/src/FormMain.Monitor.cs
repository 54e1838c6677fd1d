using System;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;

namespace Nova.GigabitController
{
    public partial class FormMain
    {
        /// <summary>
        /// 屏体配置 (tool bar; the menu item calls it too): the system-configuration window on the
        /// current proxy; its result is read back by ReadRxCfgxAndInitFrm. The buttons share _stripBtLockState.
        /// </summary>
        private void toolStripButton_LED_Click(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
            {
                return;
            }
            using (FrmSysConfigMode frmConfig = new FrmSysConfigMode() { ServerProxy = _proxy, SenderProp = _senderProp, GraphicsDVIInfo = _graphicsDVIPortInfo, SenderReduInfoDic = _senderRedundancyDic })
            {
                ReadRxCfgxAndInitFrm(frmConfig, frmConfig.ShowDialog(this));
            }
            Interlocked.Exchange(ref _stripBtLockState, 0);
        }

        /// <summary>
        /// 测试工具 (tool bar; the menu item calls it too): starts the test-tool plug-in (PLUG_IN_PATH).
        /// </summary>
        private void toolStripButtonTestTool_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(PLUG_IN_PATH))
            {
                _myStartProcessList.Add(System.Diagnostics.Process.Start(PLUG_IN_PATH));
            }
        }

        /// <summary>
        /// Menu entries by login: logging out only where a login is held, logging in only where none is.
        /// </summary>
        private void ChangeToolStripStatus(UserLoginType loginType)
        {
            bool isLogined = loginType != UserLoginType.UnLogin;
            ToolStripMenuItem_AdvanceLogin.Visible = !isLogined;
            ToolStripMenuItem_AdvanceLogout.Visible = isLogined;
            ToolStripMenuItem_debugPage.Visible = loginType == UserLoginType.Debuger;
        }

        /// <summary>
        /// Sends the command to the monitor program without waiting for it (101's OpenMonitorFunc).
        /// </summary>
        private void AsyscOpenMonitor(bool isDisplay, string commandText)
        {
            // Shown: the monitor shows its window for ViewMonitoringUI ("OpenMonitoring|<screen>,<type>").
            AsyscOpenMonitorDel openMonitor = (display, text) => MonitorClient.Instance().OpenMonitorFunc(display, display ? (int)Nova.Monitoring.Common.CommandCode.ViewMonitoringUI : 0, text, null, 8000);
            openMonitor.BeginInvoke(isDisplay, commandText, null, null);
        }

        /// <summary>The monitor program restarted: it is opened again (hidden) so it registers this program.</summary>
        private void FormMain_ReRegisterMonitorEvent(object sender, EventArgs e)
        {
            AsyscOpenMonitor(false, "ReRegister");
        }

        private void FormMain_GetErrorMonitorDataEvent(string errorData)
        {
            SystemLogCtrl.Error("Monitor error data:" + errorData);
        }

        private void FormMain_OnSendHWConfig(object sender, SendHWConfigEventArgs e)
        {
            SystemLogCtrl.Info("Monitor sent its hardware monitoring config");
        }

        private void FormMain_OnSendAcquisitionConfig(object sender, SendAcquisitionConfigEventArgs e)
        {
            SystemLogCtrl.Info("Monitor sent its acquisition config");
        }

        /// <summary>The asynchronous device logged out or lost its session: the login ends here too.</summary>
        private void FormMain_OnAsyncDeviceLoginStateChange(object sender, AsyncDeviceLoginStateChangeEventArgs e)
        {
            if (e.State != LoginState.Login && _userLoginInfo.UserLoginType == UserLoginType.AsyncLogin)
            {
                BeginInvoke(new MethodInvoker(() => ToolStripMenuItem_AdvanceLogout_Click(null, null)));
            }
        }

        /// <summary>
        /// 点检 (the menu item calls it): the point-detection window on the current proxy and screens.
        /// </summary>
        private void toolStripButton_pointDetect_Click(object sender, EventArgs e)
        {
            if (_frmPointDetect == null || _frmPointDetect.IsDisposed)
            {
                _frmPointDetect = new SyveTra.GigabitSystem.UI.FrmPointDetect() { ServerProxy = _proxy, AllCommPortLedDisplayDic = _allCommPortLedDisplayDic };
            }
            _frmPointDetect.IsDemoMode = _isDemoMode;
            _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);
            _frmPointDetect.UpdateFont(_softwareFont);
            if (HideOtherModules(CurDisplayModule.PointDetect))
            {
                SetChildFrmShowCenter(this, _frmPointDetect);
            }
        }
    }
}
