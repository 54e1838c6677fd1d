using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.UI.NewNcpSend;
using SyveTra.Message;
using SyveTra.Message.Client;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
	public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
	{
		/// <summary>
		/// 支持系统备份与还原的发送卡类型值
		/// </summary>
		private const int BackUpSupportedCardTypeFirst = 4359;
		private const int BackUpSupportedCardTypeSecond = 4872;

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Backup & Restore

		private void IntialRecoverRes()
		{
			if (_retoreSateFuncMapping == null)
			{
				_retoreSateFuncMapping = new Dictionary<RestoreRes, CompleteRestoreEventHandler>();
			}

			// Dictionary.Add throws on a duplicate key, so the map is cleared first. Without this,
			// calling the method a second time would fail on the first Add.
			_retoreSateFuncMapping.Clear();
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutFileFail, Step_CheckFileFail);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreScanBegin, Step_RestoreScanConfig);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreScanFail, Step_RestoreScanFail);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreScanSuceed, Step_RestoreScanSuceed);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreSenderBegin, Step_RestoreSenderConfig);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreSenderFail, Step_RestoreSenderFail);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreSenderSuceed, Step_RestoreSenderSuceed);
			_retoreSateFuncMapping.Add(RestoreRes.ReadScanModuleIDFail, Step_ReadScanModuleIDFail);
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutFileSuceed, Step_CheckOutFileSuceed);
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutSenModuleIDFail, Step_CheckOutSenModuleIDFail);
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutScanModuleIDFail, Step_CheckOutScanModuleIDFail);
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutScaIntegrityFail, Step_CheckOutScaIntegrityFail);
			_retoreSateFuncMapping.Add(RestoreRes.CheckOutSenIntegrityFail, Step_CheckOutSenIntegrityFail);
			_retoreSateFuncMapping.Add(RestoreRes.RestoreSystemCongigSuceed, Step_RestoreSystemConfigSuceed);
			_retoreSateFuncMapping.Add(RestoreRes.HWCheckOutFail, Step_HWCheckOutFail);
		}

		private void Step_CheckFileFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				// Invoke runs this handler again on the UI thread and blocks the calling thread
				// until it finishes. A restore reported from a worker thread therefore waits here
				// until the message box is dismissed.
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckFileFail(res);
				}));

				return;
			}

			// If the language table has no entry for the key, the built-in Chinese message is
			// shown instead.
			if (!CustomTransform.GetLanguageString("CheckOutFileFail", HsLangTable, out info))
			{
				info ="备份文件校验失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}

		}

		private void Step_CheckOutSenModuleIDFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckOutSenModuleIDFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("CheckOutSenModuleIDFail", HsLangTable, out info))
			{
				info = "发送卡的ModuleID不一致，无法还原！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_CheckOutScanModuleIDFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckOutScanModuleIDFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("CheckOutScanModuleIDFail", HsLangTable, out info))
			{
				info = "接收卡的ModuleID与备份文件中不一致，还原失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_CheckOutScaIntegrityFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckOutScaIntegrityFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("CheckOutScaIntegrityFail", HsLangTable, out info))
			{
				info = "接收卡备份数据不完整，还原失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_CheckOutSenIntegrityFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckOutSenIntegrityFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("CheckOutSenIntegrityFail", HsLangTable, out info))
			{
				info = "发送卡备份数据不完整，还原失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_CheckOutFileSuceed(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_CheckOutFileSuceed(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("CheckOutFileSuceed", HsLangTable, out info))
			{
				info = "备份文件校验成功，开始还原...";
			}

			SetProcessInfo(info);
		}

		private void Step_RestoreScanConfig(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreScanConfig(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RecoverScander", HsLangTable, out info))
			{
				info = "正在还原接收卡配置...";
			}
			SetProcessInfo(info);
		}

		private void Step_RestoreScanFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreScanFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreScanFail", HsLangTable, out info))
			{
				info = "还原接收卡配置失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_RestoreScanSuceed(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreScanSuceed(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreScanSuceed", HsLangTable, out info))
			{
				info = "还原接收卡配置成功！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_RestoreSenderConfig(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreSenderConfig(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RecoverSender", HsLangTable, out info))
			{
				info = "正在还原发送卡配置...";
			}
			SetProcessInfo(info);
		}

		private void Step_RestoreSenderFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreSenderFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreSenderFail", HsLangTable, out info))
			{
				info = "还原发送卡配置失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_HWCheckOutFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_HWCheckOutFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreHWCheckOutFail", HsLangTable, out info))
			{
				info ="发送卡还原之后，硬件校验失败！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_RestoreSenderSuceed(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreSenderSuceed(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreSenderSuceed", HsLangTable, out info))
			{
				info = "还原发送卡配置成功！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}
		private void Step_RestoreSystemConfigSuceed(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_RestoreSystemConfigSuceed(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("RestoreSystemConfigSuceed", HsLangTable, out info))
			{
				info = "还原系统配置成功！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}

		private void Step_ReadScanModuleIDFail(RestoreRes res)
		{
			string info = string.Empty;

			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() =>
				{
					Step_ReadScanModuleIDFail(res);
				}));

				return;
			}

			if (!CustomTransform.GetLanguageString("NoScanderUnderSender", HsLangTable, out info))
			{
				info = "未连接接收卡，请检查设备连接！";
			}
			CustomMessageBox.ShowCustomMessageBox(this, info, "", MessageBoxButtons.OK);
			CloseProcessForm();

			if (_isStopMonitor)
			{
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("RecoverSystemConfig");
				_isStopMonitor = false;
			}
		}
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.BackupProgress.cs holds fuller
		private void ProcessFrmShow(ShowType showType, string info)
		{
			string MessageToShow = string.Empty;
			// An Initial call opens the progress form. Any type other than Initial or ProcessoIng
			// closes it.
			if (showType == ShowType.Initial)
			{
				MessageToShow = GetLanguageInfo(info);
				ShowBackUpProcessForm(MessageToShow, false);
			}
			else if (showType == ShowType.ProcessoIng)
			{
				MessageToShow = GetLanguageInfo(info);
			}
			else
			{
				CloseProcessForm();
			}
		}

		private void ShowBackUpProcessForm(string msg, bool isShowCancelButton)
		{
			if (!InvokeRequired)
			{
				// A previous progress form is disposed before a new one is created. Each new form
				// gets its own event subscriptions, so handlers are never attached twice to one
				// instance.
				if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
				{
					_backUpProcessForm.Dispose();
				}
				_backUpProcessForm = new Form_BackUpStatus();
				_backUpProcessForm.CompleteSelectFilePathEvent += CompleteSelectFilePath;
				_backUpProcessForm.ExitEvent += ExitBackUpSystemConfig;
				_backUpProcessForm.StartPosition = FormStartPosition.CenterParent;
				_backUpProcessForm.BackUpSenderIndex = _backUpSendIndex;
				_backUpProcessForm.UpdateLanguage();
				_backUpProcessForm.UpdateFont();
				// ShowDialog is modal and does not return until the progress form closes.
				_backUpProcessForm.ShowDialog();
			}
			else
			{
				ShowProcessFormDele deleFunc = new ShowProcessFormDele(ShowBackUpProcessForm);
				Invoke(deleFunc, msg, isShowCancelButton);
			}
		}

		private void CompleteSelectFilePath(string filePath)
		{

			if (_backUpSystemAccessor != null)
			{
				_backUpSystemAccessor.BackUpFileName = filePath;
				_backUpSystemAccessor.ReadAndSaveBackUpParam(filePath);
				// Once a backup file path is chosen, exit, save and cancel are disabled so the
				// backup cannot be interrupted while parameters are being read and saved.
				if (_backUpProcessForm != null)
				{
					_backUpProcessForm.IsCanExitBackUpForm = false;
					_backUpProcessForm.IsEnableSaveButton(false);
					_backUpProcessForm.IsEnableCancelButton(false);
				}
			}
		}
