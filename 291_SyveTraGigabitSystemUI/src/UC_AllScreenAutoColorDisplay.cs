using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 全屏自动颜色显示 (written for the build: the batch states use it under this name; it is the
    /// big display-view control (UC_DisplayViewBig: colour buttons, automatic change, brightness
    /// bar and their events) with a caption). DisplayText is the caption of its automatic-change
    /// box, which names what the operator is watching.
    /// </summary>
    public class UC_AllScreenAutoColorDisplay : UC_DisplayViewBig
    {
        public string DisplayText
        {
            get { return CaptionBox != null ? CaptionBox.Text : string.Empty; }
            set
            {
                if (CaptionBox != null)
                {
                    CaptionBox.Text = value;
                }
            }
        }

        private Control CaptionBox
        {
            get { return this.Controls["checkBox_AutoChange"]; }
        }
    }
}
