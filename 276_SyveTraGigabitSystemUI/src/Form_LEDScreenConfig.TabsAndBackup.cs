using Nova.GigabitController;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.SystemConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.CloudServerManager;
using Pathype = Novc.Platform.DAL.Player.Access.SyveTra.RecoverScreen.Pathype;
using NcpScanBdShowType = SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        /// <summary>
        /// 显示设置进度框
        /// </summary>
        /// <param name="msg">参数信息</param>
        protected virtual void SetProcessInfo(string msg)
        {
            // When called from a worker thread, this re-enters itself on the UI thread through
            // Invoke.
            if (!InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                SetProcessInfoDele dele = new SetProcessInfoDele(SetProcessInfo);
                this.Invoke(dele, new object[] { msg });
            }
        }

        /// <summary>
        /// 关闭显示进度对话框
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveCallbacks.cs holds fuller
        protected virtual void CloseProcessForm()
        {
            if (_processForm != null)
            {
                if (!_processForm.InvokeRequired)
                {
                    // The null check is repeated because this point is reached again after
                    // marshalling, and the form may have been closed by then.
                    if (_processForm != null && !_processForm.IsDisposed)
                    {
                        // TopMost is cleared before the progress form closes, so this dialog does
                        // not stay above other windows.
                        this.TopMost = false;
                        _processForm.Close();
                        _processForm.Dispose();
                        // The field is set to null so that later calls do nothing instead of
                        // touching a disposed form.
                        _processForm = null;
                    }
                }
                else
                {
                    CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                    _processForm.Invoke(dele);
                }
            }
        }
