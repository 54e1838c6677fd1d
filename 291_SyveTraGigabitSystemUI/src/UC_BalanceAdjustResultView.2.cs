/*
 * A page that shows the result of balance adjustment through an embedded display view. When the
 * view reports a color, DisplayView sends that color and the last reported brightness to every
 * batch in Frm_MultiBatchControl.CommonData. When the page becomes visible, it first copies the
 * server proxy and port dictionary from that shared data, then displays. When it is hidden, it
 * stops the view's auto-change and timer and closes all displays. The check box switches hardware
 * correction for this page.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 高灰：均衡调整的结果显示
    /// </summary>
    public partial class UC_BalanceAdjustResultView : UC_BalanceMaster
    {
        public UC_BalanceAdjustResultView()
        {
            InitializeComponent();
            // The timer is off at construction; NextStep and hiding the page also switch it off.
            uC_DisplayView.TimerEnabled = false;
            uC_DisplayView.DisplayColorEvent += new UC_DisplayView.DisplayColorEventHandler(uC_DisplayView_DisplayColorEvent);
            uC_DisplayView.BrightChangeEvent += new UC_DisplayView.BrightChangeEventHandler(uC_DisplayView_BrightChangeEvent);
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        /// <summary>
        /// Leaving the page stops auto-change and the timer, and it always allows moving on by
        /// returning true.
        /// </summary>
        public override bool NextStep()
        {
            uC_DisplayView.AutoChange = false;
            uC_DisplayView.TimerEnabled = false;
            return true;
        }

        private void uC_DisplayView_BrightChangeEvent(int brightValue)
        {
            // Only stores the value; it takes effect at the next DisplayView call.
            _bright = brightValue;
        }

        private void uC_DisplayView_DisplayColorEvent(System.Drawing.Color color)
        {
            DisplayView(color);
        }

        private void UC_BalanceAdjustResultView_Load(object sender, EventArgs e)
        {
        }

        private void DisplayView(System.Drawing.Color color)
        {
            DisplayListByBatchNames(true, Frm_MultiBatchControl.CommonData.BatchNameList, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        private void UC_BalanceAdjustResultView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The proxy and port map are refreshed before displaying, so output goes through
                // the current shared connection.
                this.ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                this.AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;
                this.DisplayView(this.uC_DisplayView.CurrentDisColor);
                this.DisplayView(this.uC_DisplayView.CurrentDisColor);
            }
            else
            {
                uC_DisplayView.AutoChange = false;
                uC_DisplayView.TimerEnabled = false;
                CloseAllDisplay();
            }
        }

        private void checkBox_Corrected_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked is already the new state.
            SetHWCorrectionSwitchState(checkBox_Corrected.Checked, CorrectType.HW_AdjustPage_Corrected);
        }
    }
}
