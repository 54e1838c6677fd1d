using System.Windows.Forms;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// 处理中提示窗口 (written for the build: the tree does not hold this class; only the members its
    /// callers use): one tip window at a time, shown over its owner without blocking it, and closed
    /// when the work is done.
    /// </summary>
    public static class ProcessHelper
    {
        private static Form _processForm;

        /// <summary>The tip window whose Show is running (Mono pumps this thread's messages inside it).</summary>
        private static Form _showingForm;

        /// <summary>
        /// 提示所在的窗口：其他线程（回复的回调）关闭提示时，在它的线程上关闭
        /// </summary>
        private static Form _owner;

        /// <summary>
        /// 显示处理中提示；已有提示时先关闭它
        /// </summary>
        public static void ShowProcessForm(Form owner, string message, bool canClose)
        {
            CloseProcessForm();
            Form form = new Form
            {
                Text = message,
                ControlBox = canClose,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                ShowInTaskbar = false,
                Width = 360,
                Height = 100,
            };
            form.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            _owner = owner;
            Form showing = _showingForm;
            _showingForm = form;
            _processForm = form;
            form.Show(owner);
            _showingForm = showing;
            // The work ended while the window was being shown (its close ran inside Show): it is closed now.
            if (_processForm != form)
            {
                form.Close();
            }
        }

        /// <summary>
        /// 关闭处理中提示（没有提示时不做任何事）
        /// </summary>
        public static void CloseProcessForm()
        {
            Form form = _processForm;
            Form owner = _owner;
            _processForm = null;
            if (form == null)
            {
                return;
            }
            // A reply that comes late closes the tip then shown, perhaps still being made: closed on
            // the reply's thread, it was disposed under its Show, which waited for its window for ever.
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker(() => Close(form)));
            }
            else
            {
                Close(form);
            }
        }

        /// <summary>
        /// A window still being shown is closed by ShowProcessForm once its Show returns: closed inside it,
        /// it is disposed before it is mapped, and Mono waits for its WM_SHOWWINDOW for ever. A tip under a
        /// modal box is disabled, and Mono's Form drops WM_CLOSE to a disabled form: that tip, forgotten
        /// here already, is disposed.
        /// </summary>
        private static void Close(Form form)
        {
            if (form != _showingForm && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// 处理中提示是否正在显示
        /// </summary>
        public static bool IsProcessFormVisible
        {
            get
            {
                Form form = _processForm;
                return form != null && !form.IsDisposed && form.Visible;
            }
        }

        /// <summary>
        /// 显示不阻塞调用方的处理中提示（ShowProcessForm 的提示本就不阻塞）
        /// </summary>
        public static void ShowProcessFormNonModal(Form owner, string message, bool canClose)
        {
            ShowProcessForm(owner, message, canClose);
        }

        /// <summary>
        /// 更换正在显示的处理中提示的文字（没有提示时不做任何事）
        /// </summary>
        public static void ResetProcessFormText(string message)
        {
            Form form = _processForm;
            if (form == null || form.IsDisposed)
            {
                return;
            }
            form.Text = message;
            foreach (Control control in form.Controls)
            {
                control.Text = message;
            }
        }
    }
}
