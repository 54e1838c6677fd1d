/*
 * Event handlers for the monitoring status form cover showing and closing it, manual refresh, the
 * settings dialogs, switching which monitor type is shown, the collapsible info row, the timers
 * and teardown. _monitorHWStatus holds the live monitoring parameters and _monitorSysData the
 * saved ones, and the two are copied in both directions. timer_ReadPercent has two jobs, chosen by
 * _curTimeRunType: animate the read-progress bar until the first status update finishes
 * (_updateStatusFinish), then count down to the next cyclic refresh. Closing only hides the form
 * unless _isCloseFrm is set or Windows is shutting down; resources are released only on a real
 * close or in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Control.DoubleBufferControl;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Monitor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Xml;
using Nova.Xml.Serialization;
using Nova.Net.Mail;
namespace SyveTra.GigabitSystem.UI
{
	public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
	{
		/// <summary>
		/// Does nothing when the form is hidden; all work happens when it becomes visible. The
		/// controls stay hidden unless at least one physical display is known, but the settings
		/// sync and timer setup below run either way.
		/// </summary>
		private void Frm_MonitorStatusDisplay_VisibleChanged(object sender, EventArgs e)
		{
			bool flag = this.Visible;
			if (flag)
			{
				flag = (this._physicalDisplayInfoList != null && this._physicalDisplayInfoList.Count > 0);
				if (flag)
				{
					this.VisibleAllControl(true);
					// The sender-parameter view uses its own panel in place of the screen-layout
					// tabs, so exactly one of the two is visible.
					flag = (this._curType == MonitorDisplayType.SenderParamInfo);
					if (flag)
					{
						this.doubleBufferPanel_SenderStatus.Visible = true;
						this.tabControl_ScreenLayout.Visible = false;
					}
					else
					{
						this.doubleBufferPanel_SenderStatus.Visible = false;
						this.tabControl_ScreenLayout.Visible = true;
					}
					// With no valid server the form goes through the same path as a registration
					// error, passing null event args; otherwise it sets the title text and enables
					// the controls.
					flag = !this.DetectServerIsValid();
					if (flag)
					{
						this.ServerProxy_NotifyRegisterErrEvent(sender, null);
					}
					else
					{
						this.DisplayFrmText();
						this.EnableAllControl(true);
					}
				}
				else
				{
					this.VisibleAllControl(false);
				}
				bool restartCountdown = false;
				// The live values in _monitorHWStatus win over the saved settings. restartCountdown records
				// that something differed, so the countdown is restarted further down.
				flag = (this._monitorHWStatus.IsCycleMonitor != this._monitorSysData.IsCycleMonitor);
				if (flag)
				{
					restartCountdown = true;
					this._monitorSysData.IsCycleMonitor = this._monitorHWStatus.IsCycleMonitor;
				}
				flag = (this._monitorHWStatus.MonitorCycle != this._monitorSysData.MonitorPeriod);
				if (flag)
				{
					restartCountdown = true;
					this._monitorSysData.MonitorPeriod = this._monitorHWStatus.MonitorCycle;
				}
				// The retry count is copied every time and does not count as a change, so it never
				// restarts the countdown.
				this._monitorSysData.RetryReadTimes = this._monitorHWStatus.ReadFailedRetryTimes;
				// Until the first status read finishes, the timer animates the progress bar, and
				// the countdown labels only get initial values. Integer division truncates the
				// period: MonitorPeriod 2500 gives 2, and 999 gives 0.
				flag = !this._updateStatusFinish;
				if (flag)
				{
					this.SetTimeIntervalAndEnableTimer(Frm_MonitorStatusDisplay.TimerRunType.DisplayReadStatusPercent);
					this.toolStripStatusLabel_ReadStatusInfo.Visible = true;
					this.toolStripProgressBar_ReadStatusPercent.Visible = true;
					bool isCycleMonitor = this._monitorHWStatus.IsCycleMonitor;
					this.SetRefreshPeriodLabelVisible(isCycleMonitor, !isCycleMonitor);
					flag = isCycleMonitor;
					if (flag)
					{
						this._nextRefreshTime = this._monitorSysData.MonitorPeriod / 1000;
						this.label_RefreshPeriodValue.Text = this._nextRefreshTime.ToString();
						this.label_NextRefreshTimesValue.Text = "0";
					}
				}
				else
				{
					// After the first read has finished, the first time the form is shown forces
					// one countdown restart even if no setting changed; _isFirstVisibe is then
					// cleared so this happens only once.
					flag = (this._isFirstVisibe && !restartCountdown);
					if (flag)
					{
						this._isFirstVisibe = false;
						restartCountdown = true;
					}
					// Outside cycle mode the countdown timer is started on every show; in cycle
					// mode only when a setting changed or on the forced first restart, so a
					// countdown already running is not reset.
					flag = (!this._monitorHWStatus.IsCycleMonitor || restartCountdown);
					if (flag)
					{
						this.SetTimeIntervalAndEnableTimer(Frm_MonitorStatusDisplay.TimerRunType.DisplayNextRefreshTime);
					}
				}
			}
		}
		private void Frm_MonitorStatusDisplay_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user close is turned into a hide (see the else branch), so the form keeps its
			// state and can be shown again. Only an explicit close flag or Windows shutdown tears
			// it down: email sender, monitor thread and controls, server event subscriptions, the
			// error-info click subscription and both timers.
			bool flag = this._isCloseFrm || e.CloseReason == CloseReason.WindowsShutDown;
			if (flag)
			{
				flag = (this._emailSender != null);
				if (flag)
				{
					this._emailSender.Dispose();
				}
				this._frmIsLoaded = false;
				this.StopMonitorThread();
				this.DisposeMonitorCtrl();
				flag = (this._serverProxy != null);
				if (flag)
				{
					this._serverProxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(this.ServerProxy_NotifyRegisterErrEvent);
					this._serverProxy.EquipmentChangeEvent -= new EventHandler(this.ServerProxy_EquipmentChangeEvent);
				}
				this.ErrInfoUC.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent -= new ClickOneTypeFaultOrAlarmInfoEventHandler(this.OneErrInfoFrm_ClickErrInfoEvent);
				this.timer_ReadPercent.Enabled = false;
				this.timer_DeleteInvalidLog.Enabled = false;
			}
			else
			{
				e.Cancel = true;
				base.Hide();
			}
		}
		private void crystalButton_Refresh_Click(object sender, EventArgs e)
		{
			// A manual refresh needs a valid server connection; with no connection the user gets
			// an error box, and a null _monitorHWStatus makes the click do nothing.
			bool flag = !this.DetectServerIsValid();
			if (flag)
			{
				string langControlText = GetLangControlText("NotConnectSystem", "当前未连接诶到控制系统!");
				CustomMessageBox.ShowTopMostCustomMessageBox(this, langControlText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
			}
			else
			{
				flag = (this._monitorHWStatus == null);
				if (!flag)
				{
					this._monitorHWStatus.ManualRefreshStatus();
				}
			}
		}
		private void crystalButton_MonitorSetting_Click(object sender, EventArgs e)
		{
			using (Frm_MonitorSetting frm_MonitorSetting = new Frm_MonitorSetting(this._physicalDisplayInfoList, this._monitorSysData))
			{
			// Cancel leaves every setting untouched. On OK the form keeps a clone of the dialog's
			// data rather than the dialog's own object, because the dialog is disposed when the
			// using block ends.
			bool flag = frm_MonitorSetting.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				this._monitorSysData = (MonitorSysData)frm_MonitorSetting.MonitorSysData.Clone();
				flag = (this._monitorHWStatus != null);
				if (flag)
				{
					bool periodChanged = false;
					bool cycleModeChanged = false;
					// Both change flags are computed against the old live values before those
					// values are overwritten on the next lines; moving the assignments above the
					// comparisons would make both flags always false.
					this._monitorHWStatus.ReadFailedRetryTimes = this._monitorSysData.RetryReadTimes;
					flag = (this._monitorHWStatus.MonitorCycle != this._monitorSysData.MonitorPeriod);
					if (flag)
					{
						periodChanged = true;
					}
					flag = (this._monitorHWStatus.IsCycleMonitor != this._monitorSysData.IsCycleMonitor);
					if (flag)
					{
						cycleModeChanged = true;
					}
					this._monitorHWStatus.MonitorCycle = this._monitorSysData.MonitorPeriod;
					this._monitorHWStatus.IsCycleMonitor = this._monitorSysData.IsCycleMonitor;
					bool isCycleMonitor = this._monitorHWStatus.IsCycleMonitor;
					this.SetRefreshPeriodLabelVisible(isCycleMonitor, !isCycleMonitor);
					flag = isCycleMonitor;
					// When cycle mode is turned off after the first read has finished, the
					// countdown timer is stopped; before that the timer is still animating the
					// progress bar and is left running.
					if (!flag)
					{
						flag = (this._updateStatusFinish && cycleModeChanged);
						if (flag)
						{
							this.timer_ReadPercent.Enabled = false;
						}
					}
					else
					{
						// Cycle mode with a finished first read and a changed period or mode
						// restarts the countdown. With the read still running, only the labels are
						// updated, so the timer keeps its progress-bar job.
						flag = (this._updateStatusFinish && (periodChanged || cycleModeChanged));
						if (flag)
						{
							this.SetTimeIntervalAndEnableTimer(Frm_MonitorStatusDisplay.TimerRunType.DisplayNextRefreshTime);
						}
						else
						{
							flag = (periodChanged || cycleModeChanged);
							if (flag)
							{
								this._nextRefreshTime = this._monitorSysData.MonitorPeriod / 1000;
								this.label_RefreshPeriodValue.Text = (this._monitorSysData.MonitorPeriod / 1000).ToString();
							}
							flag = !this._updateStatusFinish;
							if (flag)
							{
								this.label_NextRefreshTimesValue.Text = "0";
							}
						}
					}
				}
				int selectedIndex = this.tabControl_ScreenLayout.SelectedIndex;
				// GetCurDisplayPages, SetPopbuttonEnable and SetUCMonitorInfo index the display
				// lists too, so the whole page update needs a selected tab.
				flag = (selectedIndex >= 0 && selectedIndex < this._marsMonitorDisplayList.Count);
				if (flag)
				{
					this.GetCurDisplayPages(selectedIndex);
					this.SetPopButtonAndControlStyle(this._curType);
					this.SetPopbuttonEnable(selectedIndex);
					this._marsMonitorDisplayList[selectedIndex].CurType = this._curType;
					this.SetUCMonitorInfo(selectedIndex);
					this._marsMonitorDisplayList[selectedIndex].RefreshDisplayAndStatisticsInfo();
				}
				// Fault and alarm info is gathered again and shown for the new settings, and the
				// config is saved on every OK, even if nothing changed.
				this.GetAllFaultAndAlarmInfo(true);
				this.UpdateFaultAndAlarmInfo(false);
				this.SaveConfigFile();
			}
			}
		}
		private void tabControl_ScreenLayout_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected; the handler then does nothing because
			// the lists are indexed by it.
			int selectedIndex = this.tabControl_ScreenLayout.SelectedIndex;
			bool flag = selectedIndex < 0;
			if (!flag)
			{
				this.GetCurDisplayPages(selectedIndex);
				this.SetUCMonitorInfo(selectedIndex);
				this.SetPopbuttonEnable(selectedIndex);
				this.SetPopButtonAndControlStyle(this._curType);
				this._marsMonitorDisplayList[selectedIndex].CurType = this._curType;
				this.DisplayFrmText();
				// While _setCurDisplayPage is set, the page is updated but its display and
				// statistics are not refreshed.
				flag = !this._setCurDisplayPage;
				if (flag)
				{
					this._marsMonitorDisplayList[selectedIndex].RefreshDisplayAndStatisticsInfo();
				}
			}
		}
		/// <summary>
		/// All the type buttons below go through ChangedTheDisplayType, which differ only in the
		/// MonitorDisplayType they pass.
		/// </summary>
		private void popButton_Power_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.PowerInfo);
		}
		private void popButton_Fan_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.FanInfo);
		}
		private void popButton_Smoke_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.SmokeInfo);
		}
		private void popButton_Humidity_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.HumidityInfo);
		}
		private void popButton_Temperature_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.TemperatureInfo);
		}
		private void popButton_Status_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.StationStatusInfo);
		}
		private void popButton_RowLine_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.RouteDetectionStatusInfo);
		}
		private void popButton_MCStatus_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.MCInfo);
		}
		private void popButton_GeneralStatus_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.GeneralStatusInfo);
		}
		private void popButton_SenderStatus_Click(object sender, EventArgs e)
		{
			this.ChangedTheDisplayType(MonitorDisplayType.SenderParamInfo);
		}
		private void crystalButton_CloseInfoUC_Click(object sender, EventArgs e)
		{
			// Row 2 of the layout holds the info area; height 0 collapses it fully, tab strip
			// included, unlike button_CloseInfo_Click below.
			this.dbfTableLayoutPanel.RowStyles[2].Height = 0f;
		}
		/// <summary>
		/// Fault info and operation info share row 2; each tab button shows one of the two views,
		/// hides the other, and expands the row to StaticInfoRowHeight.
		/// </summary>
		private void tabStripButton_FaultInfo_Click(object sender, EventArgs e)
		{
			this.uC_OperInfoDisplay.Visible = false;
			this.ErrInfoUC.Visible = true;
			this.button_CloseInfo.Visible = true;
			this.dbfTableLayoutPanel.RowStyles[2].Height = StaticInfoRowHeight;
		}
		private void tabStripButton_OperateInfo_Click(object sender, EventArgs e)
		{
			this.uC_OperInfoDisplay.Visible = true;
			this.ErrInfoUC.Visible = false;
			this.button_CloseInfo.Visible = true;
			this.dbfTableLayoutPanel.RowStyles[2].Height = StaticInfoRowHeight;
		}
		private void crystalButton_BugSetting_Click(object sender, EventArgs e)
		{
			// The dialog edits a clone, so Cancel leaves _emailConfig unchanged; only OK passes
			// the edited config to EmailConfigFileIsChanged. The finally block disposes the dialog
			// in the same way a using block would.
			Frm_EMailNotify frm_EMailNotify = new Frm_EMailNotify();
			try
			{
				frm_EMailNotify.NotifyConfig = (EMailNotifyConfig)this._emailConfig.Clone();
				bool flag = frm_EMailNotify.ShowDialog() != DialogResult.OK;
				if (!flag)
				{
					this.EmailConfigFileIsChanged(frm_EMailNotify.NotifyConfig);
				}
			}
			finally
			{
				bool flag = frm_EMailNotify != null;
				if (flag)
				{
					((IDisposable)frm_EMailNotify).Dispose();
				}
			}
		}
		private void crystalButton_HistoryRecord_Click(object sender, EventArgs e)
		{
			// Email log entries older than LogSaveDays are removed before the log viewer opens, so
			// it does not list expired records.
			this.ClearEmailLogFile(this._emailConfig.LogSaveDays);
			using (Frm_LogCtrl frm_LogCtrl = new Frm_LogCtrl())
			{
				frm_LogCtrl.ShowDialog();
			}
		}
		private void crystalButton_MonitorCtrl_Click(object sender, EventArgs e)
		{
			// The display count is read from _physicalDisplayInfoList, so that list must be
			// non-null when this button is clicked.
			using (Frm_MonitorCtrlConfig frm_MonitorCtrlConfig = new Frm_MonitorCtrlConfig(this._ctrlConfigInfo, this._physicalDisplayInfoList.Count, (EMailNotifyConfig)this._emailConfig.Clone()))
			{
			bool flag = frm_MonitorCtrlConfig.ShowDialog(this) == DialogResult.OK;
			if (flag)
			{
				this._ctrlConfigInfo = frm_MonitorCtrlConfig.ConfigInfo;
				this.SaveCtrlConfigInfo();
				flag = frm_MonitorCtrlConfig.IsEmailConfigChanged;
				if (flag)
				{
					this.EmailConfigFileIsChanged(frm_MonitorCtrlConfig.EmailConfigInfo);
				}
				// Set on every OK, even when the dialog changed nothing, so the new control config
				// is treated as changed.
				this._isCtrlConfigInfoChanged = true;
			}
			}
		}
		private void crystalButton_MonitorCtrlLog_Click(object sender, EventArgs e)
		{
			// Invalid control logs are deleted first so the preview lists only logs that are still
			// kept.
			this.DeleteInvalidCtrlLog();
			using (Frm_PreviewCtrlLog frm_PreviewCtrlLog = new Frm_PreviewCtrlLog(this._ctrlLogFolderName, this._lastCtrlInfoDisplayTime))
			{
				frm_PreviewCtrlLog.ShowDialog(this);
			}
		}
		private void linkLabel_LastCtrlInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenCtrlLogPreviewFrm(this, this._lastCtrlInfoDisplayTime, this._allDisplayCtrlResDic);
		}
		private void button_CloseInfo_Click(object sender, EventArgs e)
		{
			this.button_CloseInfo.Visible = false;
			// Collapsing to the tab strip's height plus 5 leaves the strip visible so the info
			// area can be reopened; clearing SelectedTab means no tab shows as active.
			this.dbfTableLayoutPanel.RowStyles[2].Height = this.tabStrip_InfoOperate.Height + 5;
			this.tabStrip_InfoOperate.SelectedTab = null;
		}
		private void timer_ReadPercent_Tick(object sender, EventArgs e)
		{
			// Progress mode: the bar steps only after the form has loaded and goes back to 0 on
			// reaching Maximum, so it loops until the read finishes.
			bool flag = this._curTimeRunType == Frm_MonitorStatusDisplay.TimerRunType.DisplayReadStatusPercent;
			if (flag)
			{
				flag = this._frmIsLoaded;
				if (flag)
				{
					this.toolStripProgressBar_ReadStatusPercent.PerformStep();
					flag = (this.toolStripProgressBar_ReadStatusPercent.Value == this.toolStripProgressBar_ReadStatusPercent.Maximum);
					if (flag)
					{
						this.toolStripProgressBar_ReadStatusPercent.Value = 0;
					}
				}
			}
			else
			{
				// Countdown mode: starting from 3, ticks show 2, 1, 0; the next tick finds 0,
				// stops the timer and shows 0 again. The label is rewritten on every tick.
				flag = (this._nextRefreshTime > 0);
				if (flag)
				{
					this._nextRefreshTime--;
				}
				else
				{
					this.timer_ReadPercent.Enabled = false;
				}
				this.label_NextRefreshTimesValue.Text = this._nextRefreshTime.ToString();
			}
		}
		/// <summary>
		/// Runs the same cleanup as the log buttons, on this timer's schedule, so old email and
		/// control logs are removed even when no one opens them.
		/// </summary>
		private void timer_DeleteInvalidLog_Tick(object sender, EventArgs e)
		{
			this.ClearEmailLogFile(this._emailConfig.LogSaveDays);
			this.DeleteInvalidCtrlLog();
		}
		/// <summary>
		/// This public parameterless Dispose hides Component.Dispose rather than overriding it, so
		/// it runs only when called on a Frm_MonitorStatusDisplay reference. It calls base.Dispose
		/// first and then releases the same resources as a real close, plus the error-info control,
		/// both timers and the button images.
		/// </summary>
		public void Dispose()
		{
			base.Dispose();
			bool flag = this._emailSender != null;
			if (flag)
			{
				this._emailSender.Dispose();
			}
			this.StopMonitorThread();
			this.DisposeMonitorCtrl();
			flag = (this._serverProxy != null);
			if (flag)
			{
				this._serverProxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(this.ServerProxy_NotifyRegisterErrEvent);
				this._serverProxy.EquipmentChangeEvent -= new EventHandler(this.ServerProxy_EquipmentChangeEvent);
			}
			flag = (this.ErrInfoUC != null);
			if (flag)
			{
				flag = (this.ErrInfoUC.OneErrInfoFrm != null);
				if (flag)
				{
					this.ErrInfoUC.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent -= new ClickOneTypeFaultOrAlarmInfoEventHandler(this.OneErrInfoFrm_ClickErrInfoEvent);
				}
				this.ErrInfoUC.Dispose();
				this.ErrInfoUC = null;
			}
			this.timer_ReadPercent.Enabled = false;
			this.timer_ReadPercent.Dispose();
			this.timer_DeleteInvalidLog.Enabled = false;
			this.timer_DeleteInvalidLog.Dispose();
			// Each type button's image is disposed and set to null so the button no longer refers
			// to a disposed image.
			flag = (this.popButton_Status.Image != null);
			if (flag)
			{
				this.popButton_Status.Image.Dispose();
				this.popButton_Status.Image = null;
			}
			flag = (this.popButton_MCStatus.Image != null);
			if (flag)
			{
				this.popButton_MCStatus.Image.Dispose();
				this.popButton_MCStatus.Image = null;
			}
			flag = (this.popButton_Temperature.Image != null);
			if (flag)
			{
				this.popButton_Temperature.Image.Dispose();
				this.popButton_Temperature.Image = null;
			}
			flag = (this.popButton_Humidity.Image != null);
			if (flag)
			{
				this.popButton_Humidity.Image.Dispose();
				this.popButton_Humidity.Image = null;
			}
			flag = (this.popButton_Smoke.Image != null);
			if (flag)
			{
				this.popButton_Smoke.Image.Dispose();
				this.popButton_Smoke.Image = null;
			}
			flag = (this.popButton_Fan.Image != null);
			if (flag)
			{
				this.popButton_Fan.Image.Dispose();
				this.popButton_Fan.Image = null;
			}
			flag = (this.popButton_Power.Image != null);
			if (flag)
			{
				this.popButton_Power.Image.Dispose();
				this.popButton_Power.Image = null;
			}
			flag = (this.popButton_SenderStatus.Image != null);
			if (flag)
			{
				this.popButton_SenderStatus.Image.Dispose();
				this.popButton_SenderStatus.Image = null;
			}
			flag = (this.popButton_RowLine.Image != null);
			if (flag)
			{
				this.popButton_RowLine.Image.Dispose();
				this.popButton_RowLine.Image = null;
			}
			flag = (this.popButton_GeneralStatus.Image != null);
			if (flag)
			{
				this.popButton_GeneralStatus.Image.Dispose();
				this.popButton_GeneralStatus.Image = null;
			}
			// LangHashTable and ProtocalHashTable are static, so clearing them here empties them
			// for every instance of the form, not just this one.
			flag = (Frm_MonitorStatusDisplay.LangHashTable != null);
			if (flag)
			{
				Frm_MonitorStatusDisplay.LangHashTable.Clear();
			}
			flag = (Frm_MonitorStatusDisplay.ProtocalHashTable != null);
			if (flag)
			{
				Frm_MonitorStatusDisplay.ProtocalHashTable.Clear();
			}
			flag = (this._senderStatusUC != null);
			if (flag)
			{
				this._senderStatusUC.Dispose();
				this._senderStatusUC = null;
			}
		}
		/// <summary>
		/// Disposes the components container when disposing is true, then lets Form release the
		/// rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
