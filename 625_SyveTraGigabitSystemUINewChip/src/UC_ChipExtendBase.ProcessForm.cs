using System;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        private Form_ProcessingEx _processForm;

        /// <summary>
        /// 显示"正在等待通讯"窗体（模态，直到CloseProcessForm关闭）；从后台线程调用时转到界面线程
        /// </summary>
        public void ShowProcessForm(string msg, bool isShowCancel)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, bool>(ShowProcessForm), msg, isShowCancel);
                return;
            }
            if (_processForm == null || _processForm.IsDisposed)
            {
                _processForm = new Form_ProcessingEx();
            }
            _processForm.IsShowCancelButton = isShowCancel;
            _processForm.ProcessText = msg;
            _processForm.ShowDialog(this);
        }

        /// <summary>
        /// 关闭"正在等待通讯"窗体；窗体未打开时不做任何事
        /// </summary>
        public void CloseProcessForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CloseProcessForm));
                return;
            }
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Close();
            }
        }
    }
}
