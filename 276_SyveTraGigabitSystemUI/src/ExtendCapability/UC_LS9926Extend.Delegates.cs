/*
 * Declares two private delegate types in the partial UC_LS9926Extend control.
 */
using Nova.Control;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// LS9926芯片的扩展功能
    /// </summary>
    public partial class UC_LS9926Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Fits void methods taking a message string and a bool flag.
        /// </summary>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancel);
        /// <summary>
        /// Fits parameterless void methods.
        /// </summary>
        private delegate void CloseProcessFormDele();
    }
}
