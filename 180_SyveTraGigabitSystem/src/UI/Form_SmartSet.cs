using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 智能设置向导 (written for the build: the wizard form is not in the tree; only the member
    /// that its pages read). ScanBoardProp is the receiving-card property the wizard edits, shared
    /// by its step pages (the RGB page sends the serial or parallel RGB code by its drive type).
    /// </summary>
    public partial class Form_SmartSet : Form
    {
        public static ScanBoardProperty ScanBoardProp = new ScanBoardProperty();
    }
}
