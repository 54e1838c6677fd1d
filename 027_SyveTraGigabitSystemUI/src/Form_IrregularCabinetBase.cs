/*
 * Base form holding one modal wait dialog that any thread can show, retitle or close. Each
 * protected method checks InvokeRequired. Off the UI thread, it re-enters itself on the UI thread
 * through Control.Invoke with a matching private delegate, so the caller waits until that call
 * finishes. All three methods act on the shared _processForm field. Retitling or closing does
 * nothing when no live wait form exists.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异形箱体窗体基类，提供等待框的处理。
    /// </summary>
    public partial class Form_IrregularCabinetBase : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_IrregularCabinetBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 自定义等待框
        /// </summary>
        protected Form_ProcessingEx _processForm = null;

        #region Process

        /// <summary>
        /// 过程状态窗口。
        /// <param name="msg">提示信息</param> 
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        /// </summary> 
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (this.InvokeRequired)
            {
                ShowProcessFormDele d = ShowProcessForm;
                this.Invoke(d, new object[] { msg, isShowCancelButton });
            }
            else
            {
                // While this form is hidden, the request is dropped and no wait form is created.
                if (this.Visible)
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        // A still-live wait form from an earlier call is disposed before a fresh
                        // one replaces it.
                        _processForm.Dispose();
                    }

                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    // ShowDialog returns only when the wait form closes, so the caller stays
                    // blocked until CloseProcessForm closes it. Calls marshalled by Invoke from
                    // other threads are still handled inside the modal loop.
                    _processForm.ShowDialog();
                }
            }
        }

        /// <summary>
        ///   重置等待框的提示信息.
        /// </summary>
        /// <param name="msg">提示信息</param> 
        protected virtual void ResetProcessFormText(string msg)
        {
            if (this.InvokeRequired)
            {
                ResetProcessFormTextDele d = ResetProcessFormText;
                this.Invoke(d, new object[] { msg });
            }
            else
            {
                // After CloseProcessForm the form reports IsDisposed, so a late retitle is a
                // no-op.
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
        }

        /// <summary>
        /// 一步步地重置等待框。
        /// </summary>
        private delegate void ResetProcessFormTextDele(string msg);

        /// <summary>
        /// 关闭等待框.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (this.InvokeRequired)
            {
                CloseProcessFormDele d = CloseProcessForm;
                this.Invoke(d);
            }
            else
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    // Close ends the modal loop begun in ShowProcessForm, and Dispose then makes
                    // later checks see IsDisposed.
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 一步步地关闭等待框。
        /// </summary>
        private delegate void CloseProcessFormDele();
        /// <summary>
        /// 窗体唤起等待框。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        #endregion
    }
}
