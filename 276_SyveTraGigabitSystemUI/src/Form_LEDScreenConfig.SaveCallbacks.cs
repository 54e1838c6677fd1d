using SyveTra.GigabitSystem.UI.NewNcpSend;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;
using Newtonsoft.Json.Linq;
using System.Diagnostics.CodeAnalysis;
using Nova.Lct.Framework.Global;
using Nova.GigabitController;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig : Form,IHardwareConfig, ILCTFunctionForm
    {
        /// <summary>
        /// This can be called from worker threads; a call off the UI thread is marshalled back to
        /// this method on this form's thread.
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveToHardwareButton.cs holds fuller
        private void ShowCustomMessageBox(System.Windows.Forms.Form parent, string sMsg, string sTitle, System.Windows.Forms.MessageBoxButtons Button,  Nova.Windows.Forms.MessageBoxIconType messageType)
        {
            if (this.InvokeRequired)
            {
                ShowCustomMessageBoxDele theDele = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                this.Invoke(theDele, parent, sMsg, sTitle, Button, messageType);
                return;
            }
            else
            {
                // A hidden parent is not used as the owner. When other forms are open, the box
                // goes to the first open form, through that form's Invoke when it needs one; with no
                // open forms it falls back to the hidden parent.
                if ((parent != null) && (!parent.Visible))
                {
                    if ((System.Windows.Forms.Application.OpenForms != null) && (System.Windows.Forms.Application.OpenForms.Count > 0))
                    {
                        Form frmCopy = System.Windows.Forms.Application.OpenForms[0];
                        if (frmCopy.InvokeRequired)
                        {
                            frmCopy.Invoke(new MethodInvoker(() =>
                            {
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(frmCopy, sMsg, sTitle, Button, messageType);
                            }));
                            return;
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(frmCopy, sMsg, sTitle, Button, messageType);
                    }
                    else
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
                    }
                }
                else
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
                }
            }
        }
