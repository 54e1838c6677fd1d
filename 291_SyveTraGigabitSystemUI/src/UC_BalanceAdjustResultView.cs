/*
 * A wizard step that shows the balance correction result on the display view. When it becomes
 * visible, it picks up the server proxy and port display dictionary from the shared CommonData and
 * then shows the current colour. Colour changes from the display view come back through
 * DisplayColorEvent. The checkbox switches system hardware correction. Hiding the step or moving
 * on stops the display's automatic colour switching.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_BalanceAdjustResultView : UC_BalanceMaster
    {
        public UC_BalanceAdjustResultView()
        {
            InitializeComponent();

            this.uC_DisplayView.TimerEnabled = false;
            this.uC_DisplayView.DisplayColorEvent += uC_DisplayView_DisplayColorEvent;
            // This is the brightness passed to DisplayListByBatchNames each time a colour is
            // shown.
            _bright = 100;
        }

        public override void UpLoadLan()
        {
            base.UpLoadLan();
        }

        /// <summary>
        /// This stops automatic colour switching and always lets the wizard move on by returning
        /// true.
        /// </summary>
        public override bool NextStep()
        {
            uC_DisplayView.AutoChange = false;
            uC_DisplayView.TimerEnabled = false;
            return true;
        }

        private void uC_DisplayView_DisplayColorEvent(Color color)
        {
            this.DisplayView(color);
        }

        private void UC_BalanceAdjustResultView_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 均衡效果显示
        /// </summary>
        /// <param name="color">传入颜色</param>
        private void DisplayView(Color color)
        {
            //初始化显示
            DisplayListByBatchNames(true, Frm_MultiBatchControl.CommonData.BatchNameList, color, _bright, false, Frm_MultiBatchControl.CommonData.IsExtend);
        }

        private void checkBox_Corrected_Click(object sender, EventArgs e)
        {
            // The checkbox's new Checked state is sent as the on/off value for system-type
            // correction.
            SetHWCorrectionSwitchState(checkBox_Corrected.Checked, CorrectType.System);
        }

        private void UC_BalanceAdjustResultView_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The proxy and dictionary are refreshed from the shared data before displaying,
                // so the display uses the current connection.
                ServerProxy = Frm_MultiBatchControl.CommonData.ServerProxy;
                AllCommPortLedDisplayDic = Frm_MultiBatchControl.CommonData.AllCommPortLedDisplayDic;

                DisplayView(this.uC_DisplayView.CurrentDisColor);
                DisplayView(this.uC_DisplayView.CurrentDisColor);
            }
            else
            {
                // When the step is hidden, timed colour switching is stopped before the screens
                // are blanked.
                uC_DisplayView.AutoChange = false;//自动显示切换停止
                uC_DisplayView.TimerEnabled = false;//自动显示切换停止
                CloseAllDisplay();//关闭所有单色显示为黑
            }

        }
    }
}
