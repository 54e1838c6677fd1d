using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Windows.Forms;
using Lx.CSharp.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 此窗口为控制系统设置的显示功能类接口
    /// </summary>
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        #region 事件
        #region 备份
        /// <summary>
        /// 进度状态跟踪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ProgressStateTracking(object sender, ReadSenderStateEventArgs args)
        {
            // Progress events arrive on a worker thread. They are re-run on the UI thread with the
            // synchronous Invoke, so the worker stays blocked until this handler returns,
            // including while any modal message box below is open.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    ProgressStateTracking(sender, args);
                }));
                return;
            }
            string info = string.Empty;
            double progress = args.Progress;
            ProgressState requestPackageProgressState = args.RequestPackageProgressState;
            switch (requestPackageProgressState)
            {
                case ProgressState.NoScander:
                    if (!CustomTransform.GetLanguageString("NoScanderUnderSender", HsLangTable, out info))
                    {
                        info = "发送卡下未检测到接收卡，请检查设备连接！";
                    }
                    // The backup dialog may not exist yet if this state arrives before it was
                    // shown, hence the null check.
                    if (_backUpProcessForm != null)
                    {
                        // The dialog is marked as exitable before the modal message box appears,
                        // so the close that follows is allowed.
                        _backUpProcessForm.IsCanExitBackUpForm = true;
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                          info,
                                                          "",
                                                          MessageBoxButtons.OK);
                    // The order is: report, then close the dialog, then resume monitoring. The
                    // resume happens only after the user has dismissed the message box.
                    CloseBackUpProcessForm();
                    // Monitoring is resumed only if this form paused it. The flag is cleared so
                    // that a later terminal state or an exit event does not resume it a second
                    // time.
                    if (_isStopMonitor)
                    {
                        MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                        _isStopMonitor = false;
                    }
                    return;
                case ProgressState.RequestBackUpDataFail:
                    if (!CustomTransform.GetLanguageString("RequestBackUpDataFail", HsLangTable, out info))
                    {
                        info = "请求备份数据失败！";
                    }
                    if (_backUpProcessForm != null)
                    {
                        // After a failed request, Cancel is enabled so the user can leave the
                        // dialog.
                        _backUpProcessForm.IsEnableCancelButton(true);
                        _backUpProcessForm.IsCanExitBackUpForm = true;
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                         info,
                                                         "",
                                                         MessageBoxButtons.OK);
                    CloseBackUpProcessForm();
                    if (_isStopMonitor)
                    {
                        MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                        _isStopMonitor = false;
                    }
                    break;
                case ProgressState.PrepareDataFinish:
                    if (!CustomTransform.GetLanguageString("PrepareDataFinish", HsLangTable, out info))
                    {
                        info = "发送卡准备完备份数据！";
                    }
                    // At this state the card has its data ready. The dialog stays open and the
                    // Save button is offered. Reading only begins after a path is chosen, in
                    // CompleteSelectFilePath.
                    ShowReadBackUpProcessInfo(progress, info);
                    if (_backUpProcessForm != null)
                    {
                        _backUpProcessForm.IsEnableCancelButton(true);
                        _backUpProcessForm.IsShowSaveButton(true);
                        _backUpProcessForm.IsCanExitBackUpForm = true;
                    }
                    return;
                // Intermediate states only refresh the dialog text and progress. Monitoring stays
                // paused.
                case ProgressState.Read_BackUp_FileParam:
                    if (!CustomTransform.GetLanguageString("ReadingAndSaveBackUpParam", HsLangTable, out info))
                    {
                        info = "正在获取并保存备份数据...";
                    }
                    ShowReadBackUpProcessInfo(progress, info);
                    return;
                case ProgressState.PrepareBackUpData:
                    if (!CustomTransform.GetLanguageString("RequestBackUpData", HsLangTable, out info))
                    {
                        info = "正在请求备份数据...";
                    }
                    ShowReadBackUpProcessInfo(progress, info);
                    return;
                case ProgressState.BackAllSuceed:
                    if (!CustomTransform.GetLanguageString("BackUpFinished", HsLangTable, out info))
                    {
                        info = "备份系统参数成功！";
                    }
                    if (_backUpProcessForm != null)
                    {
                        _backUpProcessForm.IsCanExitBackUpForm = true;
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                          info,
                                                          "",
                                                          MessageBoxButtons.OK);
                    CloseBackUpProcessForm();
                    if (_isStopMonitor)
                    {
                        MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                        _isStopMonitor = false;
                    }
                    break;
                case ProgressState.CheckOutFail:
                    if (!CustomTransform.GetLanguageString("CheckOutFail", HsLangTable, out info))
                    {
                        info = "备份参数校验失败！";
                    }
                    if (_backUpProcessForm != null)
                    {
                        _backUpProcessForm.IsCanExitBackUpForm = true;
                    }
                    CustomMessageBox.ShowCustomMessageBox(this,
                                                          info,
                                                          "",
                                                          MessageBoxButtons.OK);
                    CloseBackUpProcessForm();
                    if (_isStopMonitor)
                    {
                        MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                        _isStopMonitor = false;
                    }
                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// 显示备份进度信息
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="msg"></param>
        private void ShowReadBackUpProcessInfo(double proc, string msg)
        {
            ResetProcessFormText(proc, msg);
        }
        #endregion

        #region 恢复
        /// <summary>
        /// 恢复系统参数触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_recoverSystemConfig_Click(object sender, EventArgs e)
        {
            // The index stays 0 when the port has one sender or is not in the equipment table.
            byte senderIndex = 0;
            string message = string.Empty;
            // The result-to-handler table is rebuilt on every click. It is cleared first because
            // Dictionary.Add throws on a duplicate key.
            IntialRecoverRes();
            //选择备份文件
            using (Form_RecoverSystemConfig formRsc = new Form_RecoverSystemConfig())
            {
                formRsc.ShowInTaskbar = false;
                formRsc.StartPosition = FormStartPosition.CenterParent;
                formRsc.MaximizeBox = false;
                formRsc.MinimizeBox = false;
                if (formRsc.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    //多发送卡下如果需要恢复到某张发送卡下，需要请客户的选择发送卡索引
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName)
                        && _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount > 1)
                    {
                        //选择发送卡
                        using (Form_SelectBackUpSender formBackUp = new Form_SelectBackUpSender())
                        {
                            formBackUp.ShowInTaskbar = false;
                            formBackUp.StartPosition = FormStartPosition.CenterParent;
                            formBackUp.MaximizeBox = false;
                            formBackUp.MinimizeBox = false;
                            formBackUp.SenderCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                            formBackUp.EquipmentList = _serverProxy.EquipmentTable[_selectedPortName].EquipmentInfoList;
                            formBackUp.UpdateLanguage();
                            formBackUp.UpdateFont();
                            // Cancelling here returns before monitoring is stopped, so there is
                            // nothing to resume.
                            if (formBackUp.ShowDialog(ParentForm) != DialogResult.OK)
                            {
                                return;
                            }
                            senderIndex = formBackUp.SenderIndex;
                        }
                    }

                    // Monitoring is paused before the restore thread starts. The flag marks that
                    // this form owns the pause, so the handler for the terminal result resumes it.
                    // The key passed here must match the one passed to ResumeMonitorDataSend.
                    MonitorClientManager.MonitorClient.Instance().StopMonitorDataSend("RecoverSystemConfig");
                    _isStopMonitor = true;
                    //构造恢复备份参数线程体
                    RestoreThreadObject rto = new RestoreThreadObject(senderIndex, formRsc.BackUpFileName, formRsc.RestoreType);
                    //开始恢复备份参数
                    ThreadPool.QueueUserWorkItem(new WaitCallback(RestoreThreadCabllBack), rto);
                    //反馈校验状态
                    if (!CustomTransform.GetLanguageString("CheckOutFile", HsLangTable, out message))
                    {
                        message = "正在校验备份文件...";
                    }
                    // This is called after the work is queued, so early results may already be
                    // waiting for the UI thread when the dialog opens.
                    ShowProcessForm(message, false);
                }
            }
        }

        /// <summary>
        ///  恢复备份参数线程體
        /// </summary>
        /// <param name="state"></param>
        private void RestoreThreadCabllBack(object state)
        {
            RestoreThreadObject rto = state as RestoreThreadObject;
            // The accessor is created once, on the first restore, and reused afterwards. Its
            // completion callback is bound only at that point.
            if (_restoreSystemAccessor == null)
            {
                //初始化系统参数恢复模块
                _restoreSystemAccessor = new RestoreSystemParamAccessor(_serverProxy,
                                                                            SelectedPortName,
                                                                            CompleteRestoreConfigCallBack);
            }
            // The port name is copied on every run because the selected port can change after the
            // accessor was first created.
            _restoreSystemAccessor.SelectedPortName = SelectedPortName;
            //开始恢复某路发送卡的系统参数
            _restoreSystemAccessor.RestoreBackUpParamToHW(rto.BackUpFileName, rto.SenderIdex, rto.RestoreType);
        }

        /// <summary>
        /// 恢复配置完成回调函数
        /// </summary>
        /// <param name="result"></param>
        private void CompleteRestoreConfigCallBack(RestoreRes result)
        {
            // Result callbacks come from the restore thread and are marshalled to the UI thread
            // before any control is touched.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    CompleteRestoreConfigCallBack(result);
                }));
                return;
            }
            // Once the window is disposed, late results are dropped so that nothing is shown on,
            // or closed from, a dead form.
            if (IsDisposed)
            {
                return;
            }
            // A result with no entry in the table, or with a null handler, is ignored. The
            // progress dialog and the monitoring pause are then left as they are.
            if (_retoreSateFuncMapping.ContainsKey(result)
                && _retoreSateFuncMapping[result] != null) //状态与回调函数映射
            {
                _retoreSateFuncMapping[result](result);
            }
        }

        /// <summary>
        /// 绑定恢复配置结果映射表
        /// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.RestoreSteps.cs holds fuller
        private void IntialRecoverRes()
        {
            if (_retoreSateFuncMapping == null)
            {
                _retoreSateFuncMapping = new Dictionary<RestoreRes, CompleteRestoreEventHandler>();
            }
            _retoreSateFuncMapping.Clear();
            _retoreSateFuncMapping.Add(RestoreRes.NoCheckOut, Step_CheckFileFail);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreScaOn, Step_RestoreScanConfig);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreScaFailed, Step_RestoreScanFail);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreScaSuccessed, Step_RestoreScanSuceed);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreSenOn, Step_RestoreSenderConfig);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreSenFailed, Step_RestoreSenderFail);
            _retoreSateFuncMapping.Add(RestoreRes.RestoreSenSuccessed, Step_RestoreSenderSuceed);
            _retoreSateFuncMapping.Add(RestoreRes.NoRecvCard, Step_ReadScanModuleIDFail);
            _retoreSateFuncMapping.Add(RestoreRes.CheckoutFile, Step_CheckOutFileSuceed);
            _retoreSateFuncMapping.Add(RestoreRes.NotMatchSenderModuleID, Step_CheckOutSenModuleIDFail); //发送卡的ModuleID不一致
            _retoreSateFuncMapping.Add(RestoreRes.NotMatchScanderModuleID, Step_CheckOutScanModuleIDFail); //接收卡的ModuleID不一致
            _retoreSateFuncMapping.Add(RestoreRes.NotMatchScanderDataIntegrity, Step_CheckOutScaIntegrityFail); //接收卡数据不完整
            _retoreSateFuncMapping.Add(RestoreRes.NotMatchSenderDataIntegrity, Step_CheckOutSenIntegrityFail); //发送卡数据不完整
            _retoreSateFuncMapping.Add(RestoreRes.RestoreFinished, Step_RestoreSystemConfigSuceed);
            _retoreSateFuncMapping.Add(RestoreRes.NoHWCheckOut, Step_HWCheckOutFail);
        }

        /// <summary>
        /// 配置文件校验失败的回调函数
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckFileFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckFileFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutFileFail", HsLangTable, out message))
            {
                message = "备份文件校验失败！";
            }
            // Every failure or final result follows the same order: message, close the progress
            // form, then resume monitoring with the key used when it was stopped.
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 发送卡的ModuleID不一致
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckOutSenModuleIDFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckOutSenModuleIDFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutSenModuleIDFail", HsLangTable, out message))
            {
                message = "发送卡的ModuleID不一致，无法还原！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 接收卡的ModuleID不一致
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckOutScanModuleIDFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckOutScanModuleIDFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutScanModuleIDFail", HsLangTable, out message))
            {
                message = "接收卡的ModuleID与备份文件中不一致，还原失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 还原接收卡数据不完整
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckOutScaIntegrityFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckOutScaIntegrityFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutScaIntegrityFail", HsLangTable, out message))
            {
                message = "接收卡备份数据不完整，还原失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 还原发送卡数据不完整
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckOutSenIntegrityFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckOutSenIntegrityFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutSenIntegrityFail", HsLangTable, out message))
            {
                message = "发送卡备份数据不完整，还原失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 文件校验成功
        /// </summary>
        /// <param name="res"></param>
        private void Step_CheckOutFileSuceed(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_CheckOutFileSuceed(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("CheckOutFileSuceed", HsLangTable, out message))
            {
                message = "备份文件校验成功，开始还原...";
            }
            // Intermediate restore steps only change the progress text. The form stays open and
            // monitoring stays paused until a terminal result arrives.
            SetProcessInfo(message);
        }

        /// <summary>
        /// 开始还原接收卡配置
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreScanConfig(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreScanConfig(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RecoverScander", HsLangTable, out message))
            {
                message = "正在还原接收卡配置...";
            }
            SetProcessInfo(message);
        }

        /// <summary>
        /// 还原接收卡配置失败
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreScanFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreScanFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreScanFail", HsLangTable, out message))
            {
                message = "还原接收卡配置失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 还原接收卡配置成功
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreScanSuceed(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreScanSuceed(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreScanSuceed", HsLangTable, out message))
            {
                message = "还原接收卡配置成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 开始还原发送卡配置
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreSenderConfig(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreSenderConfig(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RecoverSender", HsLangTable, out message))
            {
                message = "正在还原发送卡配置...";
            }
            SetProcessInfo(message);
        }

        /// <summary>
        /// 还原发送卡配置失败
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreSenderFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreSenderConfig(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreSenderFail", HsLangTable, out message))
            {
                message = "还原发送卡配置失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 发送卡还原之后的硬件校验不通过
        /// </summary>
        /// <param name="res"></param>
        private void Step_HWCheckOutFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_HWCheckOutFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreHWCheckOutFail", HsLangTable, out message))
            {
                message = "发送卡还原之后，硬件校验失败！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 还原发送卡配置成功
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreSenderSuceed(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreSenderSuceed(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreSenderSuceed", HsLangTable, out message))
            {
                message = "还原发送卡配置成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 整个系统备份参数恢复成功
        /// </summary>
        /// <param name="res"></param>
        private void Step_RestoreSystemConfigSuceed(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_RestoreSystemConfigSuceed(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("RestoreSystemConfigSuceed", HsLangTable, out message))
            {
                message = "还原系统配置成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 没有接收卡数据
        /// </summary>
        /// <param name="res"></param>
        private void Step_ReadScanModuleIDFail(RestoreRes res)
        {
            string message = string.Empty;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    Step_ReadScanModuleIDFail(res);
                }));
                return;
            }
            //反馈校验状态
            if (!CustomTransform.GetLanguageString("NoScanderUnderSender", HsLangTable, out message))
            {
                message = "未连接接收卡，请检查设备连接！";
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK);
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
                _isStopMonitor = false;
            }
        }
#endif

        /// <summary>
        /// 进度框显示
        /// </summary>
        /// <param name="showType"></param>
        /// <param name="info"></param>
        private void ProcessFrmShow(ShowType showType, string info)
        {
            string msg = string.Empty;
            switch (showType)
            {
                // Opening the backup form is modal, so this call returns only once that form has
                // closed.
                case ShowType.IsShow:
                    msg = GetLanguageInfo(info);
                    ShowBackUpProcessForm(msg, false);
                    break;
                case ShowType.IsChangeInfo:
                    msg = GetLanguageInfo(info);
                    // The text goes to the backup dialog that IsShow opened, on its own thread.
                    if (_backUpProcessForm != null && _backUpProcessForm.IsHandleCreated)
                    {
                        _backUpProcessForm.BeginInvoke(new MethodInvoker(() => _backUpProcessForm.ShowProcessText(this, msg)));
                    }
                    break;
                default:
                    // Any other show type closes the restore progress form.
                    CloseProcessForm();
                    break;
            }
        }
        #endregion
        #region 公共
        #region 显示进度框
        /// <summary>
        /// 开启备份进度框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private void ShowBackUpProcessForm(string msg, bool isShowCancelButton)
        {
            if (!InvokeRequired)
            {
                // Any earlier dialog is disposed first, so each run gets a fresh form with a
                // single set of event subscriptions.
                if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
                {
                    _backUpProcessForm.Dispose();
                }
                _backUpProcessForm = new Form_BackUpStatus();
                _backUpProcessForm.CompleteSelectFilePathEvent +=
                    CompleteSelectFilePath;
                _backUpProcessForm.ExitEvent += ExitBackUpSystemConfig;
                _backUpProcessForm.StartPosition = FormStartPosition.CenterParent;
                _backUpProcessForm.BackUpSenderIndex = _backUpSendIndex;
                _backUpProcessForm.UpdateLanguage();
                _backUpProcessForm.UpdateFont();
                _backUpProcessForm.ShowProcessText(this, msg);
                _backUpProcessForm.IsEnableCancelButton(isShowCancelButton);
                // ShowDialog blocks the UI thread's caller until the dialog closes. Progress and
                // result updates still reach it through the message loop.
                _backUpProcessForm.ShowDialog();
            }
            else
            {
                // Calls from other threads are marshalled to the UI thread, because the form has
                // to be created and shown there.
                ShowProcessFormDele dele = ShowBackUpProcessForm;
                Invoke(dele, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 完成选择文件保存路径
        /// </summary>
        /// <param name="filePath"></param>
        private void CompleteSelectFilePath(string filePath)
        {
            // Without a backup accessor, choosing a path does nothing.
            if (_backUpSystemAccessor != null)
            {
                // The file name is stored before reading starts, so the accessor saves to the
                // chosen path.
                _backUpSystemAccessor.BackUpFileName = filePath;

                //开启备份线程
                _backUpSystemAccessor.ReadAndSaveBackUpParam(filePath);
                // While reading, Exit, Save and Cancel are all disabled. Later progress states
                // turn exiting back on.
                if (_backUpProcessForm != null)
                {
                    _backUpProcessForm.IsCanExitBackUpForm = false;
                    _backUpProcessForm.IsEnableSaveButton(false);
                    _backUpProcessForm.IsEnableCancelButton(false);
                }
            }
        }

        /// <summary>
        /// 退出备份窗口的委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.RestoreSteps.cs holds fuller
        private void ExitBackUpSystemConfig(object sender, EventArgs e)
        {
            // Leaving the backup dialog resumes monitoring only if it is still paused. A terminal
            // progress state may already have resumed it and cleared the flag.
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                _isStopMonitor = false;
            }
        }
#endif

        /// <summary>
        /// 关闭进度窗口
        /// </summary>
        private void CloseBackUpProcessForm()
        {
            if (InvokeRequired)
            {
                CloseProcessFormDele dele = CloseBackUpProcessForm;
                _backUpProcessForm.Invoke(dele);
            }
            else
            {
                // Close and Dispose are guarded by the disposed check, so repeated calls, one per
                // terminal state, do nothing after the first.
                if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
                {
                    _backUpProcessForm.Close();
                    _backUpProcessForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 重置进程窗口的文字
        /// </summary>
        /// <param name="proc"></param>
        /// <param name="msg"></param>
        private void ResetProcessFormText(double proc, string msg)
        {
            if (InvokeRequired)
            {
                // BeginInvoke is used here rather than Invoke, so progress updates never block the
                // reporting thread. Because of that, the queued update can run after the dialog
                // has closed, which is why the disposed check below is needed.
                BeginInvoke(new MethodInvoker(() =>
                {
                    ResetProcessFormText(proc, msg);
                }));
            }
            else
            {
                if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
                {
                    // The cast truncates toward zero, so a reported progress of 42.9 is shown as
                    // 42.
                    _backUpProcessForm.ShowCurrentProcess(((Int32)proc));
                    _backUpProcessForm.ShowProcessText(this, msg);
                }
            }
        }
        #endregion
        #region 多语言
        /// <summary>
        /// 获取语言信息
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.RestoreSteps.cs holds fuller
        private string GetLanguageInfo(string mark)
        {
            // Keys are looked up in lower case, so table keys must be stored in lower case. A
            // missing key, or a missing table, yields an empty string rather than an exception.
            if (HsLangTable != null && HsLangTable.Contains(mark.ToLower()))
            {
                return (string)HsLangTable[mark.ToLower()];
            }
            return "";
        }
#endif
        #endregion
        #endregion
        #endregion
    }
}