#endif

        #region 发送配置信息异步回调函数

        private bool _isSenderModulationSavedBeforeRedu;

        /// <summary>
        /// 保存冗余信息完成
        /// </summary>
        private void OnSaveReduInfoComplete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            bool isSendParams = false;

            // Redundancy and screen-info saves complete on separate callbacks; the shared lock
            // makes setting and reading the two completion flags atomic, so exactly one of them,
            // whichever finishes second, sees the other flag set and sends the save command.
            bool isSenderModulationDone;
            lock (_isReduOrScreenInfoCpMetuc)
            {
                isSenderModulationDone = _isSenderModulationSavedBeforeRedu;
                _isSenderModulationSavedBeforeRedu = false;
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    // A failed save still counts as complete, so the save command is still sent;
                    // the failure travels only through _isSaveToHWSuccessful.
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Error("冗余信息保存错误！");
                }

                if (_isScreenInfoComplete)
                {
                    isSendParams = true;
                    _isReduInfoComplete = true;

                    SystemLogCtrl.Info("屏体信息已经保存完成，这里也完成冗余保存，可以发送指令保存参数");
                }
                else
                {
                    _isReduInfoComplete = true;
                    SystemLogCtrl.Info("屏体信息没有保存完成，这里不发送保存指令，等屏体信息保存完成发送指令");
                }
            }

            SystemLogCtrl.Info(string.Format("[SaveToHW] 冗余回调 Result={0},SendParams={1}", args.Result, isSendParams));
            // The save command is sent outside the lock, so the next step never runs while the
            // lock is held.
            if (isSendParams)
            {
                // While sender-modulation info is pending, this callback does not send the save
                // command; OnSaveSenderModulationInfoCompelete sends it instead once redundancy is
                // done, unless it finished before redundancy.
                if (UC_LEDScreenConfig_Multiply.SenderModulationInfoList == null || isSenderModulationDone)
                {
                    SendSaveParams(CommonInfoCompeleteResult.Success);
                }
            }
        }

        /// <summary>
        /// 保存屏体配置信息完成
        /// </summary>
        private void OnSaveScreenInfoCompelete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            bool isSendParams = false;

            lock (_isReduOrScreenInfoCpMetuc)
            {
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Error("屏体信息保存错误！");
                
                    // An illegal response packet sends the save command at once with that error
                    // result and returns inside the lock, leaving _isScreenInfoComplete unset, so
                    // the redundancy callback will not send a second save command for this round.
                    if(args.Result == CommonInfoCompeleteResult.PROTOCOL_ERROR)
                    {
                        SendSaveParams(args.Result);
                        return;
                    }
                }

                if (_isReduInfoComplete)
                {
                    isSendParams = true;
                    _isScreenInfoComplete = true;
                    SystemLogCtrl.Info("冗余信息已经保存完成，这里也完成屏体信息保存，可以发送指令保存参数");
                }
                else
                {
                    _isScreenInfoComplete = true;
                    SystemLogCtrl.Info("冗余信息没有保存完成，这里不发送保存指令，等冗余信息保存完成发送指令");
                }
            }

            SystemLogCtrl.Info(string.Format("[SaveToHW] 屏体回调 Result={0},SendParams={1}", args.Result, isSendParams));
            if (isSendParams)
            {
                SendSaveParams(CommonInfoCompeleteResult.Success);
            }
        }

        /// <summary>
        /// 保存发送卡特性信息完成
        /// </summary>
        private void OnSaveSenderModulationInfoCompelete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            bool isSendParams = false;

            lock (_isReduOrScreenInfoCpMetuc)
            {
                if (args.Result != CommonInfoCompeleteResult.Success)
                {
                    _isSaveToHWSuccessful = false;
                    SystemLogCtrl.Error("发送卡特性信息保存错误！");
                }

                // If redundancy is not yet done, a flag is left so that OnSaveReduInfoComplete
                // sends the save command when it finishes.
                _isSenderModulationSavedBeforeRedu = !_isReduInfoComplete;
                if (_isReduInfoComplete)
                {
                    isSendParams = true;

                    SystemLogCtrl.Info("冗余信息已经保存完成，这里也完成发送卡特性信息保存");
                }
                else
                {
                    SystemLogCtrl.Info("发送卡特性没有保存完成，这里不发送保存指令，等发送卡特性信息保存完成发送指令");
                }
            }

            if (isSendParams)
            {
                // When screen info was also sent, the screen-info callback is left to send the
                // save command, so only one path sends it.
                if (!UC_LEDScreenConfig_Multiply.IsSentScreenInfo)
                { 
                    SendSaveParams(CommonInfoCompeleteResult.Success);
                }
            }
        }


        /// <summary>
        /// Factory reset is a chain of three asynchronous steps (clear redundancy, then screen
        /// info, then sender modulation), each started from the previous step's callback. Any
        /// failure closes the progress form, shows the same error and re-enables the bottom bar,
        /// and the later steps never start.
        /// </summary>
        private void OnClearReduInfoComplete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string message = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out message))
                {
                    message = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                EnsureBottomBarEnabledAfterReturnFactoryFlow();
                return;
            }

            ScreenInfoAccessor theHWAccessor = new ScreenInfoAccessor(_serverProxy, _hwCardType, _selectedPortName);
            // The broadcast address makes every sender clear its screen info, not just one.
            HWSoftwareSpaceRes theRes = theHWAccessor.ClearHWScreenInfo(SystemAddress.SENDER_BROADCAST_ADDRESS, OnClearScreenInfoComplete);
            if (theRes != HWSoftwareSpaceRes.OK)
            {
                CloseProcessForm();
                string message = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out message))
                {
                    message = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                EnsureBottomBarEnabledAfterReturnFactoryFlow();
            }
        }

        private void OnClearScreenInfoComplete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string str = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out str))
                {
                    str = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);

                EnsureBottomBarEnabledAfterReturnFactoryFlow();
                return;
            }

            SenderModulationInfoAccessor theHWSendAccessor =
                new SenderModulationInfoAccessor(_serverProxy, _hwCardType, _selectedPortName);
            // A non-WriteOK result means the request never started, so no callback will come and
            // the error has to be reported here.
            HWSoftwareSpaceRes theRes =  theHWSendAccessor.ClearHWSenderModulationInfo(OnClearHWSenderModulationInfoComplete);
            if (theRes != HWSoftwareSpaceRes.OK)
            {
                CloseProcessForm();
                string str = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out str))
                {
                    str = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                EnsureBottomBarEnabledAfterReturnFactoryFlow();
            }
        }


        private void OnClearHWSenderModulationInfoComplete(object sender, CommonInfoAccessor.CommonInfoCompeleteArgs args)
        {
            if (args.Result != CommonInfoCompeleteResult.Success)
            {
                CloseProcessForm();
                string str = "";
                if (!CustomTransform.GetLanguageString("ReturnSenderParaFault", HsLangTable, out str))
                {
                    str = "返回出厂设置失败！";
                }
                ShowCustomMessageBox(this, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                EnsureBottomBarEnabledAfterReturnFactoryFlow();

                return;
            }


            CloseProcessForm();
            // The local list is emptied before the change event is raised, so listeners receive an
            // empty list for this port.
            _senderModulationInfoList.Clear();
            OnSenderModulationInfoChanged(this, new SenderModulationInfoChangedEventArgs(_senderModulationInfoList, true, _selectedPortName));
            string message = "";
            if (!CustomTransform.GetLanguageString("ReturnSenderParaSuccessful", HsLangTable, out message))
            {
                message = "返回出厂设置成功,请重新配置显示屏和冗余信息!";
            }
            ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

            // Clearing the screen and redundancy UI only after the success message keeps it intact
            // on every failure path.
            UC_LEDScreenConfig_Multiply.ClearScreen();

            UC_SendCardConfig.ClearReduInfo();
            EnsureBottomBarEnabledAfterReturnFactoryFlow();
        }

        #endregion 发送配置信息异步回调函数

        /// <summary>
        /// 创建等待窗口
        /// <param name="msg">信息</param>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        protected virtual void ShowProcessForm(string msg,bool isShowCancelButton)
        {
            if (this.InvokeRequired)
            {
                ShowProcessFormDele theDele = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(theDele, msg,isShowCancelButton);
            }
            else
            {
                // Any existing progress form is closed first, so this field never refers to more
                // than one.
                CloseProcessForm();
                _processForm = new Form_ProcessingEx();
                _processForm.Owner = this;
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // ShowDialog is modal and does not return until CloseProcessForm closes this form.
                _processForm.ShowDialog(this);
            }
        }


        /// <summary>
        /// 创建等待窗口
        /// <param name="msg">信息</param>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        protected virtual void ShowProcessFormEx(string msg, Point parentLocation, Size parentSize, bool isShowCancelButton)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread this forwards to ShowProcessForm, which centres on this form
                // and ignores parentLocation and parentSize.
                ShowProcessFormDele theDele = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(theDele, msg, isShowCancelButton);
            }
            else
            {
                // If the shared helper already shows a progress form, only its text is replaced,
                // so a second one is never stacked on top.
                if(ProcessHelper.IsProcessFormVisible)
                {
                    ProcessHelper.ResetProcessFormText(msg);
                    return;
                }

                CloseProcessForm();
                _processForm = new Form_ProcessingEx();
                _processForm.Owner = this;

                _processForm.TopMost = true;
                _processForm.StartPosition = FormStartPosition.Manual;
                // Centres on the given parent bounds with integer division; for example, parent at
                // (100, 50) sized 1024x720 and a 400x150 form gives (100 + 312, 50 + 285) = (412,
                // 335).
                _processForm.Location = new Point(parentLocation.X + (parentSize.Width - _processForm.Width) / 2, parentLocation.Y + (parentSize.Height - _processForm.Height) / 2);

                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog(this);
            }
        }


        protected virtual void ShowProcessFormEx(string msg, bool isShowCancelButton, Form form)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread this forwards to ShowProcessForm, so the form argument is not
                // used as the owner there.
                ShowProcessFormDele theDele = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(theDele, msg, isShowCancelButton);
            }
            else
            {
                if (ProcessHelper.IsProcessFormVisible)
                {
                    ProcessHelper.ResetProcessFormText(msg);
                    return;
                }
                CloseProcessForm();
                _processForm = new Form_ProcessingEx();
                // A null form falls back to this window as the owner.
                _processForm.Owner = form == null ? this : form;
                _processForm.StartPosition = FormStartPosition.CenterParent;
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog(_processForm.Owner);
            }
        }

        /// <summary>
        /// 设置等待窗口信息
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.TabsAndBackup.cs holds fuller
        protected virtual void SetProcessInfo(string msg)
        {
            if (this.InvokeRequired)
            {
                SetProcessInfoDele theDele = new SetProcessInfoDele(SetProcessInfo);
                this.Invoke(theDele, msg);
            }
            else
            {
                if ((_processForm != null) && (!_processForm.IsDisposed))
                {
                    _processForm.ProcessText = msg;
                }
            }
        }