#endif

        private void tabControl_LEDSCreenConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While an online check is running, tab changes leave the buttons and layout as they
            // are.
            if (IsOnlineCheck)
            {
                return;
            }
            // The tab Tag holds a TableType value, not a page index, so tabs are told apart by Tag
            // and not by position.
            if ((int)tabControl_LEDSCreenConfig.SelectedTab.Tag != (int)tabPage_ReceiveCard.Tag)
            {
                crystalButton_NcpManager.Visible = false;
                #region 其他的就按照正常显示
                // DB cards show the restore-factory button only on the first tab, which uses the
                // smaller 833x730 size.
                if ((int)_hwCardType == (int)NSCardType.DBCard)
                {
                    if (tabControl_LEDSCreenConfig.SelectedIndex == 0)
                    {
                        crystalButton_returnFactory.Visible = true;
                        this.Size = new Size(833, 730);
                    }
                    else
                    {
                        crystalButton_returnFactory.Visible = false;
                        this.Size = new Size(1024, 720);
                    }
                }
                else if (SyveTra.GigabitSystem.Common.HardwareInfo.HardwareInfoList.IsAsynchronous(Convert.ToInt32(_hwCardType)) && !CustomTransform.IsTUDevice(_hwCardType))
                {
                    if (tabControl_LEDSCreenConfig.SelectedIndex == 0)
                    {
                        crystalButton_returnFactory.Visible = false;
                        this.Size = new Size(833, 730);
                    }
                    else
                    {
                        #region 异步同步控制卡统一为控制屏=》发送卡配置界面，添加定时定亮功能，所以异步卡每次切换到该页面时需要根据是否支持来设置定时定亮功能按钮是否可见
                        {
                            // On asynchronous cards the restore-factory button stands for the
                            // timed brightness function, so it is shown only when the sender
                            // supports TimerSwitch.
                            crystalButton_returnFactory.Visible = FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.TimerSwitch, _selectedPortName, 0);
                        }
                        #endregion
                        this.Size = new System.Drawing.Size(1024, 720);
                        ConComButtonDisplay(true);
                    }
                }
                else // 同步卡
                {
                    #region Bug 1421

                    // 上电设定 和 定时定亮 合并到同步卡的发送卡配置界面里面
                    if (tabControl_LEDSCreenConfig.SelectedIndex == 2)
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
                    #endregion
                }
                #endregion
            }
            else
            {
                #region Scanboard Tab(控制卡和显示屏配置界面)
                #region NCP扫描箱界面切换

                // The NCP manager replaces the receiving-card view only when scan board loading is
                // None or unlocked and the current board is NCP; ncpshow repeats this same rule.
                if (ScanBdShow == NcpScanBdShowType.None
                    || ScanBdShow == NcpScanBdShowType.InConnection_Unlock)
                {
                    if (_curScanBdIsNcp)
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
                        ConComButtonDisplay(true);
                        if (ScanBdShow == NcpScanBdShowType.InConnection)
                        {
                            crystalButton_NcpManager.Visible = false;
                        }
                        else if (ScanBdShow == NcpScanBdShowType.InConnection_UnknowZipType || ScanBdShow == NcpScanBdShowType.ReadFileFailed)
                        {
                            crystalButton_NcpManager.Visible = true;
                        }
                        else
                        {
                            crystalButton_NcpManager.Visible = true;
                        }
                    }
                }
                else
                {
                    ncpshow();
                }
                #endregion
                crystalButton_returnFactory.Visible = false;
                this.Size = new System.Drawing.Size(833, 730);
                #endregion
            }
            // When the data comes from a file, the NCP button is always hidden, whatever was set
            // above.
            if (IsFileLoad)
            {
                this.crystalButton_NcpManager.Visible = !IsFileLoad;
            }
            #region 产测界面不显示按钮

            // The production-test build hides the restore-factory, export and save buttons and
            // then returns, so it must stay the last step.
            if (Nova.Lct.Framework.Global.Global.G_ProductType == Nova.Lct.Framework.Common.ProductType.MANUTEST)
            {
                this.crystalButton_returnFactory.Visible = false;
                this.crystalButton_exportScreenConfig.Visible = false;
                this.crystalButton_saveSysConfig.Visible = false;
                this.Size = new System.Drawing.Size(833, 727);
                ncpshow();
                return;
            }
            #endregion
        }

        private void ncpshow()
        {
            if ((ScanBdShow == NcpScanBdShowType.None
            || ScanBdShow == NcpScanBdShowType.InConnection_Unlock) && _curScanBdIsNcp)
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
                ConComButtonDisplay(true);
                if (ScanBdShow == NcpScanBdShowType.InConnection)
                {
                    crystalButton_NcpManager.Visible = false;
                }
                else if (ScanBdShow == NcpScanBdShowType.InConnection_UnknowZipType || ScanBdShow == NcpScanBdShowType.ReadFileFailed)
                {
                    crystalButton_NcpManager.Visible = true;
                }
                else
                {
                    crystalButton_NcpManager.Visible = true;
                }
            }
        }
        /// <summary>
        /// 刷新备份，恢复控件的可见性
        /// </summary>
        private void RecoverVisible()
        {
            // Ports not listed in the equipment table keep their current backup and recover button
            // visibility.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
            {
                ResetBackAndRecoverVisible(CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[_selectedPortName].ModuleID));
            }
        }
        /// <summary>
        /// 设置同步卡(单发卡)追加的页面控制
        /// </summary>
        private void SetSynSenderTab()
        {
            crystalButton_NcpManager.Visible = false;
            ConComButtonDisplay(true);
            crystalButton_returnFactory.Visible = true;
            #region 刷新数字音频页面
            // This assumes the first control on the selected page is the sender card view; any
            // other page is skipped through the null check.
            UC_SendCard ucSendCard = tabControl_LEDSCreenConfig.TabPages[tabControl_LEDSCreenConfig.SelectedIndex].Controls[0] as UC_SendCard;
            if (ucSendCard != null)
            {
                // The audio view must be refreshed first, otherwise it shows default values.
                ucSendCard.AudioUIRefresh(); //必须前项刷新，否则数据显示为默认状态
            }
            #endregion
            this.RecoverVisible();
            // Only the width is set here, so the height stays as it was before.
            this.Width = 720;
        }

        /// <summary>
        /// 显示确定按钮和关闭按钮
        /// </summary>
        /// <param name="flag">隐藏或显示</param>
        private void ConComButtonDisplay(bool flag)
        {
            // The export and save buttons are always hidden, whatever the flag is; only the
            // save-to-hardware and close buttons follow it.
            crystalButton_exportScreenConfig.Visible = crystalButton_saveSysConfig.Visible = false;

            crystalButton_saveToHW.Visible = crystalButton_closeFrm.Visible = flag;
        }

        /// <summary>
        /// 保存系统配置文件
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveCallbacks.cs holds fuller
        private void SaveSystemConfig()
        {
            string saveFileName = "";
            bool isSucess = true;
            string promptInfo = string.Empty;
            using (SaveFileDialog FD = new SaveFileDialog())
            {
                if (!CustomTransform.GetLanguageString("SystemProfiles", HsLangTable, out promptInfo)) //系统配置文件
                {
                    promptInfo = "系统配置文件";
                }
                FD.Filter = promptInfo + "(*.scfg)|*.scfg";
                FD.DefaultExt = ".scfg";
                if (FD.ShowDialog() != DialogResult.OK) return;
                saveFileName = FD.FileName;
            }
            try
            {
                SystemParameterConfig sysConfig = new SystemParameterConfig();
                sysConfig.CaptureScreenFrame = UC_LEDScreenConfig_Multiply.FrameRate;
                sysConfig.ReduInfoList = _senderReduInfoList;
                sysConfig.SacnBdProp = this._scanBdProperty;
                byte[] screenConfigArray;
                // The return value is kept, but the serialize step below overwrites it with true
                // when it does not throw, so a false result here is not reported.
                isSucess = SoftWareSpaceAnalyser.DviScreenInfoToArray(this._graphicsDVIInfo, UC_LEDScreenConfig_Multiply.LedDisplayList, new List<SenderModulationInfo>(), out screenConfigArray);
                sysConfig.ScreenCfgInfo = screenConfigArray;

                if (CustomTransform.IsSupportSync(_hwCardType))
                {
                    sysConfig.SyncVideoData = this.UC_LEDScreenConfig_Multiply.GetVideoSyncData();
                }

                using (StreamWriter streamW = new StreamWriter(saveFileName))
                {
                    XmlWriter.Create(streamW);
                    // The chip extension types are passed to XmlSerializer so that derived
                    // property objects inside the config can be serialized.
                    List<Type> list = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());

                    Type[] arr = list.ToArray() as Type[];
                    XmlSerializer xs = new XmlSerializer(typeof(SystemParameterConfig), arr);
                    xs.Serialize(streamW, sysConfig);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                isSucess = false;
            }
            finally
            {
                // The message depends on the flag because a cancelled dialog returns before the
                // try, so this block only runs once a file name was chosen.
                if (!isSucess)
                {
                    //保存系统配置文件失败！
                    if (!CustomTransform.GetLanguageString("SaveSysProfilesFailed", HsLangTable, out promptInfo))
                    {
                        promptInfo = "保存系统配置文件失败！";
                    }
                    ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                else
                {
                    using (FrmSaveLocalSuccessTip frm = new FrmSaveLocalSuccessTip())
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                }
            }
        }
#endif

        /// <summary>
        /// 保存系统配置文件
        /// </summary>
        public void SaveSystemConfig(string saveFileName)
        {
            string promptInfo = string.Empty;
            StreamWriter streamW = null;
            try
            {
                SystemParameterConfig sysConfig = new SystemParameterConfig();
                sysConfig.CaptureScreenFrame = this.UC_LEDScreenConfig_Multiply.FrameRate;
                sysConfig.ReduInfoList = _senderReduInfoList;
                sysConfig.SacnBdProp = this._scanBdProperty;
                byte[] screenBytes;
                SoftWareSpaceAnalyser.
                    DviScreenInfoToArray(this._graphicsDVIInfo,
                        UC_LEDScreenConfig_Multiply.LedDisplayList,
                        new List<SenderModulationInfo>(), out screenBytes);
                sysConfig.ScreenCfgInfo = screenBytes;

                if (CustomTransform.IsSupportSync(_hwCardType))
                {
                    sysConfig.SyncVideoData = this.UC_LEDScreenConfig_Multiply.GetVideoSyncData();
                }

                // This overload reports nothing to the user; failures are only logged.
                streamW = new StreamWriter(saveFileName);
                XmlWriter.Create(streamW);
                List<Type> list = new List<Type>(ChipDataMaker.GetExtendPropertyTypeArr());
                XmlSerializer xs = new XmlSerializer(typeof(SystemParameterConfig), list.ToArray());
                xs.Serialize(streamW, sysConfig);
                streamW.Close();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
            finally
            {
                if (streamW != null)
                {
                    streamW.Close();
                    streamW.Dispose();
                }
            }
        }

        /// <summary>
        /// 导出屏体监控数据
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.SaveCallbacks.cs holds fuller
        private void crystalButton_exportScreenConfig_Click(object sender, EventArgs e)
        {
            // Terminals that are too old are blocked before any export or save is started.
            if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
            {
                string promptInfo = PingBossHelper.GetLanguageInfo_PingBossServer("JTCardLowerVersion", "终端版本过低，请先升级到 JT1.9.4 及以上版本！");
                ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            BackUpFromParam param = createCareParam();
            Form_ExportScreenMonitorData frmExport;
            if (_serverProxy is ILCTServerMessageProxyAsyncDevice)
            {
                frmExport = new Form_ExportScreenMonitorData(this, param, (ILCTServerMessageProxyAsyncDevice)_serverProxy);
            }
            else
            {
                frmExport = new Form_ExportScreenMonitorData(this, param, null);
            }
            frmExport.StartPosition = FormStartPosition.CenterScreen;
            // For synchronous devices the sender's serial number is recorded as the logged-in
            // device before the export dialog opens.
            if (!AsyncDeviceDetail.IsLogined)
            {
                SystemLogCtrl.Info(string.Format("current logined is SyncDevice, sn: {0}", SenderProp.SN));
                DeviceDetail.LoginedDeviceSn = SenderProp.SN;
            }
            else
            {
                SystemLogCtrl.Info("logined is ASyncDevice");
            }
            frmExport.ShowDialog();
        }
#endif

        /// <summary>
        /// 保存系统配置文件按钮
        /// </summary>
        private void crystalButton_saveSysConfig_Click(object sender, EventArgs e)
        {
            if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
            {
                string promptInfo = PingBossHelper.GetLanguageInfo_PingBossServer("JTCardLowerVersion", "终端版本过低，请先升级到 JT1.9.4 及以上版本！");
                ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // When a backup to the cloud is prepared, the cloud dialog takes the place of the
            // local save; the local file is written only when no backup data is available.
            if (SystemConfigHelper.EnablePBWhenSaveFileFirst)
            {
                List<ServerScreenInfo> serverScreens = new List<ServerScreenInfo>();
                if (Form_SaveBackUpToICare.GetBackupData(createCareParam(), ref serverScreens))
                {
                    SaveBackUpToCare(serverScreens, false);
                    return;
                }
                SaveSystemConfig();
            }
            else
            {
                SaveSystemConfig();
            }
        }

        #region 保存配置到云端
        /// <summary>
        /// 保存系统配置文件的时候保存配置到云端
        /// </summary>
        /// <param name="serverScreens"></param>
        /// <param name="isClosing"></param>
        private void SaveBackUpToCare(List<ServerScreenInfo> serverScreens, bool isClosing)
        {
            SystemLogCtrl.Info("Form_LEDScreenConfig: 保存配置文件时：");
            BackUpFromParam param = createCareParam();
            // 先判断是否已经连接过异步卡, 决定平点界面是否显示；
            if (AsyncDeviceDetail.IsLogined)
            {
                // Each device kind has separate switches for the closing path and the first-save
                // path, chosen by isClosing.
                if ((isClosing && SystemConfigHelper.EnablePBWhenFormClosing_ASyncCard) || (!isClosing && SystemConfigHelper.EnablePBWhenSaveFileFirst_ASyncCard))
                {
                    // 异步卡升级后是否需要点击“重新发送”呢
                    if (!IsUpgradeToCloseThisForm)
                    {
                        if (AsyncDeviceVersion.Instance().IsJTCard && !AsyncDeviceVersion.Instance().JTCardAllowOpt)
                        {
                            return;
                        }

                        Form_SaveAsyncCardBackUpToICare dlg = new Form_SaveAsyncCardBackUpToICare(this, param, serverScreens, _serverProxy as ILCTServerMessageProxyAsyncDevice);
                        dlg.mSelectedNode = mSelectNode;
                        dlg.StartPosition = FormStartPosition.CenterScreen;
                        dlg.ShowDialog();
                    }
                }
            }
            else if (AsyncDeviceDetail.IsDemoLogined)
            {
                if ((isClosing && SystemConfigHelper.EnablePBWhenFormClosing_Demo) || (!isClosing && SystemConfigHelper.EnablePBWhenSaveFileFirst_Demo))
                {
                    Form_SaveDemoBackUpToICare dlg = new Form_SaveDemoBackUpToICare(this, param, serverScreens);
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowDialog();
                }
            }
            else // 判断同步卡
            {
                List<string> repeatSn = new List<string>();

                // A duplicate serial number only triggers a warning; the backup dialog may still
                // open afterwards.
                if (PingBossHelper.CheckSnExistRepeat(out repeatSn))
                {
                    CustomMessageBox.ShowCustomMessageBox(
                          this.ParentForm,
                          PingBossHelper.GetLanguageInfo_PingBossServer(
                              "SNRepeatAlarm",
                              "检测到设备唯一标识异常，可能造成备份数据失败，请及时联系示例公司400-555-0100协助处理"),
                          "",
                          MessageBoxButtons.OK,
                          MessageBoxIconType.Error);
                }
                // 统一使用配置信息界面：隔时备份判断
                if ((isClosing && SystemConfigHelper.EnablePBWhenFormClosing_SyncCard)
                    || (!isClosing && SystemConfigHelper.EnablePBWhenSaveFileFirst_SyncCard))
                {
                    SystemLogCtrl.Info("Form_LEDScreenConfig: 保存系统文件到云端界面：form_SaveBackUp开始准备实例化");
                    Form_SaveBackUpToICare dlg = new Form_SaveBackUpToICare(this, param, serverScreens);
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.ShowDialog();
                }
            }
        }
        #endregion

        /// <summary>
        /// 恢复屏体
        /// </summary>
        private void crystalButton_recoverScreen_Click(object sender, EventArgs e)
        {
            try
            {
                using (Form_RecoverScreen frm = new Form_RecoverScreen())
                {
                    frm.ShowInTaskbar = false;
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.MaximizeBox = false;
                    frm.MinimizeBox = false;
                    frm.UpdateLanguage();
                    frm.UpdateFont();
                    if (frm.ShowDialog(this.ParentForm) != DialogResult.OK)
                        return;
                }
                // The temp file is written asynchronously and CompleteSaveRCFGX is called with its
                // path once the write finishes.
                UC_ScanBoardConfig.GetRCFGXTempFile(CompleteSaveRCFGX);
            }
            catch (Exception)
            {
                // Any exception while showing the dialog or building the temp file removes the
                // temp files so no partial files are left behind.
                DelTempFile();
            }
        }
        /// <summary>
        /// 保存临时文件后执行
        /// </summary>
        /// <param name="path"></param>
        private void CompleteSaveRCFGX(string path)
        {
            // A null or empty path means the temp file was not created; this callback may arrive
            // off the UI thread, so the prompt is invoked.
            if (string.IsNullOrEmpty(path))
            {
                this.Invoke(new MethodInvoker(() => { this.PromptFail(); }));
                return;
            }

            string strTmp;
            if (!CustomTransform.GetLanguageString("SetBackUpInfo", HsLangTable, out strTmp))
                strTmp = "正在设置备份信息";

            // The upload is queued before the progress form is shown; if ShowProcessForm blocks,
            // the worker still runs and closes the form when it is done.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.AsyncRecover), path);
            ShowProcessForm(strTmp, false);
        }
        /// <summary>
        /// 上传rcfgx文件到终端指定路径
        /// </summary>
        /// <param name="rcfgxPath"></param>
        private void AsyncRecover(Object rcfgxPath)
        {
            string path = rcfgxPath.ToString();
            AsyncTerminalPath.GetTerminalPath(
                this.SenderProp.SN,
                Pathype.RecoverScreen,
                (result) =>
                {
                    // Each step runs in the callback of the one before: fetch the terminal path,
                    // upload the file, then set it as the backup screen.
                    Thread.Sleep(200);
                    if (result.IsSucess)
                    {
                        // The remote name is built from the terminal path plus the same temp base
                        // name used locally, with the .rcfgx extension.
                        asyncFTPPath = result.TerminalPathAddr + ConstValue.TEMP_ASYFILENAME + ".rcfgx";
                        AsyncDeviceFtp.Instance.UpLoadAsync(path, asyncFTPPath, null, null, null, () =>
                        {
                            TerminalPath t_path = new TerminalPath()
                            {
                                TerminalPathAddr = asyncFTPPath
                            };
                            AsyncRecoverScreen.SetBackUpScreen(this.SenderProp.SN, t_path, (backUpResult) =>
                             {
                                 // The temp files are deleted whatever the backup result is,
                                 // before the result is shown.
                                 DelTempFile();

                                 // CloseProcessForm marshals to the progress form's own thread, so
                                 // it is safe to call from this callback thread.
                                 CloseProcessForm();
                                 if (!backUpResult.IsSucess)
                                 {
                                     // Message boxes must be shown on the UI thread, so every
                                     // prompt from a background callback goes through Invoke.
                                     this.Invoke(new MethodInvoker(() => { this.PromptFail(); }));
                                 }
                                 else
                                 {
                                     this.Invoke(new MethodInvoker(() => { this.PromptSuccess(); }));
                                 }
                             });
                        }, OnFileTransferFiled);
                    }
                    else
                    {
                        // When the path lookup fails the progress form is closed here, since the
                        // upload chain that would close it never starts.
                        CloseProcessForm();
                        this.Invoke(new MethodInvoker(() => { this.PromptFail(); }));
                    }
                }
            );
        }
        /// <summary>
        /// 删除app目录恢复屏体的临时文件
        /// </summary>
        private void DelTempFile()
        {
            // One base name is shared by the .xml, .bin and .rcfgx temp files, so all three are
            // removed together.
            string tempFilePath = ConstValue.TEMP_FOLDER + ConstValue.TEMP_ASYFILENAME;
            if (File.Exists(tempFilePath + ".xml"))
                File.Delete(tempFilePath + ".xml");
            if (File.Exists(tempFilePath + ".bin"))
                File.Delete(tempFilePath + ".bin");
            if (File.Exists(tempFilePath + ".rcfgx"))
                File.Delete(tempFilePath + ".rcfgx");
        }
        /// <summary>
        /// 提示设置失败
        /// </summary>
        private void PromptFail()
        {
            string promptInfo = "";
            if (!CustomTransform.GetLanguageString("SetTerminalBackUpFaile", HsLangTable, out promptInfo))
            {
                promptInfo = "备份设置失败！";
            }
            ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }
        /// <summary>
        /// 提示成功
        /// </summary>
        private void PromptSuccess()
        {
            string promptInfo = "";
            if (!CustomTransform.GetLanguageString("SetTerminalBackUpSuccess", HsLangTable, out promptInfo))
            {
                promptInfo = "备份设置成功！";
            }
            ShowCustomMessageBox(this, promptInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }
        /// <summary>
        /// 异常处理
        /// </summary>
        private void OnFileTransferFiled(string description, int errorCode)
        {
            // The failure prompt is invoked before the progress form is closed, so the prompt may
            // appear while the progress form is still open.
            this.Invoke(new MethodInvoker(() => { this.PromptFail(); }));
            CloseProcessForm();
        }

        #region 针对不同长度的扫描板限制一个刷新频率的范围

        /// <summary>
        /// 检查已选扫描板的刷新频率是否适合
        /// </summary>
        /// <returns>是否超出范围</returns>
        public bool SetRefreshRateLimit(ChipType chiptype, int RefreshRate, out bool IsSend)
        {
            // This always sets IsSend to true and returns true, so IsNoGone never shows its
            // warning.
            IsSend = true;
            return IsSend;
        }

        /// <summary>
        ///  刷新频率是否超出范围
        /// </summary>
        private bool IsNoGone()
        {
            bool limit_Flag = true;
            if (_scanBdProperty != null)
            {
                SetRefreshRateLimit(_scanBdProperty.StandardLedModuleProp.DriverChipType, this.RefreshRate(), out limit_Flag);
                if (!limit_Flag)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        _refreshIsValid,
                        _refreshIsValidAlert,
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            return limit_Flag;
        }

        /// <summary>
        /// Calculates the screen's refresh rate
        /// </summary>
        /// <returns>Screen's refresh rate</returns>
        private int RefreshRate()
        {
            // The refresh rate is refreshes per frame times 60; for example, 16 refreshes give
            // 960.
            int result = this._scanBdProperty.RefNumPerVs * 60;
            return result;
        }
        #endregion
        /// <summary>
        /// 刷新备份恢复按钮的可见状态
        /// </summary>
        /// <param name="cardType">发送卡类型</param>
        private void ResetBackAndRecoverVisible(NSCardType cardType)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ResetBackAndRecoverVisible(cardType); }));
                return;
            }
            // Backup and recover are offered only for MRV320 and CAS320M, and never while the NCP
            // manager is shown.
            if ((int)cardType == (int)NSCardType.MRV320 || (int)cardType == (int)NSCardType.CAS320M)
            {
                if(!UC_NcpManager.Visible)
                {
                    crystalButton_backUpSystemConfig.Visible = true;
                    crystalButton_recoverSystemConfig.Visible = true;
                }
                else
                {
                    crystalButton_backUpSystemConfig.Visible = false;
                    crystalButton_recoverSystemConfig.Visible = false;
                }
            }
            else
            {
                crystalButton_backUpSystemConfig.Visible = false;
                crystalButton_recoverSystemConfig.Visible = false;
            }
        }

        /// <summary>
        /// 备份系统信息
        /// </summary>
        private void crystalButton_backUpSystemConfig_Click(object sender, EventArgs e)
        {
            // The sender selection dialog appears only when the port reports more than one sender;
            // otherwise index 0 is used.
            if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName) && _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount > 1)
            {
                using (Form_SelectBackUpSender frmBackUp = new Form_SelectBackUpSender())
                {
                    frmBackUp.ShowInTaskbar = false;
                    frmBackUp.StartPosition = FormStartPosition.CenterParent;
                    frmBackUp.MaximizeBox = false;
                    frmBackUp.MinimizeBox = false;
                    frmBackUp.SenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    frmBackUp.EquipmentList = _serverProxy.EquipmentTable[_selectedPortName].EquipmentInfoList;
                    frmBackUp.UpdateLanguage();
                    frmBackUp.UpdateFont();
                    if (frmBackUp.ShowDialog(this.ParentForm) != DialogResult.OK)
                        return;
                    // A cancelled selection returns before anything is stopped or queued, so
                    // monitoring stays untouched.
                    _backUpSendIndex = frmBackUp.SenderIndex;
                }
            }
            else
            {
                _backUpSendIndex = 0;
            }
            // Monitor data sending is stopped before the backup request is queued; the flag
            // records that it was stopped by this dialog.
            MonitorClientManager.MonitorClient.Instance().StopMonitorDataSend("BackUpSystemConfig");
            _isStopMonitor = true;

            // The backup runs on a pool thread so the UI thread stays free to show and update the
            // progress form opened below.
            ThreadPool.QueueUserWorkItem(
                new WaitCallback(BackUpThreadCabllBack),
                _backUpSendIndex);

            ProcessFrmShow(ShowType.IsShow, "Start");
            // Exit is blocked only after the form is shown, so the user cannot close it while the
            // backup request is still running.
            if (_backUpProcessForm != null)
            {
                _backUpProcessForm.IsCanExitBackUpForm = false;
            }
        }
        private void BackUpThreadCabllBack(object state)
        {
            // The queued state is unboxed straight to byte, so _backUpSendIndex must stay a byte
            // field; boxing it as an int would make this cast throw on the worker thread.
            byte sendIndex = (byte)state;
            // The accessor is created once and reused, so the progress handler is attached only
            // once however many backups are run.
            if (_backUpSystemAccessor == null)
            {
                _backUpSystemAccessor = new BackUpSystemParamAccessor(_serverProxy, _selectedPortName);
                _backUpSystemAccessor.ProgressStateTrackingEvent += new ReadSenderPackageEventHandle(ProgressStateTracking);
            }
            // The port name is refreshed on every run because the accessor outlives a single
            // backup and the selected port can change in between.
            _backUpSystemAccessor.SelectedPortName = SelectedPortName;
            _backUpSystemAccessor.RequestBackUpParam(sendIndex);
        }
    }
}
