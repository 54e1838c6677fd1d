/*
 * Opens LoadProgramsForm as a modal dialog for the selected port, applies the current language,
 * font and sender settings to it, and attaches handlers to its lifecycle events. When the form
 * loads, the server proxy's auto-connect switch is turned off. When it closes, the switch is
 * turned back on and monitor data sending resumes. The begin and end update events pause and
 * resume monitor data sending. For asynchronous module IDs that have a first sender SN, they also
 * start and end a scan board program update through AsyncProgramUpdateHelper. Equipment is looked
 * up by the event's Comport in the proxy's EquipmentTable, and an entry that cannot be found skips
 * only that asynchronous step.
 */
namespace SyveTra.GigabitSystem.UI.BLL
{
    using System;
    using global::LCT.Global.Global;
    using MonitorClientManager;
    using SyveTra.Message.Client;
    using System.Windows.Forms;

    ///处理Pro HD设备的 控制卡，接收卡的升级
    public class ProgramUpgrade
    {
        /// <summary>
        /// Passed to the dialog and used for auto-connect switching and equipment lookups; when it
        /// is null, those handlers return without doing anything.
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Only handed to the dialog; the update handlers look up equipment by the port carried in
        /// each event instead.
        /// </summary>
        private readonly string _selectedPortName;
        public ProgramUpgrade(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        /// <summary>
        /// Blocks until the dialog closes, and the using block then disposes the form; the handlers
        /// are attached to this form instance only, so nothing has to be detached afterwards.
        /// </summary>
        public void EnterUpgrade(IWin32Window owner, int driverIC, int decodeIC)
        {
            using (LoadProgramsForm Dlg = new LoadProgramsForm(this._serverProxy, driverIC, decodeIC, this._selectedPortName))
            {
                try
                {
                    Dlg.StartPosition = FormStartPosition.CenterParent;
                    //设置语言
                    Dlg.DistributorLangFile = CommonGlobal.DistributorLangFile;
                    Dlg.Sender3DLangFile = CommonGlobal.Sender3DLangFile;
                    Dlg.HWInfoLangFileName = CommonGlobal.HwInfoFile;
                    Dlg.UpdateLanguage(CommonGlobal.ProHDLangFile, CommonGlobal.ProtocalLangFile);
                    //设置字体
                    Dlg.UpdateFont(CommonGlobal.SoftwareFont);
                    //关闭
                    Dlg.UpdateHardwareFromClosed += this.OnClosedUIResumeMonitor;
                    // The closed event has two subscribers, monitor resume and auto-connect
                    // resume, and both run when the form raises it.
                    Dlg.UpdateHardwareFromLoad += this.StopAutoConnectSwitch;
                    Dlg.UpdateHardwareFromClosed += this.ResumeAutoConnectSwitch;
                    Dlg.BegainUpdateProgramEvent += new UI.UpdateProgramChangeEventHandle(this.OnBegainUpdateProgram);
                    Dlg.EndUpdateProgramEvent += new UI.UpdateProgramChangeEventHandle(this.OnEndUpdateProgram);

                    //是否显示发送卡
                    Dlg.IsEnableSender = CommonGlobal.IsSenderEnable;
                    // Every handler attached above fires during this blocking call.
                    Dlg.ShowDialog(owner);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, so the caller sees a failed setup
                    // the same way as a normal close.
                    Log.SystemLogCtrl.Error("ProgramUpgrade >> EnterUpgrade :" + ex.ToString());
                }
            }
        }

        private void OnBegainUpdateProgram(object sender, UI.UpdateProgramArgs e)
        {
            // Sending is paused before the lookup, so it stays paused even when the port has no
            // equipment entry; OnEndUpdateProgram resumes it with the same tag.
            MonitorClient.Instance().StopMonitorDataSend(CommonGlobal.MonitorDataSendTag);
            var info = GetEquipmentInfo(e);
            if (info == null)
            {
                return;
            }
            // Only module IDs that HardwareInfoList reports as asynchronous, and that have a
            // non-empty first sender SN, get the scan board start notification.
            if ((Common.HardwareInfo.HardwareInfoList.IsAsynchronous(info.ModuleID)) && !string.IsNullOrEmpty(info.FirstSenderSN))
            {
                Common.AsyncProgramUpdateHelper.StartScanBoardProgramUpdate(info.FirstSenderSN, null);
            }
        }

        private void OnEndUpdateProgram(object sender, UI.UpdateProgramArgs e)
        {
            // Resumes before the lookup, mirroring OnBegainUpdateProgram, so a missing entry still
            // resumes monitoring.
            MonitorClient.Instance().ResumeMonitorDataSend(CommonGlobal.MonitorDataSendTag);
            var info = GetEquipmentInfo(e);
            if (info == null)
            {
                return;
            }
            if (Common.HardwareInfo.HardwareInfoList.IsAsynchronous(info.ModuleID) && !string.IsNullOrEmpty(info.FirstSenderSN))
            {
                Common.AsyncProgramUpdateHelper.EndScanBoardProgramUpdate(info.FirstSenderSN, null);
            }
        }

        private void OnClosedUIResumeMonitor(object sender, EventArgs e)
        {
            MonitorClient.Instance().ResumeMonitorDataSend(CommonGlobal.ResumeMonitorDataSendTag);
        }

        private void StopAutoConnectSwitch(object sender, EventArgs e)
        {
            if (this._serverProxy == null)
            {
                return;
            }
            this._serverProxy.SetAutoConnectSwitch(false);
        }

        private void ResumeAutoConnectSwitch(object sender, EventArgs e)
        {
            if (this._serverProxy == null)
            {
                return;
            }
            this._serverProxy.SetAutoConnectSwitch(true);
        }

        private EquipmentInfo GetEquipmentInfo(UI.UpdateProgramArgs e)
        {
            // Null is returned when the proxy, the args or the table is null, or when the port is
            // not a key; checking ContainsKey before the indexer avoids a KeyNotFoundException,
            // and callers treat null as skipping the step.
            if (this._serverProxy == null || e == null || this._serverProxy.EquipmentTable == null || !this._serverProxy.EquipmentTable.ContainsKey(e.Comport))
            {
                return null;
            }
            return this._serverProxy.EquipmentTable[e.Comport];
        }
    }

}
