using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular
    {
        /// <summary>The progress dialog shown while cabinets are rotated or mirrored; the worker updates and closes it through Invoke.</summary>
        private Form_ProcessingEx _processForm;

        /// <summary>Shows a fresh progress dialog (modal, so the worker's Invoke calls run while it is open).</summary>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, bool>(ShowProcessForm), msg, isShowCancelButton);
                return;
            }
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Dispose();
            }
            _processForm = new Form_ProcessingEx();
            _processForm.StartPosition = FormStartPosition.CenterParent;
            _processForm.IsShowCancelButton = isShowCancelButton;
            _processForm.ProcessText = msg;
            _processForm.ShowDialog(ParentForm);
        }

        private void CloseProcessForm()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(CloseProcessForm));
                return;
            }
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Close();
                _processForm.Dispose();
            }
        }

        private void ResetProcessFormText(string msg)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ResetProcessFormText), msg);
                return;
            }
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.ProcessText = msg;
            }
        }
    }
}