#endif

        /// <summary>
        /// 关闭加载窗口
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // The close has to run on the thread that owns the progress form; the invoked call
            // then also closes the helper form and restores the foreground, so this call
            // returns straight away. This form is asked, not the progress form: a fast reply can
            // end the save before the progress form has its handle (or is made), and then the
            // close would dispose it under the ShowDialog that is about to show it (or miss it).
            if (InvokeRequired)
            {
                CloseProcessFormDele theDele = new CloseProcessFormDele(CloseProcessForm);
                Invoke(theDele);
                return;
            }
            if (_processForm != null)
            {
                SystemLogCtrl.Info("[SaveToHW] CloseProcessForm");
                if ((_processForm != null) && (!_processForm.IsDisposed))
                {
                    _processForm.Close();
                    _processForm.Dispose();
                    _processForm = null;
                }
            }

            // The helper's progress form is closed even when this form has none of its own.
            ProcessHelper.CloseProcessForm();

            RestoreScreenConfigForeground();
        }

        /// <summary>
        /// 子窗口（如 FrmSaveLocalSuccessTip）已关闭后恢复本窗口 zorder，避免被桌面其它窗口盖住。
        /// </summary>
        internal void RestoreScreenConfigForeground()
        {
            // Checked before InvokeRequired, because marshalling to a disposed form would throw.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke is used, so a worker-thread caller does not wait for the UI thread.
                BeginInvoke(new Action(RestoreScreenConfigForeground));
                return;
            }
            if (!Visible)
            {
                return;
            }
            // Activation failures are only logged, so restoring focus never breaks the caller's
            // flow.
            try
            {
                BringToFront();
                Activate();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("Form_LEDScreenConfig >> RestoreScreenConfigForeground >> " + ex.ToString());
            }
        }

        /// <summary>
        /// 选中页改变
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.TabsAndBackup.cs holds fuller
        private void tabControl_LEDSCreenConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab changes made during the online check are ignored completely, so the buttons and
            // size set before it stay as they are.
            if (IsOnlineCheck)
            {
                return;
            }

            // The tab Tag must hold a boxed int; a value of 1 marks the receiving-card page, and
            // any other value takes the sender-side layout.
            if ((int)tabControl_LEDSCreenConfig.SelectedTab.Tag != 1)
            {
                crystalButton_NcpManager.Visible = false;

                if (_hwCardType == NSCardType.NovaStar_X316)
                {
                    if (tabControl_LEDSCreenConfig.SelectedIndex == 0)
                    {
                        crystalButton_returnFactory.Visible = true;
                        this.Size = new System.Drawing.Size(833, 730);
                    }
                    else
                    {
                        crystalButton_returnFactory.Visible = false;
                        this.Size = new System.Drawing.Size(1024, 720);
                    }
                }
                else if (HardwareInfo.HardwareInfoList.IsAsynchronous(Convert.ToInt32(_hwCardType)) && !CustomTransform.IsTUDevice(_hwCardType) && !CustomTransform.IsMeeASync(_hwCardType))
                {
                    AsynchronousShow();
                }
                else if (tabControl_LEDSCreenConfig.SelectedIndex == 2)
                {
                    ConComButtonDisplay(true);

                    crystalButton_returnFactory.Visible = true;
                    RecoverVisible();
                    this.Size = new System.Drawing.Size(1024, 720);
                }
                else
                {
                    SetSynSenderTab();
                }
            }
            else
            {
                if (((ScanBdShow == ScanBdShowType.Hori) || (ScanBdShow == ScanBdShowType.Vert)) && _curScanBdIsNcp)
                {
                    ConComButtonDisplay(false);

                    UC_NcpManager.Visible = true;
                    panel_ncp.Visible = true;
                    panel_rcfgx.Visible = false;
                    UC_ScanBoardConfig.Visible = false;
                    crystalButton_NcpManager.Visible = false;
                    crystalButton_backUpSystemConfig.Visible = false;
                    crystalButton_recoverSystemConfig.Visible = false;
                }
                else
                {
                    UC_NcpManager.Visible = false;
                    panel_ncp.Visible = false;
                    panel_rcfgx.Visible = true;
                    UC_ScanBoardConfig.Visible = true;
                    crystalButton_NcpManager.Visible = true;
                    ConComButtonDisplay(true);
                }

                crystalButton_returnFactory.Visible = false;

                UpdateUCSize();
            }

            // A configuration loaded from file always hides the NCP manager button.
            if (IsFileLoad)
            {
                crystalButton_NcpManager.Visible = !IsFileLoad;
            }
            // Checked last, so that for unsupported devices it overrides every visibility set
            // above.
            if (CustomTransform.IsNotSupportNcpManageDevice(_hwCardType))
            {
                crystalButton_NcpManager.Visible = false;
            }
        }
