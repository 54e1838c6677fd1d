using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LightspotCorrectionTool;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;

namespace Nova.GigabitController
{
    /// <summary>
    /// The menu items and tool-bar buttons whose windows are built elsewhere in the tree, joined the way
    /// their siblings are: the window on the current proxy and screens, its language and font, then shown.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>专家设置</summary>
        private void ToolStripMenuItem_expertConfigure_Click(object sender, EventArgs e)
        {
            if (_frmProfessor == null || _frmProfessor.IsDisposed)
            {
                _frmProfessor = new Form_ProfessorSetting(_senderRedundancyDic) { ServerProxy = _proxy, SaveInfoToHW = _saveDataToHWInfo, SelectedPortName = _selectedPortName };
                _frmProfessor.PhysicalDisplayInfoList = _phyDisplayInfoList;
            }
            _frmProfessor.IsDemoMode = _isNoHardware;
            _frmProfessor.UpdateLanguage(_frmProfessorFile, _protocalLangFile);
            _frmProfessor.UpdateFont(_softwareFont);
            if (HideOtherModules(CurDisplayModule.ProfessorSetting))
            {
                SetChildFrmShowCenter(this, _frmProfessor);
            }
        }

        /// <summary>屏体效果调节</summary>
        private void ToolStripMenuItem_screenEffectAdjust_Click(object sender, EventArgs e)
        {
            using (Form_ScreenEffectAdjust frmEffect = new Form_ScreenEffectAdjust())
            {
                frmEffect.UpdateLanguage(_form_ScreenEffectAdjustLangFile, _protocalLangFile);
                frmEffect.SetReLoadFileStr(_frmProfessorFile, _protocalLangFile, _testToolsLangFlag);
                frmEffect.UpdateFont(_softwareFont);
                frmEffect.Initialize(_proxy, _phyDisplayInfoList, _sysCOMSenderDict);
                frmEffect.StartPosition = FormStartPosition.CenterParent;
                if (HideOtherModules(CurDisplayModule.ScreenEffectAdjust))
                {
                    frmEffect.ShowDialog(this);
                }
            }
        }

        /// <summary>发送卡设置 (660)</summary>
        private void ToolStripMenuItem_settingSender660_Click(object sender, EventArgs e)
        {
            if (_frmSender660Setting == null || _frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting = new Frm_Sender660Setting() { ServerProxy = _proxy };
            }
            _frmSender660Setting.IsDemoMode = _isNoHardware;
            _frmSender660Setting.UpdateLanguage(_frmSender660LangFile, _protocalLangFile);
            _frmSender660Setting.UpdateFont(_softwareFont);
            SetChildFrmShowCenter(this, _frmSender660Setting);
        }

