using System.Windows.Forms;
using Nova.Lct.Framework.Global;
using Nova.Windows.Forms;

namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 置顶窗口的委托
    /// </summary>
    public delegate void EnableTopMostDel(bool bEnable);

    /// <summary>
    /// 监控窗口基类 (written for the build: the tree does not hold this class; only the members
    /// its subclasses use): the program's message box and the processing tip over this window.
    /// Calls from another thread run on the window's thread.
    /// </summary>
    public class Frm_CommonBase : Form
    {
        protected DialogResult ShowCustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            if (InvokeRequired)
            {
                return (DialogResult)Invoke(new System.Func<DialogResult>(() => ShowCustomMessageBox(text, caption, buttons, iconType)));
            }
            return CustomMessageBox.ShowCustomMessageBox(this, text, caption, buttons, iconType);
        }

        protected void ShowProcessForm(string message, bool canClose, object userToken)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => ShowProcessForm(message, canClose, userToken)));
                return;
            }
            ProcessHelper.ShowProcessForm(this, message, canClose);
        }

        protected void CloseProcessForm()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(CloseProcessForm));
                return;
            }
            ProcessHelper.CloseProcessForm();
        }
    }
}
