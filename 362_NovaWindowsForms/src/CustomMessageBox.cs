using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义消息框: a dialog with an icon, a message and the buttons of a MessageBoxButtons value,
    /// shown centred on its owner. The static Show methods open one modally and give back the
    /// button pressed; an instance can also stay open as a notice whose Message the caller updates.
    /// </summary>
    public class CustomMessageBox : Form
    {
        /// <summary>
        /// 消息框按钮文字所用的语言文件名
        /// </summary>
        public static string LangFileName = "";

        /// <summary>
        /// Font of the boxes opened after it is set; null keeps the default font.
        /// </summary>
        public static Font WindowFont { get; set; }

        private readonly PictureBox _icon = new PictureBox();
        private readonly Label _message = new Label();
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();

        public CustomMessageBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 150);
            if (WindowFont != null)
            {
                Font = WindowFont;
            }

            _icon.Location = new Point(16, 20);
            _icon.Size = new Size(32, 32);
            _icon.SizeMode = PictureBoxSizeMode.CenterImage;

            _message.Location = new Point(60, 16);
            _message.Size = new Size(300, 80);
            _message.TextAlign = ContentAlignment.MiddleLeft;

            _buttons.FlowDirection = FlowDirection.RightToLeft;
            _buttons.Dock = DockStyle.Bottom;
            _buttons.Height = 40;

            Controls.Add(_icon);
            Controls.Add(_message);
            Controls.Add(_buttons);
        }

        /// <summary>
        /// 显示的消息
        /// </summary>
        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text)
        {
            return ShowCustomMessageBox(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.None);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption)
        {
            return ShowCustomMessageBox(owner, text, caption, MessageBoxButtons.OK, MessageBoxIconType.None);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return ShowCustomMessageBox(owner, text, caption, buttons, MessageBoxIconType.None);
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            using (CustomMessageBox box = Create(text, caption, buttons, icon))
            {
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Same as ShowCustomMessageBox, with the box kept above every other window.
        /// </summary>
        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            using (CustomMessageBox box = Create(text, caption, buttons, icon))
            {
                box.TopMost = true;
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// The box for a message, before it is shown: its text, caption, icon and buttons. The first
        /// button is the one Enter presses; Cancel (or No, or the only button) is the one Esc presses.
        /// </summary>
        internal static CustomMessageBox Create(string text, string caption, MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            CustomMessageBox box = new CustomMessageBox();
            box.Text = caption ?? string.Empty;
            box.Message = text ?? string.Empty;
            box._icon.Image = IconOf(icon);

            DialogResult[] results = ResultsOf(buttons);
            // The panel lays out right to left, so the buttons are added last first.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                button.Width = 80;
                box._buttons.Controls.Add(button);
                if (i == 0)
                {
                    box.AcceptButton = button;
                }
                if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No && box.CancelButton == null || results.Length == 1)
                {
                    box.CancelButton = button;
                }
            }
            return box;
        }

        internal static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static Image IconOf(MessageBoxIconType icon)
        {
            switch (icon)
            {
                case MessageBoxIconType.Information:
                    return SystemIcons.Information.ToBitmap();
                case MessageBoxIconType.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIconType.Error:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIconType.Question:
                    return SystemIcons.Question.ToBitmap();
                default:
                    return null;
            }
        }
    }
}