        /// <summary>批量控制</summary>
        private void MultiBatch_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_multiBatchControl == null || _multiBatchControl.IsDisposed)
            {
                _multiBatchControl = new Frm_MultiBatchControl() { ServerProxy = _proxy, SelectedPortName = _selectedPortName, AllCommPortLedDisplayDic = _allCommPortLedDisplayDic };
            }
            _multiBatchControl.UpdateLanguage(_multiBatchControlFile, _protocalLangFile);
            _multiBatchControl.UpdateFont(_softwareFont);
            if (HideOtherModules(CurDisplayModule.MultiBatchControl))
            {
                SetChildFrmShowCenter(this, _multiBatchControl);
            }
        }

        /// <summary>视频控制</summary>
        private void ToolStripMenuItem_VideoControl_Click(object sender, EventArgs e)
        {
            using (VideoControl frmVideo = new VideoControl(_proxy, _allCommPortLedDisplayDic))
            {
                // No UpdateFont: the re-layout it causes moves the cut area, whose handler reads hardware
                // values the window only has once a screen is read (NullReferenceException before that).
                frmVideo.UpdateLanguage(_frm_VideoControl, _protocalLangFile);
                frmVideo.StartPosition = FormStartPosition.CenterParent;
                frmVideo.ShowDialog(this);
            }
        }

        /// <summary>扫描板总控 (the receiving-card relay and the sender relay menu items)</summary>
        private void ToolStripMenuItem_ScanBoardRelay_Click(object sender, EventArgs e)
        {
            if (_frmScanBdRelay == null || _frmScanBdRelay.IsDisposed)
            {
                _frmScanBdRelay = new Frm_ScanBdRelay() { AllCommPortLedDisplayDic = _allCommPortLedDisplayDic, ServerProxy = _proxy };
            }
            _frmScanBdRelay.UpdateLanguage(_frmScanBdRelayLangFile, _protocalLangFile);
            _frmScanBdRelay.UpdateFont(_softwareFont);
            SetChildFrmShowCenter(this, _frmScanBdRelay);
        }

        /// <summary>
        /// 模组ID: the module IDs of the physical screen of the selected port (as the port-bound windows
        /// take _selectedPortName), its receiving cards listed as the cabinet maintenance lists them.
        /// </summary>
        private void ToolStripMenuItem_MouduelId_Click(object sender, EventArgs e)
        {
            if (_frm_DisplayModuleId == null || _frm_DisplayModuleId.IsDisposed)
            {
                PhysicalDisplayInfo phyDisplay = _phyDisplayInfoList?.Find(p => p.LedInfoDic != null && p.LedInfoDic.ContainsKey(_selectedPortName));
                // The module-ID map is laid out from a screen; without one there is nothing to show.
                if (phyDisplay == null)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("NoScreenInfo", _hsLangTable, "无屏体信息！"));
                    return;
                }
                ScanBdInfoAndTopList scanBdList = new ScanBdInfoAndTopList();
                foreach (ILEDDisplayInfo led in _ledDisplayInfoList ?? new System.Collections.Generic.List<ILEDDisplayInfo>())
                {
                    led.GetSenderAreaInfo(out var senderAreaInfoList);
                    foreach (var senderAreaInfo in senderAreaInfoList)
                    {
                        foreach (ScanBoardRegionInfo region in senderAreaInfo.ScannerRegionList)
                        {
                            scanBdList.ScanBdInfoAndTopDic.Add(new ScanBdInfoAndTop { scanBdPro = _scanBoardProp, scanBdRegionInfo = region, CommPort = _selectedPortName, IsViaid = true });
                        }
                    }
                }
                _frm_DisplayModuleId = new Frm_DisplayModuleID(_proxy, phyDisplay, scanBdList);
            }
            _frm_DisplayModuleId.UpdateLanguage(_frmLightPlankFlashLangFile);
            _frm_DisplayModuleId.Font = _softwareFont;
            if (HideOtherModules(CurDisplayModule.ModelId))
            {
                SetChildFrmShowCenter(this, _frm_DisplayModuleId);
            }
        }

        /// <summary>光点校正: each screen's brightness is saved first and written back when the window closes.</summary>
        private void ToolStripMenuItem_LightspotCorrection_Click(object sender, EventArgs e)
        {
            if (_lightspotCorrectionFrm == null || _lightspotCorrectionFrm.IsDisposed)
            {
                StartLightspotCorrection();
                _lightspotCorrectionFrm = new Form_LightspotCorrection(_proxy, _selectedPortName, LEDDisplayInfoList, _phyDisplayInfoList);
                _lightspotCorrectionFrm.FormClosed += (s, args) => CloseLightspotCorrection();
            }
            _lightspotCorrectionFrm.UpdateLanguage(_frm_LightspotCorrectionFile, _protocalLangFile);
            _lightspotCorrectionFrm.UpdateFont(_softwareFont);
            SetChildFrmShowCenter(this, _lightspotCorrectionFrm);
        }

        /// <summary>误码率检测</summary>
        private void ToolStripMenuItem_ERB_Click(object sender, EventArgs e)
        {
            if (_bitErrorFrm == null || _bitErrorFrm.IsDisposed)
            {
                _bitErrorFrm = new Form_BitErrorRateMain(_proxy, _allCommPortLedDisplayDic, _bitErrorRateDetectionLangFile);
            }
            if (HideOtherModules(CurDisplayModule.ErrorBitTest))
            {
                SetChildFrmShowCenter(this, _bitErrorFrm);
            }
        }

        /// <summary>NCP下发 on the selected port, over its screens and the receiving card</summary>
        private void toolStripButton_NCPSender_Click(object sender, EventArgs e)
        {
            using (FrmNCPSenderNew frmNcp = new FrmNCPSenderNew(_proxy, _selectedPortName))
            {
                frmNcp.CurSenderRedundancyDic = _senderRedundancyDic;
                frmNcp.LEDDisplayInfo = _allCommPortLedDisplayDic.ContainsKey(_selectedPortName) ? _allCommPortLedDisplayDic[_selectedPortName] : null;
                frmNcp.scanBoardProperty = _scanBoardProp;
                frmNcp.UpdateLanguage(_proHDLangFile, _protocalLangFile);
                frmNcp.UpdateFont(_softwareFont);
                frmNcp.StartPosition = FormStartPosition.CenterParent;
                frmNcp.ShowDialog(this);
            }
        }

        /// <summary>异步设备登录: a login to the selected asynchronous device; logging out is the advanced logout's.</summary>
        private void ToolStripMenuItem_LoginAsynDevice_Click(object sender, EventArgs e)
        {
            using (Frm_DeviceLogin frmLogin = new Frm_DeviceLogin() { Proxy = _proxy, DeviceProxy = _proxy as ILCTServerMessageProxyAsyncDevice, LoginDeviceinfo = SelectDeviceInfo })
            {
                frmLogin.UpdateLanguage(_frmAsyncLoginLangFile, _protocalLangFile);
                frmLogin.UpdateFont(_softwareFont);
                frmLogin.StartPosition = FormStartPosition.CenterParent;
                if (frmLogin.ShowDialog(this) == DialogResult.OK)
                {
                    _userLoginInfo.UserLoginType = UserLoginType.AsyncLogin;
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                }
            }
        }

        /// <summary>iCare 注册/绑定 (the menu item and the tool-bar button)</summary>
        private void ToolStripMenuItem_NovaiCare_Click(object sender, EventArgs e)
        {
            using (Form_Binding_Login frmBinding = new Form_Binding_Login())
            {
                frmBinding.StartPosition = FormStartPosition.CenterParent;
                frmBinding.ShowDialog(this);
            }
        }

        /// <summary>快速屏体配置: the quick form is built from the screen configuration window, created first when missing.</summary>
        private void toolStripButton_QuickScreenConfig_Click(object sender, EventArgs e)
        {
            if (_ledScreenConfig == null || _ledScreenConfig.IsDisposed)
            {
                CreateScreenConfigDialog(_ledDisplayInfoList, _selectedPortName, _senderReduInfoList, false);
            }
            ShowQuickConfigUI();
        }

        /// <summary>开机启动: 220's Register.exe sets or removes this program in the start-up list.</summary>
        private void ToolStripMenuItem_SetStart_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_SetStart.Checked = !ToolStripMenuItem_SetStart.Checked;
            Nova.Lct.Framework.Global.Global.StartProcess(Path.Combine(Application.StartupPath, "Register.exe"),
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + " " + ToolStripMenuItem_SetStart.Checked + " \"" + Application.ExecutablePath + "\"", false);
        }

        /// <summary>画质引擎: starts the image-quality program and keeps its process id, as 171's editor does.</summary>
        private void toolStripButton_ImagequalityEngine_Click(object sender, EventArgs e)
        {
            string exePath = Path.Combine(Application.StartupPath, "ImageQualityWindow.exe");
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(new ProcessStartInfo(exePath, "LCT " + _curLangFlag + " " + _selectedPortName + " " + Nova.Lct.Framework.Global.Global.ImagequityIsDemo) { WorkingDirectory = Application.StartupPath });
            Nova.Lct.Framework.Global.Global.ImagequalityEditPID = process.Id;
        }

        /// <summary>快速调线</summary>
        private void ToolStripMenuItem_QuicklyAdjustLines_Click(object sender, EventArgs e)
        {
            // As with the test tool, a failure to start the external program is logged, not raised to the main form.
            try
            {
                _newAdjustLines.RunNewAdjust();
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error("Exception----ToolStripMenuItem_QuicklyAdjustLines_Click:" + ex.Message + ":" + ex.StackTrace);
            }
        }
    }
}
