namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Switch states of the correction form that the online-correction page sets when the
    /// correction client changes them (written for the build: the form in the tree holds no switch
    /// controls; the page only updates the form's state, nothing goes to the cards here).
    /// </summary>
    public partial class Frm_CorrectionConfig
    {
        /// <summary>低灰校正开关状态</summary>
        public bool IsLowCorrectionOpen { get; private set; }

        /// <summary>亮暗线修复开关状态</summary>
        public bool IsBrightDarkLineFixOpen { get; private set; }

        /// <summary>客户端设置低灰校正开关后更新窗体上的状态</summary>
        public void SetLowCorrectionSwitchControlState(bool isOpen)
        {
            IsLowCorrectionOpen = isOpen;
        }

        /// <summary>客户端设置亮暗线修复开关成功后更新窗体上的状态</summary>
        public void UpdateBrightDarkLineSwitchControlState(bool isOpen)
        {
            IsBrightDarkLineFixOpen = isOpen;
        }
    }
}
