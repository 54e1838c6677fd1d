using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Switch states of the correction form that the online-correction page sets when the
    /// correction client changes them (written for the build: the form in the tree holds no switch
    /// controls). They are shown read-only in a strip under the pages; the page only updates the
    /// form's state, nothing goes to the cards here. The page calls from its network threads.
    /// </summary>
    public partial class Frm_CorrectionConfig
    {
        /// <summary>低灰校正开关状态</summary>
        private readonly CheckBox _lowCorrectionState = new CheckBox { Text = "低灰校正", AutoCheck = false, AutoSize = true };

        /// <summary>亮暗线修复开关状态</summary>
        private readonly CheckBox _brightDarkLineFixState = new CheckBox { Text = "亮暗线修复", AutoCheck = false, AutoSize = true };

        /// <summary>窗口底部显示两个开关状态的条</summary>
        private FlowLayoutPanel SwitchStateStrip()
        {
            FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            strip.Controls.Add(_lowCorrectionState);
            strip.Controls.Add(_brightDarkLineFixState);
            return strip;
        }

        /// <summary>客户端设置低灰校正开关后更新窗体上的状态</summary>
        public void SetLowCorrectionSwitchControlState(bool isOpen)
        {
            ShowSwitchState(_lowCorrectionState, isOpen);
        }

        /// <summary>客户端设置亮暗线修复开关成功后更新窗体上的状态</summary>
        public void UpdateBrightDarkLineSwitchControlState(bool isOpen)
        {
            ShowSwitchState(_brightDarkLineFixState, isOpen);
        }

        private void ShowSwitchState(CheckBox state, bool isOpen)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => state.Checked = isOpen));
            }
            else
            {
                state.Checked = isOpen;
            }
        }
    }
}
