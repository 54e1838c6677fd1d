using System.Windows.Forms;

namespace CloudConfigManager
{
    /// <summary>
    /// The brand filter window that the browsers keep as FilterFrm; they show their filter in a
    /// panel of their own, so nothing opens it.
    /// </summary>
    public class CustomFilterFrm : Form
    {
        public CustomFilterFrm()
        {
            Name = "CustomFilterFrm";
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }
}