#endif
		private void ExitBackUpSystemConfig(object sender, EventArgs e)
		{
			if (_isStopMonitor)
			{
				// Backup pauses monitor data under the "BackUpSystemConfig" key, not the restore
				// key, so the resume here must use the same backup key.
				MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
				_isStopMonitor = false;
			}
		}
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.BackupProgress.cs holds fuller
		private void CloseBackUpProcessForm()
		{
			if (InvokeRequired)
			{
				CloseProcessFormDele closeProcessForm = new CloseProcessFormDele(CloseBackUpProcessForm);
				_backUpProcessForm.Invoke(closeProcessForm);
				return;
			}

			// The form is closed and disposed only if it still exists, so calling this again after
			// disposal has no effect.
			if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
			{
				_backUpProcessForm.Close();
				_backUpProcessForm.Dispose();
			}
		}

		private void ResetProcessFormText(double proc, string msg)
		{
			if (InvokeRequired)
			{
				// BeginInvoke queues the update without waiting, so the thread reporting progress
				// keeps running. The cast truncates the value, so 45.7 shows as 45.
				BeginInvoke((MethodInvoker)(() =>
				{
					ResetProcessFormText(proc, msg);
				}));
				return;
			}

			if (_backUpProcessForm != null && !_backUpProcessForm.IsDisposed)
			{
				_backUpProcessForm.ShowCurrentProcess((int)proc);
				_backUpProcessForm.ShowProcessText(this, msg);
			}
		}
