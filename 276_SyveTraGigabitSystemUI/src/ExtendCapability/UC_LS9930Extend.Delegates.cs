/*
 * Adds two private delegate types to the partial control: one takes a message and a cancel flag,
 * the other takes no arguments.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// LS9930特殊功能设置界面
    /// </summary>
    public partial class UC_LS9930Extend : UC_ChipExtendBase
    {
        private delegate void ShowProcessFormDele(string msg, bool isShowCancel);
        private delegate void CloseProcessFormDele();
    }
}
