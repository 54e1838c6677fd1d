using System.Windows.Forms;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// 处理中提示窗口 (written for the build: the tree does not hold this class; only the members its
    /// callers use): one tip window at a time over its owner, closed when the work is done.
    /// ShowProcessForm shows it modally and returns once CloseProcessForm has closed it, as 276
    /// Form_LEDScreenConfig's own ShowProcessForm does; ShowProcessFormNonModal does not block.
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
        /// 显示处理中提示（模态）；已有提示时先关闭它。CloseProcessForm 关闭它后才返回
        /// </summary>
        public static void ShowProcessForm(Form owner, string message, bool canClose)
        {
            // Asked from another thread (a worker's), the tip is shown on its owner's thread.
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.Invoke(new MethodInvoker(() => ShowProcessForm(owner, message, canClose)));
                return;
            }
            Form form = CreateProcessForm(owner, message, canClose);
            Form showing = _showingForm;
            _showingForm = form;
            // Up now: a close that came while ShowDialog was making it (the reply that ends the work
            // comes in through Mono's message pumping there) closes it at once.
            form.Shown += (s, e) =>
            {
                _showingForm = showing;
                if (_processForm != form)
                {
                    Close(form);
                }
            };
            form.ShowDialog(owner);
            _showingForm = showing;
            // Closed by its close box: nothing is left to close.
            if (_processForm == form)
            {
                _processForm = null;
            }
            form.Dispose();
        }

        /// <summary>
        /// 显示不阻塞调用方的处理中提示；已有提示时先关闭它
        /// </summary>
        public static void ShowProcessFormNonModal(Form owner, string message, bool canClose)
        {
            Form form = CreateProcessForm(owner, message, canClose);
            Form showing = _showingForm;
            _showingForm = form;
            form.Show(owner);
            _showingForm = showing;
            // The work ended while the window was being shown (its close ran inside Show): it is closed now.
            if (_processForm != form)
            {
                form.Close();
            }
        }

        /// <summary>The tip window, made the one shown (a tip already shown is closed first).</summary>
        private static Form CreateProcessForm(Form owner, string message, bool canClose)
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
            _processForm = form;
            return form;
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
        /// A window still being shown is closed by ShowProcessForm once it is up: closed inside its Show,
        /// it is disposed before it is mapped, and Mono waits for its WM_SHOWWINDOW for ever. A tip under a
        /// modal box is disabled, and Mono's Form drops WM_CLOSE to a disabled form: a modeless tip,
        /// forgotten here already, is disposed; a modal one is hidden and given its result, which ends its
        /// ShowDialog (under a box, once the box is gone), and ShowProcessForm disposes it then (disposed
        /// inside its loop, Mono's loop would wait for ever).
        /// </summary>
        private static void Close(Form form)
        {
            if (form != _showingForm && !form.IsDisposed)
            {
                if (form.Modal)
                {
                    form.DialogResult = DialogResult.Cancel;
                    form.Hide();
                    return;
                }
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