#endif

		private string GetLanguageInfo(string mark)
		{
			// Keys in HsLangTable are matched in lower case. Returns an empty string when there is
			// no table or the key is missing.
			if (HsLangTable != null && HsLangTable.Contains(mark.ToLower()))
			{
				return (string)HsLangTable[mark.ToLower()];
			}

			return "";
		}
		#endregion

		#region Method

		#region Initial

#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.Navigation.cs holds fuller
		public void UpdateLEDScreenConfigSelectedTab()
		{
			// Marshals the call to the UI thread because the tab control may only be changed
			// there.
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)(() => UpdateLEDScreenConfigSelectedTab()));
			}
			else
			{
				// Returns without doing anything when the tab control has no pages.
				if (this.tabControl_LEDSCreenConfig == null || this.tabControl_LEDSCreenConfig.TabPages == null || this.tabControl_LEDSCreenConfig.TabPages.Count == 0)
					return;

				// The receiver-card tab is selected only if it is still among the pages.
				if (this.tabControl_LEDSCreenConfig.TabPages.Contains(this.tabPage_ReceiveCard))
				{
					this.tabControl_LEDSCreenConfig.SelectedTab = this.tabPage_ReceiveCard;
				}
			}
		}
#endif

		private void UC_ScanBoardConfig_ReturnToQuickConfig(object sender, ScanBoardProperty scanBoard)
		{
			// With no subscribers this does nothing. Otherwise the chosen scan board is passed on
			// to the handler.
			if (this.ReturnToQuickConfigModeEvent != null)
			{
				this.ReturnToQuickConfigModeEvent(this, scanBoard);
			}
		}

		public void SetQuickConfigButtonVisible(bool isVisible)
		{
			// Does nothing if the receiver-card control has not been created.
			if (this.UC_ScanBoardConfig != null)
			{
				this.UC_ScanBoardConfig.SetQuickConfigButtonVisible(isVisible);
			}
		}

		/// <summary>
		/// Collects the current receiver, sender, screen and chip settings into the parameter
		/// object used for a system backup.
		/// </summary>