#endif


        void AsynchronousShow()
        {
            if (tabControl_LEDSCreenConfig.SelectedIndex == 0)
            {
                crystalButton_returnFactory.Visible = false;
                this.Size = new System.Drawing.Size(833, 730);
            }
            else
            {
                crystalButton_returnFactory.Visible = false;
                // Factory reset is offered only when the sender reports the return-factory
                // function; otherwise the button stays hidden.
                crystalButton_returnFactory.Visible = HWConfigAccessor.Accessors.FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.ReturnFactory, _selectedPortName, 0);
                this.Size = new System.Drawing.Size(1024, 720);
            }

            
            ConComButtonDisplay(true);
        }


        /// <summary>
        /// 根据屏体情况更新界面大小
        /// </summary>
        void UpdateUCSize()
        {
            if (UC_NcpManager.Visible)
            {
                this.Size = new System.Drawing.Size(833, 730);
            }
            else
            {
                // Cabinet-tool driver chips need 260 more pixels of width on both the form and the
                // control; the height is 575 + 66 = 641 either way.
                if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DriverChipType.IsCabinetToolChip == true)
                {
                    this.Size = new System.Drawing.Size(833 + 260, 750);
                    UC_ScanBoardConfig.Width = 806 + 260;
                }
                else
                {
                    this.Size = new System.Drawing.Size(833, 750);
                    UC_ScanBoardConfig.Width = 806;
                }

                UC_ScanBoardConfig.Height = 575 + 66;
            }
        }

        /// <summary>
        /// 设置备份与还原按钮可见性
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.TabsAndBackup.cs holds fuller
        void RecoverVisible()
        {
            // Ports not in the equipment table leave the backup and restore buttons as they were.
            if(_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                ResetBackAndRecoverVisible(CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_selectedPortName].ModuleID));
            }
        }

        void SetSynSenderTab()
        {
            crystalButton_NcpManager.Visible = false;
            ConComButtonDisplay(true);
            crystalButton_returnFactory.Visible = true;
            // The page's first control is taken as the sender-card control; anything else gives
            // null and the audio refresh is skipped.
            UC_SendCard uc = tabControl_LEDSCreenConfig.TabPages[tabControl_LEDSCreenConfig.SelectedIndex].Controls[0] as UC_SendCard;
            if (uc != null)
            {
                uc.AudioUIRefresh();
            }
            RecoverVisible();
            // Only the width is set here, so the height stays as the previous page left it.
            this.Width = 720;
        }

        /// <summary>
        /// 切换按钮显示状态
        /// </summary>
        /// <param name="flag"></param>
        void ConComButtonDisplay(bool flag)
        {
            // A chained assignment, so all four buttons always share one visibility.
            this.crystalButton_saveToHW.Visible = this.crystalButton_closeFrm.Visible
                = this.crystalButton_saveSysConfig.Visible = this.crystalButton_exportScreenConfig.Visible = flag;
        }
