using System;

namespace Nova.GigabitController
{
    public partial class FormMain
    {
        /// <summary>
        /// 功能卡 (tool bar; the menu item calls it too): the custom power control's window, shown.
        /// </summary>
        private void toolStripButton_functionCard_Click(object sender, EventArgs e)
        {
            StartCustomPowerControl(true);
        }

        /// <summary>
        /// 监控 (tool bar; the menu item calls it too): 101's monitoring client starts the monitor
        /// program shown, or asks the running one to show its window (ViewMonitoringUI), as the fault
        /// list's click does with its screen.
        /// </summary>
        private void toolStripButton_sysMonitor_Click(object sender, EventArgs e)
        {
            AsyscOpenMonitor(true, "OpenMonitoring");
        }
    }
}
