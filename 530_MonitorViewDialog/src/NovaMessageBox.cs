using System.Windows;
using Box = Controls.MessageBox.NovaMessageBox;
using Controls.MessageBox;

namespace Monitor.View.Dialog
{
    /// <summary>
    /// The monitoring views' message boxes, shown through the program's message box
    /// (Controls.MessageBox.NovaMessageBox).
    /// </summary>
    public static class NovaMessageBox
    {
        public static void Show(string message)
        {
            Show(message, DialogTypeEnum.Normal);
        }

        public static void Show(string message, DialogTypeEnum type)
        {
            Box.Show(message, ToImage(type));
        }

        public static MessageDlgResult Show(string message, string title, MessageDlgButton button)
        {
            if (button == MessageDlgButton.OK)
            {
                Box.Show(title, message, MessageBoxButton.OK, NovaMessageBoxImage.Information);
                return MessageDlgResult.OK;
            }
            bool yes = button == MessageDlgButton.YesNo;
            bool chosen = Box.Show(title, message, yes ? MessageBoxButton.YesNo : MessageBoxButton.OKCancel, NovaMessageBoxImage.Question);
            if (yes)
                return chosen ? MessageDlgResult.Yes : MessageDlgResult.No;
            return chosen ? MessageDlgResult.OK : MessageDlgResult.Cancel;
        }

        private static NovaMessageBoxImage ToImage(DialogTypeEnum type)
        {
            switch (type)
            {
                case DialogTypeEnum.Success: return NovaMessageBoxImage.Complete;
                case DialogTypeEnum.Warning: return NovaMessageBoxImage.Warning;
                case DialogTypeEnum.Error: return NovaMessageBoxImage.Error;
                default: return NovaMessageBoxImage.Information;
            }
        }
    }
}