#endif

        #region 保存导入系统配置信息

        /// <summary>
        /// 保存系统配置
        /// </summary>
        private void SaveSystemConfig()
        {
            var saveFileName = "";

            bool canWrite = true;
            string localizedText = string.Empty;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                if (!CustomTransform.GetLanguageString("SystemProfiles", HsLangTable, out localizedText))
                {
                    localizedText = "系统配置文件";
                }

                saveFileDialog.Filter = localizedText + "(*.scfg)|*.scfg";
                saveFileDialog.DefaultExt = ".scfg";
                // A cancelled dialog returns before the try block, so no success or failure
                // message is shown.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                saveFileName = saveFileDialog.FileName;
            }

            try
            {
                SystemParameterConfig sysConfig = new SystemParameterConfig();
                sysConfig.CaptureScreenFrame = UC_LEDScreenConfig_Multiply.FrameRate;
                sysConfig.ReduInfoList = _senderReduInfoList;
                sysConfig.SacnBdProp = _scanBdProperty;

                byte[] screenCfg;
                // The result decides which message the finally block shows.
                canWrite = SoftWareSpaceAnalyser.DviScreenInfoToArray(_graphicsDVIInfo, UC_LEDScreenConfig_Multiply.LedDisplayList, new List<SenderModulationInfo>(), out screenCfg);
                sysConfig.ScreenCfgInfo = screenCfg;
                

                if (CustomTransform.IsSupportSync(_hwCardType))
                {
                    sysConfig.SyncVideoData = UC_LEDScreenConfig_Multiply.GetVideoSyncData();
                }

                // StreamWriter overwrites an existing file of the same name.
                using (StreamWriter streamWriter = new StreamWriter(saveFileName))
                {
                    // The XmlWriter is disposed before the StreamWriter, so the XML is flushed
                    // before the file closes.
                    using (XmlWriter xmlWriter = XmlWriter.Create(streamWriter))
                    {
                        SystemParameterConfigXmlSerializer.Get().Serialize(xmlWriter, sysConfig);
                    }
                }
            }
            catch (Exception exc)
            {
                SystemLogCtrl.Error(exc.ToString());
                canWrite = false;
            }
            finally
            {
                if (!canWrite)
                {
                    if (!CustomTransform.GetLanguageString("SaveSysProfilesFailed", HsLangTable, out localizedText))
                    {
                        localizedText = "保存系统配置文件失败！";
                    }
                    ShowCustomMessageBox(this, localizedText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    using (FrmSaveLocalSuccessTip successTipForm = new FrmSaveLocalSuccessTip())
                    {
                        successTipForm.StartPosition = FormStartPosition.CenterParent;
                        successTipForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="saveFileName">保存文件的文件名</param>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.TabsAndBackup.cs holds fuller
        public void SaveSystemConfig(string saveFileName)
        {
            // Errors here are only logged; nothing is shown to the user or returned to the caller.
            try
            {
                SystemParameterConfig sysConfig = new SystemParameterConfig();
                sysConfig.CaptureScreenFrame = UC_LEDScreenConfig_Multiply.FrameRate;
                sysConfig.ReduInfoList = _senderReduInfoList;
                sysConfig.SacnBdProp = _scanBdProperty;

                byte[] screenCfg;
                SoftWareSpaceAnalyser.DviScreenInfoToArray(_graphicsDVIInfo, UC_LEDScreenConfig_Multiply.LedDisplayList, new List<SenderModulationInfo>(), out screenCfg);
                sysConfig.ScreenCfgInfo = screenCfg;

                if (CustomTransform.IsSupportSync(_hwCardType))
                {
                    sysConfig.SyncVideoData = UC_LEDScreenConfig_Multiply.GetVideoSyncData();
                }

                using (StreamWriter streamWriter = new StreamWriter(saveFileName))
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(streamWriter))
                    {
                        SystemParameterConfigXmlSerializer.Get().Serialize(xmlWriter, sysConfig);
                    }
                }
            }
            catch (Exception exc)
            {
                SystemLogCtrl.Error(exc.ToString());
            }
        }
#endif
        #endregion

        #region 点击事件集合

        private void crystalButton_exportScreenConfig_Click(object sender, EventArgs e)
        {
            // JT cards whose version does not allow this operation are stopped before any export
            // data is collected.
            if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
            {
                var jtCardLowerVer = SystemConfig.PingBossHelper.GetLanguageInfo_PingBossServer("JTCardLowerVersion", "终端版本过低，请先升级到 JT1.9.4 及以上版本！");
                ShowCustomMessageBox(this, jtCardLowerVer, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            BackUpFromParam BackUp = createCareParam();
            Form_ExportScreenMonitorData frm;
            // The proxy is passed only when it implements the async-device interface; otherwise
            // the export form gets null.
            if (_serverProxy is ILCTServerMessageProxyAsyncDevice)
            {
                frm = new Form_ExportScreenMonitorData(this, BackUp, (ILCTServerMessageProxyAsyncDevice)_serverProxy);
            }
            else
            {
                frm = new Form_ExportScreenMonitorData(this, BackUp, null);
            }
            frm.StartPosition = FormStartPosition.CenterScreen;
            // With no async device logged in, the sync sender's SN is recorded as the logged-in
            // device before the export form opens.
            DeviceDetail.IsSyncDevice = !AsyncDeviceDetail.IsLogined;
            if (!AsyncDeviceDetail.IsLogined)
            {
                SystemLogCtrl.Info($"current logined is SyncDevice, sn: {SenderProp.SN}");
                DeviceDetail.LoginedDeviceSn = SenderProp.SN;
            }
            else
            {
                SystemLogCtrl.Info("logined is ASyncDevice");
            }
            frm.ShowDialog();
        }
        #endregion
    }
}