#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.Navigation.cs holds fuller
		private BackUpFromParam createCareParam()
		{
			string time = string.Empty;
			string copRightPath = Application.StartupPath + "\\Resource\\CopyRight.xml";
			if (File.Exists(copRightPath))
			{
				DataSet resulDS = new DataSet();
				resulDS.ReadXml(copRightPath);
				string author = (string)resulDS.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
				string ver = (string)resulDS.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
				time = string.Format("{0} {1}-{2}", author, ver, DateTime.Now);
			}

			ScannerData scanData = new ScannerData(UC_ScanBoardConfig.ServerProxy, ScanBoardProp,
				UC_ScanBoardConfig.SelectedPortName, UC_ScanBoardConfig.LedDisplayInfoList, UC_ScanBoardConfig.ChipBuildInAttributeDict);
			scanData.IsClearGhost = UC_ScanBoardConfig.IsClearGhost;
			scanData.IsDemoMode = UC_ScanBoardConfig.IsDemoMode;
			scanData.IsTestMode = UC_ScanBoardConfig.IsTestMode;
			scanData.IsParametersValidate = UC_ScanBoardConfig.IsParametersValidate;

			scanData.RadioButton_IrregularChecked = UC_ScanBoardConfig.RadioButton_Irregular.Checked;
			scanData.HwCardType = UC_ScanBoardConfig.HWCardType;

			// MinOE falls back to 0 when no capability interface is available.
			scanData.MinOE = UC_ScanBoardConfig.CapabilityInterfaceDecorate?.MinOE ?? 0;

			return new BackUpFromParam()
			{
				CurrentScanBD = ScanBoardProp,
				LCTVersion = time,
				Proxy = _serverProxy,
				Redus = SenderReduInfoList,
				Screens = UC_LEDScreenConfig_Multiply.LedDisplayList,
				SelectCOM = SelectedPortName,
				Version = ScanBoardInfo,
				SenderType = HWCardType,
				GraphicsDVI = GraphicsDVIInfo,
				ChipMap = ChipBuildInAttributeDict,
				ScannerData = scanData
			};
		}
#endif

		#endregion

		#region Ncp

#if FORM_LEDSCREENCONFIG_COPY // repeats members that Form_LEDScreenConfig.Navigation.cs holds fuller
		private void crystalButton_NcpManager_Click(object sender, EventArgs e)
		{
			UC_NcpManager.Visible = true;
			panel_ncp.Visible = true;
			panel_rcfgx.Visible = false;
			UC_ScanBoardConfig.Visible = false;
			crystalButton_NcpManager.Visible = false;

			// While the module-management view is shown, every action button is hidden, including
			// backup and restore.
			crystalButton_backUpSystemConfig.Visible = crystalButton_exportScreenConfig.Visible = crystalButton_saveSysConfig.Visible = crystalButton_saveToHW.Visible = crystalButton_closeFrm.Visible = false;
			crystalButton_recoverSystemConfig.Visible = crystalButton_closeFrm.Visible = false;

			// The flag is set before UpdateUCSize so that the layout is sized for the
			// module-management view.
			_curScanBdIsNcp = true;
			UpdateUCSize();
		}

		/// <summary>
		/// Switches back from module management to the receiver-card view and restores the action
		/// buttons.
		/// </summary>
		public void IntoRcfgxEvent(object sender, EventArgs e)
		{
			UC_NcpManager.Visible = false;
			panel_ncp.Visible = false;
			panel_rcfgx.Visible = true;
			UC_ScanBoardConfig.Visible = true;
			crystalButton_NcpManager.Visible = true;

			crystalButton_exportScreenConfig.Visible = crystalButton_saveSysConfig.Visible = crystalButton_saveToHW.Visible = crystalButton_closeFrm.Visible = true;

			if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
			{
				// Backup and restore are offered only for the two card types named by the
				// constants, looked up from the selected port's ModuleID. If the port is not in
				// EquipmentTable, these two buttons keep whatever visibility they already had.
				NSCardType cardType = CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[_selectedPortName].ModuleID);
				bool isBackUpSupported = (int)cardType == BackUpSupportedCardTypeFirst || (int)cardType == BackUpSupportedCardTypeSecond;
				crystalButton_backUpSystemConfig.Visible = isBackUpSupported;
				crystalButton_recoverSystemConfig.Visible = isBackUpSupported;
			}

			// The flag is cleared before UpdateUCSize so that the layout is sized for the
			// receiver-card view.
			_curScanBdIsNcp = false;
			UpdateUCSize();
		}
#endif

		/// <summary>
		/// Only stores the flags; nothing is sent to the hardware here.
		/// </summary>
		public void SetHWSolidifyStata(bool solidify, bool isScreenConfigToHw)
		{
			_solidify = solidify;
			_IsScreenConfigToHw = isScreenConfigToHw;
		}

		#endregion

		#endregion

	}
}
