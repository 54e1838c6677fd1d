using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// The program's message box: a small modal window with a picture, the text and the buttons
    /// that MessageBoxButtons names, returning the DialogResult of the button pressed (Cancel when
    /// the window is closed). The button texts and the default title come from the section
    /// "CustomMessageBox" of LangFileName (the window's text and btnOK, btnCancel, btnYes, btnNo,
    /// btnAbort, btnRetry, btnIgnore); without a language file they are English.
    /// </summary>
    public class CustomMessageBox : Form
    {
        /// <summary>
        /// The language file for the button texts. A static setting: every box shown afterwards uses it.
        /// </summary>
        public static string LangFileName { get; set; }

        /// <summary>
        /// The font of the boxes shown afterwards; null keeps the default font.
        /// </summary>
        public static Font WindowFont { get; set; }

        private const string LangFormName = "CustomMessageBox";

        private readonly PictureBox picIcon;
        private readonly Label lblMessage;
        private readonly FlowLayoutPanel panelButtons;

        /// <summary>
        /// A box with no text and an OK button, for a caller that sets Message and shows it itself.
        /// </summary>
        public CustomMessageBox()
            : this(string.Empty, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.None)
        {
        }

        /// <summary>
        /// 显示的消息
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        private CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            this.Name = LangFormName;
            this.Text = string.Empty;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(12);
            if (WindowFont != null)
            {
                this.Font = WindowFont;
            }

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.AutoSize = true;
            layout.ColumnCount = 2;
            layout.RowCount = 2;
            layout.Dock = DockStyle.Fill;

            picIcon = new PictureBox();
            picIcon.Name = "picIcon";
            picIcon.Size = new Size(32, 32);
            picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            Icon icon = GetSystemIcon(iconType);
            picIcon.Visible = icon != null;
            if (icon != null)
            {
                picIcon.Image = icon.ToBitmap();
            }

            lblMessage = new Label();
            lblMessage.Name = "lblMessage";
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(480, 0);
            lblMessage.Margin = new Padding(8, 8, 8, 16);
            lblMessage.Text = text ?? string.Empty;

            panelButtons = new FlowLayoutPanel();
            panelButtons.Name = "panelButtons";
            panelButtons.AutoSize = true;
            panelButtons.FlowDirection = FlowDirection.LeftToRight;
            panelButtons.Anchor = AnchorStyles.Right;
            panelButtons.WrapContents = false;

            layout.Controls.Add(picIcon, 0, 0);
            layout.Controls.Add(lblMessage, 1, 0);
            layout.Controls.Add(panelButtons, 0, 1);
            layout.SetColumnSpan(panelButtons, 2);
            this.Controls.Add(layout);

            AddButtons(buttons);

            // The language file gives the button texts and the title used when the caller gives none.
            if (!string.IsNullOrEmpty(LangFileName))
            {
                Hashtable table;
                if (MultiLanguageUtils.ReadLanguageResource(LangFileName, LangFormName, out table))
                {
                    if (table.Contains(LangFormName.ToLower()))
                    {
                        this.Text = (string)table[LangFormName.ToLower()];
                    }
                    foreach (Control c in panelButtons.Controls)
                    {
                        if (table.Contains(c.Name.ToLower()))
                        {
                            c.Text = (string)table[c.Name.ToLower()];
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(caption))
            {
                this.Text = caption;
            }
        }

        private void AddButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    AddButton("btnOK", "OK", DialogResult.OK);
                    AddButton("btnCancel", "Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButton("btnAbort", "Abort", DialogResult.Abort);
                    AddButton("btnRetry", "Retry", DialogResult.Retry);
                    AddButton("btnIgnore", "Ignore", DialogResult.Ignore);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButton("btnYes", "Yes", DialogResult.Yes);
                    AddButton("btnNo", "No", DialogResult.No);
                    AddButton("btnCancel", "Cancel", DialogResult.Cancel);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton("btnYes", "Yes", DialogResult.Yes);
                    AddButton("btnNo", "No", DialogResult.No);
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButton("btnRetry", "Retry", DialogResult.Retry);
                    AddButton("btnCancel", "Cancel", DialogResult.Cancel);
                    break;
                default:
                    AddButton("btnOK", "OK", DialogResult.OK);
                    break;
            }

            // Enter presses the first button; Esc presses Cancel, else No, else the only button.
            this.AcceptButton = (IButtonControl)panelButtons.Controls[0];
            foreach (Control c in panelButtons.Controls)
            {
                Button b = (Button)c;
                if (b.DialogResult == DialogResult.Cancel || (b.DialogResult == DialogResult.No && this.CancelButton == null))
                {
                    this.CancelButton = b;
                }
            }
            if (this.CancelButton == null && panelButtons.Controls.Count == 1)
            {
                this.CancelButton = (IButtonControl)panelButtons.Controls[0];
            }
        }

        private void AddButton(string name, string text, DialogResult result)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.DialogResult = result;
            button.AutoSize = true;
            button.MinimumSize = new Size(80, 26);
            panelButtons.Controls.Add(button);
        }

        private static Icon GetSystemIcon(MessageBoxIconType iconType)
        {
            switch (iconType)
            {
                case MessageBoxIconType.OK:
                case MessageBoxIconType.Information:
                    return SystemIcons.Information;
                case MessageBoxIconType.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIconType.Error:
                    return SystemIcons.Error;
                case MessageBoxIconType.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window parent, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIconType custommessageboxicontype = MessageBoxIconType.None)
        {
            return Show(parent, text, caption, buttons, custommessageboxicontype, false);
        }

        /// <summary>
        /// As ShowCustomMessageBox, but the box stays above every other window.
        /// </summary>
        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window parent, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIconType custommessageboxicontype = MessageBoxIconType.None)
        {
            return Show(parent, text, caption, buttons, custommessageboxicontype, true);
        }

        private static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, MessageBoxIconType iconType, bool topMost)
        {
            using (CustomMessageBox box = new CustomMessageBox(text, caption, buttons, iconType))
            {
                box.TopMost = topMost;
                if (parent == null)
                {
                    box.StartPosition = FormStartPosition.CenterScreen;
                    return box.ShowDialog();
                }
                box.StartPosition = FormStartPosition.CenterParent;
                return box.ShowDialog(parent);
            }
        }
    }
}
